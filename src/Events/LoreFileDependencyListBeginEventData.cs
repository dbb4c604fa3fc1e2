/*
 * Reports how many files a dependency listing covers, as a settable event object and as a
 * disposable pointer view over a one-field native struct.
 */
using System;

using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

public sealed class LoreFileDependencyListBeginEventData : LoreEvent {
	public ulong FileCount { get; set; }

	public LoreFileDependencyListBeginEventData() : base(LoreEventTag.FILE_DEPENDENCY_LIST_BEGIN) { }
}

public sealed class LoreFileDependencyListBeginEventDataFFI : IDisposable {
	private unsafe _LoreFileDependencyListBeginEventData* loreEvent;
	private bool disposed = false;

	private unsafe LoreFileDependencyListBeginEventDataFFI(_LoreFileDependencyListBeginEventData* input) {
		this.loreEvent = input;
	}

	internal static unsafe LoreFileDependencyListBeginEventDataFFI From(_LoreFileDependencyListBeginEventData* input) {
		return new LoreFileDependencyListBeginEventDataFFI(input);
	}

	/// <summary>
	/// A zero pointer is treated like a disposed view, so a view built by From with a null input
	/// fails on its first read instead of dereferencing it.
	/// </summary>
	private unsafe void VerifyPropertyAccess() {
		if (disposed || (nuint)this.loreEvent == 0) {
			throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
		}
	}

	public ulong FileCount { get { VerifyPropertyAccess(); unsafe { return loreEvent->FileCount; }} }

	/// <summary>
	/// Reads FileCount once through the checked getter and copies the number into an event object
	/// that outlives the view.
	/// </summary>
	public LoreFileDependencyListBeginEventData Clone() {
		VerifyPropertyAccess();
		return new LoreFileDependencyListBeginEventData() {
			FileCount = this.FileCount,
		};
	}
	public void Dispose() {
		disposed = true;
	}
}

internal unsafe struct _LoreFileDependencyListBeginEventData {
	private ulong file_count;

	public ulong FileCount { get { return file_count; } }
}
