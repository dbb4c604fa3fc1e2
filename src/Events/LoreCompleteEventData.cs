/*
 * Reads the 32-bit status of a native completion event. The sequential struct returns it as is,
 * the wrapper checks for disposal or a null pointer before reading, and Clone copies it into a
 * managed LoreCompleteEventData.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
internal struct _LoreCompleteEventData
{
    /// <summary>
    /// Int32 here and int in the getter are the same 32-bit type, so the value passes through
    /// unchanged.
    /// </summary>
    private Int32 status;
    
    public int Status => status;
}

public sealed unsafe class LoreCompleteEventDataFFI : IDisposable
{
    private readonly _LoreCompleteEventData* loreEvent;
    private bool disposed;

    private LoreCompleteEventDataFFI(_LoreCompleteEventData* input)
    {
        loreEvent = input;
    }

    internal static LoreCompleteEventDataFFI From(_LoreCompleteEventData* input)
    {
        return new LoreCompleteEventDataFFI(input);
    }

    private void VerifyPropertyAccess()
    {
        if (disposed || ((nint) loreEvent) == 0)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public int Status
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->Status;
        }
    }

    public LoreCompleteEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreCompleteEventData
        {
            Status = Status
        };
    }

    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreCompleteEventData: LoreEvent
{
    /// <summary>
    /// Zero until Clone or the caller assigns it.
    /// </summary>
    public int Status { get; set; }
    
    public LoreCompleteEventData(): base(LoreEventTag.COMPLETE) {}
}
