/*
 * Prints the native library version, creates two branches, lists the branches, then tries to
 * create a branch with an empty name. Each step goes through Run, which puts the blocking and
 * async native entry points into a LoreExecutor with new global args and Print as the callback. It
 * then waits and prints the final status both as a number and as a LoreErrorCode.
 */
using LoreVcs;
using LoreVcs.Interop;
using LoreVcs.Types;
using LoreVcs.Types.Args;
using LoreVcs.Types.Enums;
using LoreVcs.Types.Events;

// Prints each event's tag and its decoded fields, read inside the callback.
static void Print(LoreEventFFI loreEvent, ulong userContext)
{
    LoreEvent data = loreEvent.Clone();
    var fields = data.GetType().GetProperties()
        .Where(p => p.Name != nameof(LoreEvent.Tag))
        .Select(p => $"{p.Name}={Show(p.GetValue(data))}");
    Console.WriteLine($"  {loreEvent.Tag} {string.Join(" ", fields)}");
}

// Byte arrays show only their first four bytes in hex, followed by "..", so a 16-byte value prints
// as eight hex digits and then two dots.
static string Show(object? value) => value switch
{
    byte[] bytes => Convert.ToHexString(bytes, 0, Math.Min(bytes.Length, 4)) + "..",
    string text => $"\"{text}\"",
    _ => $"{value}",
};

static int Run<T>(string title, T args, LoreFunction<T> function, LoreFunctionAsync<T> functionAsync)
{
    Console.WriteLine(title);
    var status = new LoreExecutor<T>(new LoreGlobalArgs(), args, function, functionAsync).Callback(Print).Wait();
    Console.WriteLine($"  status {status} ({(LoreErrorCode)status})");
    return status;
}

Console.WriteLine($"lorelib {Native.LoreVersion()}");
foreach (var name in new[] { "main", "feature/docs" })
{
    Run($"branch create {name}", new LoreBranchCreateArgs { Branch = name, Category = "example" },
        Native.LoreBranchCreate, Native.LoreBranchCreateAsync);
}
Run("branch list", new LoreBranchListArgs(), Native.LoreBranchList, Native.LoreBranchListAsync);
Run("branch create with an empty name", new LoreBranchCreateArgs { Branch = "" },
    Native.LoreBranchCreate, Native.LoreBranchCreateAsync);
