/*
 * Wraps the native file staging, dirty-marking, write, obliterate, dump, dependency and file-lock
 * calls so that each reports its events through one managed dispatcher. Every wrapper roots the
 * caller's callback delegate in a GCHandle and uses that handle's pointer value as a key in the
 * shared handles map, storing the caller's user context and, for async variants, a
 * TaskCompletionSource. It then passes the same key to native code as userContext, with
 * InternalEventHandler as the function. Synchronous wrappers return the native status code
 * directly. Async wrappers start the native call and hand back the TaskCompletionSource at once.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using LoreVcs.Types;
using LoreVcs.Types.Args;
using LoreVcs.Types.Enums;

namespace LoreVcs.Interop;

public static unsafe partial class Native
{
    /*****************/
    /**  lore_file_stage_merge  **/
    /*****************/

    public static TaskCompletionSource<int> LoreFileStageMergeAsync(in LoreGlobalArgs globals, in LoreFileStageMergeArgs args, LoreEventCallbackConfig callback)
    {
        // A normal GCHandle keeps the delegate reachable while native code may still call back
        // through it. It does not pin the object, and this method never frees the handle on the
        // success path.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        // The handle's pointer value is the key that ties everything together: if it is 4096, the
        // map entry is stored under 4096 and native code receives userContext 4096. Widening
        // UIntPtr to ulong below loses nothing on 32- or 64-bit processes.
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        // The task is created before registration so that the map entry holds, from the start, the
        // same task the caller will await.
        var task = new TaskCompletionSource<int>();
        // TryAdd fails only when an entry with this key already exists. In that case the native
        // call is never made, so no events can arrive for this request.
        if (!handles.TryAdd(handle, (callback.UserContext, task)))
        {
            // The collision is reported through the returned task rather than thrown, so the
            // caller sees it as a faulted task when it awaits.
            task.SetException(new InvalidOperationException("Colliding callback handle."));
            // No map entry refers to this handle, so it is released here; otherwise the delegate
            // would stay rooted with nothing left to reach it.
            callbackHandle.Free();
            return task;
        }

        // Native code gets InternalEventHandler, not the caller's delegate, so every event for
        // this call enters through that single managed method. The caller's delegate stays
        // reachable only through the registered handle.
        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        // The native async call's return value is discarded here, so the only result the caller
        // gets back is the returned task.
        lore_file_stage_merge_async(in globals, in args, config);
        // Returned right after the native call is started. This method never completes the task on
        // the success path.
        return task;
    }

    /*****************/
    /**  lore_file_stage_move  **/
    /*****************/

    public static int LoreFileStageMove(in LoreGlobalArgs globals, in LoreFileStageMoveArgs args, LoreEventCallbackConfig callback)
    {
        // This synchronous form registers the callback the same way as the async wrappers, because
        // native code can raise events during the call.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        // The entry carries the user context with a null task, which the null-forgiving operator
        // allows; the operation's result comes back as the return value instead.
        if (!handles.TryAdd(handle, (callback.UserContext, null!)))
        {
            // Unlike the async form, a collision is written to standard error and turned into a
            // status code rather than an exception.
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            // The enum value is cast to int so that it comes back through the same return channel
            // as native status codes.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        // Blocks for the native call and returns its status unchanged. The map entry and the
        // GCHandle are both left in place after the call returns, since this method frees neither.
        return lore_file_stage_move(in globals, in args, config);
    }

    /// <summary>
    /// Async counterpart of LoreFileStageMove. It returns a task that is faulted if registration
    /// fails and otherwise left pending when the method returns.
    /// </summary>
    public static TaskCompletionSource<int> LoreFileStageMoveAsync(in LoreGlobalArgs globals, in LoreFileStageMoveArgs args, LoreEventCallbackConfig callback)
    {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        var task = new TaskCompletionSource<int>();
        // The task is stored next to the user context so that the key sent to native code
        // identifies both of them.
        if (!handles.TryAdd(handle, (callback.UserContext, task)))
        {
            task.SetException(new InvalidOperationException("Colliding callback handle."));
            // Released only on this failure path, because here nothing else holds the handle's
            // value.
            callbackHandle.Free();
            return task;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        // Called only after the map entry exists, so a callback raised right away by native code
        // finds its key already registered.
        lore_file_stage_move_async(in globals, in args, config);
        return task;
    }

    /*****************/
    /**  lore_file_dirty  **/
    /*****************/

    public static int LoreFileDirty(in LoreGlobalArgs globals, in LoreFileDirtyArgs args, LoreEventCallbackConfig callback)
    {
        // Allocation happens before any check. Every early exit below must therefore free the
        // handle, or the delegate would stay rooted.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        // Adding the entry before the native call matters: native code knows only the numeric key,
        // and an event for an unregistered key has no context to map to.
        if (!handles.TryAdd(handle, (callback.UserContext, null!)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            // The collision is reported as SLOW_DOWN, so callers cannot tell it apart from the
            // same code returned by native code.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        // The config struct is passed by value, so native code receives the key and the function
        // pointer but holds no managed reference to the delegate.
        return lore_file_dirty(in globals, in args, config);
    }

    /// <summary>
    /// Async dirty-marking wrapper. It never blocks on native completion and returns the task it
    /// registered.
    /// </summary>
    public static TaskCompletionSource<int> LoreFileDirtyAsync(in LoreGlobalArgs globals, in LoreFileDirtyArgs args, LoreEventCallbackConfig callback)
    {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        var task = new TaskCompletionSource<int>();
        // A duplicate key faults only this new task. The existing entry under that key is left
        // untouched.
        if (!handles.TryAdd(handle, (callback.UserContext, task)))
        {
            task.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return task;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        // Any status returned by the async native call is dropped here.
        lore_file_dirty_async(in globals, in args, config);
        return task;
    }

    /*****************/
    /**  lore_file_dirty_move  **/
    /*****************/

    public static int LoreFileDirtyMove(in LoreGlobalArgs globals, in LoreFileDirtyMoveArgs args, LoreEventCallbackConfig callback)
    {
        // Synchronous move variant of dirty-marking, following the same register, call and return
        // order as the other sync wrappers.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        if (!handles.TryAdd(handle, (callback.UserContext, null!)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            // The handle has already been freed when this code is returned, so nothing from this
            // attempt remains registered.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        // Whatever native code returns, including error codes, goes straight back to the caller
        // without translation.
        return lore_file_dirty_move(in globals, in args, config);
    }

    /// <summary>
    /// The async move wrapper registers the TaskCompletionSource before starting native work,
    /// keeping the task reachable from the map throughout.
    /// </summary>
    public static TaskCompletionSource<int> LoreFileDirtyMoveAsync(in LoreGlobalArgs globals, in LoreFileDirtyMoveArgs args, LoreEventCallbackConfig callback)
    {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        var task = new TaskCompletionSource<int>();
        // The key comes from the freshly allocated handle, so a failure here means the map still
        // holds an entry under that key.
        if (!handles.TryAdd(handle, (callback.UserContext, task)))
        {
            task.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return task;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        // Fire-and-return: the caller gets control back as soon as the native async function
        // returns.
        lore_file_dirty_move_async(in globals, in args, config);
        return task;
    }

    /*****************/
    /**  lore_file_dirty_copy  **/
    /*****************/

    public static int LoreFileDirtyCopy(in LoreGlobalArgs globals, in LoreFileDirtyCopyArgs args, LoreEventCallbackConfig callback)
    {
        // Synchronous copy variant. Its callback events and its return code come from the same
        // native call.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        // A null task marks this entry as belonging to a synchronous call.
        if (!handles.TryAdd(handle, (callback.UserContext, null!)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        // The native result is returned without checks; the registered entry stays in the map
        // afterwards.
        return lore_file_dirty_copy(in globals, in args, config);
    }

    /// <summary>
    /// The async copy wrapper returns a task whose only completion in this method is the exception
    /// set on collision.
    /// </summary>
    public static TaskCompletionSource<int> LoreFileDirtyCopyAsync(in LoreGlobalArgs globals, in LoreFileDirtyCopyArgs args, LoreEventCallbackConfig callback)
    {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        var task = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handle, (callback.UserContext, task)))
        {
            task.SetException(new InvalidOperationException("Colliding callback handle."));
            // Freed before returning so that a rejected registration leaves no rooted delegate
            // behind.
            callbackHandle.Free();
            return task;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        lore_file_dirty_copy_async(in globals, in args, config);
        return task;
    }

    /*****************/
    /**  lore_file_unstage  **/
    /*****************/

    public static int LoreFileUnstage(in LoreGlobalArgs globals, in LoreFileUnstageArgs args, LoreEventCallbackConfig callback)
    {
        // Synchronous unstage. The callback is kept alive by the handle for at least the duration
        // of the native call.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        if (!handles.TryAdd(handle, (callback.UserContext, null!)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            // The early return skips the native call entirely, so no unstage is attempted.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        // The caller is blocked until native unstage returns.
        return lore_file_unstage(in globals, in args, config);
    }

    /// <summary>
    /// The async unstage wrapper gives the caller a task to await instead of a status code.
    /// </summary>
    public static TaskCompletionSource<int> LoreFileUnstageAsync(in LoreGlobalArgs globals, in LoreFileUnstageArgs args, LoreEventCallbackConfig callback)
    {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        var task = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handle, (callback.UserContext, task)))
        {
            task.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return task;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        // The same key is sent as userContext, linking native events back to this call's map
        // entry.
        lore_file_unstage_async(in globals, in args, config);
        return task;
    }

    /*****************/
    /**  lore_file_write  **/
    /*****************/

    public static int LoreFileWrite(in LoreGlobalArgs globals, in LoreFileWriteArgs args, LoreEventCallbackConfig callback)
    {
        // Synchronous write wrapper. The native write runs to completion before the method
        // returns.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        if (!handles.TryAdd(handle, (callback.UserContext, null!)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        // The returned int is the native status, or SLOW_DOWN if registration had failed earlier.
        return lore_file_write(in globals, in args, config);
    }

    /// <summary>
    /// The async write wrapper hands back the task without waiting for the write.
    /// </summary>
    public static TaskCompletionSource<int> LoreFileWriteAsync(in LoreGlobalArgs globals, in LoreFileWriteArgs args, LoreEventCallbackConfig callback)
    {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        var task = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handle, (callback.UserContext, task)))
        {
            task.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return task;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        // The native write is started only after a successful registration.
        lore_file_write_async(in globals, in args, config);
        return task;
    }

    /*****************/
    /**  lore_file_obliterate  **/
    /*****************/

    public static int LoreFileObliterate(in LoreGlobalArgs globals, in LoreFileObliterateArgs args, LoreEventCallbackConfig callback)
    {
        // Synchronous obliterate follows the same sequence: allocate, register, build config,
        // call.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        if (!handles.TryAdd(handle, (callback.UserContext, null!)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        // The native status code is passed through unchanged.
        return lore_file_obliterate(in globals, in args, config);
    }

    /// <summary>
    /// The async obliterate wrapper faults the returned task on key collision instead of calling
    /// native code.
    /// </summary>
    public static TaskCompletionSource<int> LoreFileObliterateAsync(in LoreGlobalArgs globals, in LoreFileObliterateArgs args, LoreEventCallbackConfig callback)
    {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        var task = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handle, (callback.UserContext, task)))
        {
            task.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return task;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        // The result of the async native call is not inspected.
        lore_file_obliterate_async(in globals, in args, config);
        return task;
    }

    /*****************/
    /**  lore_file_dump  **/
    /*****************/

    public static int LoreFileDump(in LoreGlobalArgs globals, in LoreFileDumpArgs args, LoreEventCallbackConfig callback)
    {
        // Synchronous dump. Any events the dump produces arrive through InternalEventHandler under
        // this call's key.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        if (!handles.TryAdd(handle, (callback.UserContext, null!)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        // Returns the native status; the dump output itself travels only through callback events,
        // not the return value.
        return lore_file_dump(in globals, in args, config);
    }

    /// <summary>
    /// The async dump wrapper returns a pending task after starting the native dump.
    /// </summary>
    public static TaskCompletionSource<int> LoreFileDumpAsync(in LoreGlobalArgs globals, in LoreFileDumpArgs args, LoreEventCallbackConfig callback)
    {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        var task = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handle, (callback.UserContext, task)))
        {
            task.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return task;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        lore_file_dump_async(in globals, in args, config);
        return task;
    }

    /*****************/
    /**  lore_file_dependency_add  **/
    /*****************/

    public static int LoreFileDependencyAdd(in LoreGlobalArgs globals, in LoreFileDependencyAddArgs args, LoreEventCallbackConfig callback)
    {
        // Synchronous dependency-add. The context stored in the map is the caller's UserContext,
        // not the handle value.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        if (!handles.TryAdd(handle, (callback.UserContext, null!)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        // The native status is returned directly to the caller.
        return lore_file_dependency_add(in globals, in args, config);
    }

    /// <summary>
    /// The async dependency-add wrapper registers the task under the handle key before calling
    /// native code.
    /// </summary>
    public static TaskCompletionSource<int> LoreFileDependencyAddAsync(in LoreGlobalArgs globals, in LoreFileDependencyAddArgs args, LoreEventCallbackConfig callback)
    {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        var task = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handle, (callback.UserContext, task)))
        {
            task.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return task;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        lore_file_dependency_add_async(in globals, in args, config);
        return task;
    }

    /*****************/
    /**  lore_file_dependency_remove  **/
    /*****************/

    public static int LoreFileDependencyRemove(in LoreGlobalArgs globals, in LoreFileDependencyRemoveArgs args, LoreEventCallbackConfig callback)
    {
        // Synchronous dependency-remove uses the same collision handling as the other sync
        // wrappers: log, free, return SLOW_DOWN.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        if (!handles.TryAdd(handle, (callback.UserContext, null!)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        return lore_file_dependency_remove(in globals, in args, config);
    }

    /// <summary>
    /// The async dependency-remove wrapper returns a task that this method completes only on
    /// collision.
    /// </summary>
    public static TaskCompletionSource<int> LoreFileDependencyRemoveAsync(in LoreGlobalArgs globals, in LoreFileDependencyRemoveArgs args, LoreEventCallbackConfig callback)
    {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        var task = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handle, (callback.UserContext, task)))
        {
            task.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return task;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        lore_file_dependency_remove_async(in globals, in args, config);
        return task;
    }

    /*****************/
    /**  lore_file_dependency_list  **/
    /*****************/

    public static int LoreFileDependencyList(in LoreGlobalArgs globals, in LoreFileDependencyListArgs args, LoreEventCallbackConfig callback)
    {
        // Synchronous dependency-list. Listing results reach the caller only as events, since the
        // method returns just an int.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        if (!handles.TryAdd(handle, (callback.UserContext, null!)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        return lore_file_dependency_list(in globals, in args, config);
    }

    /// <summary>
    /// The async dependency-list wrapper returns without waiting for the listing.
    /// </summary>
    public static TaskCompletionSource<int> LoreFileDependencyListAsync(in LoreGlobalArgs globals, in LoreFileDependencyListArgs args, LoreEventCallbackConfig callback)
    {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        var task = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handle, (callback.UserContext, task)))
        {
            task.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return task;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        lore_file_dependency_list_async(in globals, in args, config);
        return task;
    }

    /*****************/
    /**  lore_lock_file_acquire  **/
    /*****************/

    public static int LoreLockFileAcquire(in LoreGlobalArgs globals, in LoreLockFileAcquireArgs args, LoreEventCallbackConfig callback)
    {
        // Synchronous lock acquire. The calling thread is held until native acquisition returns a
        // status.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        if (!handles.TryAdd(handle, (callback.UserContext, null!)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        // The native status, whether success or failure, is returned as-is.
        return lore_lock_file_acquire(in globals, in args, config);
    }

    /// <summary>
    /// The async lock-acquire wrapper returns its task right after requesting the lock.
    /// </summary>
    public static TaskCompletionSource<int> LoreLockFileAcquireAsync(in LoreGlobalArgs globals, in LoreLockFileAcquireArgs args, LoreEventCallbackConfig callback)
    {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        var task = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handle, (callback.UserContext, task)))
        {
            task.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return task;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        lore_lock_file_acquire_async(in globals, in args, config);
        return task;
    }

    /*****************/
    /**  lore_lock_file_status  **/
    /*****************/

    public static int LoreLockFileStatus(in LoreGlobalArgs globals, in LoreLockFileStatusArgs args, LoreEventCallbackConfig callback)
    {
        // Synchronous lock-status query. Status details arrive via callback events keyed by this
        // handle.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        if (!handles.TryAdd(handle, (callback.UserContext, null!)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        return lore_lock_file_status(in globals, in args, config);
    }

    /// <summary>
    /// The async lock-status wrapper follows the same register-then-start order as every other
    /// async wrapper here.
    /// </summary>
    public static TaskCompletionSource<int> LoreLockFileStatusAsync(in LoreGlobalArgs globals, in LoreLockFileStatusArgs args, LoreEventCallbackConfig callback)
    {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var handle = (UIntPtr)GCHandle.ToIntPtr(callbackHandle);

        var task = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handle, (callback.UserContext, task)))
        {
            task.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return task;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = (ulong)handle,
            func = InternalEventHandler,
        };

        // Started last, after the map entry exists, so any event from native code can be matched
        // to its key.
        lore_lock_file_status_async(in globals, in args, config);
        return task;
    }

}
