/*
 * Opens one file's section in a dependency listing with its path and an entry count, offered as a
 * settable event object and as a disposable view over native memory.
 */
using System;

using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

public sealed class LoreFileDependencyListFileEventData : LoreEvent {
	public string Path { get; set; } = string.Empty;
	public ulong EntryCount { get; set; }

	public LoreFileDependencyListFileEventData() : base(LoreEventTag.FILE_DEPENDENCY_LIST_FILE) { }
}

public sealed class LoreFileDependencyListFileEventDataFFI : IDisposable {
	private unsafe _LoreFileDependencyListFileEventData* loreEvent;
	private bool disposed = false;

	private unsafe LoreFileDependencyListFileEventDataFFI(_LoreFileDependencyListFileEventData* input) {
		this.loreEvent = input;
	}

	internal static unsafe LoreFileDependencyListFileEventDataFFI From(_LoreFileDependencyListFileEventData* input) {
		return new LoreFileDependencyListFileEventDataFFI(input);
	}

	private unsafe void VerifyPropertyAccess() {
		if (disposed || (nuint)this.loreEvent == 0) {
			throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
		}
	}

	public string Path { get { VerifyPropertyAccess(); unsafe { return loreEvent->Path; }} }
	public ulong EntryCount { get { VerifyPropertyAccess(); unsafe { return loreEvent->EntryCount; }} }

	/// <summary>
	/// Both values are read through the checked getters, so a disposed view throws before any part
	/// of the copy is built.
	/// </summary>
	public LoreFileDependencyListFileEventData Clone() {
		VerifyPropertyAccess();
		return new LoreFileDependencyListFileEventData() {
			Path = this.Path,
			EntryCount = this.EntryCount,
		};
	}
	public void Dispose() {
		disposed = true;
	}
}

/// <summary>
/// The path field comes first, so entry_count's offset is set by LoreString's size; reordering the
/// fields would misread both values.
/// </summary>
internal unsafe struct _LoreFileDependencyListFileEventData {
	private LoreString path;
	private ulong entry_count;

	public string Path { get { return LoreString.ToNative(path); } }
	public ulong EntryCount { get { return entry_count; } }
}
