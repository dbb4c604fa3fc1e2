/*
 * Runs one wrapped operation, through a blocking and an asynchronous entry point, at most once, in
 * one of four modes: blocking, awaited, collected into a list, or read as an async stream.
 * Builder-style setters choose the callback, a tag filter and a user context before the run
 * starts. Each mode's handler first passes every event to Lore.HandleGlobalCallbackEvent, then
 * drops events whose tag is outside a non-empty filter, then calls the user callback. The
 * collecting and streaming modes keep copies of events and treat END as the sign that no more
 * events follow.
 */
using System.Collections.Concurrent;
using System.Threading.Channels;
using LoreVcs.Types;
using LoreVcs.Types.Args;
using LoreVcs.Types.Enums;
using LoreVcs.Types.Events;

namespace LoreVcs;

public sealed class LoreExecutor<LoreArgs>
{
    private LoreGlobalArgs globalArgs;
    private LoreArgs args;
    private LoreFunction<LoreArgs> function;
    private LoreFunctionAsync<LoreArgs> functionAsync;
    /// <summary>
    /// A no-op default lets the handlers call the callback without a null check.
    /// </summary>
    private LoreCallback callback = (loreEvent, userContext) => { };
    /// <summary>
    /// An empty set disables filtering, so every event reaches the callback.
    /// </summary>
    private HashSet<LoreEventTag> filterTags = new();
    private Channel<LoreEvent> channel;
    private List<LoreEvent> collectedEvents = new();
    /// <summary>
    /// RunContinuationsAsynchronously keeps CollectAsync's continuation from running inline inside
    /// the handler's TrySetResult call.
    /// </summary>
    private TaskCompletionSource collectEnded = new(TaskCreationOptions.RunContinuationsAsynchronously);
    private ulong userContext;
    /// <summary>
    /// Every run method sets this, so a second run on the same executor throws.
    /// </summary>
    private bool terminated;

    public LoreExecutor(LoreGlobalArgs globalArgs, LoreArgs args, LoreFunction<LoreArgs> function,
        LoreFunctionAsync<LoreArgs> functionAsync)
    {
        this.globalArgs = globalArgs;
        this.args = args;
        this.function = function;
        this.functionAsync = functionAsync;

        channel = Channel.CreateUnbounded<LoreEvent>();
    }

    private void VerifyTermination()
    {
        if (terminated)
        {
            throw new InvalidOperationException("Already started");
        }
    }

    public LoreExecutor<LoreArgs> Callback(LoreCallback callback)
    {
        this.callback = callback;
        return this;
    }

    public LoreExecutor<LoreArgs> FilterByType(LoreEventTag[] filterTags)
    {
        this.filterTags = new HashSet<LoreEventTag>(filterTags);
        return this;
    }

    public LoreExecutor<LoreArgs> UserContext(ulong userContext)
    {
        this.userContext = userContext;
        return this;
    }

    private void WaitEventHandler(LoreEventFFI loreEvent, ulong userContext)
    {
        Lore.HandleGlobalCallbackEvent(loreEvent, userContext);

        if (filterTags.Count > 0 && !filterTags.Contains(loreEvent.Tag))
        {
            return;
        }

        callback(loreEvent, userContext);
    }

    public int Wait()
    {
        VerifyTermination();
        // The flag is set before the call, so even a run that throws cannot be started again.
        terminated = true;

        LoreEventCallbackConfig config = new LoreEventCallbackConfig()
        {
            UserContext = userContext,
            Func = WaitEventHandler
        };

        // The handler receives events during this call, and the function's int result is returned
        // unchanged.
        return function(in globalArgs, in args, config);
    }

    public Task<int> WaitAsync()
    {
        VerifyTermination();
        terminated = true;

        LoreEventCallbackConfig config = new LoreEventCallbackConfig()
        {
            UserContext = userContext,
            Func = WaitEventHandler
        };

        // Only the Task of the returned object is used, and it completes with the function's int
        // result.
        return functionAsync(in globalArgs, in args, config).Task;
    }

    private void CollectEventHandler(LoreEventFFI loreEvent, ulong userContext)
    {
        Lore.HandleGlobalCallbackEvent(loreEvent, userContext);

        if (filterTags.Count > 0 && !filterTags.Contains(loreEvent.Tag))
        {
            // A filtered-out END must still signal the end, or CollectAsync would wait on
            // collectEnded forever.
            if (loreEvent.Tag == LoreEventTag.END)
            {
                collectEnded.TrySetResult();
            }

            return;
        }

        callback(loreEvent, userContext);

        // A copy is stored rather than the event object handed to the handler.
        collectedEvents.Add(loreEvent.Clone());

        // END, which follows COMPLETE, is the last event: CollectAsync returns only after it.
        if (loreEvent.Tag == LoreEventTag.END)
        {
            collectEnded.TrySetResult();
        }
    }

    public List<LoreEvent> Collect()
    {
        VerifyTermination();
        terminated = true;

        collectedEvents.Clear();

        LoreEventCallbackConfig config = new LoreEventCallbackConfig()
        {
            UserContext = userContext,
            Func = CollectEventHandler
        };

        // The int result is discarded; only the collected events are returned.
        function(in globalArgs, in args, config);

        // The executor's own list is returned, not a copy.
        return collectedEvents;
    }

    public async Task<List<LoreEvent>> CollectAsync()
    {
        VerifyTermination();
        terminated = true;

        collectedEvents.Clear();

        LoreEventCallbackConfig config = new LoreEventCallbackConfig()
        {
            UserContext = userContext,
            Func = CollectEventHandler
        };

        await functionAsync(in globalArgs, in args, config).Task;
        // Completion of the function's task alone is not awaited as the end; the method also waits
        // until END has been handled.
        await collectEnded.Task;

        return collectedEvents;
    }

    private void AsyncIterEventHandler(LoreEventFFI loreEvent, ulong userContext)
    {
        Lore.HandleGlobalCallbackEvent(loreEvent, userContext);

        if (filterTags.Count > 0 && !filterTags.Contains(loreEvent.Tag))
        {
            if (loreEvent.Tag == LoreEventTag.END)
            {
                // Completing the writer ends ReadAllAsync in AsyncIter even when END itself is
                // filtered out.
                channel!.Writer.Complete();
            }

            return;
        }

        callback(loreEvent, userContext);

        // The channel is unbounded, so TryWrite is not refused for lack of capacity.
        channel!.Writer.TryWrite(loreEvent.Clone());

        if (loreEvent.Tag == LoreEventTag.END)
        {
            channel!.Writer.Complete();
        }
    }

    public async IAsyncEnumerable<LoreEvent> AsyncIter()
    {
        // As an async iterator, none of this body runs, including the check, until enumeration
        // begins.
        VerifyTermination();
        terminated = true;

        LoreEventCallbackConfig config = new LoreEventCallbackConfig()
        {
            UserContext = userContext,
            Func = AsyncIterEventHandler
        };

        // The task is not awaited, so its int result is never seen; the stream ends when the
        // handler completes the writer on END.
        functionAsync(in globalArgs, in args, config);

        await foreach (LoreEvent loreEvent in channel!.Reader.ReadAllAsync())
        {
            yield return loreEvent;
        }
    }
}
