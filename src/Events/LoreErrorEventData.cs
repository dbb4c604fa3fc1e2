/*
 * Decodes a native error event made of a 32-bit error type and an inner message string. The
 * sequential struct decodes the string when it is read. The wrapper checks for disposal or a null
 * pointer before each read. Clone copies both values into a managed LoreErrorEventData.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
internal struct _LoreErrorEventData
{
    /// <summary>
    /// error_type comes first, so the string starts at the offset the runtime's alignment gives
    /// after a 32-bit field.
    /// </summary>
    private UInt32 error_type;
    private LoreString error_inner;
    
    public uint ErrorType => error_type;
    public string ErrorInner => LoreString.ToNative(error_inner);
}

public sealed unsafe class LoreErrorEventDataFFI : IDisposable
{
    private readonly _LoreErrorEventData* loreEvent;
    private bool disposed;

    private LoreErrorEventDataFFI(_LoreErrorEventData* input)
    {
        loreEvent = input;
    }

    internal static LoreErrorEventDataFFI From(_LoreErrorEventData* input)
    {
        return new LoreErrorEventDataFFI(input);
    }

    private void VerifyPropertyAccess()
    {
        if (disposed || ((nint) loreEvent) == 0)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public uint ErrorType
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->ErrorType;
        }
    }

    public string ErrorInner
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->ErrorInner;
        }
    }

    /// <summary>
    /// Both values are read through the checked getters, so a disposed wrapper throws before any
    /// event object is built.
    /// </summary>
    public LoreErrorEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreErrorEventData
        {
            ErrorType = ErrorType,
            ErrorInner = ErrorInner
        };
    }

    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreErrorEventData: LoreEvent
{
    public uint ErrorType { get; set; }
    public string ErrorInner { get; set; } = string.Empty;
    
    public LoreErrorEventData(): base(LoreEventTag.ERROR) {}
}
