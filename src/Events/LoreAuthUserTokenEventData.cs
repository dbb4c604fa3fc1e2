/*
 * Decodes a native user-token authentication event: four strings, a service-account byte flag and
 * a 64-bit expiry. The sequential struct mirrors the native record and converts on read: strings
 * through LoreString.ToNative, the flag through Convert.ToBoolean. The wrapper checks for a
 * disposed or null pointer before every read. Clone gathers all six values into a managed
 * LoreAuthUserTokenEventData that stays usable after Dispose.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

/// <summary>
/// The byte flag sits between a string and the ulong, so with default packing the runtime pads
/// after it to place expires on an 8-byte boundary; keep the field types as declared to keep those
/// offsets in step with the native side.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct _LoreAuthUserTokenEventData
{
    private LoreString id;
    private LoreString name;
    private LoreString token;
    private LoreString preferred_username;
    private byte flag_service_account;
    private ulong expires;
    
    public string Id => LoreString.ToNative(id);
    public string Name => LoreString.ToNative(name);
    public string Token => LoreString.ToNative(token);
    public string PreferredUsername => LoreString.ToNative(preferred_username);
    /// <summary>
    /// Any nonzero byte reads as true and only 0 is false; 1 and 255 both give true.
    /// </summary>
    public bool FlagServiceAccount => Convert.ToBoolean(flag_service_account);
    public ulong Expires => expires;
}

public sealed unsafe class LoreAuthUserTokenEventDataFFI : IDisposable
{
    private readonly _LoreAuthUserTokenEventData* loreEvent;
    private bool disposed;

    private LoreAuthUserTokenEventDataFFI(_LoreAuthUserTokenEventData* input)
    {
        loreEvent = input;
    }

    internal static LoreAuthUserTokenEventDataFFI From(_LoreAuthUserTokenEventData* input)
    {
        return new LoreAuthUserTokenEventDataFFI(input);
    }

    private void VerifyPropertyAccess()
    {
        if (disposed || ((nint) loreEvent) == 0)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public string Id
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->Id;
        }
    }

    public string Name
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->Name;
        }
    }

    public string Token
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->Token;
        }
    }

    public string PreferredUsername
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->PreferredUsername;
        }
    }

    public bool FlagServiceAccount
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->FlagServiceAccount;
        }
    }

    public ulong Expires
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->Expires;
        }
    }

    public LoreAuthUserTokenEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreAuthUserTokenEventData
        {
            Id = Id,
            Name = Name,
            Token = Token,
            PreferredUsername = PreferredUsername,
            FlagServiceAccount = FlagServiceAccount,
            Expires = Expires
        };
    }

    /// <summary>
    /// Only flips the flag. The wrapper cannot be read afterwards, so call Clone first when the
    /// token data is needed later.
    /// </summary>
    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreAuthUserTokenEventData: LoreEvent
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Token { get; set; } = string.Empty;
    public string PreferredUsername { get; set; } = string.Empty;
    public bool FlagServiceAccount { get; set; }
    public ulong Expires { get; set; }
    
    public LoreAuthUserTokenEventData(): base(LoreEventTag.AUTH_USER_TOKEN) {}
}
