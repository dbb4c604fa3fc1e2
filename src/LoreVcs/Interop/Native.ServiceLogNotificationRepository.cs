/*
 * Wraps native service, notification, repository, logging and version entry points so managed code
 * can call them with a managed callback. Each callback-taking wrapper pins the caller's delegate
 * with a GCHandle. It uses the handle's integer value both as the key into the shared handles
 * dictionary and as the userContext handed to native code, and it gives native code
 * InternalEventHandler as the function to call. Synchronous wrappers store a null completion
 * source and return the native int result. Async wrappers store a new TaskCompletionSource and
 * return it at once without awaiting. A key collision frees the handle and reports failure without
 * calling native code.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using LoreVcs.Types;
using LoreVcs.Types.Args;
using LoreVcs.Types.Events;
using LoreVcs.Types.Enums;

namespace LoreVcs.Interop
{
    public static partial class Native
    {
        /// <summary>
        /// Starts the service asynchronously. On success nothing in this method completes the
        /// returned source; it is only faulted here when registration collides.
        /// </summary>
        public static unsafe TaskCompletionSource<int> LoreServiceStartAsync(in LoreGlobalArgs globals, in LoreServiceStartArgs args, LoreEventCallbackConfig callback)
        {
            // A normal GCHandle keeps the caller's delegate reachable while native code holds only
            // an integer. On the success path this method does not free it.
            var callbackHandle = GCHandle.Alloc(callback.Func);
            // The handle's pointer value doubles as the lookup key. A handle at 0x1F20, for
            // example, becomes context 7968, which is both the dictionary key and the value native
            // code receives as userContext.
            var internalUserContext = (ulong)GCHandle.ToIntPtr(callbackHandle);
            // Created before registration so the same object is stored in handles and returned to
            // the caller.
            var tcs = new TaskCompletionSource<int>();
            // TryAdd fails only when the key is already present. The stored tuple pairs the
            // caller's own UserContext with tcs, so both can be recovered from the single native
            // context value.
            if (!handles.TryAdd(internalUserContext, (callback.UserContext, tcs)))
            {
                // On collision the failure travels inside the task instead of being thrown, so the
                // caller sees it when awaiting the returned task.
                tcs.SetException(new InvalidOperationException("Colliding callback handle."));
                // Freed here because no dictionary entry refers to this handle, and nothing else
                // would release it.
                callbackHandle.Free();
                return tcs;
            }

            // Native code receives InternalEventHandler, whose signature takes a raw _LoreEvent
            // pointer and a ulong, in place of the caller's LoreCallback, which takes a managed
            // LoreEventFFI.
            var internalCallback = new _LoreEventCallbackConfig
            {
                userContext = internalUserContext,
                func = InternalEventHandler
            };

            // The native return value is discarded, so the outcome reaches the caller only through
            // the tcs kept in handles.
            lore_service_start_async(globals, args, internalCallback);

            // Returned without awaiting, leaving the caller to choose the thread that awaits it.
            return tcs;
        }

        /// <summary>
        /// Synchronous stop. Registration works as in the async wrappers, but the entry holds no
        /// completion source and the native int comes back directly.
        /// </summary>
        public static unsafe int LoreServiceStop(in LoreGlobalArgs globals, in LoreServiceStopArgs args, LoreEventCallbackConfig callback)
        {
            var callbackHandle = GCHandle.Alloc(callback.Func);
            var internalUserContext = (ulong)GCHandle.ToIntPtr(callbackHandle);
            // A null Tcs marks the entry as belonging to a synchronous call.
            if (!handles.TryAdd(internalUserContext, (callback.UserContext, null)))
            {
                // With no task to carry an exception, the collision is reported on standard error
                // and through the return value.
                Console.Error.WriteLine("Colliding callback handle.");
                callbackHandle.Free();
                // SLOW_DOWN (4) is reused as the collision status; the uint enum is cast to the
                // int return type, so callers see 4.
                return (int)LoreErrorCode.SLOW_DOWN;
            }

            var internalCallback = new _LoreEventCallbackConfig
            {
                userContext = internalUserContext,
                func = InternalEventHandler
            };

            // The native result is passed back unchanged. The dictionary entry and handle remain
            // after the return.
            return lore_service_stop(globals, args, internalCallback);
        }

        /// <summary>
        /// Asynchronous counterpart of LoreServiceStop, registered exactly as LoreServiceStartAsync
        /// is.
        /// </summary>
        public static unsafe TaskCompletionSource<int> LoreServiceStopAsync(in LoreGlobalArgs globals, in LoreServiceStopArgs args, LoreEventCallbackConfig callback)
        {
            var callbackHandle = GCHandle.Alloc(callback.Func);
            var internalUserContext = (ulong)GCHandle.ToIntPtr(callbackHandle);
            var tcs = new TaskCompletionSource<int>();
            // The entry must be in place before the native call below, because native code only
            // ever sees the key.
            if (!handles.TryAdd(internalUserContext, (callback.UserContext, tcs)))
            {
                tcs.SetException(new InvalidOperationException("Colliding callback handle."));
                callbackHandle.Free();
                return tcs;
            }

            var internalCallback = new _LoreEventCallbackConfig
            {
                userContext = internalUserContext,
                func = InternalEventHandler
            };

            // Result code ignored, as in the other Async wrappers; failures other than a collision
            // must come back through the registered entry.
            lore_service_stop_async(globals, args, internalCallback);

            return tcs;
        }

        /// <summary>
        /// Subscribes to notifications synchronously, with the same one-key-per-call scheme as
        /// LoreServiceStop.
        /// </summary>
        public static unsafe int LoreNotificationSubscribe(in LoreGlobalArgs globals, in LoreNotificationSubscribeArgs args, LoreEventCallbackConfig callback)
        {
            var callbackHandle = GCHandle.Alloc(callback.Func);
            var internalUserContext = (ulong)GCHandle.ToIntPtr(callbackHandle);
            // Each call allocates a fresh handle, so two subscriptions with the same delegate
            // still get distinct keys.
            if (!handles.TryAdd(internalUserContext, (callback.UserContext, null)))
            {
                Console.Error.WriteLine("Colliding callback handle.");
                callbackHandle.Free();
                return (int)LoreErrorCode.SLOW_DOWN;
            }

            var internalCallback = new _LoreEventCallbackConfig
            {
                userContext = internalUserContext,
                func = InternalEventHandler
            };

            // The native int is returned as is. The registration outlives this call, so events for
            // the subscription can still find the entry.
            return lore_notification_subscribe(globals, args, internalCallback);
        }

        /// <summary>
        /// Asynchronous subscribe. A collision yields an already-faulted task rather than a status
        /// code.
        /// </summary>
        public static unsafe TaskCompletionSource<int> LoreNotificationSubscribeAsync(in LoreGlobalArgs globals, in LoreNotificationSubscribeArgs args, LoreEventCallbackConfig callback)
        {
            var callbackHandle = GCHandle.Alloc(callback.Func);
            var internalUserContext = (ulong)GCHandle.ToIntPtr(callbackHandle);
            var tcs = new TaskCompletionSource<int>();
            if (!handles.TryAdd(internalUserContext, (callback.UserContext, tcs)))
            {
                tcs.SetException(new InvalidOperationException("Colliding callback handle."));
                callbackHandle.Free();
                return tcs;
            }

            var internalCallback = new _LoreEventCallbackConfig
            {
                userContext = internalUserContext,
                func = InternalEventHandler
            };

            // Fire-and-forget native call; the task handed back below is the only result channel.
            lore_notification_subscribe_async(globals, args, internalCallback);

            return tcs;
        }

        /// <summary>
        /// Synchronous unsubscribe. The callback passed here gets its own new key, separate from
        /// any key created at subscribe time.
        /// </summary>
        public static unsafe int LoreNotificationUnsubscribe(in LoreGlobalArgs globals, in LoreNotificationUnsubscribeArgs args, LoreEventCallbackConfig callback)
        {
            var callbackHandle = GCHandle.Alloc(callback.Func);
            var internalUserContext = (ulong)GCHandle.ToIntPtr(callbackHandle);
            // Null Tcs again, so this entry is distinguishable from one made by the async variant.
            if (!handles.TryAdd(internalUserContext, (callback.UserContext, null)))
            {
                Console.Error.WriteLine("Colliding callback handle.");
                callbackHandle.Free();
                return (int)LoreErrorCode.SLOW_DOWN;
            }

            var internalCallback = new _LoreEventCallbackConfig
            {
                userContext = internalUserContext,
                func = InternalEventHandler
            };

            // Native status passed straight back to the caller.
            return lore_notification_unsubscribe(globals, args, internalCallback);
        }

        /// <summary>
        /// Asynchronous unsubscribe, following the same steps as LoreNotificationSubscribeAsync.
        /// </summary>
        public static unsafe TaskCompletionSource<int> LoreNotificationUnsubscribeAsync(in LoreGlobalArgs globals, in LoreNotificationUnsubscribeArgs args, LoreEventCallbackConfig callback)
        {
            var callbackHandle = GCHandle.Alloc(callback.Func);
            var internalUserContext = (ulong)GCHandle.ToIntPtr(callbackHandle);
            var tcs = new TaskCompletionSource<int>();
            // A collision here leaves the native unsubscribe uncalled; the faulted task is the
            // only sign of it.
            if (!handles.TryAdd(internalUserContext, (callback.UserContext, tcs)))
            {
                tcs.SetException(new InvalidOperationException("Colliding callback handle."));
                callbackHandle.Free();
                return tcs;
            }

            var internalCallback = new _LoreEventCallbackConfig
            {
                userContext = internalUserContext,
                func = InternalEventHandler
            };

            lore_notification_unsubscribe_async(globals, args, internalCallback);

            return tcs;
        }

        /// <summary>
        /// Synchronous metadata read. Registration follows the shared pattern, and the native int
        /// result is returned unchanged.
        /// </summary>
        public static unsafe int LoreRepositoryMetadataGet(in LoreGlobalArgs globals, in LoreRepositoryMetadataGetArgs args, LoreEventCallbackConfig callback)
        {
            var callbackHandle = GCHandle.Alloc(callback.Func);
            var internalUserContext = (ulong)GCHandle.ToIntPtr(callbackHandle);
            // On collision the native function is never called and 4 is returned in place of its
            // result.
            if (!handles.TryAdd(internalUserContext, (callback.UserContext, null)))
            {
                Console.Error.WriteLine("Colliding callback handle.");
                callbackHandle.Free();
                return (int)LoreErrorCode.SLOW_DOWN;
            }

            var internalCallback = new _LoreEventCallbackConfig
            {
                userContext = internalUserContext,
                func = InternalEventHandler
            };

            return lore_repository_metadata_get(globals, args, internalCallback);
        }

        /// <summary>
        /// Asynchronous metadata read, returning the pending source immediately.
        /// </summary>
        public static unsafe TaskCompletionSource<int> LoreRepositoryMetadataGetAsync(in LoreGlobalArgs globals, in LoreRepositoryMetadataGetArgs args, LoreEventCallbackConfig callback)
        {
            var callbackHandle = GCHandle.Alloc(callback.Func);
            var internalUserContext = (ulong)GCHandle.ToIntPtr(callbackHandle);
            var tcs = new TaskCompletionSource<int>();
            if (!handles.TryAdd(internalUserContext, (callback.UserContext, tcs)))
            {
                tcs.SetException(new InvalidOperationException("Colliding callback handle."));
                callbackHandle.Free();
                return tcs;
            }

            var internalCallback = new _LoreEventCallbackConfig
            {
                userContext = internalUserContext,
                func = InternalEventHandler
            };

            // Native return value dropped; only the registered tcs carries the result.
            lore_repository_metadata_get_async(globals, args, internalCallback);

            return tcs;
        }

        /// <summary>
        /// Synchronous metadata write using the shared registration pattern.
        /// </summary>
        public static unsafe int LoreRepositoryMetadataSet(in LoreGlobalArgs globals, in LoreRepositoryMetadataSetArgs args, LoreEventCallbackConfig callback)
        {
            var callbackHandle = GCHandle.Alloc(callback.Func);
            var internalUserContext = (ulong)GCHandle.ToIntPtr(callbackHandle);
            if (!handles.TryAdd(internalUserContext, (callback.UserContext, null)))
            {
                Console.Error.WriteLine("Colliding callback handle.");
                callbackHandle.Free();
                return (int)LoreErrorCode.SLOW_DOWN;
            }

            var internalCallback = new _LoreEventCallbackConfig
            {
                userContext = internalUserContext,
                func = InternalEventHandler
            };

            // Native result returned directly; the entry with a null Tcs stays registered.
            return lore_repository_metadata_set(globals, args, internalCallback);
        }

        /// <summary>
        /// Asynchronous metadata write.
        /// </summary>
        public static unsafe TaskCompletionSource<int> LoreRepositoryMetadataSetAsync(in LoreGlobalArgs globals, in LoreRepositoryMetadataSetArgs args, LoreEventCallbackConfig callback)
        {
            var callbackHandle = GCHandle.Alloc(callback.Func);
            var internalUserContext = (ulong)GCHandle.ToIntPtr(callbackHandle);
            var tcs = new TaskCompletionSource<int>();
            if (!handles.TryAdd(internalUserContext, (callback.UserContext, tcs)))
            {
                tcs.SetException(new InvalidOperationException("Colliding callback handle."));
                callbackHandle.Free();
                return tcs;
            }

            var internalCallback = new _LoreEventCallbackConfig
            {
                userContext = internalUserContext,
                func = InternalEventHandler
            };

            // Return code of the native async call is not inspected.
            lore_repository_metadata_set_async(globals, args, internalCallback);

            return tcs;
        }

        /// <summary>
        /// Synchronous metadata clear using the shared registration pattern.
        /// </summary>
        public static unsafe int LoreRepositoryMetadataClear(in LoreGlobalArgs globals, in LoreRepositoryMetadataClearArgs args, LoreEventCallbackConfig callback)
        {
            var callbackHandle = GCHandle.Alloc(callback.Func);
            var internalUserContext = (ulong)GCHandle.ToIntPtr(callbackHandle);
            if (!handles.TryAdd(internalUserContext, (callback.UserContext, null)))
            {
                Console.Error.WriteLine("Colliding callback handle.");
                callbackHandle.Free();
                // Same collision status as the other synchronous wrappers, so callers cannot tell
                // a collision from a service slow-down by code alone.
                return (int)LoreErrorCode.SLOW_DOWN;
            }

            var internalCallback = new _LoreEventCallbackConfig
            {
                userContext = internalUserContext,
                func = InternalEventHandler
            };

            return lore_repository_metadata_clear(globals, args, internalCallback);
        }

        /// <summary>
        /// Asynchronous metadata clear.
        /// </summary>
        public static unsafe TaskCompletionSource<int> LoreRepositoryMetadataClearAsync(in LoreGlobalArgs globals, in LoreRepositoryMetadataClearArgs args, LoreEventCallbackConfig callback)
        {
            var callbackHandle = GCHandle.Alloc(callback.Func);
            var internalUserContext = (ulong)GCHandle.ToIntPtr(callbackHandle);
            var tcs = new TaskCompletionSource<int>();
            if (!handles.TryAdd(internalUserContext, (callback.UserContext, tcs)))
            {
                tcs.SetException(new InvalidOperationException("Colliding callback handle."));
                callbackHandle.Free();
                return tcs;
            }

            var internalCallback = new _LoreEventCallbackConfig
            {
                userContext = internalUserContext,
                func = InternalEventHandler
            };

            // Only the tcs in handles can report how the clear ended.
            lore_repository_metadata_clear_async(globals, args, internalCallback);

            return tcs;
        }

        /// <summary>
        /// Lists repository instances synchronously through the shared registration pattern.
        /// </summary>
        public static unsafe int LoreRepositoryInstanceList(in LoreGlobalArgs globals, in LoreRepositoryInstanceListArgs args, LoreEventCallbackConfig callback)
        {
            var callbackHandle = GCHandle.Alloc(callback.Func);
            var internalUserContext = (ulong)GCHandle.ToIntPtr(callbackHandle);
            if (!handles.TryAdd(internalUserContext, (callback.UserContext, null)))
            {
                Console.Error.WriteLine("Colliding callback handle.");
                callbackHandle.Free();
                return (int)LoreErrorCode.SLOW_DOWN;
            }

            var internalCallback = new _LoreEventCallbackConfig
            {
                userContext = internalUserContext,
                func = InternalEventHandler
            };

            // Native result returned unchanged.
            return lore_repository_instance_list(globals, args, internalCallback);
        }

        /// <summary>
        /// Asynchronous instance listing.
        /// </summary>
        public static unsafe TaskCompletionSource<int> LoreRepositoryInstanceListAsync(in LoreGlobalArgs globals, in LoreRepositoryInstanceListArgs args, LoreEventCallbackConfig callback)
        {
            var callbackHandle = GCHandle.Alloc(callback.Func);
            var internalUserContext = (ulong)GCHandle.ToIntPtr(callbackHandle);
            var tcs = new TaskCompletionSource<int>();
            if (!handles.TryAdd(internalUserContext, (callback.UserContext, tcs)))
            {
                tcs.SetException(new InvalidOperationException("Colliding callback handle."));
                callbackHandle.Free();
                return tcs;
            }

            var internalCallback = new _LoreEventCallbackConfig
            {
                userContext = internalUserContext,
                func = InternalEventHandler
            };

            // Native return value discarded, as in every Async wrapper here.
            lore_repository_instance_list_async(globals, args, internalCallback);

            return tcs;
        }

        /// <summary>
        /// Prunes repository instances synchronously through the shared registration pattern.
        /// </summary>
        public static unsafe int LoreRepositoryInstancePrune(in LoreGlobalArgs globals, in LoreRepositoryInstancePruneArgs args, LoreEventCallbackConfig callback)
        {
            var callbackHandle = GCHandle.Alloc(callback.Func);
            var internalUserContext = (ulong)GCHandle.ToIntPtr(callbackHandle);
            if (!handles.TryAdd(internalUserContext, (callback.UserContext, null)))
            {
                Console.Error.WriteLine("Colliding callback handle.");
                callbackHandle.Free();
                return (int)LoreErrorCode.SLOW_DOWN;
            }

            var internalCallback = new _LoreEventCallbackConfig
            {
                userContext = internalUserContext,
                func = InternalEventHandler
            };

            // Native result returned unchanged.
            return lore_repository_instance_prune(globals, args, internalCallback);
        }

        /// <summary>
        /// Asynchronous instance prune.
        /// </summary>
        public static unsafe TaskCompletionSource<int> LoreRepositoryInstancePruneAsync(in LoreGlobalArgs globals, in LoreRepositoryInstancePruneArgs args, LoreEventCallbackConfig callback)
        {
            var callbackHandle = GCHandle.Alloc(callback.Func);
            var internalUserContext = (ulong)GCHandle.ToIntPtr(callbackHandle);
            var tcs = new TaskCompletionSource<int>();
            if (!handles.TryAdd(internalUserContext, (callback.UserContext, tcs)))
            {
                tcs.SetException(new InvalidOperationException("Colliding callback handle."));
                callbackHandle.Free();
                return tcs;
            }

            var internalCallback = new _LoreEventCallbackConfig
            {
                userContext = internalUserContext,
                func = InternalEventHandler
            };

            // The returned tcs is the only outcome channel for the caller.
            lore_repository_instance_prune_async(globals, args, internalCallback);

            return tcs;
        }

        /// <summary>
        /// Updates a repository path synchronously through the shared registration pattern.
        /// </summary>
        public static unsafe int LoreRepositoryUpdatePath(in LoreGlobalArgs globals, in LoreRepositoryUpdatePathArgs args, LoreEventCallbackConfig callback)
        {
            var callbackHandle = GCHandle.Alloc(callback.Func);
            var internalUserContext = (ulong)GCHandle.ToIntPtr(callbackHandle);
            if (!handles.TryAdd(internalUserContext, (callback.UserContext, null)))
            {
                Console.Error.WriteLine("Colliding callback handle.");
                callbackHandle.Free();
                return (int)LoreErrorCode.SLOW_DOWN;
            }

            var internalCallback = new _LoreEventCallbackConfig
            {
                userContext = internalUserContext,
                func = InternalEventHandler
            };

            // Native result returned unchanged.
            return lore_repository_update_path(globals, args, internalCallback);
        }

        /// <summary>
        /// Asynchronous path update.
        /// </summary>
        public static unsafe TaskCompletionSource<int> LoreRepositoryUpdatePathAsync(in LoreGlobalArgs globals, in LoreRepositoryUpdatePathArgs args, LoreEventCallbackConfig callback)
        {
            var callbackHandle = GCHandle.Alloc(callback.Func);
            var internalUserContext = (ulong)GCHandle.ToIntPtr(callbackHandle);
            var tcs = new TaskCompletionSource<int>();
            if (!handles.TryAdd(internalUserContext, (callback.UserContext, tcs)))
            {
                tcs.SetException(new InvalidOperationException("Colliding callback handle."));
                callbackHandle.Free();
                return tcs;
            }

            var internalCallback = new _LoreEventCallbackConfig
            {
                userContext = internalUserContext,
                func = InternalEventHandler
            };

            // Native return value discarded.
            lore_repository_update_path_async(globals, args, internalCallback);

            return tcs;
        }

        /// <summary>
        /// Reads repository configuration synchronously through the shared registration pattern.
        /// </summary>
        public static unsafe int LoreRepositoryConfigGet(in LoreGlobalArgs globals, in LoreRepositoryConfigGetArgs args, LoreEventCallbackConfig callback)
        {
            var callbackHandle = GCHandle.Alloc(callback.Func);
            var internalUserContext = (ulong)GCHandle.ToIntPtr(callbackHandle);
            if (!handles.TryAdd(internalUserContext, (callback.UserContext, null)))
            {
                Console.Error.WriteLine("Colliding callback handle.");
                callbackHandle.Free();
                return (int)LoreErrorCode.SLOW_DOWN;
            }

            var internalCallback = new _LoreEventCallbackConfig
            {
                userContext = internalUserContext,
                func = InternalEventHandler
            };

            // Native result returned unchanged.
            return lore_repository_config_get(globals, args, internalCallback);
        }

        /// <summary>
        /// Asynchronous configuration read, the last wrapper using the handles dictionary.
        /// </summary>
        public static unsafe TaskCompletionSource<int> LoreRepositoryConfigGetAsync(in LoreGlobalArgs globals, in LoreRepositoryConfigGetArgs args, LoreEventCallbackConfig callback)
        {
            var callbackHandle = GCHandle.Alloc(callback.Func);
            var internalUserContext = (ulong)GCHandle.ToIntPtr(callbackHandle);
            var tcs = new TaskCompletionSource<int>();
            if (!handles.TryAdd(internalUserContext, (callback.UserContext, tcs)))
            {
                tcs.SetException(new InvalidOperationException("Colliding callback handle."));
                callbackHandle.Free();
                return tcs;
            }

            var internalCallback = new _LoreEventCallbackConfig
            {
                userContext = internalUserContext,
                func = InternalEventHandler
            };

            // Native return value discarded; the tcs returned below is the caller's only view of
            // completion.
            lore_repository_config_get_async(globals, args, internalCallback);

            return tcs;
        }

        /// <summary>
        /// Passes the log configuration as a read-only reference. No callback or handles entry is
        /// involved.
        /// </summary>
        public static int LoreLogConfigure(in LoreLogConfig logConfig)
        {
            return lore_log_configure(in logConfig);
        }

        /// <summary>
        /// nuint follows the process pointer width, so the count is 32 or 64 bits wide depending on
        /// the platform.
        /// </summary>
        public static int LoreSetThreadLimit(nuint count)
        {
            return lore_set_thread_limit(count);
        }

        /// <summary>
        /// Calls native shutdown directly and leaves any entries in handles, and their GCHandles,
        /// untouched.
        /// </summary>
        public static int LoreShutdown()
        {
            return lore_shutdown();
        }

        public static string LoreVersion()
        {
            // PtrToStringUTF8 returns null for a null pointer. The null is turned into an empty
            // string, so callers never receive null.
            return Marshal.PtrToStringUTF8(lore_version()) ?? string.Empty;
        }

        /// <summary>
        /// Shared by all wrappers across threads, hence the concurrent dictionary. Keys are
        /// GCHandle values, and each value pairs the caller's UserContext with a completion source
        /// that is null for synchronous calls.
        /// </summary>
        private static ConcurrentDictionary<ulong, (ulong UserContext, TaskCompletionSource<int> Tcs)> handles = new();
    }
}
