/*
 * Describes one dependency entry added for a file: its path, the dependency, and a set of tag
 * strings. The native struct holds LoreString and LoreStringArray fields that become .NET strings
 * only when a property is read, the disposable view checks its state before each read, and Clone
 * gathers the converted values into a settable event object.
 */
using System;

using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

public sealed class LoreFileDependencyAddEntryEventData : LoreEvent {
	public string Path { get; set; } = string.Empty;
	public string Dependency { get; set; } = string.Empty;
	public string[] Tags { get; set; } = Array.Empty<string>();

	public LoreFileDependencyAddEntryEventData() : base(LoreEventTag.FILE_DEPENDENCY_ADD_ENTRY) { }
}

public sealed class LoreFileDependencyAddEntryEventDataFFI : IDisposable {
	private unsafe _LoreFileDependencyAddEntryEventData* loreEvent;
	private bool disposed = false;

	private unsafe LoreFileDependencyAddEntryEventDataFFI(_LoreFileDependencyAddEntryEventData* input) {
		this.loreEvent = input;
	}

	internal static unsafe LoreFileDependencyAddEntryEventDataFFI From(_LoreFileDependencyAddEntryEventData* input) {
		return new LoreFileDependencyAddEntryEventDataFFI(input);
	}

	private unsafe void VerifyPropertyAccess() {
		if (disposed || (nuint)this.loreEvent == 0) {
			throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
		}
	}

	public string Path { get { VerifyPropertyAccess(); unsafe { return loreEvent->Path; }} }
	public string Dependency { get { VerifyPropertyAccess(); unsafe { return loreEvent->Dependency; }} }
	/// <summary>
	/// Each read of these getters runs the conversion again, so a handler that needs a value
	/// several times can read it once or call Clone.
	/// </summary>
	public string[] Tags { get { VerifyPropertyAccess(); unsafe { return loreEvent->Tags; }} }

	public LoreFileDependencyAddEntryEventData Clone() {
		VerifyPropertyAccess();
		return new LoreFileDependencyAddEntryEventData() {
			Path = this.Path,
			Dependency = this.Dependency,
			Tags = this.Tags
		};
	}
	public void Dispose() {
		disposed = true;
	}
}

/// <summary>
/// Field order sets the offsets read through the pointer, so it must match the memory the view is
/// given.
/// </summary>
internal unsafe struct _LoreFileDependencyAddEntryEventData {
	private LoreString path;
	private LoreString dependency;
	private LoreStringArray tags;

	public string Path { get { return LoreString.ToNative(path); } }
	public string Dependency { get { return LoreString.ToNative(dependency); } }
	public string[] Tags { get { return LoreStringArray.ToNative(tags); } }
}
