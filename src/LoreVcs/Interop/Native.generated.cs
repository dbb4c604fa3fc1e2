/*
 * Wraps a set of native lore_* functions so that managed callers can pass a managed callback. Each
 * wrapper keeps callback.Func alive with a GCHandle and uses that handle's pointer value as a
 * ulong key into the shared handles map. The map entry holds the caller's UserContext and, for
 * Async variants, a TaskCompletionSource. The native function then receives a
 * _LoreEventCallbackConfig carrying only that key and InternalEventHandler. Synchronous wrappers
 * return the native int code. Async wrappers discard the native return value and hand back the
 * task source, which these methods complete only when the key collides.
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
	/// Sets a metadata key for a specified branch.
	/// </summary>
	public static unsafe int LoreBranchMetadataSet(in LoreGlobalArgs globals, in LoreBranchMetadataSetArgs args, LoreEventCallbackConfig callback)
	{
		// A Normal GCHandle keeps the delegate reachable, so the GC cannot collect it while native
		// code still holds a route back to it. It does not pin the object. On the success path
		// nothing here frees the handle, so it remains allocated after this method returns.
		GCHandle handle = GCHandle.Alloc(callback.Func);
		// The handle's IntPtr value stands in for the delegate across the boundary. Two handles
		// that are allocated at the same time never share a value, so it can serve as a lookup key
		// while this handle lives.
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		// TryAdd fails only if an entry with this key is already in the map. A null task source
		// marks a synchronous call, whose outcome the caller reads from the returned code rather
		// than from a task.
		if (!handles.TryAdd(handleIndex, (callback.UserContext, null)))
		{
			// On a collision the handle just allocated is freed again so it is not leaked. The
			// call returns SLOW_DOWN as an int without ever entering native code, so the caller
			// sees it like any other error code.
			Console.Error.WriteLine("Colliding callback handle.");
			handle.Free();
			return (int)LoreErrorCode.SLOW_DOWN;
		}
		// Only the numeric key crosses into native code. The managed delegate and UserContext stay
		// in the map under that key, and the native side is given InternalEventHandler as the
		// function to invoke.
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		// The native status is returned unchanged. The map entry and the handle are left in place
		// after the call returns.
		return lore_branch_metadata_set(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Sets a metadata key for a specified branch.
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreBranchMetadataSetAsync(in LoreGlobalArgs globals, in LoreBranchMetadataSetArgs args, LoreEventCallbackConfig callback)
	{
		// The allocation and key derivation are the same as in the synchronous wrapper. Only the
		// stored entry and the way failure is reported differ.
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		// The task source is created before registration so that it can be stored in the same map
		// entry that the key identifies.
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		if (!handles.TryAdd(handleIndex, (callback.UserContext, taskCompletionSource)))
		{
			// A collision is reported as a faulted task carrying InvalidOperationException, not as
			// SLOW_DOWN. A caller that only checks the return value, without awaiting its Task,
			// will miss it.
			taskCompletionSource.SetException(new InvalidOperationException("Colliding callback handle."));
			handle.Free();
			return taskCompletionSource;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		// The int returned by the native async entry point is discarded. Any outcome for this call
		// has to reach the caller through the stored task source.
		lore_branch_metadata_set_async(in globals, in args, wrapper);
		// The returned source is normally still incomplete. It is already faulted only when the
		// key collided.
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Clears a metadata key for a specified branch.
	/// </summary>
	public static unsafe int LoreBranchMetadataClear(in LoreGlobalArgs globals, in LoreBranchMetadataClearArgs args, LoreEventCallbackConfig callback)
	{
		// The branch-metadata clear wrapper follows the same registration steps as the set
		// wrapper; only the args type and the native target differ.
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		if (!handles.TryAdd(handleIndex, (callback.UserContext, null)))
		{
			Console.Error.WriteLine("Colliding callback handle.");
			handle.Free();
			// The collision code here is again SLOW_DOWN and is indistinguishable from a native
			// SLOW_DOWN result.
			return (int)LoreErrorCode.SLOW_DOWN;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		// Forwards LoreBranchMetadataClearArgs by readonly reference and returns
		// lore_branch_metadata_clear's code.
		return lore_branch_metadata_clear(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Clears a metadata key for a specified branch.
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreBranchMetadataClearAsync(in LoreGlobalArgs globals, in LoreBranchMetadataClearArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		// The stored entry pairs UserContext with this call's own task source, so concurrent
		// clears each get a separate entry under their own key.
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
		// The native result is ignored here, as in every Async wrapper in this class.
		lore_branch_metadata_clear_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
	/// <summary>
	/// This wrapper has no summary. It registers the callback like the others and forwards
	/// LoreFileInfoArgs to lore_file_info.
	/// </summary>
	public static unsafe int LoreFileInfo(in LoreGlobalArgs globals, in LoreFileInfoArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		// If registration fails, the native function is never invoked and no callback will arrive
		// for this call.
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
		// The return value is whatever int lore_file_info produces.
		return lore_file_info(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// This is the task-returning counterpart of LoreFileInfo and uses the same args struct.
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreFileInfoAsync(in LoreGlobalArgs globals, in LoreFileInfoArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		// A rejected key frees the handle and faults the task in place of returning a code.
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
		// lore_file_info_async is started and the method returns without waiting for it.
		lore_file_info_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Forwards LoreFileDiffArgs to lore_file_diff using the same handle-key scheme as the other
	/// wrappers.
	/// </summary>
	public static unsafe int LoreFileDiff(in LoreGlobalArgs globals, in LoreFileDiffArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		// The entry stays in the shared map after a successful add. This method never removes it.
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
		// Returns the native diff call's code directly.
		return lore_file_diff(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// The task-returning diff variant; the native return value is dropped once the call is made.
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreFileDiffAsync(in LoreGlobalArgs globals, in LoreFileDiffArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		// TryAdd on the shared map means that two overlapping calls with equal keys cannot both
		// register; the second one fails.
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
		// Any diff result for the caller has to reach them through the task source stored under
		// handleIndex.
		lore_file_diff_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Gets hash of given file.
	/// </summary>
	public static unsafe int LoreFileHash(in LoreGlobalArgs globals, in LoreFileHashArgs args, LoreEventCallbackConfig callback)
	{
		// The file-hash wrapper uses the same allocation of a handle for callback.Func.
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		if (!handles.TryAdd(handleIndex, (callback.UserContext, null)))
		{
			Console.Error.WriteLine("Colliding callback handle.");
			handle.Free();
			// The SLOW_DOWN cast mirrors every other synchronous wrapper, so callers can treat
			// collisions uniformly.
			return (int)LoreErrorCode.SLOW_DOWN;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		// Returns lore_file_hash's status code unchanged.
		return lore_file_hash(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Gets hash of given file.
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreFileHashAsync(in LoreGlobalArgs globals, in LoreFileHashArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		// Registers UserContext together with this hash call's task source.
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
		// Starts lore_file_hash_async; the int it returns is not inspected.
		lore_file_hash_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Gets the history for a given file
	/// </summary>
	public static unsafe int LoreFileHistory(in LoreGlobalArgs globals, in LoreFileHistoryArgs args, LoreEventCallbackConfig callback)
	{
		// The file-history wrapper repeats the same pattern with LoreFileHistoryArgs.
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
		// The native history call gets the wrapper by value, with the key in place of a managed
		// reference.
		return lore_file_history(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Gets the history for a given file
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreFileHistoryAsync(in LoreGlobalArgs globals, in LoreFileHistoryArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		// On collision the returned task is already faulted and no native work starts.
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
		// The method returns as soon as lore_file_history_async returns.
		lore_file_history_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Clears a metadata key for a specified file/branch combination
	/// </summary>
	public static unsafe int LoreFileMetadataClear(in LoreGlobalArgs globals, in LoreFileMetadataClearArgs args, LoreEventCallbackConfig callback)
	{
		// The file-metadata clear wrapper takes the same registration steps as the branch-level
		// clear.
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
		// Passes LoreFileMetadataClearArgs through to lore_file_metadata_clear and returns its
		// code.
		return lore_file_metadata_clear(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Clears a metadata key for a specified file/branch combination
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreFileMetadataClearAsync(in LoreGlobalArgs globals, in LoreFileMetadataClearArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		// The stored tuple is (UserContext, task source), matching the shape used by the
		// synchronous entries, which hold null in place of the task source.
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
		// The native return value is discarded.
		lore_file_metadata_clear_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Gets the value of a metadata key for a specified file/branch combination
	/// </summary>
	public static unsafe int LoreFileMetadataGet(in LoreGlobalArgs globals, in LoreFileMetadataGetArgs args, LoreEventCallbackConfig callback)
	{
		// The metadata-get wrapper takes no return channel for the value other than the int code,
		// so any value data must come through the registered callback.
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
		// Returns lore_file_metadata_get's status.
		return lore_file_metadata_get(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Gets the value of a metadata key for a specified file/branch combination
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreFileMetadataGetAsync(in LoreGlobalArgs globals, in LoreFileMetadataGetArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		// This entry's task source is the only completion signal for the async get.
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
		// Starts lore_file_metadata_get_async.
		lore_file_metadata_get_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Lists all metadata for a specified file/branch combination
	/// </summary>
	public static unsafe int LoreFileMetadataList(in LoreGlobalArgs globals, in LoreFileMetadataListArgs args, LoreEventCallbackConfig callback)
	{
		// The metadata-list wrapper uses the same handle and key scheme.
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
		// Returns the native list call's code.
		return lore_file_metadata_list(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Lists all metadata for a specified file/branch combination
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreFileMetadataListAsync(in LoreGlobalArgs globals, in LoreFileMetadataListArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		// Registration failure faults the task before any native call.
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
		// Starts lore_file_metadata_list_async and ignores its int.
		lore_file_metadata_list_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Sets a metadata key for a specified file/branch combination
	/// </summary>
	public static unsafe int LoreFileMetadataSet(in LoreGlobalArgs globals, in LoreFileMetadataSetArgs args, LoreEventCallbackConfig callback)
	{
		// The metadata-set wrapper allocates a new handle per call, so repeated calls with the
		// same delegate still get separate handles.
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
		// Forwards LoreFileMetadataSetArgs and returns the native code.
		return lore_file_metadata_set(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Sets a metadata key for a specified file/branch combination
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreFileMetadataSetAsync(in LoreGlobalArgs globals, in LoreFileMetadataSetArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		// Pairs this set call's UserContext with its own task source.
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
		// The native async set is launched without inspecting its result.
		lore_file_metadata_set_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Reset file to whatever state it was in at a certain revision, or in composite workspaces to the base revision of the merge.
	/// </summary>
	public static unsafe int LoreFileReset(in LoreGlobalArgs globals, in LoreFileResetArgs args, LoreEventCallbackConfig callback)
	{
		// The reset wrapper uses the same scheme; only the args type and the native target change.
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
		// Returns lore_file_reset's status code.
		return lore_file_reset(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Reset file to whatever state it was in at a certain revision, or in composite workspaces to the base revision of the merge.
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreFileResetAsync(in LoreGlobalArgs globals, in LoreFileResetArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		// A collision yields a faulted task, not SLOW_DOWN.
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
		// Starts lore_file_reset_async; its int result is discarded.
		lore_file_reset_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Reset file to whatever state it was in before the merge workspace. Can only be used on merge workspaces.
	/// </summary>
	public static unsafe int LoreFileResetToLastMerged(in LoreGlobalArgs globals, in LoreFileResetToLastMergedArgs args, LoreEventCallbackConfig callback)
	{
		// Same registration for the reset-to-last-merged call.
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
		// Returns lore_file_reset_to_last_merged's code directly.
		return lore_file_reset_to_last_merged(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Reset file to whatever state it was in before the merge workspace. Can only be used on merge workspaces.
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreFileResetToLastMergedAsync(in LoreGlobalArgs globals, in LoreFileResetToLastMergedArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		// The entry key is the handle value derived from callback.Func just above.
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
		// Launches the native async reset-to-last-merged call.
		lore_file_reset_to_last_merged_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Stage files in workspace to be committed
	/// </summary>
	public static unsafe int LoreFileStage(in LoreGlobalArgs globals, in LoreFileStageArgs args, LoreEventCallbackConfig callback)
	{
		// The staging wrapper allocates its handle the same way.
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
		// Returns lore_file_stage's status.
		return lore_file_stage(in globals, in args, wrapper);
	}
	
	/// <summary>
	/// Stage files in workspace to be committed
	/// </summary>
	public static unsafe System.Threading.Tasks.TaskCompletionSource<int> LoreFileStageAsync(in LoreGlobalArgs globals, in LoreFileStageArgs args, LoreEventCallbackConfig callback)
	{
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		System.Threading.Tasks.TaskCompletionSource<int> taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
		// Registers this stage call's task source under its key.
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
		// Starts lore_file_stage_async and returns the pending task source.
		lore_file_stage_async(in globals, in args, wrapper);
		return taskCompletionSource;
	}
	
	/// <summary>
	/// Stage files for merge commit in workspace and update a unified composite, generating InConflict events where needed.
	/// </summary>
	public static unsafe int LoreFileStageMerge(in LoreGlobalArgs globals, in LoreFileStageMergeArgs args, LoreEventCallbackConfig callback)
	{
		// The merge-staging wrapper shares the same callback path, so any events from
		// lore_file_stage_merge reach InternalEventHandler keyed by handleIndex.
		GCHandle handle = GCHandle.Alloc(callback.Func);
		ulong handleIndex = (ulong)GCHandle.ToIntPtr(handle);
		if (!handles.TryAdd(handleIndex, (callback.UserContext, null)))
		{
			Console.Error.WriteLine("Colliding callback handle.");
			handle.Free();
			// As in the other synchronous wrappers, a key collision returns SLOW_DOWN without
			// calling native code.
			return (int)LoreErrorCode.SLOW_DOWN;
		}
		_LoreEventCallbackConfig wrapper = new _LoreEventCallbackConfig
		{
			userContext = handleIndex,
			func = InternalEventHandler,
		};
		// Returns lore_file_stage_merge's code unchanged, with the handle and map entry left
		// registered.
		return lore_file_stage_merge(in globals, in args, wrapper);
	}
}
