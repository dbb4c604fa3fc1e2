/*
 * Carries the final counts of a file reset as one LoreFileResetCountData value, offered as a
 * settable event object and as a disposable pointer view.
 */
using System;

using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

public sealed class LoreFileResetEndEventData : LoreEvent {
	public LoreFileResetCountData Count { get; set; }

	public LoreFileResetEndEventData() : base(LoreEventTag.FILE_RESET_END) { }
}

public sealed class LoreFileResetEndEventDataFFI : IDisposable {
	private unsafe _LoreFileResetEndEventData* loreEvent;
	private bool disposed = false;

	private unsafe LoreFileResetEndEventDataFFI(_LoreFileResetEndEventData* input) {
		this.loreEvent = input;
	}

	internal static unsafe LoreFileResetEndEventDataFFI From(_LoreFileResetEndEventData* input) {
		return new LoreFileResetEndEventDataFFI(input);
	}

	private unsafe void VerifyPropertyAccess() {
		if (disposed || (nuint)this.loreEvent == 0) {
			throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
		}
	}


	/// <summary>
	/// Returns the whole count value read from the native struct after the disposed and
	/// null-pointer check.
	/// </summary>
	public LoreFileResetCountData Count { get { VerifyPropertyAccess(); unsafe {return loreEvent->Count; }} }

	public LoreFileResetEndEventData Clone() {
		VerifyPropertyAccess();
		// Copies Count through the checked getter, so the copy throws if the view is already
		// disposed.
		return new LoreFileResetEndEventData() {
			Count = this.Count,
		};
	}
	public void Dispose() {
		disposed = true;
	}
}

internal unsafe struct _LoreFileResetEndEventData {
	private LoreFileResetCountData count;

	public LoreFileResetCountData Count { get { return count; } }
}
