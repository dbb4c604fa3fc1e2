/*
 * Carries the details of a file dump result: an address, flags, payload and content sizes, and
 * whether a match was made. The disposable view reads each value through a pointer to
 * _LoreFileDumpEventData, and Clone copies them into a settable event object.
 */
using System;

using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

public sealed class LoreFileDumpEventData : LoreEvent {
	public LoreAddress Address { get; set; }
	public uint Flags { get; set; }
	public uint SizePayload { get; set; }
	public ulong SizeContent { get; set; }
	public bool MatchMade { get; set; }

	public LoreFileDumpEventData() : base(LoreEventTag.FILE_DUMP) { }
}

public sealed class LoreFileDumpEventDataFFI : IDisposable {
	private unsafe _LoreFileDumpEventData* loreEvent;
	private bool disposed = false;

	private unsafe LoreFileDumpEventDataFFI(_LoreFileDumpEventData* input) {
		this.loreEvent = input;
	}

	internal static unsafe LoreFileDumpEventDataFFI From(_LoreFileDumpEventData* input) {
		return new LoreFileDumpEventDataFFI(input);
	}

	private unsafe void VerifyPropertyAccess() {
		if (disposed || (nuint)this.loreEvent == 0) {
			throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
		}
	}

	/// <summary>
	/// Address is returned as read from the native struct; Clone calls its Clone method instead of
	/// storing it as returned.
	/// </summary>
	public LoreAddress Address { get { VerifyPropertyAccess(); unsafe { return loreEvent->Address; }} }
	public uint Flags { get { VerifyPropertyAccess(); unsafe { return loreEvent->Flags; }} }
	/// <summary>
	/// SizePayload is a 32-bit count while SizeContent is 64-bit, and each keeps its own width in
	/// the event object.
	/// </summary>
	public uint SizePayload { get { VerifyPropertyAccess(); unsafe { return loreEvent->SizePayload; }} }
	public ulong SizeContent { get { VerifyPropertyAccess(); unsafe { return loreEvent->SizeContent; }} }
	public bool MatchMade { get { VerifyPropertyAccess(); unsafe { return loreEvent->MatchMade; }} }

	public LoreFileDumpEventData Clone() {
		VerifyPropertyAccess();
		return new LoreFileDumpEventData() {
			Address = this.Address.Clone(),
			Flags = this.Flags,
			SizePayload = this.SizePayload,
			SizeContent = this.SizeContent,
			MatchMade = this.MatchMade,
		};
	}
	public void Dispose() {
		disposed = true;
	}
}
