/*
 * Wraps the count reported when a file-dependency add ends: a settable event object tagged
 * FILE_DEPENDENCY_ADD_END, and a disposable view that reads the count from native memory through a
 * pointer until Dispose is called.
 */
using System;

using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

public sealed class LoreFileDependencyAddEndEventData : LoreEvent {
	public ulong AddedCount { get; set; }

	public LoreFileDependencyAddEndEventData() : base(LoreEventTag.FILE_DEPENDENCY_ADD_END) { }
}

public sealed class LoreFileDependencyAddEndEventDataFFI : IDisposable {
	private unsafe _LoreFileDependencyAddEndEventData* loreEvent;
	private bool disposed = false;

	private unsafe LoreFileDependencyAddEndEventDataFFI(_LoreFileDependencyAddEndEventData* input) {
		this.loreEvent = input;
	}

	internal static unsafe LoreFileDependencyAddEndEventDataFFI From(_LoreFileDependencyAddEndEventData* input) {
		return new LoreFileDependencyAddEndEventDataFFI(input);
	}

	private unsafe void VerifyPropertyAccess() {
		if (disposed || (nuint)this.loreEvent == 0) {
			throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
		}
	}

	public ulong AddedCount { get { VerifyPropertyAccess(); unsafe { return loreEvent->AddedCount; }} }

	/// <summary>
	/// Reads AddedCount through the checked property, so the copy fails with
	/// ObjectDisposedException if taken after Dispose; the result holds a plain number and stays
	/// usable after the view is disposed.
	/// </summary>
	public LoreFileDependencyAddEndEventData Clone() {
		VerifyPropertyAccess();
		return new LoreFileDependencyAddEndEventData() {
			AddedCount = this.AddedCount,
		};
	}
	public void Dispose() {
		disposed = true;
	}
}

internal unsafe struct _LoreFileDependencyAddEndEventData {
	private ulong added_count;

	public ulong AddedCount { get { return added_count; } }
}
