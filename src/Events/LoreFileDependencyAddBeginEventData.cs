/*
 * Carries the two counts reported when a file-dependency add starts, in two forms: a plain event
 * object whose properties can be set and kept, and a disposable view that reads the same counts
 * through a pointer to a native-layout struct. The view is made by From, read while live, turned
 * into a lasting copy by Clone, and made unreadable by Dispose.
 */
using System;

using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

public sealed class LoreFileDependencyAddBeginEventData : LoreEvent {
	public ulong PathCount { get; set; }
	public ulong DependencyCount { get; set; }

	public LoreFileDependencyAddBeginEventData() : base(LoreEventTag.FILE_DEPENDENCY_ADD_BEGIN) { }
}

public sealed class LoreFileDependencyAddBeginEventDataFFI : IDisposable {
	private unsafe _LoreFileDependencyAddBeginEventData* loreEvent;
	private bool disposed = false;

	private unsafe LoreFileDependencyAddBeginEventDataFFI(_LoreFileDependencyAddBeginEventData* input) {
		this.loreEvent = input;
	}

	internal static unsafe LoreFileDependencyAddBeginEventDataFFI From(_LoreFileDependencyAddBeginEventData* input) {
		return new LoreFileDependencyAddBeginEventDataFFI(input);
	}

	/// <summary>
	/// Throws after Dispose or for a zero pointer, so every getter and Clone stop here before
	/// dereferencing the stored pointer.
	/// </summary>
	private unsafe void VerifyPropertyAccess() {
		if (disposed || (nuint)this.loreEvent == 0) {
			throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
		}
	}

	public ulong PathCount { get { VerifyPropertyAccess(); unsafe { return loreEvent->PathCount; }} }
	public ulong DependencyCount { get { VerifyPropertyAccess(); unsafe { return loreEvent->DependencyCount; }} }

	public LoreFileDependencyAddBeginEventData Clone() {
		VerifyPropertyAccess();
		return new LoreFileDependencyAddBeginEventData() {
			PathCount = this.PathCount,
			DependencyCount = this.DependencyCount,
		};
	}
	public void Dispose() {
		disposed = true;
	}
}

internal unsafe struct _LoreFileDependencyAddBeginEventData {
	private ulong path_count;
	private ulong dependency_count;

	public ulong PathCount { get { return path_count; } }
	public ulong DependencyCount { get { return dependency_count; } }
}
