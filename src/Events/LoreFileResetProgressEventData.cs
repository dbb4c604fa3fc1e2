/*
 * Carries the running counts of a file reset as a LoreFileResetCountData value, offered as a
 * settable event object and as a disposable view that reads it through a pointer.
 */
using System;

using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

public sealed class LoreFileResetProgressEventData : LoreEvent {
	public LoreFileResetCountData Count { get; set; }

	public LoreFileResetProgressEventData() : base(LoreEventTag.FILE_RESET_PROGRESS) { }
}

public sealed class LoreFileResetProgressEventDataFFI : IDisposable {
	private unsafe _LoreFileResetProgressEventData* loreEvent;
	private bool disposed = false;

	private unsafe LoreFileResetProgressEventDataFFI(_LoreFileResetProgressEventData* input) {
		this.loreEvent = input;
	}

	internal static unsafe LoreFileResetProgressEventDataFFI From(_LoreFileResetProgressEventData* input) {
		return new LoreFileResetProgressEventDataFFI(input);
	}

	private unsafe void VerifyPropertyAccess() {
		if (disposed || (nuint)this.loreEvent == 0) {
			throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
		}
	}


	public LoreFileResetCountData Count { get { VerifyPropertyAccess(); unsafe {return loreEvent->Count; }} }

	/// <summary>
	/// Takes the count through the checked getter, so Clone fails after Dispose; the result keeps
	/// the value for use after the view is disposed.
	/// </summary>
	public LoreFileResetProgressEventData Clone() {
		VerifyPropertyAccess();
		return new LoreFileResetProgressEventData() {
			Count = this.Count,
		};
	}
	public void Dispose() {
		disposed = true;
	}
}

/// <summary>
/// Same single-field layout as _LoreFileResetEndEventData, read through this view's own pointer
/// type.
/// </summary>
internal unsafe struct _LoreFileResetProgressEventData {
	private LoreFileResetCountData count;

	public LoreFileResetCountData Count { get { return count; } }
}
