/*
 * Carries the path and dependency counts reported when a file-dependency remove starts. The plain
 * event object holds values that managed code can set and keep, and the disposable view reads the
 * counts through a pointer only while it has not been disposed.
 */
using System;

using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

public sealed class LoreFileDependencyRemoveBeginEventData : LoreEvent {
	public ulong PathCount { get; set; }
	public ulong DependencyCount { get; set; }

	public LoreFileDependencyRemoveBeginEventData() : base(LoreEventTag.FILE_DEPENDENCY_REMOVE_BEGIN) { }
}

public sealed class LoreFileDependencyRemoveBeginEventDataFFI : IDisposable {
	private unsafe _LoreFileDependencyRemoveBeginEventData* loreEvent;
	private bool disposed = false;

	private unsafe LoreFileDependencyRemoveBeginEventDataFFI(_LoreFileDependencyRemoveBeginEventData* input) {
		this.loreEvent = input;
	}

	internal static unsafe LoreFileDependencyRemoveBeginEventDataFFI From(_LoreFileDependencyRemoveBeginEventData* input) {
		return new LoreFileDependencyRemoveBeginEventDataFFI(input);
	}

	/// <summary>
	/// Called before each read and by Clone; either a set disposed flag or a zero pointer stops the
	/// read with an exception.
	/// </summary>
	private unsafe void VerifyPropertyAccess() {
		if (disposed || (nuint)this.loreEvent == 0) {
			throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
		}
	}

	public ulong PathCount { get { VerifyPropertyAccess(); unsafe { return loreEvent->PathCount; }} }
	public ulong DependencyCount { get { VerifyPropertyAccess(); unsafe { return loreEvent->DependencyCount; }} }

	public LoreFileDependencyRemoveBeginEventData Clone() {
		VerifyPropertyAccess();
		return new LoreFileDependencyRemoveBeginEventData() {
			PathCount = this.PathCount,
			DependencyCount = this.DependencyCount,
		};
	}
	public void Dispose() {
		disposed = true;
	}
}

/// <summary>
/// Two unsigned 64-bit fields in this order, path_count first, as read through the view's pointer.
/// </summary>
internal unsafe struct _LoreFileDependencyRemoveBeginEventData {
	private ulong path_count;
	private ulong dependency_count;

	public ulong PathCount { get { return path_count; } }
	public ulong DependencyCount { get { return dependency_count; } }
}
