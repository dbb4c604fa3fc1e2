/*
 * Describes one file handled during a reset: its path, the action taken, and a source path.
 * Strings are stored natively as LoreString values and converted on each read, the action is a
 * LoreFileAction value read as is, and Clone copies all three into a settable event object while
 * the view is still live.
 */
using System;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

public sealed class LoreFileResetFileEventData : LoreEvent {
	public string Path { get; set; } = string.Empty;
	public LoreFileAction Action { get; set; }
	public string FromPath { get; set; } = string.Empty;

	public LoreFileResetFileEventData() : base(LoreEventTag.FILE_RESET_FILE) { }
}

public sealed class LoreFileResetFileEventDataFFI : IDisposable {
	private unsafe _LoreFileResetFileEventData* loreEvent;
	private bool disposed = false;

	private unsafe LoreFileResetFileEventDataFFI(_LoreFileResetFileEventData* input) {
		this.loreEvent = input;
	}

	internal static unsafe LoreFileResetFileEventDataFFI From(_LoreFileResetFileEventData* input) {
		return new LoreFileResetFileEventDataFFI(input);
	}

	private unsafe void VerifyPropertyAccess() {
		if (disposed || (nuint)this.loreEvent == 0) {
			throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
		}
	}

	public string Path { get { VerifyPropertyAccess(); unsafe { return loreEvent->Path; }} }
	public LoreFileAction Action { get { VerifyPropertyAccess(); unsafe { return loreEvent->Action; }} }
	public string FromPath { get { VerifyPropertyAccess(); unsafe { return loreEvent->FromPath; }} }

	public LoreFileResetFileEventData Clone() {
		VerifyPropertyAccess();
		return new LoreFileResetFileEventData() {
			Path = this.Path,
			Action = this.Action,
			FromPath = this.FromPath
		};
	}
	public void Dispose() {
		disposed = true;
	}
}

/// <summary>
/// The action field lies between the two strings, so from_path's offset depends on LoreString's
/// size and on LoreFileAction's underlying type.
/// </summary>
internal unsafe struct _LoreFileResetFileEventData {
	private LoreString path;
	private LoreFileAction action;
	private LoreString from_path;

	public string Path { get { return LoreString.ToNative(path); } }
	public LoreFileAction Action { get { return action; } }
	public string FromPath { get { return LoreString.ToNative(from_path); } }
}
