// -------------DO NOT MODIFY, GENERATED FILE------------------------
namespace LoreVcs.Interop;
using LoreVcs.Types;
using LoreVcs.Types.Args;
using LoreVcs.Types.Enums;
using System.Runtime.InteropServices;

public static partial class Native {
        public static unsafe int LoreSharedStoreInfo(
        in LoreGlobalArgs globals,
        in LoreSharedStoreInfoArgs args,
        LoreEventCallbackConfig callback
    ) {
        // GCHandle.Alloc with no handle type gives a Normal, unpinned handle. It keeps
        // callback.Func from being collected while the handle exists, since the native layer is
        // given only a number and no managed reference to the delegate.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        // ToIntPtr turns the handle into an opaque pointer-sized value. The same value, cast to
        // ulong, is both the userContext passed to native code and the key into handles.
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        // For example, a handle value of 0x7F001000 becomes the key 2130710528, which
        // InternalEventHandler later receives as its userContext.
        var handle = (ulong)pointer;
        // The entry pairs the caller's own UserContext with null. Synchronous methods store null
        // as the second item, while every Async variant stores its TaskCompletionSource there.
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, null));
        // A false result from TryAdd means the key is already present in handles. The existing
        // entry is left as it is, and native code is never called.
        if (!addHandleSuccessful) {
            Console.Error.WriteLine("Colliding callback handle.");
            // The freshly allocated handle is released on this path, because no entry refers to
            // it. Keeping it would hold callback.Func alive with no way to reach it.
            callbackHandle.Free();
            // The failure is reported through the normal int return channel, as
            // LoreErrorCode.INTERNAL cast to int. The message above goes to standard error only.
            return (int)LoreErrorCode.INTERNAL;
        }
        // The native side gets the handle number in place of the caller's context, and
        // InternalEventHandler in place of callback.Func. The caller's delegate and context sit
        // only in the handles entry under that number.
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // globals and args are forwarded by readonly reference with in, so these structs are not
        // copied at this call. The int result is passed back to the caller unchanged.
        var returnCode = lore_shared_store_info(
            in globals,
            in args,
            eventCallbackConfig
        );
        // On the success path neither the GCHandle nor the handles entry is released in this
        // method. callback.Func therefore stays reachable after the return.
        return returnCode;
    }
        public static unsafe TaskCompletionSource<int> LoreSharedStoreInfoAsync(
        in LoreGlobalArgs globals,
        in LoreSharedStoreInfoArgs args,
        LoreEventCallbackConfig callback
    ) {
        // The Async variant registers the callback with the same GCHandle and key steps as the
        // synchronous one. Only the bookkeeping around the result differs.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        // The TaskCompletionSource is created before registration. That way the same instance can
        // be stored in the handles entry and also failed at once if registration collides.
        var tcs = new TaskCompletionSource<int>();
        // Unlike the synchronous path, the second item here is the tcs. That ties this native
        // call's events to the task returned below.
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, tcs));
        if (!addHandleSuccessful) {
            // A collision faults the task instead of throwing. The caller sees the
            // InvalidOperationException only when awaiting tcs.Task, not at the call site.
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            // The handle is freed for the same reason as in the synchronous method: no entry was
            // stored to refer to it.
            callbackHandle.Free();
            return tcs;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // The int returned by the native async entry point is discarded. Whatever outcome the
        // caller sees comes only through the tcs held in handles.
        lore_shared_store_info_async(
            in globals,
            in args,
            eventCallbackConfig
        );
        // The returned tcs is the instance stored in handles. This method sets a result on it only
        // in the collision case above and never on the success path.
        return tcs;
    }
        /// <summary>
        /// Same registration and forwarding steps as LoreSharedStoreInfo, with
        /// LoreSharedStoreSetUseAutomaticallyArgs passed to
        /// lore_shared_store_set_use_automatically.
        /// </summary>
        public static unsafe int LoreSharedStoreSetUseAutomatically(
        in LoreGlobalArgs globals,
        in LoreSharedStoreSetUseAutomaticallyArgs args,
        LoreEventCallbackConfig callback
    ) {
        // A fresh handle is allocated on every call, even when the same delegate is passed again.
        // Each call therefore gets its own key.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        // The null second item makes this a synchronous entry. Any events raised during the call
        // are tied to the caller's UserContext but to no task.
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, null));
        if (!addHandleSuccessful) {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            // INTERNAL is returned without calling native code, so the caller cannot tell this
            // from a native INTERNAL result except by the message on standard error.
            return (int)LoreErrorCode.INTERNAL;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // The native int code is returned as it is. It is not checked or mapped here.
        var returnCode = lore_shared_store_set_use_automatically(
            in globals,
            in args,
            eventCallbackConfig
        );
        return returnCode;
    }
        /// <summary>
        /// Async counterpart of LoreSharedStoreSetUseAutomatically. It hands back a
        /// TaskCompletionSource&lt;int&gt; instead of a code.
        /// </summary>
        public static unsafe TaskCompletionSource<int> LoreSharedStoreSetUseAutomaticallyAsync(
        in LoreGlobalArgs globals,
        in LoreSharedStoreSetUseAutomaticallyArgs args,
        LoreEventCallbackConfig callback
    ) {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        // Created before TryAdd so that the collision branch has a task to fault.
        var tcs = new TaskCompletionSource<int>();
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, tcs));
        if (!addHandleSuccessful) {
            // The exception is set on the task before the method returns it. The caller therefore
            // receives an already faulted task, not a pending one.
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // The call's return value is ignored. No native error code is visible to the caller from
        // this line.
        lore_shared_store_set_use_automatically_async(
            in globals,
            in args,
            eventCallbackConfig
        );
        return tcs;
    }
        /// <summary>
        /// Forwards LoreStorageOpenArgs to lore_storage_open. Registration happens first, so the
        /// handle exists before native code can use it as userContext.
        /// </summary>
        public static unsafe int LoreStorageOpen(
        in LoreGlobalArgs globals,
        in LoreStorageOpenArgs args,
        LoreEventCallbackConfig callback
    ) {
        // Allocation must come before TryAdd, because the key is derived from this handle.
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        // The key is added before the native call, so the entry is already present by the time
        // lore_storage_open can report events under it.
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, null));
        if (!addHandleSuccessful) {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            // The early return skips the native call entirely. Nothing was opened, and no entry
            // remains from this attempt.
            return (int)LoreErrorCode.INTERNAL;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // The code from lore_storage_open is the method's only result.
        var returnCode = lore_storage_open(
            in globals,
            in args,
            eventCallbackConfig
        );
        return returnCode;
    }
        /// <summary>
        /// Async form of LoreStorageOpen. The tcs goes into the handles entry and is returned to
        /// the caller.
        /// </summary>
        public static unsafe TaskCompletionSource<int> LoreStorageOpenAsync(
        in LoreGlobalArgs globals,
        in LoreStorageOpenArgs args,
        LoreEventCallbackConfig callback
    ) {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        var tcs = new TaskCompletionSource<int>();
        // The tcs is stored with the caller's UserContext, so both can be found again from the
        // handle number alone.
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, tcs));
        if (!addHandleSuccessful) {
            // On collision no native call is made, and the returned task is already faulted.
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // lore_storage_open_async receives the same handle-based config as the synchronous form.
        // Its return value is dropped.
        lore_storage_open_async(
            in globals,
            in args,
            eventCallbackConfig
        );
        return tcs;
    }
        /// <summary>
        /// Synchronous wrapper for lore_storage_put taking LoreStoragePutArgs, with the same
        /// registration sequence as above.
        /// </summary>
        public static unsafe int LoreStoragePut(
        in LoreGlobalArgs globals,
        in LoreStoragePutArgs args,
        LoreEventCallbackConfig callback
    ) {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        // Null in place of a tcs, as in every synchronous wrapper in this class.
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, null));
        if (!addHandleSuccessful) {
            Console.Error.WriteLine("Colliding callback handle.");
            // Freeing before returning keeps the number of live handles equal to the number of
            // entries this method has added.
            callbackHandle.Free();
            return (int)LoreErrorCode.INTERNAL;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // The args struct is passed with in, so the caller's value is read by reference and not
        // copied here.
        var returnCode = lore_storage_put(
            in globals,
            in args,
            eventCallbackConfig
        );
        return returnCode;
    }
        /// <summary>
        /// Async form of LoreStoragePut.
        /// </summary>
        public static unsafe TaskCompletionSource<int> LoreStoragePutAsync(
        in LoreGlobalArgs globals,
        in LoreStoragePutArgs args,
        LoreEventCallbackConfig callback
    ) {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        var tcs = new TaskCompletionSource<int>();
        // If this key is already in handles, the existing entry and its tcs are left untouched,
        // and only the new task is faulted.
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, tcs));
        if (!addHandleSuccessful) {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // Ignoring the return here means that a synchronous refusal by lore_storage_put_async does
        // not fault the returned task in this method.
        lore_storage_put_async(
            in globals,
            in args,
            eventCallbackConfig
        );
        return tcs;
    }
        /// <summary>
        /// Forwards LoreStorageGetArgs to lore_storage_get and returns its code. Registration,
        /// collision handling and config are as in LoreStorageOpen.
        /// </summary>
        public static unsafe int LoreStorageGet(
        in LoreGlobalArgs globals,
        in LoreStorageGetArgs args,
        LoreEventCallbackConfig callback
    ) {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        // The UserContext stored here is the caller's own value. The native side only ever sees
        // the handle number as its userContext.
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, null));
        if (!addHandleSuccessful) {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.INTERNAL;
        }
        // The config is built only after successful registration, so InternalEventHandler is never
        // handed an unregistered key by this method.
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        var returnCode = lore_storage_get(
            in globals,
            in args,
            eventCallbackConfig
        );
        return returnCode;
    }
        /// <summary>
        /// Async form of LoreStorageGet.
        /// </summary>
        public static unsafe TaskCompletionSource<int> LoreStorageGetAsync(
        in LoreGlobalArgs globals,
        in LoreStorageGetArgs args,
        LoreEventCallbackConfig callback
    ) {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        // One TaskCompletionSource is made per call, so concurrent Async calls each get their own
        // task and handle key.
        var tcs = new TaskCompletionSource<int>();
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, tcs));
        if (!addHandleSuccessful) {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // No await happens here. The method returns as soon as lore_storage_get_async returns.
        lore_storage_get_async(
            in globals,
            in args,
            eventCallbackConfig
        );
        return tcs;
    }
        /// <summary>
        /// Forwards LoreStorageCloseArgs to lore_storage_close, using a new handle for this call
        /// rather than any handle from an earlier open.
        /// </summary>
        public static unsafe int LoreStorageClose(
        in LoreGlobalArgs globals,
        in LoreStorageCloseArgs args,
        LoreEventCallbackConfig callback
    ) {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        // This key comes from the handle allocated just above. It is not tied to any entry made by
        // LoreStorageOpen.
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, null));
        if (!addHandleSuccessful) {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.INTERNAL;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // The close call's code is returned directly to the caller.
        var returnCode = lore_storage_close(
            in globals,
            in args,
            eventCallbackConfig
        );
        return returnCode;
    }
        /// <summary>
        /// Async form of LoreStorageClose.
        /// </summary>
        public static unsafe TaskCompletionSource<int> LoreStorageCloseAsync(
        in LoreGlobalArgs globals,
        in LoreStorageCloseArgs args,
        LoreEventCallbackConfig callback
    ) {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        var tcs = new TaskCompletionSource<int>();
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, tcs));
        if (!addHandleSuccessful) {
            // The collision branch returns before lore_storage_close_async, so a faulted task here
            // means close was never requested.
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // The return value is discarded, as in every Async wrapper in this class.
        lore_storage_close_async(
            in globals,
            in args,
            eventCallbackConfig
        );
        return tcs;
    }
        /// <summary>
        /// Forwards LoreStorageFlushArgs to lore_storage_flush with the shared registration steps.
        /// </summary>
        public static unsafe int LoreStorageFlush(
        in LoreGlobalArgs globals,
        in LoreStorageFlushArgs args,
        LoreEventCallbackConfig callback
    ) {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        // Registration failure and native failure both surface as int codes from this method.
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, null));
        if (!addHandleSuccessful) {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.INTERNAL;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // The result is returned unchanged. Here zero or nonzero carries no meaning of its own
        // beyond what the native code assigns.
        var returnCode = lore_storage_flush(
            in globals,
            in args,
            eventCallbackConfig
        );
        return returnCode;
    }
        /// <summary>
        /// Async form of LoreStorageFlush.
        /// </summary>
        public static unsafe TaskCompletionSource<int> LoreStorageFlushAsync(
        in LoreGlobalArgs globals,
        in LoreStorageFlushArgs args,
        LoreEventCallbackConfig callback
    ) {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        var tcs = new TaskCompletionSource<int>();
        // The stored tcs is the only link between the native call's events and the returned task.
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, tcs));
        if (!addHandleSuccessful) {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // The method does not wait for the flush to finish. Completion is observed through the
        // returned tcs.
        lore_storage_flush_async(
            in globals,
            in args,
            eventCallbackConfig
        );
        return tcs;
    }
        /// <summary>
        /// Forwards LoreStorageGetMetadataArgs to lore_storage_get_metadata. Any data beyond the
        /// int code would have to arrive through the event path, since only the code is returned
        /// here.
        /// </summary>
        public static unsafe int LoreStorageGetMetadata(
        in LoreGlobalArgs globals,
        in LoreStorageGetMetadataArgs args,
        LoreEventCallbackConfig callback
    ) {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        // Events reach the caller only if InternalEventHandler can find this entry, so
        // registration precedes the call.
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, null));
        if (!addHandleSuccessful) {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.INTERNAL;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // The metadata call returns just the int code to this method.
        var returnCode = lore_storage_get_metadata(
            in globals,
            in args,
            eventCallbackConfig
        );
        return returnCode;
    }
        /// <summary>
        /// Async form of LoreStorageGetMetadata.
        /// </summary>
        public static unsafe TaskCompletionSource<int> LoreStorageGetMetadataAsync(
        in LoreGlobalArgs globals,
        in LoreStorageGetMetadataArgs args,
        LoreEventCallbackConfig callback
    ) {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        var tcs = new TaskCompletionSource<int>();
        // The same key-collision rule applies: the entry is added only if the key is not already
        // present.
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, tcs));
        if (!addHandleSuccessful) {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // The tcs returned below is the caller's only handle on this call.
        lore_storage_get_metadata_async(
            in globals,
            in args,
            eventCallbackConfig
        );
        return tcs;
    }
        /// <summary>
        /// Forwards LoreStorageObliterateArgs to lore_storage_obliterate, using the same callback
        /// registration.
        /// </summary>
        public static unsafe int LoreStorageObliterate(
        in LoreGlobalArgs globals,
        in LoreStorageObliterateArgs args,
        LoreEventCallbackConfig callback
    ) {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        // As in each synchronous wrapper, the entry is added before the native call and not
        // removed in this method.
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, null));
        if (!addHandleSuccessful) {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            // Returns before the native call, so obliterate is never attempted when the key
            // collides.
            return (int)LoreErrorCode.INTERNAL;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // The native code is the result, and no retry is made on failure.
        var returnCode = lore_storage_obliterate(
            in globals,
            in args,
            eventCallbackConfig
        );
        return returnCode;
    }
        /// <summary>
        /// Async form of LoreStorageObliterate.
        /// </summary>
        public static unsafe TaskCompletionSource<int> LoreStorageObliterateAsync(
        in LoreGlobalArgs globals,
        in LoreStorageObliterateArgs args,
        LoreEventCallbackConfig callback
    ) {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        var tcs = new TaskCompletionSource<int>();
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, tcs));
        // A collision faults the task immediately instead of leaving it pending.
        if (!addHandleSuccessful) {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // The method returns right after starting the native async call.
        lore_storage_obliterate_async(
            in globals,
            in args,
            eventCallbackConfig
        );
        return tcs;
    }
        /// <summary>
        /// Forwards LoreStorageCopyArgs to lore_storage_copy. A single callback registration covers
        /// the whole copy call.
        /// </summary>
        public static unsafe int LoreStorageCopy(
        in LoreGlobalArgs globals,
        in LoreStorageCopyArgs args,
        LoreEventCallbackConfig callback
    ) {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        // One entry per call, even though a copy may produce many events under the same key.
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, null));
        if (!addHandleSuccessful) {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.INTERNAL;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // Only the int code is returned, with no managed post-processing.
        var returnCode = lore_storage_copy(
            in globals,
            in args,
            eventCallbackConfig
        );
        return returnCode;
    }
        /// <summary>
        /// Async form of LoreStorageCopy.
        /// </summary>
        public static unsafe TaskCompletionSource<int> LoreStorageCopyAsync(
        in LoreGlobalArgs globals,
        in LoreStorageCopyArgs args,
        LoreEventCallbackConfig callback
    ) {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        var tcs = new TaskCompletionSource<int>();
        // The tcs is registered alongside the caller's UserContext under this call's key.
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, tcs));
        if (!addHandleSuccessful) {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // The discarded return means the only signal from this call is through the tcs.
        lore_storage_copy_async(
            in globals,
            in args,
            eventCallbackConfig
        );
        return tcs;
    }
        /// <summary>
        /// Forwards LoreStoragePutFileArgs to lore_storage_put_file, with the same registration
        /// sequence.
        /// </summary>
        public static unsafe int LoreStoragePutFile(
        in LoreGlobalArgs globals,
        in LoreStoragePutFileArgs args,
        LoreEventCallbackConfig callback
    ) {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        // TryAdd gives a single check and insert. Its false result is the only collision case
        // handled.
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, null));
        if (!addHandleSuccessful) {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.INTERNAL;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // Returns the native code as the method's result.
        var returnCode = lore_storage_put_file(
            in globals,
            in args,
            eventCallbackConfig
        );
        return returnCode;
    }
        /// <summary>
        /// Async form of LoreStoragePutFile.
        /// </summary>
        public static unsafe TaskCompletionSource<int> LoreStoragePutFileAsync(
        in LoreGlobalArgs globals,
        in LoreStoragePutFileArgs args,
        LoreEventCallbackConfig callback
    ) {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        var tcs = new TaskCompletionSource<int>();
        // Storing the tcs before the call means the native side can complete work only after the
        // entry exists.
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, tcs));
        if (!addHandleSuccessful) {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // This method's own result never depends on what lore_storage_put_file_async returns.
        lore_storage_put_file_async(
            in globals,
            in args,
            eventCallbackConfig
        );
        return tcs;
    }
        /// <summary>
        /// Forwards LoreStorageGetFileArgs to lore_storage_get_file.
        /// </summary>
        public static unsafe int LoreStorageGetFile(
        in LoreGlobalArgs globals,
        in LoreStorageGetFileArgs args,
        LoreEventCallbackConfig callback
    ) {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        // The entry holds null for the task slot, as in every synchronous wrapper.
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, null));
        if (!addHandleSuccessful) {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.INTERNAL;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // The int code is the only value handed back by this method.
        var returnCode = lore_storage_get_file(
            in globals,
            in args,
            eventCallbackConfig
        );
        return returnCode;
    }
        /// <summary>
        /// Async form of LoreStorageGetFile.
        /// </summary>
        public static unsafe TaskCompletionSource<int> LoreStorageGetFileAsync(
        in LoreGlobalArgs globals,
        in LoreStorageGetFileArgs args,
        LoreEventCallbackConfig callback
    ) {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        var tcs = new TaskCompletionSource<int>();
        // On collision, both the handle is freed and the task is faulted before the method
        // returns.
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, tcs));
        if (!addHandleSuccessful) {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // The native async call gets the same handle-keyed config as the synchronous form.
        lore_storage_get_file_async(
            in globals,
            in args,
            eventCallbackConfig
        );
        return tcs;
    }
        /// <summary>
        /// Forwards LoreStorageUploadArgs to lore_storage_upload, with the shared registration
        /// steps.
        /// </summary>
        public static unsafe int LoreStorageUpload(
        in LoreGlobalArgs globals,
        in LoreStorageUploadArgs args,
        LoreEventCallbackConfig callback
    ) {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        // Each upload call adds a fresh entry keyed by its own handle.
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, null));
        if (!addHandleSuccessful) {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.INTERNAL;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // The upload's int code is passed back unchanged.
        var returnCode = lore_storage_upload(
            in globals,
            in args,
            eventCallbackConfig
        );
        return returnCode;
    }
        /// <summary>
        /// Async form of LoreStorageUpload.
        /// </summary>
        public static unsafe TaskCompletionSource<int> LoreStorageUploadAsync(
        in LoreGlobalArgs globals,
        in LoreStorageUploadArgs args,
        LoreEventCallbackConfig callback
    ) {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        var tcs = new TaskCompletionSource<int>();
        // The new tcs rides in the entry so that events under this key can reach it.
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, tcs));
        if (!addHandleSuccessful) {
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            callbackHandle.Free();
            return tcs;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // No result from lore_storage_upload_async is inspected.
        lore_storage_upload_async(
            in globals,
            in args,
            eventCallbackConfig
        );
        return tcs;
    }
        /// <summary>
        /// Forwards LoreServiceStartArgs to lore_service_start. It has no Async variant here, so
        /// only the synchronous code path exists for it.
        /// </summary>
        public static unsafe int LoreServiceStart(
        in LoreGlobalArgs globals,
        in LoreServiceStartArgs args,
        LoreEventCallbackConfig callback
    ) {
        var callbackHandle = GCHandle.Alloc(callback.Func);
        var pointer = GCHandle.ToIntPtr(callbackHandle);
        var handle = (ulong)pointer;
        // The same registration rule holds: the key must be new, or the native call is skipped.
        var addHandleSuccessful = handles.TryAdd(handle, (callback.UserContext, null));
        if (!addHandleSuccessful) {
            Console.Error.WriteLine("Colliding callback handle.");
            callbackHandle.Free();
            return (int)LoreErrorCode.INTERNAL;
        }
        var eventCallbackConfig = new _LoreEventCallbackConfig {
            userContext = handle,
            func = InternalEventHandler,
        };
        // The start call's int code is returned, and the handle stays registered as in the other
        // synchronous wrappers.
        var returnCode = lore_service_start(
            in globals,
            in args,
            eventCallbackConfig
        );
        return returnCode;
    }
}
