/*
 * Wraps each native revision tree call twice: a blocking form that returns the native status, and
 * an async form that returns a TaskCompletionSource. Every wrapper pins the caller's callback
 * delegate with a GCHandle and uses the handle's pointer value as a key in the shared handles
 * dictionary. The entry holds the caller's UserContext and, for the async form, the
 * TaskCompletionSource. Native code gets only that key and InternalEventHandler, so events from
 * native code carry the key and never the caller's context.
 */
using System;
using System.Runtime.InteropServices;
using LoreVcs.Types;
using LoreVcs.Types.Args;
using LoreVcs.Types.Enums;

namespace LoreVcs.Interop;

public static partial class Native
{
	/// <summary>
	/// Loads a revision tree from a store at a revision; the tree is held under a new handle.
	/// </summary>
	public static unsafe int LoreRevisionTreeLoad(in LoreGlobalArgs globals, in LoreRevisionTreeLoadArgs args, LoreEventCallbackConfig callback)
	{
		// A Normal GCHandle keeps the callback delegate reachable for the garbage collector while
		// native code may still call it; after a successful registration this method does not free
		// it.
		GCHandle handle = GCHandle.Alloc(callback.Func);
		// The key is the handle's pointer value, so a handle at 0x7F00 becomes key 32512, and
		// GCHandle.FromIntPtr can turn the key back into the handle.
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		// TryAdd fails only when this key is already present; the caller's UserContext is kept in
		// the entry rather than passed to native code.
		if (!handles.TryAdd(handleIndex, (callback.UserContext, null)))
		{
			Console.Error.WriteLine("Colliding callback handle.");
			// The new handle was never registered, so it is freed here; otherwise it would stay
			// allocated with nothing able to find it.
			handle.Free();
			// A collision comes back as an ordinary status, so the caller sees SLOW_DOWN and
			// cannot tell it from the same code sent by native code.
			return (int)LoreErrorCode.SLOW_DOWN;
		}
		// Native code is given InternalEventHandler, not the caller's delegate, so events from
		// this call enter managed code through that one handler.
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		// The int returned is the native status itself; the loaded tree's handle is not part of
		// it.
		return lore_revision_tree_load(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Loads a revision tree from a store at a revision; the tree is held under a new handle.
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreRevisionTreeLoadAsync(in LoreGlobalArgs globals, in LoreRevisionTreeLoadArgs args, LoreEventCallbackConfig callback)
	{
		// Registration matches LoreRevisionTreeLoad, except that the entry also carries the
		// TaskCompletionSource created below.
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		// Created before TryAdd so that even a colliding call can hand back a task, one that is
		// already faulted.
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		if (!handles.TryAdd(handleIndex, (callback.UserContext, taskCompletionSource)))
		{
			// In the async form a collision faults the task with InvalidOperationException instead
			// of returning SLOW_DOWN, and nothing is written to Console.Error.
			taskCompletionSource.SetException(new InvalidOperationException("Colliding callback handle."));
			handle.Free();
			return taskCompletionSource;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		// The return value of the native async call is discarded; on this path the result reaches
		// the caller only through the returned TaskCompletionSource.
		lore_revision_tree_load_async(in globals, in args, wrapper);
		// This method never completes the task on the success path; only the entry stored under
		// handleIndex ties it to later events.
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Adds a node under a parent node of a loaded revision tree.
	/// </summary>
	public static unsafe int LoreRevisionTreeAdd(in LoreGlobalArgs globals, in LoreRevisionTreeAddArgs args, LoreEventCallbackConfig callback)
	{
		// Each call allocates its own GCHandle even when the same delegate is passed again, so two
		// concurrent adds with one callback get distinct keys while both handles are live.
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		if (!handles.TryAdd(handleIndex, (callback.UserContext, null)))
		{
			Console.Error.WriteLine("Colliding callback handle.");
			handle.Free();
			// Returning here skips the native call, so no node is added when the key collides.
			return (int)LoreErrorCode.SLOW_DOWN;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		return lore_revision_tree_add(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Adds a node under a parent node of a loaded revision tree.
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreRevisionTreeAddAsync(in LoreGlobalArgs globals, in LoreRevisionTreeAddArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		if (!handles.TryAdd(handleIndex, (callback.UserContext, taskCompletionSource)))
		{
			taskCompletionSource.SetException(new InvalidOperationException("Colliding callback handle."));
			// Freed before the faulted task is returned, so a failed registration leaves neither a
			// handle nor a dictionary entry from this call.
			handle.Free();
			return taskCompletionSource;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		// The async native call gets the same wrapper shape as the blocking one; only the
		// dictionary entry differs.
		lore_revision_tree_add_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Changes the mode, size or address of a node of a loaded revision tree.
	/// </summary>
	public static unsafe int LoreRevisionTreeModify(in LoreGlobalArgs globals, in LoreRevisionTreeModifyArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		// A null in place of a TaskCompletionSource marks the entry as belonging to a blocking
		// call; every async wrapper here stores a non-null one.
		if (!handles.TryAdd(handleIndex, (callback.UserContext, null)))
		{
			Console.Error.WriteLine("Colliding callback handle.");
			handle.Free();
			return (int)LoreErrorCode.SLOW_DOWN;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		// Mode, size and address changes all go through this single native entry point, and its
		// status is returned unchanged.
		return lore_revision_tree_modify(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Changes the mode, size or address of a node of a loaded revision tree.
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreRevisionTreeModifyAsync(in LoreGlobalArgs globals, in LoreRevisionTreeModifyArgs args, LoreEventCallbackConfig callback)
	{
		// As in the blocking form, the pinned delegate outlives this method when registration
		// succeeds.
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		if (!handles.TryAdd(handleIndex, (callback.UserContext, taskCompletionSource)))
		{
			// A collision here shows up only when the caller reads or awaits the task, since the
			// method itself returns normally.
			taskCompletionSource.SetException(new InvalidOperationException("Colliding callback handle."));
			handle.Free();
			return taskCompletionSource;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		lore_revision_tree_modify_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Moves a node of a loaded revision tree under another parent, with a new name.
	/// </summary>
	public static unsafe int LoreRevisionTreeMove(in LoreGlobalArgs globals, in LoreRevisionTreeMoveArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		// The key is added before the native call so that it is already in the dictionary when
		// native code calls back with it.
		if (!handles.TryAdd(handleIndex, (callback.UserContext, null)))
		{
			Console.Error.WriteLine("Colliding callback handle.");
			handle.Free();
			// No node is moved or renamed when this path is taken.
			return (int)LoreErrorCode.SLOW_DOWN;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		return lore_revision_tree_move(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Moves a node of a loaded revision tree under another parent, with a new name.
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreRevisionTreeMoveAsync(in LoreGlobalArgs globals, in LoreRevisionTreeMoveArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		if (!handles.TryAdd(handleIndex, (callback.UserContext, taskCompletionSource)))
		{
			taskCompletionSource.SetException(new InvalidOperationException("Colliding callback handle."));
			handle.Free();
			return taskCompletionSource;
		}
		// The wrapper's userContext is the key, not callback.UserContext, so anything reading
		// native events gets the caller's context only by looking the key up.
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		lore_revision_tree_move_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Deletes a node of a loaded revision tree.
	/// </summary>
	public static unsafe int LoreRevisionTreeDelete(in LoreGlobalArgs globals, in LoreRevisionTreeDeleteArgs args, LoreEventCallbackConfig callback)
	{
		// This GCHandle pins only the callback delegate; it has nothing to do with the node or
		// tree being deleted.
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		if (!handles.TryAdd(handleIndex, (callback.UserContext, null)))
		{
			Console.Error.WriteLine("Colliding callback handle.");
			handle.Free();
			// The cast gives the enum's underlying int, so callers can cast it back to
			// LoreErrorCode like any native status.
			return (int)LoreErrorCode.SLOW_DOWN;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		return lore_revision_tree_delete(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Deletes a node of a loaded revision tree.
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreRevisionTreeDeleteAsync(in LoreGlobalArgs globals, in LoreRevisionTreeDeleteArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		// A new TaskCompletionSource is created for each call, so each deletion has its own task
		// even when the same callback is reused.
		if (!handles.TryAdd(handleIndex, (callback.UserContext, taskCompletionSource)))
		{
			taskCompletionSource.SetException(new InvalidOperationException("Colliding callback handle."));
			handle.Free();
			return taskCompletionSource;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		lore_revision_tree_delete_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Lists the children of a node of a loaded revision tree.
	/// </summary>
	public static unsafe int LoreRevisionTreeListChildren(in LoreGlobalArgs globals, in LoreRevisionTreeListChildrenArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		if (!handles.TryAdd(handleIndex, (callback.UserContext, null)))
		{
			Console.Error.WriteLine("Colliding callback handle.");
			handle.Free();
			return (int)LoreErrorCode.SLOW_DOWN;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		// The return is only a status; the children themselves are not part of it.
		return lore_revision_tree_list_children(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Lists the children of a node of a loaded revision tree.
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreRevisionTreeListChildrenAsync(in LoreGlobalArgs globals, in LoreRevisionTreeListChildrenArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		if (!handles.TryAdd(handleIndex, (callback.UserContext, taskCompletionSource)))
		{
			taskCompletionSource.SetException(new InvalidOperationException("Colliding callback handle."));
			handle.Free();
			return taskCompletionSource;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		// The native call's result is not kept, so the caller can learn the outcome only from the
		// task and the callback.
		lore_revision_tree_list_children_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Describes a node of a loaded revision tree.
	/// </summary>
	public static unsafe int LoreRevisionTreeNodeInfo(in LoreGlobalArgs globals, in LoreRevisionTreeNodeInfoArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		if (!handles.TryAdd(handleIndex, (callback.UserContext, null)))
		{
			Console.Error.WriteLine("Colliding callback handle.");
			handle.Free();
			return (int)LoreErrorCode.SLOW_DOWN;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		// Same registration as every blocking wrapper here; only the native function and the args
		// type differ.
		return lore_revision_tree_node_info(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Describes a node of a loaded revision tree.
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreRevisionTreeNodeInfoAsync(in LoreGlobalArgs globals, in LoreRevisionTreeNodeInfoArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		// A key collision can happen only if an entry with this pointer value is still registered,
		// since distinct live GCHandles have distinct values.
		if (!handles.TryAdd(handleIndex, (callback.UserContext, taskCompletionSource)))
		{
			taskCompletionSource.SetException(new InvalidOperationException("Colliding callback handle."));
			handle.Free();
			return taskCompletionSource;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		lore_revision_tree_node_info_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Gives the path of a node of a loaded revision tree.
	/// </summary>
	public static unsafe int LoreRevisionTreeNodePath(in LoreGlobalArgs globals, in LoreRevisionTreeNodePathArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		// Returning SLOW_DOWN on a collision leaves any retry to the caller; this method does not
		// retry.
		if (!handles.TryAdd(handleIndex, (callback.UserContext, null)))
		{
			Console.Error.WriteLine("Colliding callback handle.");
			handle.Free();
			return (int)LoreErrorCode.SLOW_DOWN;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		// A collision is the only case this wrapper decides for itself; every other status comes
		// from native code.
		return lore_revision_tree_node_path(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Gives the path of a node of a loaded revision tree.
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreRevisionTreeNodePathAsync(in LoreGlobalArgs globals, in LoreRevisionTreeNodePathArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		if (!handles.TryAdd(handleIndex, (callback.UserContext, taskCompletionSource)))
		{
			taskCompletionSource.SetException(new InvalidOperationException("Colliding callback handle."));
			// The handle is freed after SetException, and the task is returned even though no
			// native call was made.
			handle.Free();
			return taskCompletionSource;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		lore_revision_tree_node_path_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Finds the node at a path of a loaded revision tree.
	/// </summary>
	public static unsafe int LoreRevisionTreeResolvePath(in LoreGlobalArgs globals, in LoreRevisionTreeResolvePathArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		if (!handles.TryAdd(handleIndex, (callback.UserContext, null)))
		{
			Console.Error.WriteLine("Colliding callback handle.");
			handle.Free();
			return (int)LoreErrorCode.SLOW_DOWN;
		}
		// The wrapper is built only after TryAdd succeeds, so native code never sees a key that is
		// missing from the dictionary.
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		return lore_revision_tree_resolve_path(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Finds the node at a path of a loaded revision tree.
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreRevisionTreeResolvePathAsync(in LoreGlobalArgs globals, in LoreRevisionTreeResolvePathArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		if (!handles.TryAdd(handleIndex, (callback.UserContext, taskCompletionSource)))
		{
			taskCompletionSource.SetException(new InvalidOperationException("Colliding callback handle."));
			handle.Free();
			return taskCompletionSource;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		// Resolution is not awaited here; the task is handed back while native work may still be
		// running.
		lore_revision_tree_resolve_path_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Sets a metadata key of a loaded revision tree.
	/// </summary>
	public static unsafe int LoreRevisionTreeMetadataSet(in LoreGlobalArgs globals, in LoreRevisionTreeMetadataSetArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		if (!handles.TryAdd(handleIndex, (callback.UserContext, null)))
		{
			Console.Error.WriteLine("Colliding callback handle.");
			handle.Free();
			return (int)LoreErrorCode.SLOW_DOWN;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		// Each call sets one key, so setting several keys takes one wrapper call, one GCHandle and
		// one dictionary entry per key.
		return lore_revision_tree_metadata_set(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Sets a metadata key of a loaded revision tree.
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreRevisionTreeMetadataSetAsync(in LoreGlobalArgs globals, in LoreRevisionTreeMetadataSetArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		// If the same callback is used for both the blocking and async forms, each call still
		// registers a separate entry under its own key.
		if (!handles.TryAdd(handleIndex, (callback.UserContext, taskCompletionSource)))
		{
			taskCompletionSource.SetException(new InvalidOperationException("Colliding callback handle."));
			handle.Free();
			return taskCompletionSource;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		lore_revision_tree_metadata_set_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Gets a metadata key of a loaded revision tree.
	/// </summary>
	public static unsafe int LoreRevisionTreeMetadataGet(in LoreGlobalArgs globals, in LoreRevisionTreeMetadataGetArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		if (!handles.TryAdd(handleIndex, (callback.UserContext, null)))
		{
			Console.Error.WriteLine("Colliding callback handle.");
			handle.Free();
			return (int)LoreErrorCode.SLOW_DOWN;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		// The int returned is a status, not the metadata value.
		return lore_revision_tree_metadata_get(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Gets a metadata key of a loaded revision tree.
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreRevisionTreeMetadataGetAsync(in LoreGlobalArgs globals, in LoreRevisionTreeMetadataGetArgs args, LoreEventCallbackConfig callback)
	{
		// Pins the callback exactly as the blocking form does, so a delegate passed here is not
		// released when this call returns.
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		if (!handles.TryAdd(handleIndex, (callback.UserContext, taskCompletionSource)))
		{
			taskCompletionSource.SetException(new InvalidOperationException("Colliding callback handle."));
			handle.Free();
			return taskCompletionSource;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		lore_revision_tree_metadata_get_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Commits a loaded revision tree as a new revision.
	/// </summary>
	public static unsafe int LoreRevisionTreeCommit(in LoreGlobalArgs globals, in LoreRevisionTreeCommitArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		if (!handles.TryAdd(handleIndex, (callback.UserContext, null)))
		{
			Console.Error.WriteLine("Colliding callback handle.");
			handle.Free();
			// A commit refused for a key collision never reaches native code, so no revision is
			// created.
			return (int)LoreErrorCode.SLOW_DOWN;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		// The status is all this method returns; the new revision is not part of it.
		return lore_revision_tree_commit(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Commits a loaded revision tree as a new revision.
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreRevisionTreeCommitAsync(in LoreGlobalArgs globals, in LoreRevisionTreeCommitArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		if (!handles.TryAdd(handleIndex, (callback.UserContext, taskCompletionSource)))
		{
			taskCompletionSource.SetException(new InvalidOperationException("Colliding callback handle."));
			handle.Free();
			return taskCompletionSource;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		// Returning the task straight after the call leaves the caller to wait on it for the
		// commit's outcome.
		lore_revision_tree_commit_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Closes a loaded revision tree and releases its handle.
	/// </summary>
	public static unsafe int LoreRevisionTreeClose(in LoreGlobalArgs globals, in LoreRevisionTreeCloseArgs args, LoreEventCallbackConfig callback)
	{
		// This GCHandle pins the callback only; it is separate from the revision tree handle that
		// this call closes, and closing the tree does not free it here.
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		if (!handles.TryAdd(handleIndex, (callback.UserContext, null)))
		{
			Console.Error.WriteLine("Colliding callback handle.");
			handle.Free();
			return (int)LoreErrorCode.SLOW_DOWN;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		return lore_revision_tree_close(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Closes a loaded revision tree and releases its handle.
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreRevisionTreeCloseAsync(in LoreGlobalArgs globals, in LoreRevisionTreeCloseArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		// Closing a tree registers a new entry too, so it can fail with the same collision as any
		// other wrapper.
		if (!handles.TryAdd(handleIndex, (callback.UserContext, taskCompletionSource)))
		{
			// A faulted task from a collision means the tree was not closed, since the native call
			// was skipped.
			taskCompletionSource.SetException(new InvalidOperationException("Colliding callback handle."));
			handle.Free();
			return taskCompletionSource;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		lore_revision_tree_close_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
}
