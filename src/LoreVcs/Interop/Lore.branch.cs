using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Threading.Channels;
using System.Threading.Tasks;
using LoreVcs.Types.Args;
using LoreVcs.Types.Enums;
using LoreVcs.Types;

namespace LoreVcs.Interop;

public static partial class Native
{

    /// <summary>
    /// Archives a branch.The branch can be recovered at a later time up to 36 days, after which the branch is unrecoverably deleted and all data associated with the branch is removed from storage. In case of an unexpected branch history the branch cannot be archived (such case would typically be a failed merge operation).Future operations on this branch will fail and the branch cannot be recovered.If the branch has any archived child branches not merged to any other branches in the branch tree those cannot be archived and will cause the operation to fail.Attempting to archive a branch to which a workspace is attached will fail.
    /// </summary>
    /// <param name="globals">Global arguments for starting a new program, supplied when initializing Lore.</param>
    /// <param name="args">Provides arguments for archiving a branch within a vault.</param>
    /// <param name="callback">User callback which is called when an event occur.</param>
    /// <returns>A TaskCompletionSource whose task completes with the exit code of the operation.</returns>
    public static unsafe TaskCompletionSource<int> LoreBranchArchiveAsync(
            in LoreGlobalArgs globals,
            in LoreBranchArchiveArgs args,
            LoreEventCallbackConfig callback)
    {
        // The delegate is held by a normal GCHandle so the collector cannot reclaim it while
        // native code may still raise events for this call. Its integer value then serves as the
        // key for this call. This method frees the handle only on the collision path below. After
        // a successful add, the registered entry is what refers to it.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        // The handle is widened to ulong because the same value is both the dictionary key and the
        // userContext passed to native code. Events that come back carry this number, not the
        // caller's own context.
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        var tcs = new TaskCompletionSource<int>();
        // Registration must happen before the native call starts. An event raised early must find
        // its entry already in the map. The entry pairs the caller's context with the completion
        // source that the returned task depends on.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, tcs)))
        {
            // On a key collision, the source is faulted before it is returned, so awaiting it
            // throws instead of hanging. The native call is never made in this case.
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            // The handle is freed only here, because nothing was registered under it and native
            // code never saw it.
            callbackHandle.Free();
            return tcs;
        }


        // The caller's own context does not travel to native code. The native side receives only
        // the handle value, and one shared handler receives every event, so events can be matched
        // to a call only through the dictionary.
        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

        // The native call only starts the operation and its result is not read here. The returned
        // source finishes outside this method, except in the collision case above.
        lore_branch_archive_async(globals, args, _callback);
        return tcs;
    }

	/// <inheritdoc cref="LoreBranchArchiveAsync(in LoreGlobalArgs, in LoreBranchArchiveArgs, LoreEventCallbackConfig)"/>
    public static unsafe int LoreBranchList(
            in LoreGlobalArgs globals,
            in LoreBranchListArgs args,
            LoreEventCallbackConfig callback)
    {
        // This is the blocking variant. The handle has the same role as in the async methods: it
        // keeps the delegate alive and its integer value is the lookup key.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        // The entry stores null in place of a completion source. The exit code is returned
        // directly from the native call, so there is no task to complete.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, null)))
        {
            // The blocking variants cannot fault a task, so a collision is written to standard
            // error and reported as exit code 4. A caller cannot tell this apart from a native
            // exit code of 4.
            Console.Error.WriteLine("Colliding callback handle.");
            // The handle is freed because the key was not registered and the native call is
            // skipped.
            callbackHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }


        // The native side gets the handle value as its context and the shared handler as the
        // function. The caller's delegate is reached only through the dictionary entry.
        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

        // This call blocks until the native operation returns its exit code. Events for this call
        // may arrive during the call and are routed by the key registered above.
        return lore_branch_list(globals, args, _callback);
    }

    /// <inheritdoc cref="LoreBranchArchiveAsync(in LoreGlobalArgs, in LoreBranchArchiveArgs, LoreEventCallbackConfig)"/>
    public static unsafe TaskCompletionSource<int> LoreBranchListAsync(
            in LoreGlobalArgs globals,
            in LoreBranchListArgs args,
            LoreEventCallbackConfig callback)
    {
        // The same pattern is used as in the archive method: the delegate is pinned by the handle,
        // and the handle value is both the key and the native context.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        var tcs = new TaskCompletionSource<int>();
        // The entry is added before the native start so that early events can resolve it.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, tcs)))
        {
            // A colliding key yields an already faulted source, and the native call is skipped.
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }


        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

        // This only starts the listing. The returned source is not completed here on success.
        lore_branch_list_async(globals, args, _callback);
        return tcs;
    }

    /// <summary>
    /// Aborts an in-progress merge operation. Any merge resolutions made to merge conflicts will be discarded and the merge operation will be aborted. Any uncommitted changes on the target workspace will be kept. Used as a safe-guard against unwanted merge results.
    /// </summary>
    /// <param name="globals">Global arguments for starting a new program, supplied when initializing Lore.</param>
    /// <param name="args">Provides arguments for aborting a branch merge operation within a branch.</param>
    /// <param name="callback">User callback which is called when an event occur.</param>
    /// <returns>Exit code of the operation.</returns>
    public static unsafe int LoreBranchMergeAbort(
            in LoreGlobalArgs globals,
            in LoreBranchMergeAbortArgs args,
            LoreEventCallbackConfig callback)
    {
        // The handle keeps the delegate reachable for as long as native code may call back with
        // this key.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        // The blocking form registers a null source; the exit code comes straight from the native
        // return value.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, null)))
        {
            // On a collision, the failure is reported as exit code 4 with a message on standard
            // error, and the native call is not made.
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

       // This call blocks for the exit code. Merge resolutions are discarded by the native side,
       // while uncommitted workspace changes are kept.
       return lore_branch_merge_abort(globals, args, _callback);
    }

    /// <inheritdoc cref="LoreBranchMergeAbort(in LoreGlobalArgs, in LoreBranchMergeAbortArgs, LoreEventCallbackConfig)"/>
    public static unsafe TaskCompletionSource<int> LoreBranchMergeAbortAsync(
            in LoreGlobalArgs globals,
            in LoreBranchMergeAbortArgs args,
            LoreEventCallbackConfig callback)
    {
        // This follows the same handle and key scheme as the other async methods.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        var tcs = new TaskCompletionSource<int>();
        // Registration comes before the native start. A collision returns a faulted source without
        // calling native code.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }


        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

        // This starts the abort without waiting for it. The source completes outside this method.
        lore_branch_merge_abort_async(globals, args, _callback);
        return tcs;
    }

    /// <summary>
    /// Unresolves any resolved merge conflicts in an in-progress merge operation. Any merge resolutions made to merge conflicts will be discarded and the merge operation will be unresolved. All uncommited changes will be discarded.
    /// </summary>
    /// <param name="globals">Global arguments for starting a new program, supplied when initializing Lore.</param>
    /// <param name="args">Provides arguments for removing resolutions in conflicts of an in-progress branch merge operation.</param>
    /// <param name="callback">User callback which is called when an event occur.</param>
    /// <returns>Exit code of the operation.</returns>
    public static unsafe int LoreBranchMergeUnresolve(
            in LoreGlobalArgs globals,
            in LoreBranchMergeUnresolveArgs args,
            LoreEventCallbackConfig callback)
    {
        // The handle value is the key used to route this call's events back to the caller's
        // delegate.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        // No completion source is stored, since the blocking form returns the exit code itself.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, null)))
        {
            // A collision is reported as exit code 4, and the native call is skipped.
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

       // This call blocks until the native side returns. Unlike abort, unresolving also discards
       // all uncommitted changes.
       return lore_branch_merge_unresolve(globals, args, _callback);
    }

    /// <inheritdoc cref="LoreBranchMergeUnresolve(in LoreGlobalArgs, in LoreBranchMergeUnresolveArgs, LoreEventCallbackConfig)"/>
    public static unsafe TaskCompletionSource<int> LoreBranchMergeUnresolveAsync(
            in LoreGlobalArgs globals,
            in LoreBranchMergeUnresolveArgs args,
            LoreEventCallbackConfig callback)
    {
        // This follows the same handle and key scheme as the other async methods.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        var tcs = new TaskCompletionSource<int>();
        // The entry is registered before the native start. A collision returns an already faulted
        // source.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }


        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

        // This only starts the unresolve operation. The returned source is not completed here on
        // success.
        lore_branch_merge_unresolve_async(globals, args, _callback);
        return tcs;
    }

    /// <summary>
    /// Merges another branch into the currently checked out branch.
    /// There must be no uncommitted changes in the currently checked out workspace in order to perform this operation.
    /// Merge will attempt to merge down the history from the other branch into the merge base of the two branches, leaving conflicts for any files that cannot be automatically unified.
    /// Conflicts must be resolved before a new merge operation can be completed.
    /// The currently active workspace will contain the full three-way merge for each file that contains unresolved merge conflicts.
    /// Errors during merge operation will leave the currently checked out branch in an unspecified state.Make sure to use <c>lore branch merge abort</c> to restore the currently checked out branch state.
    /// Merge is distributed, which means that the data from the source branch will not be uploaded to storage until the merge operation has completed successfully.
    /// This also means that a successful merge result will have to be automatically pushed to storage in order to provide proper push guarantees ensuring that no merge operation is lost.
    /// </summary>
    /// <param name="globals">Global arguments for starting a new program, supplied when initializing Lore.</param>
    /// <param name="args">Provides arguments for merging a branch into the active branch and workspace of a vault.</param>
    /// <param name="callback">User callback which is called when an event occur.</param>
    /// <returns>Exit code of the operation.</returns>
    public static unsafe int LoreBranchMergeInto(
            in LoreGlobalArgs globals,
            in LoreBranchMergeIntoArgs args,
            LoreEventCallbackConfig callback)
    {
        // The handle keeps the delegate alive for events raised while the merge runs.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        // The blocking form registers a null source; the result comes from the native return
        // value.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, null)))
        {
            // A collision maps to exit code 4, and no merge is attempted.
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

       // This call blocks for the whole merge, including the automatic push of a successful
       // result. The workspace must have no uncommitted changes.
       return lore_branch_merge_into(globals, args, _callback);
    }

    /// <inheritdoc cref="LoreBranchMergeInto(in LoreGlobalArgs, in LoreBranchMergeIntoArgs, LoreEventCallbackConfig)"/>
    public static unsafe TaskCompletionSource<int> LoreBranchMergeIntoAsync(
            in LoreGlobalArgs globals,
            in LoreBranchMergeIntoArgs args,
            LoreEventCallbackConfig callback)
    {
        // This follows the same handle and key scheme as the other async methods.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        var tcs = new TaskCompletionSource<int>();
        // Registration comes before the native start. A collision yields a faulted source, and no
        // merge begins.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }


        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

        // This starts the merge without waiting for it. The source completes outside this method.
        lore_branch_merge_into_async(globals, args, _callback);
        return tcs;
    }

    /// <summary>
    /// Resolves a merge conflict in a merge operation. Will mark the file as successfully resolved. See <c>resolve</c>-command suite to resolve a file using a specific version of data. Changes made to the file will be kept but file merge is deemed to be successful no further modifications to the file will be allowed.
    /// </summary>
    /// <param name="globals">Global arguments for starting a new program, supplied when initializing Lore.</param>
    /// <param name="args">Provides arguments for resolving a merge conflict of a file as part of a merge conflict.</param>
    /// <param name="callback">User callback which is called when an event occur.</param>
    /// <returns>Exit code of the operation.</returns>
    public static unsafe int LoreBranchMergeResolve(
            in LoreGlobalArgs globals,
            in LoreBranchMergeResolveArgs args,
            LoreEventCallbackConfig callback)
    {
        // The handle value routes resolve events back to this caller.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        // The blocking form stores a null source.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, null)))
        {
            // A collision is reported as exit code 4, and the file is not marked as resolved.
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

       // This call blocks until the file is marked as resolved. After that, the native side allows
       // no further edits to the file.
       return lore_branch_merge_resolve(globals, args, _callback);
    }

    /// <inheritdoc cref="LoreBranchMergeResolve(in LoreGlobalArgs, in LoreBranchMergeResolveArgs, LoreEventCallbackConfig)"/>
    public static unsafe TaskCompletionSource<int> LoreBranchMergeResolveAsync(
            in LoreGlobalArgs globals,
            in LoreBranchMergeResolveArgs args,
            LoreEventCallbackConfig callback)
    {
        // This follows the same handle and key scheme as the other async methods.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        var tcs = new TaskCompletionSource<int>();
        // A colliding key returns a faulted source without calling native code.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }


        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

        // This only starts the resolve operation.
        lore_branch_merge_resolve_async(globals, args, _callback);
        return tcs;
    }

    /// <summary>
    /// Resolve version of a file with a specific version of the file. The version must either be the merge source or merge destination version. Any files with uncommitted changes cannot be resolved. Uses the same versions as <c>status</c>. If the version to resolve with does not contain a decendant of the file being merged or if the version is not a base version of the merge, then the command will fail. To overwrite the working file with the resolved version use the <c>--overwrite</c> flag.
    /// </summary>
    /// <param name="globals">Global arguments for starting a new program, supplied when initializing Lore.</param>
    /// <param name="args">Provides arguments for resolving a merge conflict of a file as part of a merge conflict, by using a specific version of the file.</param>
    /// <param name="callback">User callback which is called when an event occur.</param>
    /// <returns>Exit code of the operation.</returns>
    public static unsafe int LoreBranchMergeResolveMine(
            in LoreGlobalArgs globals,
            in LoreBranchMergeResolveMineArgs args,
            LoreEventCallbackConfig callback)
    {
        // The handle keeps the delegate alive for events raised during the resolve.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        // The blocking form stores a null source and returns the native exit code.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, null)))
        {
            // A collision is reported as exit code 4, and the native call is skipped.
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

       // This call blocks for the resolve. Files with uncommitted changes fail on the native side.
       return lore_branch_merge_resolve_mine(globals, args, _callback);
    }

    /// <inheritdoc cref="LoreBranchMergeResolveMine(in LoreGlobalArgs, in LoreBranchMergeResolveMineArgs, LoreEventCallbackConfig)"/>
    public static unsafe TaskCompletionSource<int> LoreBranchMergeResolveMineAsync(
            in LoreGlobalArgs globals,
            in LoreBranchMergeResolveMineArgs args,
            LoreEventCallbackConfig callback)
    {
        // This follows the same handle and key scheme as the other async methods.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        var tcs = new TaskCompletionSource<int>();
        // A colliding key returns a faulted source without calling native code.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }


        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

        // This only starts the resolve operation.
        lore_branch_merge_resolve_mine_async(globals, args, _callback);
        return tcs;
    }

    /// <summary>
    /// Resolve version of a file with the destination version of the file. Any files with uncommitted changes cannot be resolved.
    /// </summary>
    /// <param name="globals">Global arguments for starting a new program, supplied when initializing Lore.</param>
    /// <param name="args">Provides arguments for resolving a merge conflict of a file as part of a merge conflict, by using the destination version of the file.</param>
    /// <param name="callback">User callback which is called when an event occur.</param>
    /// <returns>Exit code of the operation.</returns>
    public static unsafe int LoreBranchMergeResolveTheirs(
            in LoreGlobalArgs globals,
            in LoreBranchMergeResolveTheirsArgs args,
            LoreEventCallbackConfig callback)
    {
        // The handle value routes events for this resolve back to the caller.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        // The blocking form registers a null source.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, null)))
        {
            // A collision is reported as exit code 4, and the native call is skipped.
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

       // This call blocks while the native side resolves the file with the destination version.
       return lore_branch_merge_resolve_theirs(globals, args, _callback);
    }

    /// <inheritdoc cref="LoreBranchMergeResolveTheirs(in LoreGlobalArgs, in LoreBranchMergeResolveTheirsArgs, LoreEventCallbackConfig)"/>
    public static unsafe TaskCompletionSource<int> LoreBranchMergeResolveTheirsAsync(
            in LoreGlobalArgs globals,
            in LoreBranchMergeResolveTheirsArgs args,
            LoreEventCallbackConfig callback)
    {
        // This follows the same handle and key scheme as the other async methods.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        var tcs = new TaskCompletionSource<int>();
        // A colliding key returns a faulted source without calling native code.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }


        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

        // This only starts the resolve operation.
        lore_branch_merge_resolve_theirs_async(globals, args, _callback);
        return tcs;
    }

    /// <summary>
    /// Restart an aborted merge operation. Merge abort must've set the correct flags and aborted state enough to allow this operation to continue and deemed to be successful.
    /// </summary>
    /// <param name="globals">Global arguments for starting a new program, supplied when initializing Lore.</param>
    /// <param name="args">Provides arguments for continuing an aborted branch merge operation within a branch.</param>
    /// <param name="callback">User callback which is called when an event occur.</param>
    /// <returns>Exit code of the operation.</returns>
    public static unsafe int LoreBranchMergeRestart(
            in LoreGlobalArgs globals,
            in LoreBranchMergeRestartArgs args,
            LoreEventCallbackConfig callback)
    {
        // The handle keeps the delegate alive for events raised during the restart.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        // The blocking form stores a null source.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, null)))
        {
            // A collision is reported as exit code 4, and no restart is attempted.
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

       // This call blocks for the restart. It depends on state left by an earlier abort.
       return lore_branch_merge_restart(globals, args, _callback);
    }

    /// <inheritdoc cref="LoreBranchMergeRestart(in LoreGlobalArgs, in LoreBranchMergeRestartArgs, LoreEventCallbackConfig)"/>
    public static unsafe TaskCompletionSource<int> LoreBranchMergeRestartAsync(
            in LoreGlobalArgs globals,
            in LoreBranchMergeRestartArgs args,
            LoreEventCallbackConfig callback)
    {
        // This follows the same handle and key scheme as the other async methods.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        var tcs = new TaskCompletionSource<int>();
        // A colliding key returns a faulted source without calling native code.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }


        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

        // This only starts the restart.
        lore_branch_merge_restart_async(globals, args, _callback);
        return tcs;
    }

    /// <summary>
    /// Starts a merge operation between the currently checked out branch and another branch. There must be no uncommitted changes in the currently checked out workspace in order to perform this operation. Merge will attempt to merge up the history from the currently checked out branch into the merge base of the two branches, leaving conflicts for any files that cannot be automatically unified. Conflicts must be resolved before a new merge operation can be completed. The currently active workspace will contain the full three-way merge for each file that contains unresolved merge conflicts. Errors during merge operation will leave the currently checked out branch in an unspecified state.Make sure to use <c>lore branch merge abort</c> to restore the currently checked out branch state. Since the merge is distributed the start of the merge operation is not coupled with completion and it will take an undefined time until all new source data is available. To finalize the new data make sure to use the <c>merge into</c> command.
    /// </summary>
    /// <param name="globals">Global arguments for starting a new program, supplied when initializing Lore.</param>
    /// <param name="args">Provides arguments for starting a branch merge operation within a vault.</param>
    /// <param name="callback">User callback which is called when an event occur.</param>
    /// <returns>Exit code of the operation.</returns>
    public static unsafe int LoreBranchMergeStart(
            in LoreGlobalArgs globals,
            in LoreBranchMergeStartArgs args,
            LoreEventCallbackConfig callback)
    {
        // The handle value routes merge start events back to this caller.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        // The blocking form registers a null source.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, null)))
        {
            // A collision is reported as exit code 4, and no merge is started.
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

       // A successful return only starts the merge. Finishing it needs the merge into command.
       return lore_branch_merge_start(globals, args, _callback);
    }

    /// <inheritdoc cref="LoreBranchMergeStart(in LoreGlobalArgs, in LoreBranchMergeStartArgs, LoreEventCallbackConfig)"/>
    public static unsafe TaskCompletionSource<int> LoreBranchMergeStartAsync(
            in LoreGlobalArgs globals,
            in LoreBranchMergeStartArgs args,
            LoreEventCallbackConfig callback)
    {
        // This follows the same handle and key scheme as the other async methods.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        var tcs = new TaskCompletionSource<int>();
        // A colliding key returns a faulted source without calling native code.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }


        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

        // This only starts the operation. Its completion does not mean the source data is fully
        // available.
        lore_branch_merge_start_async(globals, args, _callback);
        return tcs;
    }

    /// <summary>
    /// Switch to an existing branch. This operation will execute a full checkout including patching of the in-memory index and updating of file system entries based on the workspace differences between the currently checked out branch and the specified branch. There must be no uncommitted changes in the currently checked out workspace in order to perform this operation.
    /// </summary>
    /// <param name="globals">Global arguments for starting a new program, supplied when initializing Lore.</param>
    /// <param name="args">Provides arguments for switching the active branch of a vault.</param>
    /// <param name="callback">User callback which is called when an event occur.</param>
    /// <returns>Exit code of the operation.</returns>
    public static unsafe int LoreBranchSwitch(
            in LoreGlobalArgs globals,
            in LoreBranchSwitchArgs args,
            LoreEventCallbackConfig callback)
    {
        // The handle keeps the delegate alive during the checkout.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        // The blocking form stores a null source.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, null)))
        {
            // A collision is reported as exit code 4, and the branch is not switched.
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

       // This call blocks for the full checkout. The workspace must have no uncommitted changes.
       return lore_branch_switch(globals, args, _callback);
    }

    /// <inheritdoc cref="LoreBranchSwitch(in LoreGlobalArgs, in LoreBranchSwitchArgs, LoreEventCallbackConfig)"/>
    public static unsafe TaskCompletionSource<int> LoreBranchSwitchAsync(
            in LoreGlobalArgs globals,
            in LoreBranchSwitchArgs args,
            LoreEventCallbackConfig callback)
    {
        // This follows the same handle and key scheme as the other async methods.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        var tcs = new TaskCompletionSource<int>();
        // A colliding key returns a faulted source without calling native code.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }


        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

        // This only starts the switch.
        lore_branch_switch_async(globals, args, _callback);
        return tcs;
    }

    /// <summary>
    /// Resets a branch to a previous commit. The operation will mark the current branch tip as abandoned, preventing it from being used in any further branch operations.A new branch tip is created based on the specified version and the new branch tip is written to the branch metadata. Any open client instanes will subsequently be able to pull down the reset operation to get an up to date workspace with the reset branch.
    /// </summary>
    /// <param name="globals">Global arguments for starting a new program, supplied when initializing Lore.</param>
    /// <param name="args">Provides arguments for resetting a branch based on a previous commit.</param>
    /// <param name="callback">User callback which is called when an event occur.</param>
    /// <returns>Exit code of the operation.</returns>
    public static unsafe int LoreBranchReset(
            in LoreGlobalArgs globals,
            in LoreBranchResetArgs args,
            LoreEventCallbackConfig callback)
    {
        // The handle value routes reset events back to this caller.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        // The blocking form stores a null source.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, null)))
        {
            // A collision is reported as exit code 4, and the branch tip is left unchanged.
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

       // This call blocks while the old tip is marked as abandoned and a new tip is written.
       return lore_branch_reset(globals, args, _callback);
    }

    /// <inheritdoc cref="LoreBranchReset(in LoreGlobalArgs, in LoreBranchResetArgs, LoreEventCallbackConfig)"/>
    public static unsafe TaskCompletionSource<int> LoreBranchResetAsync(
            in LoreGlobalArgs globals,
            in LoreBranchResetArgs args,
            LoreEventCallbackConfig callback)
    {
        // This follows the same handle and key scheme as the other async methods.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        var tcs = new TaskCompletionSource<int>();
        // A colliding key returns a faulted source without calling native code.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }


        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

        // This only starts the reset.
        lore_branch_reset_async(globals, args, _callback);
        return tcs;
    }

    /// <summary>
    /// Push a branch.
    /// </summary>
    /// <param name="globals">Global arguments for starting a new program, supplied when initializing Lore.</param>
    /// <param name="args">Provides arguments for pushing files to Lore storage within a vault.</param>
    /// <param name="callback">User callback which is called when an event occur.</param>
    /// <returns>Exit code of the operation.</returns>
    public static unsafe int LoreBranchPush(
            in LoreGlobalArgs globals,
            in LoreBranchPushArgs args,
            LoreEventCallbackConfig callback)
    {
        // The handle keeps the delegate alive for events raised during the push.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        // The blocking form stores a null source.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, null)))
        {
            // A collision is reported as exit code 4, and nothing is pushed.
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

       // This call blocks until the push returns its exit code.
       return lore_branch_push(globals, args, _callback);
    }

    /// <inheritdoc cref="LoreBranchPush(in LoreGlobalArgs, in LoreBranchPushArgs, LoreEventCallbackConfig)"/>
    public static unsafe TaskCompletionSource<int> LoreBranchPushAsync(
            in LoreGlobalArgs globals,
            in LoreBranchPushArgs args,
            LoreEventCallbackConfig callback)
    {
        // This follows the same handle and key scheme as the other async methods.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        var tcs = new TaskCompletionSource<int>();
        // A colliding key returns a faulted source without calling native code.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }


        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

        // This only starts the push.
        lore_branch_push_async(globals, args, _callback);
        return tcs;
    }

    /// <summary>
    /// Output metadata stored on the specified branch in its branch data.
    /// </summary>
    /// <param name="globals">Global arguments for starting a new program, supplied when initializing Lore.</param>
    /// <param name="args">Provides arguments for getting the metadata for a branch.</param>
    /// <param name="callback">User callback which is called when an event occur.</param>
    /// <returns>Exit code of the operation.</returns>
    public static unsafe int LoreBranchMetadataGet(
            in LoreGlobalArgs globals,
            in LoreBranchMetadataGetArgs args,
            LoreEventCallbackConfig callback)
    {
        // Metadata output arrives through events, so the handle must keep the delegate alive for
        // the whole call.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        // The blocking form stores a null source.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, null)))
        {
            // A collision is reported as exit code 4, and no metadata is read.
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

       // This call blocks. The metadata itself reaches the caller through the callback, not
       // through the return value.
       return lore_branch_metadata_get(globals, args, _callback);
    }

    /// <inheritdoc cref="LoreBranchMetadataGet(in LoreGlobalArgs, in LoreBranchMetadataGetArgs, LoreEventCallbackConfig)"/>
    public static unsafe TaskCompletionSource<int> LoreBranchMetadataGetAsync(
            in LoreGlobalArgs globals,
            in LoreBranchMetadataGetArgs args,
            LoreEventCallbackConfig callback)
    {
        // This follows the same handle and key scheme as the other async methods.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var callbackPtr = (ulong)GCHandle.ToIntPtr(callbackHandle);

        var tcs = new TaskCompletionSource<int>();
        // A colliding key returns a faulted source without calling native code.
        if (!handles.TryAdd(callbackPtr, (callback.UserContext, tcs)))
        {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }


        var _callback = new _LoreEventCallbackConfig
        {
            userContext = callbackPtr,
            func = InternalEventHandler
        };

        // This only starts the read. The metadata is delivered through events.
        lore_branch_metadata_get_async(globals, args, _callback);
        return tcs;
    }
}
