/*
 * Reads the location field of a native branch-list-begin event. The sequential struct returns it
 * unchanged, the wrapper checks for disposal or a null pointer first, and Clone moves it into a
 * managed LoreBranchListBeginEventData.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
internal struct _LoreBranchListBeginEventData
{
    /// <summary>
    /// LoreBranchLocation is stored inline, so its native size must match for the record layout to
    /// line up.
    /// </summary>
    private LoreBranchLocation location;
    
    public LoreBranchLocation Location => location;
}

public sealed unsafe class LoreBranchListBeginEventDataFFI : IDisposable
{
    private readonly _LoreBranchListBeginEventData* loreEvent;
    private bool disposed;

    private LoreBranchListBeginEventDataFFI(_LoreBranchListBeginEventData* input)
    {
        loreEvent = input;
    }

    internal static LoreBranchListBeginEventDataFFI From(_LoreBranchListBeginEventData* input)
    {
        return new LoreBranchListBeginEventDataFFI(input);
    }

    private void VerifyPropertyAccess()
    {
        if (disposed || ((nint) loreEvent) == 0)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public LoreBranchLocation Location
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->Location;
        }
    }

    public LoreBranchListBeginEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreBranchListBeginEventData
        {
            Location = Location
        };
    }

    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreBranchListBeginEventData: LoreEvent
{
    /// <summary>
    /// Holds its type's default until Clone or the caller assigns it.
    /// </summary>
    public LoreBranchLocation Location { get; set; }
    
    public LoreBranchListBeginEventData(): base(LoreEventTag.BRANCH_LIST_BEGIN) {}
}
