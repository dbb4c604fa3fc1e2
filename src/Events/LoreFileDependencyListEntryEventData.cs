/*
 * Describes one line of a dependency listing: a path, its tags, and a depth. The native struct
 * keeps the path as a LoreString and the tags as a LoreStringArray, converting them on each read,
 * while the depth is a plain unsigned number; the disposable view guards every read and Clone
 * copies the three values into a settable event object.
 */
using System;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

public sealed class LoreFileDependencyListEntryEventData : LoreEvent {
	public string Path { get; set; } = string.Empty;
	public string[] Tags { get; set; } = Array.Empty<string>();
	public uint Depth { get; set; }

	public LoreFileDependencyListEntryEventData() : base(LoreEventTag.FILE_DEPENDENCY_LIST_ENTRY) { }
}

public sealed class LoreFileDependencyListEntryEventDataFFI : IDisposable {
	private unsafe _LoreFileDependencyListEntryEventData* loreEvent;
	private bool disposed = false;

	private unsafe LoreFileDependencyListEntryEventDataFFI(_LoreFileDependencyListEntryEventData* input) {
		this.loreEvent = input;
	}

	internal static unsafe LoreFileDependencyListEntryEventDataFFI From(_LoreFileDependencyListEntryEventData* input) {
		return new LoreFileDependencyListEntryEventDataFFI(input);
	}

	private unsafe void VerifyPropertyAccess() {
		if (disposed || (nuint)this.loreEvent == 0) {
			throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
		}
	}

	public string Path { get { VerifyPropertyAccess(); unsafe { return loreEvent->Path; }} }
	public string[] Tags { get { VerifyPropertyAccess(); unsafe { return loreEvent->Tags; }} }
	public uint Depth { get { VerifyPropertyAccess(); unsafe { return loreEvent->Depth; }} }

	/// <summary>
	/// Tags is assigned the array the getter returns; Path and Tags each go through their
	/// conversion once for this copy.
	/// </summary>
	public LoreFileDependencyListEntryEventData Clone() {
		VerifyPropertyAccess();
		return new LoreFileDependencyListEntryEventData() {
			Path = this.Path,
			Tags = this.Tags,
			Depth = this.Depth
		};
	}
	public void Dispose() {
		disposed = true;
	}
}

/// <summary>
/// Depth sits after two marshalled fields, so its offset depends on the sizes of LoreString and
/// LoreStringArray.
/// </summary>
internal unsafe struct _LoreFileDependencyListEntryEventData {
	private LoreString path;
	private LoreStringArray tags;
	private uint depth;

	public string Path { get { return LoreString.ToNative(path); } }
	public string[] Tags { get { return LoreStringArray.ToNative(tags); } }
	public uint Depth { get { return depth; } }
}
