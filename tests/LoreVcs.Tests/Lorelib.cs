using LoreVcs.Types;
using LoreVcs.Types.Args;
using LoreVcs.Types.Enums;
using LoreVcs.Types.Events;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LoreVcs.Tests;

/// <summary>Runs operations against the engine's stand-in as a caller does, through LoreExecutor.</summary>
internal static class Lorelib
{
    public static LoreExecutor<T> Executor<T>(T args, LoreFunction<T> function, LoreFunctionAsync<T> functionAsync) =>
        new(new LoreGlobalArgs(), args, function, functionAsync);

    /// <summary>Collects the events of the blocking form.</summary>
    public static List<LoreEvent> Collect<T>(T args, LoreFunction<T> function, LoreFunctionAsync<T> functionAsync) =>
        Executor(args, function, functionAsync).Collect();

    /// <summary>Collects the events of the non-blocking form.</summary>
    public static List<LoreEvent> CollectAsync<T>(T args, LoreFunction<T> function, LoreFunctionAsync<T> functionAsync) =>
        Executor(args, function, functionAsync).CollectAsync().GetAwaiter().GetResult();

    /// <summary>Runs an operation that holds nothing in both forms, which must agree; returns the events.</summary>
    public static List<LoreEvent> Both<T>(T args, LoreFunction<T> function, LoreFunctionAsync<T> functionAsync)
    {
        var events = Collect(args, function, functionAsync);
        Assert.Equal(Tags(events), Tags(CollectAsync(args, function, functionAsync)));
        return events;
    }

    public static LoreEventTag[] Tags(IEnumerable<LoreEvent> events) => events.Select(e => e.Tag).ToArray();

    public static int Status(IEnumerable<LoreEvent> events) => events.OfType<LoreCompleteEventData>().Single().Status;

    public static T One<T>(IEnumerable<LoreEvent> events) where T : LoreEvent => events.OfType<T>().Single();

    /// <summary>Asserts a refusal: ERROR with the status as its type, COMPLETE and END.</summary>
    public static LoreErrorEventData Refused(IEnumerable<LoreEvent> events, LoreErrorCode status)
    {
        Assert.Equal((int)status, Status(events));
        var error = One<LoreErrorEventData>(events);
        Assert.Equal((uint)status, error.ErrorType);
        Assert.Equal(LoreEventTag.END, events.Last().Tag);
        return error;
    }

    public static string Unique(string name) => $"{name}-{Guid.NewGuid():N}";
}
