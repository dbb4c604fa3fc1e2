/*
 * Exposes the identity data of an authentication event that arrives from native code, in three
 * layers: a sequential struct laid out like the native record, a pointer wrapper that decodes it
 * on demand, and a plain managed event object. From wraps a pointer. Each wrapper getter checks
 * the wrapper is still usable and then decodes through the struct. Clone copies every value into a
 * LoreAuthIdentityEventData that needs no pointer once the wrapper is disposed.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

/// <summary>
/// Field order and types must match the native record exactly, because sequential layout places
/// fields in declaration order; moving or removing one shifts every later offset.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct _LoreAuthIdentityEventData
{
    private LoreString auth_url;
    private LoreString resource;
    private LoreString user_id;
    private LoreString authorized_domains;
    private ulong expires;
    private LoreString token;
    
    public string AuthUrl => LoreString.ToNative(auth_url);
    public string Resource => LoreString.ToNative(resource);
    public string UserId => LoreString.ToNative(user_id);
    public string AuthorizedDomains => LoreString.ToNative(authorized_domains);
    public ulong Expires => expires;
    public string Token => LoreString.ToNative(token);
}

public sealed unsafe class LoreAuthIdentityEventDataFFI : IDisposable
{
    private readonly _LoreAuthIdentityEventData* loreEvent;
    private bool disposed;

    private LoreAuthIdentityEventDataFFI(_LoreAuthIdentityEventData* input)
    {
        loreEvent = input;
    }

    internal static LoreAuthIdentityEventDataFFI From(_LoreAuthIdentityEventData* input)
    {
        return new LoreAuthIdentityEventDataFFI(input);
    }

    /// <summary>
    /// Throws ObjectDisposedException both after Dispose and when From was given a null pointer, so
    /// no getter dereferences either.
    /// </summary>
    private void VerifyPropertyAccess()
    {
        if (disposed || ((nint) loreEvent) == 0)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public string AuthUrl
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->AuthUrl;
        }
    }

    public string Resource
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->Resource;
        }
    }

    public string UserId
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->UserId;
        }
    }

    public string AuthorizedDomains
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->AuthorizedDomains;
        }
    }


    public ulong Expires
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->Expires;
        }
    }

    public string Token
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->Token;
        }
    }

    public LoreAuthIdentityEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreAuthIdentityEventData
        {
            AuthUrl = AuthUrl,
            Resource = Resource,
            UserId = UserId,
            AuthorizedDomains = AuthorizedDomains,
            Expires = Expires,
            Token = Token
        };
    }

    /// <summary>
    /// Only sets the flag and releases no native memory; after it, every getter and Clone throw.
    /// </summary>
    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreAuthIdentityEventData: LoreEvent
{
    public string AuthUrl { get; set; } = string.Empty;
    public string Resource { get; set; } = string.Empty;
    public string UserId { get; set; } = string.Empty;
    public string AuthorizedDomains { get; set; } = string.Empty;
    public ulong Expires { get; set; }
    public string Token { get; set; } = string.Empty;
    
    public LoreAuthIdentityEventData(): base(LoreEventTag.AUTH_IDENTITY) {}
}
