/*
 * Describes one dependency entry removed for a file: the file's path, the dependency path, and its
 * tags. The native struct stores these as LoreString and LoreStringArray values converted only
 * when read; the view guards each read with the disposed and null-pointer check, and Clone builds
 * a settable event object from the converted values.
 */
using System;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

public sealed class LoreFileDependencyRemoveEntryEventData : LoreEvent {
	public string Path { get; set; } = string.Empty;
	public string Dependency { get; set; } = string.Empty;
	public string[] Tags { get; set; } = Array.Empty<string>();

	public LoreFileDependencyRemoveEntryEventData() : base(LoreEventTag.FILE_DEPENDENCY_REMOVE_ENTRY) { }
}

public sealed class LoreFileDependencyRemoveEntryEventDataFFI : IDisposable {
	private unsafe _LoreFileDependencyRemoveEntryEventData* loreEvent;
	private bool disposed = false;

	private unsafe LoreFileDependencyRemoveEntryEventDataFFI(_LoreFileDependencyRemoveEntryEventData* input) {
		this.loreEvent = input;
	}

	internal static unsafe LoreFileDependencyRemoveEntryEventDataFFI From(_LoreFileDependencyRemoveEntryEventData* input) {
		return new LoreFileDependencyRemoveEntryEventDataFFI(input);
	}

	private unsafe void VerifyPropertyAccess() {
		if (disposed || (nuint)this.loreEvent == 0) {
			throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
		}
	}

	/// <summary>
	/// Each getter converts from native form on every call, so repeated reads repeat the work.
	/// </summary>
	public string Path { get { VerifyPropertyAccess(); unsafe { return loreEvent->Path; }} }
	public string Dependency { get { VerifyPropertyAccess(); unsafe { return loreEvent->Dependency; }} }
	public string[] Tags { get { VerifyPropertyAccess(); unsafe { return loreEvent->Tags; }} }

	/// <summary>
	/// Reads all three values while the view is live, giving an object that can be kept after the
	/// view is disposed.
	/// </summary>
	public LoreFileDependencyRemoveEntryEventData Clone() {
		VerifyPropertyAccess();
		return new LoreFileDependencyRemoveEntryEventData() {
			Path = this.Path,
			Dependency = this.Dependency,
			Tags = this.Tags
		};
	}
	public void Dispose() {
		disposed = true;
	}
}

internal unsafe struct _LoreFileDependencyRemoveEntryEventData {
	private LoreString path;
	private LoreString dependency;
	private LoreStringArray tags;

	public string Path { get { return LoreString.ToNative(path); } }
	public string Dependency { get { return LoreString.ToNative(dependency); } }
	public string[] Tags { get { return LoreStringArray.ToNative(tags); } }
}
