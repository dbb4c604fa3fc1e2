/*
 * Mirrors a native progress event whose record holds one 32-bit value. The wrapper exposes it
 * behind the disposed-or-null check, and Clone copies it into a managed LoreProgressEventData.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
internal struct _LoreProgressEventData
{
    /// <summary>
    /// The record's only field, 32 bits wide; the struct returns it unchanged.
    /// </summary>
    private UInt32 _unused;

    public uint Unused => _unused;
}

public sealed unsafe class LoreProgressEventDataFFI : IDisposable
{
    private readonly _LoreProgressEventData* loreEvent;
    private bool disposed;

    private LoreProgressEventDataFFI(_LoreProgressEventData* input)
    {
        loreEvent = input;
    }

    internal static LoreProgressEventDataFFI From(_LoreProgressEventData* input)
    {
        return new LoreProgressEventDataFFI(input);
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

    public LoreProgressEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreProgressEventData
        {
            Unused = Unused
        };
    }

    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreProgressEventData: LoreEvent
{
    public uint Unused { get; set; }

    /// <summary>
    /// The base class is given the PROGRESS tag.
    /// </summary>
    public LoreProgressEventData(): base(LoreEventTag.PROGRESS) {}
}
