/*
 * Wraps the one-string URL authentication event: the sequential struct mirrors the native record,
 * the wrapper decodes the URL on demand behind a disposed-or-null check, and Clone copies it into
 * a managed LoreAuthUrlEventData for use after the wrapper is disposed.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
internal struct _LoreAuthUrlEventData
{
    private LoreString url;
    
    public string Url => LoreString.ToNative(url);
}

public sealed unsafe class LoreAuthUrlEventDataFFI : IDisposable
{
    private readonly _LoreAuthUrlEventData* loreEvent;
    private bool disposed;

    private LoreAuthUrlEventDataFFI(_LoreAuthUrlEventData* input)
    {
        loreEvent = input;
    }

    internal static LoreAuthUrlEventDataFFI From(_LoreAuthUrlEventData* input)
    {
        return new LoreAuthUrlEventDataFFI(input);
    }

    private void VerifyPropertyAccess()
    {
        if (disposed || ((nint) loreEvent) == 0)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public string Url
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->Url;
        }
    }

    public LoreAuthUrlEventData Clone()
    {
        // Checked up front so a disposed wrapper fails before the object initializer runs.
        VerifyPropertyAccess();
        return new LoreAuthUrlEventData
        {
            Url = Url
        };
    }

    /// <summary>
    /// Sets the flag only; nothing native is freed here, so Clone must come first if the URL is
    /// needed later.
    /// </summary>
    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreAuthUrlEventData: LoreEvent
{
    public string Url { get; set; } = string.Empty;
    
    public LoreAuthUrlEventData(): base(LoreEventTag.AUTH_URL) {}
}
