/*
 * Decodes a native metadata event made of a key string and a LoreMetadata tagged union. The
 * wrapper checks for disposal or a null pointer before each read. Clone decodes the key and calls
 * LoreMetadata.Clone on the value before storing both in a managed LoreMetadataEventData.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
internal struct _LoreMetadataEventData
{
    private LoreString key;
    /// <summary>
    /// The union is held inline, so its explicit layout size is part of this record's layout.
    /// </summary>
    private LoreMetadata value;

    public string Key => LoreString.ToNative(key);
    public LoreMetadata Value => value;
}

public sealed unsafe class LoreMetadataEventDataFFI : IDisposable
{
    private readonly _LoreMetadataEventData* loreEvent;
    private bool disposed;

    private LoreMetadataEventDataFFI(_LoreMetadataEventData* input)
    {
        loreEvent = input;
    }

    internal static LoreMetadataEventDataFFI From(_LoreMetadataEventData* input)
    {
        return new LoreMetadataEventDataFFI(input);
    }

    private void VerifyPropertyAccess()
    {
        if (disposed || ((nint) loreEvent) == 0)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public string Key
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->Key;
        }
    }

    public LoreMetadata Value
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->Value;
        }
    }

    /// <summary>
    /// Value.Clone is used instead of a plain struct copy, so binary and string payloads are
    /// rebuilt from decoded data rather than kept as a bitwise copy of the native value.
    /// </summary>
    public LoreMetadataEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreMetadataEventData
        {
            Key = Key,
            Value = Value.Clone()
        };
    }

    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreMetadataEventData: LoreEvent
{
    public string Key { get; set; } = string.Empty;
    public LoreMetadata Value { get; set; }
    
    public LoreMetadataEventData(): base(LoreEventTag.METADATA) {}
}
