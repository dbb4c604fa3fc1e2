using LoreVcs.Types;
using LoreVcs.Types.Args;
using LoreVcs.Types.Enums;
using LoreVcs.Types.Events;
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace LoreVcs.Interop;

// @@CAPI_BINDINGS_BEGIN@@ // Do not remove or modify

/// <summary>
/// Provides a thin C# wrapper around Lore's native C API.
/// </summary>
public static partial class Native
{
    /// <summary>
    /// Handles callbacks invoked from the native Lore runtime and forwards them to the managed callback provided by the caller.
    /// </summary>
    /// <param name="loreEvent">A pointer to the native <see cref="_LoreEvent"/> structure.</param>
    /// <param name="handleId">The bit-exact handle representing the caller-provided callback object.</param>
    private static unsafe void InternalEventHandler(_LoreEvent* loreEvent, ulong handleId)
    {
        // The native side hands back the same number that was produced from GCHandle.ToIntPtr when
        // the command started, so this rebuilds that handle from it. The dictionary lookup and the
        // IsAllocated check decide whether the id still belongs to a live registration before
        // anything else reads the target.
        var gcHandle = GCHandle.FromIntPtr((nint)handleId);
        // The dictionary entry exists only between a successful TryAdd in one of the command
        // methods and the END event for that command. Events that arrive for an id that was never
        // registered, or that was already removed after END, are dropped here without calling the
        // user callback.
        if (!handles.TryGetValue(handleId, out var handle) || !gcHandle.IsAllocated)
        {
            Console.Error.WriteLine("Unable to resolve handle.");
            return;
        }

        // Each handle is allocated over callback.Func, so the target is expected to be a
        // LoreCallback. If it is not, the registration cannot be used. It is released and removed
        // now, so no later event for the same id will try it again.
        if (gcHandle.Target is not LoreCallback managedCallback)
        {
            Console.Error.WriteLine("Unable to resolve user callback.");
            gcHandle.Free();
            handles.TryRemove(handleId, out _);
            return;
        }

        // The wrapper is disposed when this method returns, so a user callback must copy anything
        // it needs out of it rather than keep the wrapper itself.
        using var loreEventWrapper = LoreEventFFI.From(loreEvent);
        // The user callback runs before any completion or cleanup below. This means it sees every
        // event, including COMPLETE and END, with the user context stored at registration (Item1).
        managedCallback(loreEventWrapper, handle.Item1);
        // Item2 is only set by the Async methods. The blocking methods register null and get their
        // exit code from the native return value instead. TrySetResult is used so that a second
        // COMPLETE event, or one after a faulted task, does not throw inside a native callback.
        if ((*loreEvent).Tag == LoreEventTag.COMPLETE && handle.Item2 is not null)
        {
            // This is the only place an Async task receives its result. The task therefore
            // completes only when the native side reports COMPLETE.
            handle.Item2.TrySetResult((*loreEvent).Complete.Status);
        }
        // END is treated as the last event for a command. Removing the entry, then freeing the
        // handle, releases the rooted delegate; in that order a handle allocated meanwhile on
        // another thread cannot meet the stale entry. Any event that arrives after this no longer
        // resolves at the lookup above.
        if ((*loreEvent).Tag == LoreEventTag.END)
        {
            handles.TryRemove(handleId, out _);
            gcHandle.Free();
        }
    }

    /// <summary>
    /// Invokes the native Lore runtime with a caller-controlled callback configuration. The callback is called for
    /// command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreAuthUserInfoArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>The exit code returned by the native command, or 4 when the callback handle collided.</returns>
    public static unsafe int LoreAuthUserInfo(in LoreGlobalArgs globals, in LoreAuthUserInfoArgs args, LoreEventCallbackConfig callback)
    {
        // A normal GCHandle roots the user delegate so it stays alive while the native side may
        // still call back. It is released only by the END event, by a wrong target type, or by a
        // collision below.
        var inputHandle = GCHandle.Alloc(callback.Func);
        // The handle's address doubles as the id passed to native code as userContext. Two handles
        // that are allocated at the same time never share an address, so the id identifies one
        // registration for as long as it is live.
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // TryAdd fails only if an entry with the same id is still present. The sync variant stores
        // no completion source, because the exit code comes back from the blocking call.
        if (!handles.TryAdd(handleId, new(callback.UserContext, null)))
        {
            // On a collision the native command is never invoked, and the handle allocated above
            // is freed so nothing stays rooted.
            Console.Error.WriteLine("Colliding callback handle.");
            inputHandle.Free();
            // A value of 4 is returned in place of a native exit code, so callers cannot tell this
            // case apart from the command itself returning 4.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        // Native code only ever sees the static InternalEventHandler and a numeric id. The user
        // delegate and context stay on the managed side and are looked up through the id on each
        // event.
        var customCallback = new _LoreEventCallbackConfig
        {
            userContext = handleId,
            func = InternalEventHandler
        };

        // This blocks until the native command returns. The handle is not freed here; cleanup
        // relies on the END event having been delivered.
        return lore_auth_user_info(in globals, in args, customCallback);
    }

    /// <summary>
    /// Invokes the native Lore runtime asynchronously with the same marshalling behaviour as <see cref="LoreAuthUserInfo"/>.
    /// The callback is called for command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreAuthUserInfoArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>A <see cref="TaskCompletionSource{TResult}"/> whose task receives the command exit code, or faults when the callback handle collided.</returns>
    public static unsafe TaskCompletionSource<int> LoreAuthUserInfoAsync(in LoreGlobalArgs globals, in LoreAuthUserInfoArgs args, LoreEventCallbackConfig callback)
    {
        // The delegate is rooted for the same reason as in the blocking variant. In the background
        // case the native side may call back long after this method has returned.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // The completion source is created before registration because InternalEventHandler may
        // run as soon as the native call starts and needs the entry to be complete already.
        var tcs = new TaskCompletionSource<int>();
        // The entry is added before the native call so that the first event can already resolve
        // it.
        if (!handles.TryAdd(handleId, new(callback.UserContext, tcs)))
        {
            // A collision is reported through the task rather than a return code. The exception is
            // set before the handle is freed, and the native command is not started.
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            inputHandle.Free();
        }
        else
        {
            // The native side receives only the id and the static handler, as in the blocking
            // variant.
            var customCallback = new _LoreEventCallbackConfig
            {
                userContext = handleId,
                func = InternalEventHandler
            };

            // Any return value of the background call is not used. The caller's task is completed
            // by the COMPLETE event and cleaned up by the END event.
            lore_auth_user_info_async(in globals, in args, customCallback);
        }

        // The completion source itself is returned, so the caller can also complete or fault it.
        // After that, TrySetResult in the handler becomes a no-op.
        return tcs;
    }

    /// <summary>
    /// Invokes the native Lore runtime with a caller-controlled callback configuration. The callback is called for
    /// command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreAuthLoginWithTokenArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>The exit code returned by the native command, or 4 when the callback handle collided.</returns>
    public static unsafe int LoreAuthLoginWithToken(in LoreGlobalArgs globals, in LoreAuthLoginWithTokenArgs args, LoreEventCallbackConfig callback)
    {
        // The handle is rooted until END, as in LoreAuthUserInfo.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // The handle is registered without a completion source because the exit code comes from
        // the blocking call.
        if (!handles.TryAdd(handleId, new(callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            inputHandle.Free();
            // A value of 4 is used for a collision and can coincide with a real exit code of 4.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var customCallback = new _LoreEventCallbackConfig
        {
            userContext = handleId,
            func = InternalEventHandler
        };

        // This blocks until the command returns. Release of the handle depends on the END event.
        return lore_auth_login_with_token(in globals, in args, customCallback);
    }

    /// <summary>
    /// Invokes the native Lore runtime asynchronously with the same marshalling behaviour as <see cref="LoreAuthLoginWithToken"/>.
    /// The callback is called for command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreAuthLoginWithTokenArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>A <see cref="TaskCompletionSource{TResult}"/> whose task receives the command exit code, or faults when the callback handle collided.</returns>
    public static unsafe TaskCompletionSource<int> LoreAuthLoginWithTokenAsync(in LoreGlobalArgs globals, in LoreAuthLoginWithTokenArgs args, LoreEventCallbackConfig callback)
    {
        // The delegate stays rooted past this method's return until the END event.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // The source must exist before registration so that early events can complete it.
        var tcs = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handleId, new(callback.UserContext, tcs)))
        {
            // The task is faulted and the native call is skipped when the id is already
            // registered.
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            inputHandle.Free();
        }
        else
        {
            var customCallback = new _LoreEventCallbackConfig
            {
                userContext = handleId,
                func = InternalEventHandler
            };

            // The result arrives only through the COMPLETE event, not from this call.
            lore_auth_login_with_token_async(in globals, in args, customCallback);
        }

        return tcs;
    }

    /// <summary>
    /// Invokes the native Lore runtime with a caller-controlled callback configuration. The callback is called for
    /// command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreAuthListArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>The exit code returned by the native command, or 4 when the callback handle collided.</returns>
    public static unsafe int LoreAuthList(in LoreGlobalArgs globals, in LoreAuthListArgs args, LoreEventCallbackConfig callback)
    {
        // The handle is rooted until END, as in LoreAuthUserInfo.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // A null completion source is registered because this variant reports through its return
        // value.
        if (!handles.TryAdd(handleId, new(callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            inputHandle.Free();
            // A value of 4 is used for a collision and can coincide with a real exit code of 4.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var customCallback = new _LoreEventCallbackConfig
        {
            userContext = handleId,
            func = InternalEventHandler
        };

        // The handle is freed by the END event rather than after this returns.
        return lore_auth_list(in globals, in args, customCallback);
    }

    /// <summary>
    /// Invokes the native Lore runtime asynchronously with the same marshalling behaviour as <see cref="LoreAuthList"/>.
    /// The callback is called for command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreAuthListArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>A <see cref="TaskCompletionSource{TResult}"/> whose task receives the command exit code, or faults when the callback handle collided.</returns>
    public static unsafe TaskCompletionSource<int> LoreAuthListAsync(in LoreGlobalArgs globals, in LoreAuthListArgs args, LoreEventCallbackConfig callback)
    {
        // The delegate stays rooted past this method's return until the END event.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // The source must exist before registration so that early events can complete it.
        var tcs = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handleId, new(callback.UserContext, tcs)))
        {
            // The task is faulted and the native call is skipped when the id is already
            // registered.
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            inputHandle.Free();
        }
        else
        {
            var customCallback = new _LoreEventCallbackConfig
            {
                userContext = handleId,
                func = InternalEventHandler
            };

            // The result arrives only through the COMPLETE event, not from this call.
            lore_auth_list_async(in globals, in args, customCallback);
        }

        return tcs;
    }

    /// <summary>
    /// Invokes the native Lore runtime with a caller-controlled callback configuration. The callback is called for
    /// command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreAuthLogoutArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>The exit code returned by the native command, or 4 when the callback handle collided.</returns>
    public static unsafe int LoreAuthLogout(in LoreGlobalArgs globals, in LoreAuthLogoutArgs args, LoreEventCallbackConfig callback)
    {
        // The handle is rooted until END, as in LoreAuthUserInfo.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // A null completion source is registered because this variant reports through its return
        // value.
        if (!handles.TryAdd(handleId, new(callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            inputHandle.Free();
            // A value of 4 is used for a collision and can coincide with a real exit code of 4.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var customCallback = new _LoreEventCallbackConfig
        {
            userContext = handleId,
            func = InternalEventHandler
        };

        // The handle is freed by the END event rather than after this returns.
        return lore_auth_logout(in globals, in args, customCallback);
    }

    /// <summary>
    /// Invokes the native Lore runtime asynchronously with the same marshalling behaviour as <see cref="LoreAuthLogout"/>.
    /// The callback is called for command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreAuthLogoutArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>A <see cref="TaskCompletionSource{TResult}"/> whose task receives the command exit code, or faults when the callback handle collided.</returns>
    public static unsafe TaskCompletionSource<int> LoreAuthLogoutAsync(in LoreGlobalArgs globals, in LoreAuthLogoutArgs args, LoreEventCallbackConfig callback)
    {
        // The delegate stays rooted past this method's return until the END event.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // The source must exist before registration so that early events can complete it.
        var tcs = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handleId, new(callback.UserContext, tcs)))
        {
            // The task is faulted and the native call is skipped when the id is already
            // registered.
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            inputHandle.Free();
        }
        else
        {
            var customCallback = new _LoreEventCallbackConfig
            {
                userContext = handleId,
                func = InternalEventHandler
            };

            // The result arrives only through the COMPLETE event, not from this call.
            lore_auth_logout_async(in globals, in args, customCallback);
        }

        return tcs;
    }

    /// <summary>
    /// Invokes the native Lore runtime with a caller-controlled callback configuration. The callback is called for
    /// command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreAuthClearArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>The exit code returned by the native command, or 4 when the callback handle collided.</returns>
    public static unsafe int LoreAuthClear(in LoreGlobalArgs globals, in LoreAuthClearArgs args, LoreEventCallbackConfig callback)
    {
        // The handle is rooted until END, as in LoreAuthUserInfo.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // A null completion source is registered because this variant reports through its return
        // value.
        if (!handles.TryAdd(handleId, new(callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            inputHandle.Free();
            // A value of 4 is used for a collision and can coincide with a real exit code of 4.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var customCallback = new _LoreEventCallbackConfig
        {
            userContext = handleId,
            func = InternalEventHandler
        };

        // The handle is freed by the END event rather than after this returns.
        return lore_auth_clear(in globals, in args, customCallback);
    }

    /// <summary>
    /// Invokes the native Lore runtime asynchronously with the same marshalling behaviour as <see cref="LoreAuthClear"/>.
    /// The callback is called for command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreAuthClearArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>A <see cref="TaskCompletionSource{TResult}"/> whose task receives the command exit code, or faults when the callback handle collided.</returns>
    public static unsafe TaskCompletionSource<int> LoreAuthClearAsync(in LoreGlobalArgs globals, in LoreAuthClearArgs args, LoreEventCallbackConfig callback)
    {
        // The delegate stays rooted past this method's return until the END event.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // The source must exist before registration so that early events can complete it.
        var tcs = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handleId, new(callback.UserContext, tcs)))
        {
            // The task is faulted and the native call is skipped when the id is already
            // registered.
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            inputHandle.Free();
        }
        else
        {
            var customCallback = new _LoreEventCallbackConfig
            {
                userContext = handleId,
                func = InternalEventHandler
            };

            // The result arrives only through the COMPLETE event, not from this call.
            lore_auth_clear_async(in globals, in args, customCallback);
        }

        return tcs;
    }

    /// <summary>
    /// Invokes the native Lore runtime with a caller-controlled callback configuration. The callback is called for
    /// command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreAuthLocalUserInfoArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>The exit code returned by the native command, or 4 when the callback handle collided.</returns>
    public static unsafe int LoreAuthLocalUserInfo(in LoreGlobalArgs globals, in LoreAuthLocalUserInfoArgs args, LoreEventCallbackConfig callback)
    {
        // The handle is rooted until END, as in LoreAuthUserInfo.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // A null completion source is registered because this variant reports through its return
        // value.
        if (!handles.TryAdd(handleId, new(callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            inputHandle.Free();
            // A value of 4 is used for a collision and can coincide with a real exit code of 4.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var customCallback = new _LoreEventCallbackConfig
        {
            userContext = handleId,
            func = InternalEventHandler
        };

        // The handle is freed by the END event rather than after this returns.
        return lore_auth_local_user_info(in globals, in args, customCallback);
    }

    /// <summary>
    /// Invokes the native Lore runtime asynchronously with the same marshalling behaviour as <see cref="LoreAuthLocalUserInfo"/>.
    /// The callback is called for command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreAuthLocalUserInfoArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>A <see cref="TaskCompletionSource{TResult}"/> whose task receives the command exit code, or faults when the callback handle collided.</returns>
    public static unsafe TaskCompletionSource<int> LoreAuthLocalUserInfoAsync(in LoreGlobalArgs globals, in LoreAuthLocalUserInfoArgs args, LoreEventCallbackConfig callback)
    {
        // The delegate stays rooted past this method's return until the END event.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // The source must exist before registration so that early events can complete it.
        var tcs = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handleId, new(callback.UserContext, tcs)))
        {
            // The task is faulted and the native call is skipped when the id is already
            // registered.
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            inputHandle.Free();
        }
        else
        {
            var customCallback = new _LoreEventCallbackConfig
            {
                userContext = handleId,
                func = InternalEventHandler
            };

            // The result arrives only through the COMPLETE event, not from this call.
            lore_auth_local_user_info_async(in globals, in args, customCallback);
        }

        return tcs;
    }

    /// <summary>
    /// Invokes the native Lore runtime with a caller-controlled callback configuration. The callback is called for
    /// command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreAuthLoginInteractiveArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>The exit code returned by the native command, or 4 when the callback handle collided.</returns>
    public static unsafe int LoreAuthLoginInteractive(in LoreGlobalArgs globals, in LoreAuthLoginInteractiveArgs args, LoreEventCallbackConfig callback)
    {
        // The handle is rooted until END, as in LoreAuthUserInfo.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // A null completion source is registered because this variant reports through its return
        // value.
        if (!handles.TryAdd(handleId, new(callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            inputHandle.Free();
            // A value of 4 is used for a collision and can coincide with a real exit code of 4.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var customCallback = new _LoreEventCallbackConfig
        {
            userContext = handleId,
            func = InternalEventHandler
        };

        // This blocks for the whole interactive sign-in. Events reach the callback on whatever
        // thread the native side uses while this call waits.
        return lore_auth_login_interactive(in globals, in args, customCallback);
    }

    /// <summary>
    /// Invokes the native Lore runtime asynchronously with the same marshalling behaviour as <see cref="LoreAuthLoginInteractive"/>.
    /// The callback is called for command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreAuthLoginInteractiveArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>A <see cref="TaskCompletionSource{TResult}"/> whose task receives the command exit code, or faults when the callback handle collided.</returns>
    public static unsafe TaskCompletionSource<int> LoreAuthLoginInteractiveAsync(in LoreGlobalArgs globals, in LoreAuthLoginInteractiveArgs args, LoreEventCallbackConfig callback)
    {
        // The delegate stays rooted past this method's return until the END event.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // The source must exist before registration so that early events can complete it.
        var tcs = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handleId, new(callback.UserContext, tcs)))
        {
            // The task is faulted and the native call is skipped when the id is already
            // registered.
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            inputHandle.Free();
        }
        else
        {
            var customCallback = new _LoreEventCallbackConfig
            {
                userContext = handleId,
                func = InternalEventHandler
            };

            // The result arrives only through the COMPLETE event, not from this call.
            lore_auth_login_interactive_async(in globals, in args, customCallback);
        }

        return tcs;
    }

    /// <summary>
    /// Invokes the native Lore runtime with a caller-controlled callback configuration. The callback is called for
    /// command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreBranchCreateArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>The exit code returned by the native command, or 4 when the callback handle collided.</returns>
    public static unsafe int LoreBranchCreate(in LoreGlobalArgs globals, in LoreBranchCreateArgs args, LoreEventCallbackConfig callback)
    {
        // The handle is rooted until END, as in LoreAuthUserInfo.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // A null completion source is registered because this variant reports through its return
        // value.
        if (!handles.TryAdd(handleId, new(callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            inputHandle.Free();
            // A value of 4 is used for a collision and can coincide with a real exit code of 4.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var customCallback = new _LoreEventCallbackConfig
        {
            userContext = handleId,
            func = InternalEventHandler
        };

        // The handle is freed by the END event rather than after this returns.
        return lore_branch_create(in globals, in args, customCallback);
    }

    /// <summary>
    /// Invokes the native Lore runtime asynchronously with the same marshalling behaviour as <see cref="LoreBranchCreate"/>.
    /// The callback is called for command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreBranchCreateArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>A <see cref="TaskCompletionSource{TResult}"/> whose task receives the command exit code, or faults when the callback handle collided.</returns>
    public static unsafe TaskCompletionSource<int> LoreBranchCreateAsync(in LoreGlobalArgs globals, in LoreBranchCreateArgs args, LoreEventCallbackConfig callback)
    {
        // The delegate stays rooted past this method's return until the END event.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // The source must exist before registration so that early events can complete it.
        var tcs = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handleId, new(callback.UserContext, tcs)))
        {
            // The task is faulted and the native call is skipped when the id is already
            // registered.
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            inputHandle.Free();
        }
        else
        {
            var customCallback = new _LoreEventCallbackConfig
            {
                userContext = handleId,
                func = InternalEventHandler
            };

            // The result arrives only through the COMPLETE event, not from this call.
            lore_branch_create_async(in globals, in args, customCallback);
        }

        return tcs;
    }

    /// <summary>
    /// Invokes the native Lore runtime with a caller-controlled callback configuration. The callback is called for
    /// command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreBranchInfoArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>The exit code returned by the native command, or 4 when the callback handle collided.</returns>
    public static unsafe int LoreBranchInfo(in LoreGlobalArgs globals, in LoreBranchInfoArgs args, LoreEventCallbackConfig callback)
    {
        // The handle is rooted until END, as in LoreAuthUserInfo.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // A null completion source is registered because this variant reports through its return
        // value.
        if (!handles.TryAdd(handleId, new(callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            inputHandle.Free();
            // A value of 4 is used for a collision and can coincide with a real exit code of 4.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var customCallback = new _LoreEventCallbackConfig
        {
            userContext = handleId,
            func = InternalEventHandler
        };

        // The handle is freed by the END event rather than after this returns.
        return lore_branch_info(in globals, in args, customCallback);
    }

    /// <summary>
    /// Invokes the native Lore runtime asynchronously with the same marshalling behaviour as <see cref="LoreBranchInfo"/>.
    /// The callback is called for command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreBranchInfoArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>A <see cref="TaskCompletionSource{TResult}"/> whose task receives the command exit code, or faults when the callback handle collided.</returns>
    public static unsafe TaskCompletionSource<int> LoreBranchInfoAsync(in LoreGlobalArgs globals, in LoreBranchInfoArgs args, LoreEventCallbackConfig callback)
    {
        // The delegate stays rooted past this method's return until the END event.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // The source must exist before registration so that early events can complete it.
        var tcs = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handleId, new(callback.UserContext, tcs)))
        {
            // The task is faulted and the native call is skipped when the id is already
            // registered.
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            inputHandle.Free();
        }
        else
        {
            var customCallback = new _LoreEventCallbackConfig
            {
                userContext = handleId,
                func = InternalEventHandler
            };

            // The result arrives only through the COMPLETE event, not from this call.
            lore_branch_info_async(in globals, in args, customCallback);
        }

        return tcs;
    }

    /// <summary>
    /// Invokes the native Lore runtime with a caller-controlled callback configuration. The callback is called for
    /// command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreBranchDiffArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>The exit code returned by the native command, or 4 when the callback handle collided.</returns>
    public static unsafe int LoreBranchDiff(in LoreGlobalArgs globals, in LoreBranchDiffArgs args, LoreEventCallbackConfig callback)
    {
        // The handle is rooted until END, as in LoreAuthUserInfo.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // A null completion source is registered because this variant reports through its return
        // value.
        if (!handles.TryAdd(handleId, new(callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            inputHandle.Free();
            // A value of 4 is used for a collision and can coincide with a real exit code of 4.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var customCallback = new _LoreEventCallbackConfig
        {
            userContext = handleId,
            func = InternalEventHandler
        };

        // The handle is freed by the END event rather than after this returns.
        return lore_branch_diff(in globals, in args, customCallback);
    }

    /// <summary>
    /// Invokes the native Lore runtime asynchronously with the same marshalling behaviour as <see cref="LoreBranchDiff"/>.
    /// The callback is called for command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreBranchDiffArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>A <see cref="TaskCompletionSource{TResult}"/> whose task receives the command exit code, or faults when the callback handle collided.</returns>
    public static unsafe TaskCompletionSource<int> LoreBranchDiffAsync(in LoreGlobalArgs globals, in LoreBranchDiffArgs args, LoreEventCallbackConfig callback)
    {
        // The delegate stays rooted past this method's return until the END event.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // The source must exist before registration so that early events can complete it.
        var tcs = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handleId, new(callback.UserContext, tcs)))
        {
            // The task is faulted and the native call is skipped when the id is already
            // registered.
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            inputHandle.Free();
        }
        else
        {
            var customCallback = new _LoreEventCallbackConfig
            {
                userContext = handleId,
                func = InternalEventHandler
            };

            // The result arrives only through the COMPLETE event, not from this call.
            lore_branch_diff_async(in globals, in args, customCallback);
        }

        return tcs;
    }

    /// <summary>
    /// Invokes the native Lore runtime with a caller-controlled callback configuration. The callback is called for
    /// command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreBranchProtectArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>The exit code returned by the native command, or 4 when the callback handle collided.</returns>
    public static unsafe int LoreBranchProtect(in LoreGlobalArgs globals, in LoreBranchProtectArgs args, LoreEventCallbackConfig callback)
    {
        // The handle is rooted until END, as in LoreAuthUserInfo.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // A null completion source is registered because this variant reports through its return
        // value.
        if (!handles.TryAdd(handleId, new(callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            inputHandle.Free();
            // A value of 4 is used for a collision and can coincide with a real exit code of 4.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var customCallback = new _LoreEventCallbackConfig
        {
            userContext = handleId,
            func = InternalEventHandler
        };

        // The handle is freed by the END event rather than after this returns.
        return lore_branch_protect(in globals, in args, customCallback);
    }

    /// <summary>
    /// Invokes the native Lore runtime asynchronously with the same marshalling behaviour as <see cref="LoreBranchProtect"/>.
    /// The callback is called for command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreBranchProtectArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>A <see cref="TaskCompletionSource{TResult}"/> whose task receives the command exit code, or faults when the callback handle collided.</returns>
    public static unsafe TaskCompletionSource<int> LoreBranchProtectAsync(in LoreGlobalArgs globals, in LoreBranchProtectArgs args, LoreEventCallbackConfig callback)
    {
        // The delegate stays rooted past this method's return until the END event.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // The source must exist before registration so that early events can complete it.
        var tcs = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handleId, new(callback.UserContext, tcs)))
        {
            // The task is faulted and the native call is skipped when the id is already
            // registered.
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            inputHandle.Free();
        }
        else
        {
            var customCallback = new _LoreEventCallbackConfig
            {
                userContext = handleId,
                func = InternalEventHandler
            };

            // The result arrives only through the COMPLETE event, not from this call.
            lore_branch_protect_async(in globals, in args, customCallback);
        }

        return tcs;
    }

    /// <summary>
    /// Invokes the native Lore runtime with a caller-controlled callback configuration. The callback is called for
    /// command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreBranchUnprotectArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>The exit code returned by the native command, or 4 when the callback handle collided.</returns>
    public static unsafe int LoreBranchUnprotect(in LoreGlobalArgs globals, in LoreBranchUnprotectArgs args, LoreEventCallbackConfig callback)
    {
        // The handle is rooted until END, as in LoreAuthUserInfo.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // A null completion source is registered because this variant reports through its return
        // value.
        if (!handles.TryAdd(handleId, new(callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            inputHandle.Free();
            // A value of 4 is used for a collision and can coincide with a real exit code of 4.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var customCallback = new _LoreEventCallbackConfig
        {
            userContext = handleId,
            func = InternalEventHandler
        };

        // The handle is freed by the END event rather than after this returns.
        return lore_branch_unprotect(in globals, in args, customCallback);
    }

    /// <summary>
    /// Invokes the native Lore runtime asynchronously with the same marshalling behaviour as <see cref="LoreBranchUnprotect"/>.
    /// The callback is called for command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreBranchUnprotectArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>A <see cref="TaskCompletionSource{TResult}"/> whose task receives the command exit code, or faults when the callback handle collided.</returns>
    public static unsafe TaskCompletionSource<int> LoreBranchUnprotectAsync(in LoreGlobalArgs globals, in LoreBranchUnprotectArgs args, LoreEventCallbackConfig callback)
    {
        // The delegate stays rooted past this method's return until the END event.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // The source must exist before registration so that early events can complete it.
        var tcs = new TaskCompletionSource<int>();
        if (!handles.TryAdd(handleId, new(callback.UserContext, tcs)))
        {
            // The task is faulted and the native call is skipped when the id is already
            // registered.
            tcs.SetException(new InvalidOperationException("Colliding callback handle."));
            inputHandle.Free();
        }
        else
        {
            var customCallback = new _LoreEventCallbackConfig
            {
                userContext = handleId,
                func = InternalEventHandler
            };

            // The result arrives only through the COMPLETE event, not from this call.
            lore_branch_unprotect_async(in globals, in args, customCallback);
        }

        return tcs;
    }

    /// <summary>
    /// Invokes the native Lore runtime with a caller-controlled callback configuration. The callback is called for
    /// command output events.
    /// </summary>
    /// <param name="globals">A reference to the <see cref="LoreGlobalArgs"/> structure containing global configuration for the current invocation.</param>
    /// <param name="args">A reference to the <see cref="LoreBranchArchiveArgs"/> structure containing the command arguments.</param>
    /// <param name="callback">The managed callback configuration defining the custom callback function and optional user context passed back from the native library during callbacks.</param>
    /// <returns>The exit code returned by the native command, or 4 when the callback handle collided.</returns>
    public static unsafe int LoreBranchArchive(in LoreGlobalArgs globals, in LoreBranchArchiveArgs args, LoreEventCallbackConfig callback)
    {
        // The handle is rooted until END, as in LoreAuthUserInfo.
        var inputHandle = GCHandle.Alloc(callback.Func);
        var handleId = (ulong)GCHandle.ToIntPtr(inputHandle);
        
        // A null completion source is registered because this variant reports through its return
        // value.
        if (!handles.TryAdd(handleId, new(callback.UserContext, null)))
        {
            Console.Error.WriteLine("Colliding callback handle.");
            inputHandle.Free();
            // A value of 4 is used for a collision and can coincide with a real exit code of 4.
            return (int)LoreErrorCode.SLOW_DOWN;
        }

        var customCallback = new _LoreEventCallbackConfig
        {
            userContext = handleId,
            func = InternalEventHandler
        };

        // The handle is freed by the END event rather than after this returns.
        return lore_branch_archive(in globals, in args, customCallback);
    }
}
