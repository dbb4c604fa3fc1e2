/*
 * Reports how many paths a file reset begins with, as a settable event object and as a disposable
 * view over a native struct.
 */
using System;

using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

public sealed class LoreFileResetBeginEventData : LoreEvent {
	public nuint PathCount { get; set; }

	public LoreFileResetBeginEventData() : base(LoreEventTag.FILE_RESET_BEGIN) { }
}

public sealed class LoreFileResetBeginEventDataFFI : IDisposable {
	private unsafe _LoreFileResetBeginEventData* loreEvent;
	private bool disposed = false;

	private unsafe LoreFileResetBeginEventDataFFI(_LoreFileResetBeginEventData* input) {
		this.loreEvent = input;
	}

	internal static unsafe LoreFileResetBeginEventDataFFI From(_LoreFileResetBeginEventData* input) {
		return new LoreFileResetBeginEventDataFFI(input);
	}

	private unsafe void VerifyPropertyAccess() {
		if (disposed || (nuint)this.loreEvent == 0) {
			throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
		}
	}

	public nuint PathCount { get { VerifyPropertyAccess(); unsafe { return loreEvent->PathCount; }} }

	public LoreFileResetBeginEventData Clone() {
		VerifyPropertyAccess();
		return new LoreFileResetBeginEventData() {
			PathCount = this.PathCount,
		};
	}
	public void Dispose() {
		disposed = true;
	}
}

/// <summary>
/// The count is nuint, so its width follows the process: 4 bytes in a 32-bit process and 8 in a
/// 64-bit one, and the struct's size changes with it.
/// </summary>
internal unsafe struct _LoreFileResetBeginEventData {
	private nuint path_count;

	public nuint PathCount { get { return path_count; } }
}
