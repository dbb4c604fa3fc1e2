/*
 * Wraps a group of native library entry points covering revision metadata (clear, get, list, set),
 * revision sync, revert and its abort, unresolve, restart and resolve steps, and shared-store
 * creation, each in a blocking and a task-returning form. Every wrapper pins the caller's managed
 * callback with a GCHandle and uses the handle's integer value as a key in the shared handles map,
 * storing the caller's user context there. It then hands native code a callback config whose user
 * context is that key and whose function is InternalEventHandler. Registration must succeed before
 * the native call is made.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types;
using LoreVcs.Types.Args;
using LoreVcs.Types.Enums;

namespace LoreVcs.Interop;

public static partial class Native
{
    /// <summary>
    /// Blocking wrapper around lore_revision_metadata_clear; the int it returns is whatever the
    /// native call returns, except when callback registration fails first, in which case
    /// LoreErrorCode.SLOW_DOWN is returned and native code is never reached.
    /// </summary>
    public static unsafe int LoreRevisionMetadataClear(in LoreGlobalArgs globals, in LoreRevisionMetadataClearArgs args, LoreEventCallbackConfig callback)
    {
        // A normal GCHandle keeps callback.Func reachable while native code may still call back
        // into it, because native code only ever sees the integer key below and not the delegate
        // itself.
        var funcHandle = GCHandle.Alloc(callback.Func);
        // ToIntPtr turns the handle into a number that can later be turned back into the same
        // handle with GCHandle.FromIntPtr, so one value serves as both map key and native user
        // context.
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        // The pointer-sized value is widened to ulong to match the handles key type and the
        // userContext field; for example a handle value of 0x1A2B0 becomes key 107184.
        var handleUlong = (ulong)handleIntPtr;
        // TryAdd returns false when the key is already present, so an existing registration is
        // never overwritten; the null second element marks this as a blocking call with no task to
        // complete.
        if (!handles.TryAdd(handleUlong, (callback.UserContext, null)))
        {
            // The blocking form reports the collision on stderr and through its return code rather
            // than by throwing.
            Console.Error.WriteLine("Colliding callback handle.");
            // The handle was not stored anywhere, so it is released here; otherwise the delegate
            // would stay pinned with nothing able to free it.
            funcHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }
            
        // Native code is given the integer key and the shared InternalEventHandler, not the
        // caller's delegate, so events come back through the handler and are matched to this call
        // by key.
        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        // The arguments are passed by readonly reference and the result is passed straight back to
        // the caller.
        return lore_revision_metadata_clear(globals, args, cb);
    }

    /// <summary>
    /// Task-returning form of the clear call: the same registration steps, but the
    /// TaskCompletionSource is stored next to the user context so whatever reads that handles entry
    /// can complete it, and the native call's own return value is discarded.
    /// </summary>
    public static unsafe TaskCompletionSource<int> LoreRevisionMetadataClearAsync(in LoreGlobalArgs globals, in LoreRevisionMetadataClearArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        // The task source is created before registration because it is part of the value stored in
        // handles and is also what the caller gets back on every path.
        var tcs = new TaskCompletionSource<int>();
        // Unlike the blocking form, the stored tuple carries tcs instead of null, which is the
        // only difference in the registration step.
        if (!handles.TryAdd(handleUlong, (callback.UserContext, tcs)))
        {
            // On a key collision the failure is delivered through the returned task as an
            // InvalidOperationException, so awaiting it throws instead of yielding an error code.
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            funcHandle.Free();
            return tcs;
        }

        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        // lore_revision_metadata_clear_async's return value is not inspected; the caller observes
        // the outcome only through tcs.
        lore_revision_metadata_clear_async(globals, args, cb);
        // The returned task is not completed by this method on the success path.
        return tcs;
    }
    /// <summary>
    /// Blocking wrapper for lore_revision_metadata_get, with the same pin, register, call order; a
    /// failed registration frees the handle and returns SLOW_DOWN without calling native code.
    /// </summary>
    public static unsafe int LoreRevisionMetadataGet(in LoreGlobalArgs globals, in LoreRevisionMetadataGetArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        if (!handles.TryAdd(handleUlong, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            funcHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }
            
        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        return lore_revision_metadata_get(globals, args, cb);
    }

    /// <summary>
    /// Task-returning wrapper for lore_revision_metadata_get_async; a key collision faults the
    /// returned task immediately, otherwise tcs is registered with the user context and handed back
    /// once the native call has been made.
    /// </summary>
    public static unsafe TaskCompletionSource<int> LoreRevisionMetadataGetAsync(in LoreGlobalArgs globals, in LoreRevisionMetadataGetArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        var tcs = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handleUlong, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            funcHandle.Free();
            return tcs;
        }

        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        lore_revision_metadata_get_async(globals, args, cb);
        return tcs;
    }
    /// <summary>
    /// Blocking wrapper for lore_revision_metadata_list; the registered tuple holds null for the
    /// task, and the native call's int result is returned unchanged.
    /// </summary>
    public static unsafe int LoreRevisionMetadataList(in LoreGlobalArgs globals, in LoreRevisionMetadataListArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        if (!handles.TryAdd(handleUlong, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            funcHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }
            
        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        return lore_revision_metadata_list(globals, args, cb);
    }

    /// <summary>
    /// Task-returning wrapper for lore_revision_metadata_list_async; the native return code is
    /// dropped and results flow only through the handles entry holding tcs.
    /// </summary>
    public static unsafe TaskCompletionSource<int> LoreRevisionMetadataListAsync(in LoreGlobalArgs globals, in LoreRevisionMetadataListArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        var tcs = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handleUlong, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            funcHandle.Free();
            return tcs;
        }

        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        lore_revision_metadata_list_async(globals, args, cb);
        return tcs;
    }
    /// <summary>
    /// Blocking wrapper for lore_revision_metadata_set, identical in handle handling to the clear
    /// and get wrappers; only the argument type and native entry point differ.
    /// </summary>
    public static unsafe int LoreRevisionMetadataSet(in LoreGlobalArgs globals, in LoreRevisionMetadataSetArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        if (!handles.TryAdd(handleUlong, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            funcHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }
            
        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        return lore_revision_metadata_set(globals, args, cb);
    }

    /// <summary>
    /// Task-returning wrapper for lore_revision_metadata_set_async; registration must succeed
    /// before the native function is called, and a collision returns an already-faulted task.
    /// </summary>
    public static unsafe TaskCompletionSource<int> LoreRevisionMetadataSetAsync(in LoreGlobalArgs globals, in LoreRevisionMetadataSetArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        var tcs = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handleUlong, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            funcHandle.Free();
            return tcs;
        }

        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        lore_revision_metadata_set_async(globals, args, cb);
        return tcs;
    }
    /// <summary>
    /// Blocking wrapper for lore_revision_sync; events raised during the call arrive at
    /// InternalEventHandler carrying the key registered here, which is how they are routed to the
    /// caller's context.
    /// </summary>
    public static unsafe int LoreRevisionSync(in LoreGlobalArgs globals, in LoreRevisionSyncArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        if (!handles.TryAdd(handleUlong, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            funcHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }
            
        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        return lore_revision_sync(globals, args, cb);
    }

    /// <summary>
    /// Task-returning wrapper for lore_revision_sync_async; on success the caller gets tcs back
    /// right after the native call returns, without this method waiting for it to complete.
    /// </summary>
    public static unsafe TaskCompletionSource<int> LoreRevisionSyncAsync(in LoreGlobalArgs globals, in LoreRevisionSyncArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        var tcs = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handleUlong, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            funcHandle.Free();
            return tcs;
        }

        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        lore_revision_sync_async(globals, args, cb);
        return tcs;
    }
    /// <summary>
    /// Blocking wrapper for lore_revision_revert; each call allocates its own GCHandle, so
    /// concurrent reverts get distinct keys while their handles are alive.
    /// </summary>
    public static unsafe int LoreRevisionRevert(in LoreGlobalArgs globals, in LoreRevisionRevertArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        if (!handles.TryAdd(handleUlong, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            funcHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }
            
        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        return lore_revision_revert(globals, args, cb);
    }

    /// <summary>
    /// Task-returning wrapper for lore_revision_revert_async; a collision frees the new handle and
    /// faults tcs, and the native function is not called.
    /// </summary>
    public static unsafe TaskCompletionSource<int> LoreRevisionRevertAsync(in LoreGlobalArgs globals, in LoreRevisionRevertArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        var tcs = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handleUlong, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            funcHandle.Free();
            return tcs;
        }

        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        lore_revision_revert_async(globals, args, cb);
        return tcs;
    }
    /// <summary>
    /// Blocking wrapper for lore_revision_revert_abort; LoreRevisionRevertAbortArgs is passed by
    /// readonly reference and the int result returned as is.
    /// </summary>
    public static unsafe int LoreRevisionRevertAbort(in LoreGlobalArgs globals, in LoreRevisionRevertAbortArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        if (!handles.TryAdd(handleUlong, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            funcHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }
            
        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        return lore_revision_revert_abort(globals, args, cb);
    }

    /// <summary>
    /// Task-returning wrapper for lore_revision_revert_abort_async, storing tcs with the caller's
    /// user context under the handle key before native code can raise any event.
    /// </summary>
    public static unsafe TaskCompletionSource<int> LoreRevisionRevertAbortAsync(in LoreGlobalArgs globals, in LoreRevisionRevertAbortArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        var tcs = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handleUlong, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            funcHandle.Free();
            return tcs;
        }

        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        lore_revision_revert_abort_async(globals, args, cb);
        return tcs;
    }
    /// <summary>
    /// Blocking wrapper for lore_revision_revert_unresolve; the SLOW_DOWN return only signals a
    /// registration collision, while every other value comes from native code.
    /// </summary>
    public static unsafe int LoreRevisionRevertUnresolve(in LoreGlobalArgs globals, in LoreRevisionRevertUnresolveArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        if (!handles.TryAdd(handleUlong, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            funcHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }
            
        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        return lore_revision_revert_unresolve(globals, args, cb);
    }

    /// <summary>
    /// Task-returning wrapper for lore_revision_revert_unresolve_async; the handles entry must
    /// exist before the call because native code identifies the caller only by the key.
    /// </summary>
    public static unsafe TaskCompletionSource<int> LoreRevisionRevertUnresolveAsync(in LoreGlobalArgs globals, in LoreRevisionRevertUnresolveArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        var tcs = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handleUlong, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            funcHandle.Free();
            return tcs;
        }

        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        lore_revision_revert_unresolve_async(globals, args, cb);
        return tcs;
    }
    /// <summary>
    /// Blocking wrapper for lore_revision_revert_restart, following the same allocate, convert,
    /// register, call sequence as the other blocking wrappers.
    /// </summary>
    public static unsafe int LoreRevisionRevertRestart(in LoreGlobalArgs globals, in LoreRevisionRevertRestartArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        if (!handles.TryAdd(handleUlong, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            funcHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }
            
        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        return lore_revision_revert_restart(globals, args, cb);
    }

    /// <summary>
    /// Task-returning wrapper for lore_revision_revert_restart_async; failures to register surface
    /// as an InvalidOperationException on the returned task rather than on stderr.
    /// </summary>
    public static unsafe TaskCompletionSource<int> LoreRevisionRevertRestartAsync(in LoreGlobalArgs globals, in LoreRevisionRevertRestartArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        var tcs = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handleUlong, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            funcHandle.Free();
            return tcs;
        }

        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        lore_revision_revert_restart_async(globals, args, cb);
        return tcs;
    }
    /// <summary>
    /// Blocking wrapper for lore_revision_revert_resolve; the callback config passed in carries
    /// only the key, so callback.Func itself never crosses into native code.
    /// </summary>
    public static unsafe int LoreRevisionRevertResolve(in LoreGlobalArgs globals, in LoreRevisionRevertResolveArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        if (!handles.TryAdd(handleUlong, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            funcHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }
            
        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        return lore_revision_revert_resolve(globals, args, cb);
    }

    /// <summary>
    /// Task-returning wrapper for lore_revision_revert_resolve_async; tcs is returned in both the
    /// collision and success cases, faulted only in the first.
    /// </summary>
    public static unsafe TaskCompletionSource<int> LoreRevisionRevertResolveAsync(in LoreGlobalArgs globals, in LoreRevisionRevertResolveArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        var tcs = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handleUlong, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            funcHandle.Free();
            return tcs;
        }

        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        lore_revision_revert_resolve_async(globals, args, cb);
        return tcs;
    }
    /// <summary>
    /// Blocking wrapper for lore_revision_revert_resolve_mine with
    /// LoreRevisionRevertResolveMineArgs; registration failure returns SLOW_DOWN after releasing
    /// the handle.
    /// </summary>
    public static unsafe int LoreRevisionRevertResolveMine(in LoreGlobalArgs globals, in LoreRevisionRevertResolveMineArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        if (!handles.TryAdd(handleUlong, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            funcHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }
            
        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        return lore_revision_revert_resolve_mine(globals, args, cb);
    }

    /// <summary>
    /// Task-returning wrapper for lore_revision_revert_resolve_mine_async; the native return code
    /// is discarded and the caller waits on tcs.
    /// </summary>
    public static unsafe TaskCompletionSource<int> LoreRevisionRevertResolveMineAsync(in LoreGlobalArgs globals, in LoreRevisionRevertResolveMineArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        var tcs = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handleUlong, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            funcHandle.Free();
            return tcs;
        }

        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        lore_revision_revert_resolve_mine_async(globals, args, cb);
        return tcs;
    }
    /// <summary>
    /// Blocking wrapper for lore_revision_revert_resolve_theirs; the same key travels to native
    /// code and back through InternalEventHandler to find the stored user context.
    /// </summary>
    public static unsafe int LoreRevisionRevertResolveTheirs(in LoreGlobalArgs globals, in LoreRevisionRevertResolveTheirsArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        if (!handles.TryAdd(handleUlong, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            funcHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }
            
        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        return lore_revision_revert_resolve_theirs(globals, args, cb);
    }

    /// <summary>
    /// Task-returning wrapper for lore_revision_revert_resolve_theirs_async, registering tcs so the
    /// entry found by key can be used to complete it.
    /// </summary>
    public static unsafe TaskCompletionSource<int> LoreRevisionRevertResolveTheirsAsync(in LoreGlobalArgs globals, in LoreRevisionRevertResolveTheirsArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        var tcs = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handleUlong, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            funcHandle.Free();
            return tcs;
        }

        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        lore_revision_revert_resolve_theirs_async(globals, args, cb);
        return tcs;
    }
    /// <summary>
    /// Blocking wrapper for lore_shared_store_create; as elsewhere, the handle is freed here only
    /// on the collision path.
    /// </summary>
    public static unsafe int LoreSharedStoreCreate(in LoreGlobalArgs globals, in LoreSharedStoreCreateArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        if (!handles.TryAdd(handleUlong, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            funcHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }
            
        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        return lore_shared_store_create(globals, args, cb);
    }

    /// <summary>
    /// Task-returning wrapper for lore_shared_store_create_async; the caller gets tcs, already
    /// faulted if the key was taken, otherwise still pending after the native call.
    /// </summary>
    public static unsafe TaskCompletionSource<int> LoreSharedStoreCreateAsync(in LoreGlobalArgs globals, in LoreSharedStoreCreateArgs args, LoreEventCallbackConfig callback)
    {
        var funcHandle = GCHandle.Alloc(callback.Func);
        var handleIntPtr = GCHandle.ToIntPtr(funcHandle);
        var handleUlong = (ulong)handleIntPtr;
        var tcs = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handleUlong, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            funcHandle.Free();
            return tcs;
        }

        var cb = new _LoreEventCallbackConfig
        {
            userContext = handleUlong,
            func = InternalEventHandler
        };

        lore_shared_store_create_async(globals, args, cb);
        return tcs;
    }
}
