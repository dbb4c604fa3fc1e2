/*
 * Reads the message string of a native maintenance event. The sequential struct decodes it when
 * read, the wrapper checks for disposal or a null pointer first, and Clone copies the text into a
 * managed LoreMaintenanceEventData.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
internal struct _LoreMaintenanceEventData
{
    private LoreString message;

    public string Message => LoreString.ToNative(message);
}

public sealed unsafe class LoreMaintenanceEventDataFFI : IDisposable
{
    private readonly _LoreMaintenanceEventData* loreEvent;
    private bool disposed;

    private LoreMaintenanceEventDataFFI(_LoreMaintenanceEventData* input)
    {
        loreEvent = input;
    }

    internal static LoreMaintenanceEventDataFFI From(_LoreMaintenanceEventData* input)
    {
        return new LoreMaintenanceEventDataFFI(input);
    }

    private void VerifyPropertyAccess()
    {
        if (disposed || ((nint) loreEvent) == 0)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    /// <summary>
    /// Each read decodes the native string again through LoreString.ToNative; cache the result or
    /// use Clone when reading it more than once.
    /// </summary>
    public string Message
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->Message;
        }
    }

    public LoreMaintenanceEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreMaintenanceEventData
        {
            Message = Message
        };
    }

    /// <summary>
    /// Marks the wrapper unusable without releasing the native record.
    /// </summary>
    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreMaintenanceEventData: LoreEvent
{
    public string Message { get; set; } = String.Empty;
    
    public LoreMaintenanceEventData(): base(LoreEventTag.MAINTENANCE) {}
}
