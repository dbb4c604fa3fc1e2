/*
 * Carries the total entry count at the end of a dependency listing: the event object can be
 * created and filled by managed code, while the FFI view reads the total from native memory and
 * refuses reads after Dispose.
 */
using System;

using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

public sealed class LoreFileDependencyListEndEventData : LoreEvent {
	public ulong TotalEntryCount { get; set; }

	public LoreFileDependencyListEndEventData() : base(LoreEventTag.FILE_DEPENDENCY_LIST_END) { }
}

public sealed class LoreFileDependencyListEndEventDataFFI : IDisposable {
	private unsafe _LoreFileDependencyListEndEventData* loreEvent;
	private bool disposed = false;

	private unsafe LoreFileDependencyListEndEventDataFFI(_LoreFileDependencyListEndEventData* input) {
		this.loreEvent = input;
	}

	internal static unsafe LoreFileDependencyListEndEventDataFFI From(_LoreFileDependencyListEndEventData* input) {
		return new LoreFileDependencyListEndEventDataFFI(input);
	}

	private unsafe void VerifyPropertyAccess() {
		if (disposed || (nuint)this.loreEvent == 0) {
			throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
		}
	}

	public ulong TotalEntryCount { get { VerifyPropertyAccess(); unsafe { return loreEvent->TotalEntryCount; }} }

	public LoreFileDependencyListEndEventData Clone() {
		VerifyPropertyAccess();
		return new LoreFileDependencyListEndEventData() {
			TotalEntryCount = this.TotalEntryCount,
		};
	}
	/// <summary>
	/// Only sets the flag; the pointer stays stored, and VerifyPropertyAccess tests the flag first
	/// so later reads still throw.
	/// </summary>
	public void Dispose() {
		disposed = true;
	}
}

/// <summary>
/// Unsigned 64-bit field read through the view's pointer with no conversion.
/// </summary>
internal unsafe struct _LoreFileDependencyListEndEventData {
	private ulong total_entry_count;

	public ulong TotalEntryCount { get { return total_entry_count; } }
}
