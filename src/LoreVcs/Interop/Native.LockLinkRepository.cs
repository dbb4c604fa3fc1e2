/*
 * Exposes native core operations to managed callers: file lock query and release; link add,
 * remove, list and update; repository clone, info, dump, create, flush, gc and release; and layer
 * add. Every operation except layer add comes as a call that returns the native int and as an
 * Async variant that returns a TaskCompletionSource<int>. Each wrapper allocates a GCHandle for
 * the caller's delegate and uses its integer value as the key in the shared handles map. It then
 * passes native code a config holding that key and InternalEventHandler. The entry must be added
 * before the native call, and when the key collides no native call is made.
 */
#pragma warning disable CS8981
#pragma warning disable SYSLIB1054
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Threading.Tasks;
using LoreVcs.Types;
using LoreVcs.Types.Args;
using LoreVcs.Types.Enums;


namespace LoreVcs.Interop
{
/**

    The core interface is the primary interface to core library functionality.
    Functions in here should be considered a mostly thin wrapper around program and library logic.

*/
public static partial class Native
{

/**
Query which user(s) have a specific lock on a file
*/
public static unsafe int LoreLockFileQuery(in LoreGlobalArgs globals, in LoreLockFileQueryArgs args, LoreEventCallbackConfig callback)
{
    // GCHandle.Alloc creates a normal handle that keeps callback.Func reachable by the garbage
    // collector while native code holds only a number for it. The same handle supplies the integer
    // that serves as the lookup key.
    GCHandle gch = GCHandle.Alloc(callback.Func);
    // The IntPtr is converted to ulong so that it fits both the handles key and userContext; for
    // example, an IntPtr of 0x1F40 becomes key 8000. GCHandle.FromIntPtr can turn that number back
    // into the handle.
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    // The entry pairs the caller's UserContext with a null task slot, because this variant reports
    // its outcome through its return value. TryAdd fails only when the key is already present, for
    // example when a freed handle number is reused while an older entry under that number is still
    // in the map.
    if (!handles.TryAdd(handle, (callback.UserContext, null)))
    {
        Console.Error.WriteLine("Colliding callback handle.");
        // The handle was never recorded in handles, so freeing it here is the only release it
        // gets. Without this call the delegate would stay reachable for the life of the process.
        gch.Free();
        // On a collision the method returns SLOW_DOWN and lore_lock_file_query is never called.
        return (int)LoreErrorCode.SLOW_DOWN;
    }
    // Native code receives only the numeric key and InternalEventHandler, never the caller's
    // delegate. The caller's delegate and UserContext are found again by looking the key up in
    // handles.
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // The native int is returned unchanged. This method neither frees the GCHandle nor removes the
    // handles entry after the call, so both remain in place when it returns.
    var result = lore_lock_file_query(globals, args, native_callback);

    return result;
}

/**
Query which user(s) have a specific lock on a file
*/
public static unsafe TaskCompletionSource<int> LoreLockFileQueryAsync(in LoreGlobalArgs globals, in LoreLockFileQueryArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    // The task is created before registration so that one instance can go into the map entry and,
    // on a collision, be faulted and returned. A collision therefore reaches the caller through
    // the task rather than as a thrown exception.
    var task = new TaskCompletionSource<int>();
    // Storing the task in the entry lets whoever handles events for this key complete it later.
    // Adding the entry before the native call means it exists by the time any event for the key
    // can arrive.
    if (!handles.TryAdd(handle, (callback.UserContext, task)))
    {
        // Awaiting the faulted task throws InvalidOperationException, whereas the synchronous
        // variants report the same collision as SLOW_DOWN.
        task.SetException(new InvalidOperationException("Colliding callback handle."));
        gch.Free(); // the handler is never installed successfully, so our event handler won't free this gch
        return task;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // The int returned by the native async function is discarded. The caller sees a result only
    // through the returned task.
    lore_lock_file_query_async(globals, args, native_callback);
    // On the normal path the task goes back uncompleted; nothing in this method sets its result.
    return task;
}

/**
Release a file lock
*/
public static unsafe int LoreLockFileRelease(in LoreGlobalArgs globals, in LoreLockFileReleaseArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    // Only the argument type and the native function differ from the lock query wrapper. The same
    // key must not already be in handles, or the release is skipped and SLOW_DOWN is returned.
    if (!handles.TryAdd(handle, (callback.UserContext, null)))
    {
        Console.Error.WriteLine("Colliding callback handle.");
        gch.Free();
        return (int)LoreErrorCode.SLOW_DOWN;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // Reaching this line requires a successful TryAdd, so a colliding key means
    // lore_lock_file_release never runs. In that case the caller gets SLOW_DOWN instead of a
    // native code.
    var result = lore_lock_file_release(globals, args, native_callback);

    return result;
}

/**
Release a file lock
*/
public static unsafe TaskCompletionSource<int> LoreLockFileReleaseAsync(in LoreGlobalArgs globals, in LoreLockFileReleaseArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    var task = new TaskCompletionSource<int>();
    // The task stored here is the same instance returned below. Any completion set through the map
    // entry is what the caller awaits.
    if (!handles.TryAdd(handle, (callback.UserContext, task)))
    {
        task.SetException(new InvalidOperationException("Colliding callback handle."));
        gch.Free(); // the handler is never installed successfully, so our event handler won't free this gch
        return task;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // Any immediate status from lore_lock_file_release_async is ignored, so a native failure can
    // surface only through the task.
    lore_lock_file_release_async(globals, args, native_callback);
    return task;
}

/**
Add a link
*/
public static unsafe int LoreLinkAdd(in LoreGlobalArgs globals, in LoreLinkAddArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    // Registration must succeed before lore_link_add is called, because InternalEventHandler is
    // given only the key and relies on the entry to find the caller's context.
    if (!handles.TryAdd(handle, (callback.UserContext, null)))
    {
        Console.Error.WriteLine("Colliding callback handle.");
        gch.Free();
        return (int)LoreErrorCode.SLOW_DOWN;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // lore_link_add receives globals and args by readonly reference, as the in parameters pass
    // them through without a copy at this call site.
    var result = lore_link_add(globals, args, native_callback);

    return result;
}

/**
Add a link
*/
public static unsafe TaskCompletionSource<int> LoreLinkAddAsync(in LoreGlobalArgs globals, in LoreLinkAddArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    var task = new TaskCompletionSource<int>();
    // As in the other Async variants, the entry holds the task so that completion can be routed
    // back by key. A collision faults the task instead of calling lore_link_add_async.
    if (!handles.TryAdd(handle, (callback.UserContext, task)))
    {
        task.SetException(new InvalidOperationException("Colliding callback handle."));
        gch.Free(); // the handler is never installed successfully, so our event handler won't free this gch
        return task;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // The call's return value is dropped, so success or failure of adding the link is known only
    // through the task.
    lore_link_add_async(globals, args, native_callback);
    return task;
}

/**
Remove a link
*/
public static unsafe int LoreLinkRemove(in LoreGlobalArgs globals, in LoreLinkRemoveArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    // A collision here skips lore_link_remove entirely and returns SLOW_DOWN, so no link is
    // removed on that path.
    if (!handles.TryAdd(handle, (callback.UserContext, null)))
    {
        Console.Error.WriteLine("Colliding callback handle.");
        gch.Free();
        return (int)LoreErrorCode.SLOW_DOWN;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // The result of lore_link_remove is returned as is; the GCHandle and map entry stay registered
    // after it returns.
    var result = lore_link_remove(globals, args, native_callback);

    return result;
}

/**
Remove a link
*/
public static unsafe TaskCompletionSource<int> LoreLinkRemoveAsync(in LoreGlobalArgs globals, in LoreLinkRemoveArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    var task = new TaskCompletionSource<int>();
    // The entry is added before lore_link_remove_async starts, so the key already resolves to this
    // task when native code reports back.
    if (!handles.TryAdd(handle, (callback.UserContext, task)))
    {
        task.SetException(new InvalidOperationException("Colliding callback handle."));
        gch.Free(); // the handler is never installed successfully, so our event handler won't free this gch
        return task;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // Only the task carries the outcome, because the native function's return value is discarded.
    lore_link_remove_async(globals, args, native_callback);
    return task;
}

/**
List existing links
*/
public static unsafe int LoreLinkList(in LoreGlobalArgs globals, in LoreLinkListArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    // The entry for a listing call has the same shape as every synchronous call, with UserContext
    // and a null task. Any listed results arrive through events routed by this key.
    if (!handles.TryAdd(handle, (callback.UserContext, null)))
    {
        Console.Error.WriteLine("Colliding callback handle.");
        gch.Free();
        return (int)LoreErrorCode.SLOW_DOWN;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // The value returned here is the native status code, not the list itself, which would reach
    // the caller only through the callback path.
    var result = lore_link_list(globals, args, native_callback);

    return result;
}

/**
List existing links
*/
public static unsafe TaskCompletionSource<int> LoreLinkListAsync(in LoreGlobalArgs globals, in LoreLinkListArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    var task = new TaskCompletionSource<int>();
    // On a collision the task is faulted and lore_link_list_async is never called, so no listing
    // events will arrive for it.
    if (!handles.TryAdd(handle, (callback.UserContext, task)))
    {
        task.SetException(new InvalidOperationException("Colliding callback handle."));
        gch.Free(); // the handler is never installed successfully, so our event handler won't free this gch
        return task;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // The returned task is uncompleted at this point. The caller must wait on it to learn the
    // outcome.
    lore_link_list_async(globals, args, native_callback);
    return task;
}

/**
Update an existing link
*/
public static unsafe int LoreLinkUpdate(in LoreGlobalArgs globals, in LoreLinkUpdateArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    // As with the other wrappers, a duplicate key leaves the update unattempted and yields
    // SLOW_DOWN.
    if (!handles.TryAdd(handle, (callback.UserContext, null)))
    {
        Console.Error.WriteLine("Colliding callback handle.");
        gch.Free();
        return (int)LoreErrorCode.SLOW_DOWN;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // lore_link_update runs only after registration succeeded, so InternalEventHandler can resolve
    // the key during the call.
    var result = lore_link_update(globals, args, native_callback);

    return result;
}

/**
Update an existing link
*/
public static unsafe TaskCompletionSource<int> LoreLinkUpdateAsync(in LoreGlobalArgs globals, in LoreLinkUpdateArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    var task = new TaskCompletionSource<int>();
    // The task is paired with UserContext in a single map entry, so both are recovered together by
    // key.
    if (!handles.TryAdd(handle, (callback.UserContext, task)))
    {
        task.SetException(new InvalidOperationException("Colliding callback handle."));
        gch.Free(); // the handler is never installed successfully, so our event handler won't free this gch
        return task;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // Any native status from starting the update is discarded; completion comes only through the
    // task.
    lore_link_update_async(globals, args, native_callback);
    return task;
}

/**
Clone a repository from a remote source to the local file system
*/
public static unsafe int LoreRepositoryClone(in LoreGlobalArgs globals, in LoreRepositoryCloneArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    // Registration precedes the clone because native code can refer back to the caller only
    // through the key stored in userContext.
    if (!handles.TryAdd(handle, (callback.UserContext, null)))
    {
        Console.Error.WriteLine("Colliding callback handle.");
        gch.Free();
        return (int)LoreErrorCode.SLOW_DOWN;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // The clone result code is returned directly. The caller's delegate stays reachable through
    // the unreleased GCHandle after this method returns.
    var result = lore_repository_clone(globals, args, native_callback);

    return result;
}

/**
Clone a repository from a remote source to the local file system
*/
public static unsafe TaskCompletionSource<int> LoreRepositoryCloneAsync(in LoreGlobalArgs globals, in LoreRepositoryCloneArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    var task = new TaskCompletionSource<int>();
    // A collision faults the task with InvalidOperationException before any clone work is started.
    if (!handles.TryAdd(handle, (callback.UserContext, task)))
    {
        task.SetException(new InvalidOperationException("Colliding callback handle."));
        gch.Free(); // the handler is never installed successfully, so our event handler won't free this gch
        return task;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // Whatever lore_repository_clone_async returns is discarded; the caller learns the outcome
    // only through the task.
    lore_repository_clone_async(globals, args, native_callback);
    return task;
}

/**
Retrieve information about a remote repository
*/
public static unsafe int LoreRepositoryInfo(in LoreGlobalArgs globals, in LoreRepositoryInfoArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    // The synchronous info query registers its key exactly as the other wrappers do and returns
    // SLOW_DOWN on a duplicate.
    if (!handles.TryAdd(handle, (callback.UserContext, null)))
    {
        Console.Error.WriteLine("Colliding callback handle.");
        gch.Free();
        return (int)LoreErrorCode.SLOW_DOWN;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // The int from lore_repository_info is a status code; any information delivered during the
    // call goes through InternalEventHandler and the key.
    var result = lore_repository_info(globals, args, native_callback);

    return result;
}

/**
Retrieve information about a remote repository
*/
public static unsafe TaskCompletionSource<int> LoreRepositoryInfoAsync(in LoreGlobalArgs globals, in LoreRepositoryInfoArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    var task = new TaskCompletionSource<int>();
    // The map entry carries the task, giving the event path a way to complete the info query for
    // the caller.
    if (!handles.TryAdd(handle, (callback.UserContext, task)))
    {
        task.SetException(new InvalidOperationException("Colliding callback handle."));
        gch.Free(); // the handler is never installed successfully, so our event handler won't free this gch
        return task;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // The task is returned without waiting; the native return value is not examined.
    lore_repository_info_async(globals, args, native_callback);
    return task;
}

/**
Dump the contents of a repository
*/
public static unsafe int LoreRepositoryDump(in LoreGlobalArgs globals, in LoreRepositoryDumpArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    // A duplicate key stops the dump before lore_repository_dump is called, so no contents are
    // produced on that path.
    if (!handles.TryAdd(handle, (callback.UserContext, null)))
    {
        Console.Error.WriteLine("Colliding callback handle.");
        gch.Free();
        return (int)LoreErrorCode.SLOW_DOWN;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // Dumped contents, if any, travel through the event callback during this call. The method
    // itself returns only the native int.
    var result = lore_repository_dump(globals, args, native_callback);

    return result;
}

/**
Dump the contents of a repository
*/
public static unsafe TaskCompletionSource<int> LoreRepositoryDumpAsync(in LoreGlobalArgs globals, in LoreRepositoryDumpArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    var task = new TaskCompletionSource<int>();
    // The task is registered alongside UserContext so that the dump's completion can be matched to
    // this caller by key.
    if (!handles.TryAdd(handle, (callback.UserContext, task)))
    {
        task.SetException(new InvalidOperationException("Colliding callback handle."));
        gch.Free(); // the handler is never installed successfully, so our event handler won't free this gch
        return task;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // The native async dump's immediate return value is ignored.
    lore_repository_dump_async(globals, args, native_callback);
    return task;
}

/**
Create a new local repository
*/
public static unsafe int LoreRepositoryCreate(in LoreGlobalArgs globals, in LoreRepositoryCreateArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    // Creating a repository follows the same order: allocate the handle, register the key, then
    // build the native config.
    if (!handles.TryAdd(handle, (callback.UserContext, null)))
    {
        Console.Error.WriteLine("Colliding callback handle.");
        gch.Free();
        return (int)LoreErrorCode.SLOW_DOWN;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // When this line runs the handles entry already exists, and it stays in place after
    // lore_repository_create returns.
    var result = lore_repository_create(globals, args, native_callback);

    return result;
}

/**
Create a new local repository
*/
public static unsafe TaskCompletionSource<int> LoreRepositoryCreateAsync(in LoreGlobalArgs globals, in LoreRepositoryCreateArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    var task = new TaskCompletionSource<int>();
    // A collision means no repository creation is attempted; the faulted task is the only signal.
    if (!handles.TryAdd(handle, (callback.UserContext, task)))
    {
        task.SetException(new InvalidOperationException("Colliding callback handle."));
        gch.Free(); // the handler is never installed successfully, so our event handler won't free this gch
        return task;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // Success or failure of the create is reported only through the task.
    lore_repository_create_async(globals, args, native_callback);
    return task;
}

/**
Flush a local repository
*/
public static unsafe int LoreRepositoryFlush(in LoreGlobalArgs globals, in LoreRepositoryFlushArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    // A duplicate key returns SLOW_DOWN without flushing anything.
    if (!handles.TryAdd(handle, (callback.UserContext, null)))
    {
        Console.Error.WriteLine("Colliding callback handle.");
        gch.Free();
        return (int)LoreErrorCode.SLOW_DOWN;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // The native flush status is passed straight back to the caller.
    var result = lore_repository_flush(globals, args, native_callback);

    return result;
}

/**
Flush a local repository
*/
public static unsafe TaskCompletionSource<int> LoreRepositoryFlushAsync(in LoreGlobalArgs globals, in LoreRepositoryFlushArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    var task = new TaskCompletionSource<int>();
    // As elsewhere, the task must be in the map before the native call so that events for this key
    // can find it.
    if (!handles.TryAdd(handle, (callback.UserContext, task)))
    {
        task.SetException(new InvalidOperationException("Colliding callback handle."));
        gch.Free(); // the handler is never installed successfully, so our event handler won't free this gch
        return task;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // The returned int from lore_repository_flush_async is not checked.
    lore_repository_flush_async(globals, args, native_callback);
    return task;
}

/**
Garbage-collect and reorganize temporary data
*/
public static unsafe int LoreRepositoryGc(in LoreGlobalArgs globals, in LoreRepositoryGcArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    // Garbage collection on the native side is requested only after the key is registered, and not
    // at all on a collision.
    if (!handles.TryAdd(handle, (callback.UserContext, null)))
    {
        Console.Error.WriteLine("Colliding callback handle.");
        gch.Free();
        return (int)LoreErrorCode.SLOW_DOWN;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // This is the native repository operation and is unrelated to the GCHandle allocated above,
    // which is a managed runtime handle.
    var result = lore_repository_gc(globals, args, native_callback);

    return result;
}

/**
Garbage-collect and reorganize temporary data
*/
public static unsafe TaskCompletionSource<int> LoreRepositoryGcAsync(in LoreGlobalArgs globals, in LoreRepositoryGcArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    var task = new TaskCompletionSource<int>();
    // A faulted task on a collision means the native gc is never started.
    if (!handles.TryAdd(handle, (callback.UserContext, task)))
    {
        task.SetException(new InvalidOperationException("Colliding callback handle."));
        gch.Free(); // the handler is never installed successfully, so our event handler won't free this gch
        return task;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // Any failure to start is not observed here; the task is the caller's only result.
    lore_repository_gc_async(globals, args, native_callback);
    return task;
}

/**
Get release branch
*/
public static unsafe int LoreRepositoryRelease(in LoreGlobalArgs globals, in LoreRepositoryReleaseArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    // Registration and collision handling match the other synchronous wrappers, including the
    // SLOW_DOWN return.
    if (!handles.TryAdd(handle, (callback.UserContext, null)))
    {
        Console.Error.WriteLine("Colliding callback handle.");
        gch.Free();
        return (int)LoreErrorCode.SLOW_DOWN;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // The value from lore_repository_release is returned unchanged. Any branch data reaches the
    // caller through events on this key.
    var result = lore_repository_release(globals, args, native_callback);

    return result;
}

/**
Get release branch
*/
public static unsafe TaskCompletionSource<int> LoreRepositoryReleaseAsync(in LoreGlobalArgs globals, in LoreRepositoryReleaseArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    var task = new TaskCompletionSource<int>();
    // The task is stored with UserContext so that the release query can be completed for this
    // caller.
    if (!handles.TryAdd(handle, (callback.UserContext, task)))
    {
        task.SetException(new InvalidOperationException("Colliding callback handle."));
        gch.Free(); // the handler is never installed successfully, so our event handler won't free this gch
        return task;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // The native async call's return value is discarded and the uncompleted task is returned.
    lore_repository_release_async(globals, args, native_callback);
    return task;
}

/**
Add a layer of virtualized workspace contents
*/
public static unsafe int LoreLayerAdd(in LoreGlobalArgs globals, in LoreLayerAddArgs args, LoreEventCallbackConfig callback)
{
    GCHandle gch = GCHandle.Alloc(callback.Func);
    ulong handle = (ulong)GCHandle.ToIntPtr(gch);
    // LoreLayerAdd has only this synchronous form in the file. Like the others, it refuses a
    // duplicate key with SLOW_DOWN.
    if (!handles.TryAdd(handle, (callback.UserContext, null)))
    {
        Console.Error.WriteLine("Colliding callback handle.");
        gch.Free();
        return (int)LoreErrorCode.SLOW_DOWN;
    }
    var native_callback = new _LoreEventCallbackConfig
    {
        userContext = handle,
        func = InternalEventHandler
    };
    // lore_layer_add receives the key and InternalEventHandler, and its status code is the
    // method's result.
    var result = lore_layer_add(globals, args, native_callback);

    return result;
}

}
}
