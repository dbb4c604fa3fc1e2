/*
 * Reads the branch name from a native branch-archive event. The sequential struct decodes it, the
 * wrapper checks for disposal or a null pointer on each read, and Clone copies the name into a
 * managed LoreBranchArchiveEventData.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
internal struct _LoreBranchArchiveEventData
{
    private LoreString name;
    
    public string Name => LoreString.ToNative(name);
}

public sealed unsafe class LoreBranchArchiveEventDataFFI : IDisposable
{
    private readonly _LoreBranchArchiveEventData* loreEvent;
    private bool disposed;

    private LoreBranchArchiveEventDataFFI(_LoreBranchArchiveEventData* input)
    {
        loreEvent = input;
    }

    internal static LoreBranchArchiveEventDataFFI From(_LoreBranchArchiveEventData* input)
    {
        return new LoreBranchArchiveEventDataFFI(input);
    }

    /// <summary>
    /// A null pointer passed to From is reported the same way as a disposed wrapper, with
    /// ObjectDisposedException.
    /// </summary>
    private void VerifyPropertyAccess()
    {
        if (disposed || ((nint) loreEvent) == 0)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public string Name
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->Name;
        }
    }

    /// <summary>
    /// The clone holds a managed name string and outlives the wrapper.
    /// </summary>
    public LoreBranchArchiveEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreBranchArchiveEventData
        {
            Name = Name
        };
    }

    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreBranchArchiveEventData: LoreEvent
{
    public string Name { get; set; } = string.Empty;
    
    public LoreBranchArchiveEventData(): base(LoreEventTag.BRANCH_ARCHIVE) {}
}
