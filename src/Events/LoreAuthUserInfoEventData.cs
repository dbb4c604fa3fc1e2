/*
 * Carries a user id and name from a native authentication event. The sequential struct decodes
 * each string when it is read, and the wrapper guards each read with the disposed-or-null check.
 * Clone turns the pair into a managed LoreAuthUserInfoEventData.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

/// <summary>
/// Each struct property calls LoreString.ToNative on every access, so reading Id or Name twice
/// through the wrapper decodes twice.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct _LoreAuthUserInfoEventData
{
    private LoreString id;
    private LoreString name;
    
    public string Id => LoreString.ToNative(id);
    public string Name => LoreString.ToNative(name);
}

public sealed unsafe class LoreAuthUserInfoEventDataFFI : IDisposable
{
    private readonly _LoreAuthUserInfoEventData* loreEvent;
    private bool disposed;

    private LoreAuthUserInfoEventDataFFI(_LoreAuthUserInfoEventData* input)
    {
        loreEvent = input;
    }

    internal static LoreAuthUserInfoEventDataFFI From(_LoreAuthUserInfoEventData* input)
    {
        return new LoreAuthUserInfoEventDataFFI(input);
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

    /// <summary>
    /// Reads through the checked getters, so the copy holds the same Id and Name strings without
    /// needing the pointer afterwards.
    /// </summary>
    public LoreAuthUserInfoEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreAuthUserInfoEventData
        {
            Id = Id,
            Name = Name
        };
    }

    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreAuthUserInfoEventData: LoreEvent
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    
    public LoreAuthUserInfoEventData(): base(LoreEventTag.AUTH_USER_INFO) {}
}
