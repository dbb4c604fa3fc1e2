using LoreVcs.Types;
using LoreVcs.Types.Args;
using LoreVcs.Types.Enums;
using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace LoreVcs.Interop;

public static unsafe partial class Native
{
    #region Layer command wrappers

    /// <summary>
    /// Invoke a Layer Add on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static TaskCompletionSource<int> LoreLayerAddAsync(
        in LoreGlobalArgs globals,
        in LoreLayerAddArgs args,
        LoreEventCallbackConfig callback)
    {
        // Pins the caller's delegate in a GCHandle so the garbage collector cannot collect it
        // while the native side may still raise events. Only the collision branch below frees the
        // handle. On success it stays allocated after this method returns.
        var handle = GCHandle.Alloc(callback.Func);
        // The handle's pointer value doubles as the opaque user context passed to native code and
        // as the key in the handles table. The cast to ulong keeps the key the same width on
        // 32-bit and 64-bit processes. While the handle stays allocated, no other live handle can
        // have this value.
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        var result = new TaskCompletionSource<int>();
        // TryAdd fails only if the table already holds an entry under this pointer value. The
        // stored pair couples the caller's own user context with the completion source, so events
        // can be routed back by key alone.
        if (!handles.TryAdd(userContext, (callback.UserContext, result)))
        {
            // The failure is reported through the returned completion source, not thrown. Callers
            // therefore see it only when they observe the task.
            result.SetException(new InvalidOperationException("Colliding callback handle."));
            // The handle is freed here because native code never learned this key. Nothing else
            // would ever release the pinned delegate.
            handle.Free();
            return result;
        }

        // The native layer gets the shared InternalEventHandler rather than the caller's delegate.
        // The caller's callback is reached only through the key in userContext.
        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // The native call's return value is not used here. The outcome of this command is expected
        // to arrive through the completion source, which is returned while the work may still be
        // pending.
        lore_layer_add_async(globals, args, config);

        // The returned source may already be faulted when the key collided. Otherwise it is still
        // pending.
        return result;
    }

    /// <summary>
    /// Invoke a Layer Remove on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static int LoreLayerRemove(
        in LoreGlobalArgs globals,
        in LoreLayerRemoveArgs args,
        LoreEventCallbackConfig callback)
    {
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        // The synchronous form stores null in place of a completion source. The result comes back
        // as the native return code instead of through a task.
        if (!handles.TryAdd(userContext, (callback.UserContext, null)))
        {
            // Without a completion source, the collision can only be reported through standard
            // error and the return code.
            Console.Error.WriteLine("Colliding callback handle.");
            // This handle must be freed because no native call is made on this path, so no event
            // would ever reference the key.
            handle.Free();
            // A collision yields status 4, the same code in every synchronous wrapper. The native
            // command is never started in that case.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // Registration must come before this call, because events may be raised while it runs and
        // must find their key in the table. The native status code is passed straight through.
        return lore_layer_remove(globals, args, config);
    }

    /// <summary>
    /// Invoke a Layer Remove on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static TaskCompletionSource<int> LoreLayerRemoveAsync(
        in LoreGlobalArgs globals,
        in LoreLayerRemoveArgs args,
        LoreEventCallbackConfig callback)
    {
        // The delegate is pinned before anything else so the handle's value can serve as the
        // unique registration key.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        // The completion source is created before registration so it can be stored with the key.
        // It is then returned whether or not registration succeeded.
        var result = new TaskCompletionSource<int>();
        if (!handles.TryAdd(userContext, (callback.UserContext, result)))
        {
            // Setting the exception faults the task that is returned just below.
            result.SetException(new InvalidOperationException("Colliding callback handle."));
            // The handle is released because the native command is never started under this key.
            handle.Free();
            return result;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // The key was registered above, before this call, so events arriving through the shared
        // handler can be matched to it. The status returned by this call is discarded.
        lore_layer_remove_async(globals, args, config);

        return result;
    }

    #endregion

    #region Layer List command wrapper

    /// <summary>
    /// Invoke a layer list on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static int LoreLayerList(
        in LoreGlobalArgs globals,
        in LoreLayerListArgs args,
        LoreEventCallbackConfig callback)
    {
        // The same pinning and keying steps are used for every command. Only the native entry
        // point and the argument type differ.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        // A null completion source marks this registration as synchronous.
        if (!handles.TryAdd(userContext, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            handle.Free();
            // Status 4 means the callback could not be registered and nothing ran natively.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // The call returns once the native side hands back its status code.
        return lore_layer_list(globals, args, config);
    }

    /// <summary>
    /// Invoke a layer list on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static TaskCompletionSource<int> LoreLayerListAsync(
        in LoreGlobalArgs globals,
        in LoreLayerListArgs args,
        LoreEventCallbackConfig callback)
    {
        // The delegate stays pinned past this method's return, because completion may happen
        // later.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        var result = new TaskCompletionSource<int>();
        // The pair is keyed by the pinned delegate's pointer value, so its lifetime is tied to
        // that handle.
        if (!handles.TryAdd(userContext, (callback.UserContext, result)))
        {
            result.SetException(new InvalidOperationException("Colliding callback handle."));
            handle.Free();
            return result;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // This returns immediately with no status used. Completion and events come later through
        // InternalEventHandler.
        lore_layer_list_async(globals, args, config);

        return result;
    }

    #endregion

    #region Repository List command wrapper

    /// <summary>
    /// Invoke a repository list on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static int LoreRepositoryList(
        in LoreGlobalArgs globals,
        in LoreRepositoryListArgs args,
        LoreEventCallbackConfig callback)
    {
        // Pinning keeps the delegate reachable for as long as native events might reference it.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        // The table is a concurrent map, so registrations from several threads can race here
        // safely. Only one entry per key can succeed.
        if (!handles.TryAdd(userContext, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            handle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // The registration above must already be in place when this call starts raising events.
        return lore_repository_list(globals, args, config);
    }

    /// <summary>
    /// Invoke a repository list on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static TaskCompletionSource<int> LoreRepositoryListAsync(
        in LoreGlobalArgs globals,
        in LoreRepositoryListArgs args,
        LoreEventCallbackConfig callback)
    {
        // The handle value becomes the key the native side passes back with each event.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        var result = new TaskCompletionSource<int>();
        // If this fails, the command is not started and the returned task is already faulted.
        if (!handles.TryAdd(userContext, (callback.UserContext, result)))
        {
            result.SetException(new InvalidOperationException("Colliding callback handle."));
            handle.Free();
            return result;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // The completion source returned below is expected to be completed through the event path,
        // not by this call.
        lore_repository_list_async(globals, args, config);

        return result;
    }

    #endregion

    #region Repository Status command wrapper

    /// <summary>
    /// Invoke a repository status on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static int LoreRepositoryStatus(
        in LoreGlobalArgs globals,
        in LoreRepositoryStatusArgs args,
        LoreEventCallbackConfig callback)
    {
        // This is the same registration pattern as the other synchronous wrappers.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        if (!handles.TryAdd(userContext, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            handle.Free();
            // Status 4 is returned on collision without starting the native command.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // The native status code passes through unchanged.
        return lore_repository_status(globals, args, config);
    }

    /// <summary>
    /// Invoke a repository status on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static TaskCompletionSource<int> LoreRepositoryStatusAsync(
        in LoreGlobalArgs globals,
        in LoreRepositoryStatusArgs args,
        LoreEventCallbackConfig callback)
    {
        // The delegate is pinned so it outlives this method while work may still be pending.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        var result = new TaskCompletionSource<int>();
        // On a collision the task is faulted and the handle is freed below.
        if (!handles.TryAdd(userContext, (callback.UserContext, result)))
        {
            result.SetException(new InvalidOperationException("Colliding callback handle."));
            handle.Free();
            return result;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // This call's return value is ignored, so only the task reports the outcome.
        lore_repository_status_async(globals, args, config);

        return result;
    }

    #endregion

    #region Repository Store Immutable Query command wrapper

    /// <summary>
    /// Invoke a repository Repository Store Immutable Query on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static int LoreRepositoryStoreImmutableQuery(
        in LoreGlobalArgs globals,
        in LoreRepositoryStoreImmutableQueryArgs args,
        LoreEventCallbackConfig callback)
    {
        // The handle's pointer value becomes the routing key for events.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        if (!handles.TryAdd(userContext, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            handle.Free();
            // Status 4 signals that registration failed and nothing ran.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // Events may arrive during this call through the shared handler.
        return lore_repository_store_immutable_query(globals, args, config);
    }

    /// <summary>
    /// Invoke a repository Repository Store Immutable Query on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static TaskCompletionSource<int> LoreRepositoryStoreImmutableQueryAsync(
        in LoreGlobalArgs globals,
        in LoreRepositoryStoreImmutableQueryArgs args,
        LoreEventCallbackConfig callback)
    {
        // The delegate is pinned before the completion source is registered under its value.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        var result = new TaskCompletionSource<int>();
        // The caller's user context is kept alongside the task so events can hand it back later.
        if (!handles.TryAdd(userContext, (callback.UserContext, result)))
        {
            result.SetException(new InvalidOperationException("Colliding callback handle."));
            handle.Free();
            return result;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // This call returns before the result is known, and the task completes later.
        lore_repository_store_immutable_query_async(globals, args, config);

        return result;
    }

    #endregion

    #region Repository Verify State command wrapper

    /// <summary>
    /// Invoke a repository verify state on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static int LoreRepositoryVerifyState(
        in LoreGlobalArgs globals,
        in LoreRepositoryVerifyStateArgs args,
        LoreEventCallbackConfig callback)
    {
        // This is the same pinning and keying as the other synchronous wrappers.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        if (!handles.TryAdd(userContext, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            handle.Free();
            // Status 4 is returned on collision.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // The native status code is returned as is.
        return lore_repository_verify_state(globals, args, config);
    }

    /// <summary>
    /// Invoke a repository verify state on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static TaskCompletionSource<int> LoreRepositoryVerifyStateAsync(
        in LoreGlobalArgs globals,
        in LoreRepositoryVerifyStateArgs args,
        LoreEventCallbackConfig callback)
    {
        // The delegate is pinned so events can still reach it after this method returns.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        var result = new TaskCompletionSource<int>();
        if (!handles.TryAdd(userContext, (callback.UserContext, result)))
        {
            result.SetException(new InvalidOperationException("Colliding callback handle."));
            handle.Free();
            return result;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // Native status is ignored here, and the outcome flows through the task.
        lore_repository_verify_state_async(globals, args, config);

        return result;
    }

    #endregion

    #region Revision Commit command wrapper

    /// <summary>
    /// Invoke a revision commit on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static int LoreRevisionCommit(
        in LoreGlobalArgs globals,
        in LoreRevisionCommitArgs args,
        LoreEventCallbackConfig callback)
    {
        // The handle value is the key that the native side echoes back with events.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        if (!handles.TryAdd(userContext, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            handle.Free();
            // Status 4 is returned when the key already exists in the table.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // The native status code passes straight through.
        return lore_revision_commit(globals, args, config);
    }

    /// <summary>
    /// Invoke a revision commit on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static TaskCompletionSource<int> LoreRevisionCommitAsync(
        in LoreGlobalArgs globals,
        in LoreRevisionCommitArgs args,
        LoreEventCallbackConfig callback)
    {
        // The delegate is pinned for the lifetime of the pending command.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        var result = new TaskCompletionSource<int>();
        if (!handles.TryAdd(userContext, (callback.UserContext, result)))
        {
            result.SetException(new InvalidOperationException("Colliding callback handle."));
            handle.Free();
            return result;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // The task returned below completes through the event path.
        lore_revision_commit_async(globals, args, config);

        return result;
    }

    #endregion

    #region Revision Amend command wrapper

    /// <summary>
    /// Invoke a revision amend on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static int LoreRevisionAmend(
        in LoreGlobalArgs globals,
        in LoreRevisionAmendArgs args,
        LoreEventCallbackConfig callback)
    {
        // This is the same registration pattern as the other synchronous wrappers.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        if (!handles.TryAdd(userContext, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            handle.Free();
            // Status 4 is returned on collision, and the native command is skipped.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // The native status code is returned unchanged.
        return lore_revision_amend(globals, args, config);
    }

    /// <summary>
    /// Invoke a revision amend on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static TaskCompletionSource<int> LoreRevisionAmendAsync(
        in LoreGlobalArgs globals,
        in LoreRevisionAmendArgs args,
        LoreEventCallbackConfig callback)
    {
        // The delegate is pinned and its pointer value is used as the key.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        var result = new TaskCompletionSource<int>();
        if (!handles.TryAdd(userContext, (callback.UserContext, result)))
        {
            result.SetException(new InvalidOperationException("Colliding callback handle."));
            handle.Free();
            return result;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // This native call's return value is not observed.
        lore_revision_amend_async(globals, args, config);

        return result;
    }

    #endregion

    #region Revision Info command wrapper

    /// <summary>
    /// Invoke a revision info on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static int LoreRevisionInfo(
        in LoreGlobalArgs globals,
        in LoreRevisionInfoArgs args,
        LoreEventCallbackConfig callback)
    {
        // The pinned handle's value becomes the routing key.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        if (!handles.TryAdd(userContext, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            handle.Free();
            // Status 4 is returned on collision.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // Events may be raised during this call.
        return lore_revision_info(globals, args, config);
    }

    /// <summary>
    /// Invoke a revision info on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static TaskCompletionSource<int> LoreRevisionInfoAsync(
        in LoreGlobalArgs globals,
        in LoreRevisionInfoArgs args,
        LoreEventCallbackConfig callback)
    {
        // The delegate is pinned so it can outlive this method.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        var result = new TaskCompletionSource<int>();
        if (!handles.TryAdd(userContext, (callback.UserContext, result)))
        {
            result.SetException(new InvalidOperationException("Colliding callback handle."));
            handle.Free();
            return result;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // The outcome arrives through the task, not this call.
        lore_revision_info_async(globals, args, config);

        return result;
    }

    #endregion

    #region Revision Diff command wrapper

    /// <summary>
    /// Invoke a revision diff on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static int LoreRevisionDiff(
        in LoreGlobalArgs globals,
        in LoreRevisionDiffArgs args,
        LoreEventCallbackConfig callback)
    {
        // This is the same keying as the other wrappers.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        if (!handles.TryAdd(userContext, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            handle.Free();
            // Status 4 is returned on collision.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // The native status code passes through unchanged.
        return lore_revision_diff(globals, args, config);
    }

    /// <summary>
    /// Invoke a revision diff on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static TaskCompletionSource<int> LoreRevisionDiffAsync(
        in LoreGlobalArgs globals,
        in LoreRevisionDiffArgs args,
        LoreEventCallbackConfig callback)
    {
        // The delegate is pinned for the pending command.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        var result = new TaskCompletionSource<int>();
        if (!handles.TryAdd(userContext, (callback.UserContext, result)))
        {
            result.SetException(new InvalidOperationException("Colliding callback handle."));
            handle.Free();
            return result;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // The return value is ignored, and the task carries the result.
        lore_revision_diff_async(globals, args, config);

        return result;
    }

    #endregion

    #region Revision Find command wrapper

    /// <summary>
    /// Invoke a revision find on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static int LoreRevisionFind(
        in LoreGlobalArgs globals,
        in LoreRevisionFindArgs args,
        LoreEventCallbackConfig callback)
    {
        // The handle value serves as the routing key.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        if (!handles.TryAdd(userContext, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            handle.Free();
            // Status 4 is returned on collision.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // The native status code is returned as is.
        return lore_revision_find(globals, args, config);
    }

    /// <summary>
    /// Invoke a revision find on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static TaskCompletionSource<int> LoreRevisionFindAsync(
        in LoreGlobalArgs globals,
        in LoreRevisionFindArgs args,
        LoreEventCallbackConfig callback)
    {
        // The delegate is pinned so it outlives this method.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        var result = new TaskCompletionSource<int>();
        if (!handles.TryAdd(userContext, (callback.UserContext, result)))
        {
            result.SetException(new InvalidOperationException("Colliding callback handle."));
            handle.Free();
            return result;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // The task completes later through the event path.
        lore_revision_find_async(globals, args, config);

        return result;
    }

    #endregion

    #region Revision History command wrapper

    /// <summary>
    /// Invoke a revision history on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static int LoreRevisionHistory(
        in LoreGlobalArgs globals,
        in LoreRevisionHistoryArgs args,
        LoreEventCallbackConfig callback)
    {
        // This is the same registration pattern as the other synchronous wrappers.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        if (!handles.TryAdd(userContext, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            handle.Free();
            // Status 4 is returned on collision.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // The native status code passes through unchanged.
        return lore_revision_history(globals, args, config);
    }

    /// <summary>
    /// Invoke a revision history on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static TaskCompletionSource<int> LoreRevisionHistoryAsync(
        in LoreGlobalArgs globals,
        in LoreRevisionHistoryArgs args,
        LoreEventCallbackConfig callback)
    {
        // The delegate is pinned for the pending command.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        var result = new TaskCompletionSource<int>();
        if (!handles.TryAdd(userContext, (callback.UserContext, result)))
        {
            result.SetException(new InvalidOperationException("Colliding callback handle."));
            handle.Free();
            return result;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // The return value is ignored, and the task carries the outcome.
        lore_revision_history_async(globals, args, config);

        return result;
    }

    #endregion

    #region Revision Restore command wrapper

    /// <summary>
    /// Invoke a revision restore on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static int LoreRevisionRestore(
        in LoreGlobalArgs globals,
        in LoreRevisionRestoreArgs args,
        LoreEventCallbackConfig callback)
    {
        // The handle value is the routing key.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        if (!handles.TryAdd(userContext, (callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            handle.Free();
            // Status 4 is returned on collision.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // The native status code is returned unchanged.
        return lore_revision_restore(globals, args, config);
    }

    /// <summary>
    /// Invoke a revision restore on the native Lore library.
    /// </summary>
    /// <param name="globals">Global arguments for the Lore VCS system.</param>
    /// <param name="args">Arguments for the command.</param>
    /// <param name="callback">Callback to receive events and result.</param>
    public static TaskCompletionSource<int> LoreRevisionRestoreAsync(
        in LoreGlobalArgs globals,
        in LoreRevisionRestoreArgs args,
        LoreEventCallbackConfig callback)
    {
        // The delegate is pinned so it can outlive this method.
        var handle = GCHandle.Alloc(callback.Func);
        var userContext = (ulong)GCHandle.ToIntPtr(handle);

        var result = new TaskCompletionSource<int>();
        if (!handles.TryAdd(userContext, (callback.UserContext, result)))
        {
            result.SetException(new InvalidOperationException("Colliding callback handle."));
            handle.Free();
            return result;
        }

        var config = new _LoreEventCallbackConfig
        {
            userContext = userContext,
            func = InternalEventHandler,
        };
        // The task returned below completes through the event path.
        lore_revision_restore_async(globals, args, config);

        return result;
    }

    #endregion
}
