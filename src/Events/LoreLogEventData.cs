/*
 * Decodes a native log event: level, 32-bit category, 64-bit timestamp, and location and message
 * strings. The sequential struct returns the numbers as stored and decodes the strings when read.
 * The wrapper runs the disposed-or-null check before each read, and Clone reads all five values
 * once into a managed LoreLogEventData that outlives the wrapper.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
internal struct _LoreLogEventData
{
    /// <summary>
    /// Field order here fixes the native offsets: level, then category, timestamp and the two
    /// strings; changing the size of LoreLogLevel's underlying type would move every later field.
    /// </summary>
    private LoreLogLevel level;
    private UInt32 category;
    private UInt64 timestamp;
    private LoreString location;
    private LoreString message;

    public LoreLogLevel Level => level;
    public uint Category => category;
    public ulong Timestamp => timestamp;
    public string Location => LoreString.ToNative(location);
    public string Message => LoreString.ToNative(message);
}

public sealed unsafe class LoreLogEventDataFFI : IDisposable
{
    private readonly _LoreLogEventData* loreEvent;
    private bool disposed;

    private LoreLogEventDataFFI(_LoreLogEventData* input)
    {
        loreEvent = input;
    }

    internal static LoreLogEventDataFFI From(_LoreLogEventData* input)
    {
        return new LoreLogEventDataFFI(input);
    }

    private void VerifyPropertyAccess()
    {
        if (disposed || ((nint) loreEvent) == 0)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public LoreLogLevel Level
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->Level;
        }
    }

    public uint Category
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->Category;
        }
    }

    public ulong Timestamp
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->Timestamp;
        }
    }

    public string Location
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->Location;
        }
    }

    public string Message
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->Message;
        }
    }

    /// <summary>
    /// Each of the five values is read once through its checked getter; the two strings are decoded
    /// at this point, so the managed event keeps them after Dispose.
    /// </summary>
    public LoreLogEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreLogEventData
        {
            Level = Level,
            Category = Category,
            Timestamp = Timestamp,
            Location = Location,
            Message = Message
        };
    }

    /// <summary>
    /// Sets the flag and releases nothing native.
    /// </summary>
    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreLogEventData: LoreEvent
{
    public LoreLogLevel Level { get; set; }
    public uint Category { get; set; }
    public ulong Timestamp { get; set; }
    public string Location { get; set; } = string.Empty;
    public string Message { get; set; } = string.Empty;
    
    public LoreLogEventData(): base(LoreEventTag.LOG) {}
}
