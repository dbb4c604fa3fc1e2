/*
 * Marks the end of one file's entries in a dependency listing by naming its path; the disposable
 * view reads the path from native memory on demand and Clone keeps it as a managed string.
 */
using System;

using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

public sealed class LoreFileDependencyListFileEndEventData : LoreEvent {
	public string Path { get; set; } = string.Empty;

	public LoreFileDependencyListFileEndEventData() : base(LoreEventTag.FILE_DEPENDENCY_LIST_FILE_END) { }
}

public sealed class LoreFileDependencyListFileEndEventDataFFI : IDisposable {
	private unsafe _LoreFileDependencyListFileEndEventData* loreEvent;
	private bool disposed = false;

	private unsafe LoreFileDependencyListFileEndEventDataFFI(_LoreFileDependencyListFileEndEventData* input) {
		this.loreEvent = input;
	}

	internal static unsafe LoreFileDependencyListFileEndEventDataFFI From(_LoreFileDependencyListFileEndEventData* input) {
		return new LoreFileDependencyListFileEndEventDataFFI(input);
	}

	private unsafe void VerifyPropertyAccess() {
		if (disposed || (nuint)this.loreEvent == 0) {
			throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
		}
	}

	/// <summary>
	/// Converts the native path with LoreString.ToNative on every call, after the disposed and
	/// null-pointer check.
	/// </summary>
	public string Path { get { VerifyPropertyAccess(); unsafe { return loreEvent->Path; }} }

	public LoreFileDependencyListFileEndEventData Clone() {
		VerifyPropertyAccess();
		return new LoreFileDependencyListFileEndEventData() {
			Path = this.Path
		};
	}
	public void Dispose() {
		disposed = true;
	}
}

/// <summary>
/// Single LoreString field, so the pointer passed to From must point at memory laid out as that one
/// value.
/// </summary>
internal unsafe struct _LoreFileDependencyListFileEndEventData {
	private LoreString path;

	public string Path { get { return LoreString.ToNative(path); } }
}
