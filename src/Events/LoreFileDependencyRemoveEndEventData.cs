/*
 * Carries the removed-entry count reported when a file-dependency remove ends, either as a
 * settable event object or as a disposable view reading the native struct through a pointer.
 */
using System;

using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

public sealed class LoreFileDependencyRemoveEndEventData : LoreEvent {
	public ulong RemovedCount { get; set; }

	public LoreFileDependencyRemoveEndEventData() : base(LoreEventTag.FILE_DEPENDENCY_REMOVE_END) { }
}

public sealed class LoreFileDependencyRemoveEndEventDataFFI : IDisposable {
	private unsafe _LoreFileDependencyRemoveEndEventData* loreEvent;
	private bool disposed = false;

	private unsafe LoreFileDependencyRemoveEndEventDataFFI(_LoreFileDependencyRemoveEndEventData* input) {
		this.loreEvent = input;
	}

	/// <summary>
	/// Only wraps the pointer; nothing is read until a property or Clone is called, so the validity
	/// check happens then, not here.
	/// </summary>
	internal static unsafe LoreFileDependencyRemoveEndEventDataFFI From(_LoreFileDependencyRemoveEndEventData* input) {
		return new LoreFileDependencyRemoveEndEventDataFFI(input);
	}

	private unsafe void VerifyPropertyAccess() {
		if (disposed || (nuint)this.loreEvent == 0) {
			throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
		}
	}

	public ulong RemovedCount { get { VerifyPropertyAccess(); unsafe { return loreEvent->RemovedCount; }} }

	/// <summary>
	/// The copy holds a plain number and stays valid after Dispose.
	/// </summary>
	public LoreFileDependencyRemoveEndEventData Clone() {
		VerifyPropertyAccess();
		return new LoreFileDependencyRemoveEndEventData() {
			RemovedCount = this.RemovedCount,
		};
	}
	public void Dispose() {
		disposed = true;
	}
}

internal unsafe struct _LoreFileDependencyRemoveEndEventData {
	private ulong removed_count;

	public ulong RemovedCount { get { return removed_count; } }
}
