/*
 * Reports a path left out by a filter together with a reason flag, as a settable event object and
 * as a disposable view reading native memory.
 */
using System;

using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

public sealed class LoreFilterExcludeEventData : LoreEvent {
	public bool Reason { get; set; }
	public string Path { get; set; } = string.Empty;

	public LoreFilterExcludeEventData() : base(LoreEventTag.FILTER_EXCLUDE) { }
}

public sealed class LoreFilterExcludeEventDataFFI : IDisposable {
	private unsafe _LoreFilterExcludeEventData* loreEvent;
	private bool disposed = false;

	private unsafe LoreFilterExcludeEventDataFFI(_LoreFilterExcludeEventData* input) {
		this.loreEvent = input;
	}

	internal static unsafe LoreFilterExcludeEventDataFFI From(_LoreFilterExcludeEventData* input) {
		return new LoreFilterExcludeEventDataFFI(input);
	}

	private unsafe void VerifyPropertyAccess() {
		if (disposed || (nuint)this.loreEvent == 0) {
			throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
		}
	}

	public bool Reason { get { VerifyPropertyAccess(); unsafe {return loreEvent->Reason; }} }
	public string Path { get { VerifyPropertyAccess(); unsafe {return loreEvent->Path; }} }

	public LoreFilterExcludeEventData Clone() {
		VerifyPropertyAccess();
		return new LoreFilterExcludeEventData() {
			Reason = this.Reason,
			Path = this.Path,
		};
	}
	public void Dispose() {
		disposed = true;
	}
}

internal unsafe struct _LoreFilterExcludeEventData {
	/// <summary>
	/// Stored as one byte ahead of the path, so the path field starts after it.
	/// </summary>
	private byte reason;
	private LoreString path;

	/// <summary>
	/// Convert.ToBoolean maps zero to false and any other value to true: a byte of 0 gives false,
	/// while 1 or 2 gives true.
	/// </summary>
	public bool Reason { get { return Convert.ToBoolean(reason); } }
	public string Path { get { return LoreString.ToNative(path); } }
}
