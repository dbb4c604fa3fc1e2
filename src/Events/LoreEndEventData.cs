/*
 * Mirrors a native end event whose record holds a single 32-bit value. The wrapper exposes that
 * value behind the disposed-or-null check, and Clone copies it into a managed LoreEndEventData.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
internal struct _LoreEndEventData
{
    /// <summary>
    /// The record's one 32-bit field; the wrapper exposes it and Clone copies it like any other
    /// field.
    /// </summary>
    private uint unused;
    
    public uint Unused => unused;
}

public sealed unsafe class LoreEndEventDataFFI : IDisposable
{
    private readonly _LoreEndEventData* loreEvent;
    private bool disposed;

    private LoreEndEventDataFFI(_LoreEndEventData* input)
    {
        loreEvent = input;
    }

    internal static LoreEndEventDataFFI From(_LoreEndEventData* input)
    {
        return new LoreEndEventDataFFI(input);
    }

    private void VerifyPropertyAccess()
    {
        if (disposed || ((nint) loreEvent) == 0)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public uint Unused
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->Unused;
        }
    }

    public LoreEndEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreEndEventData
        {
            Unused = Unused
        };
    }

    /// <summary>
    /// Only the flag changes; the struct memory is not released here.
    /// </summary>
    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreEndEventData: LoreEvent
{
    public uint Unused { get; set; }
    
    public LoreEndEventData(): base(LoreEventTag.END) {}
}
