/*
 * Decodes a native branch-creation event holding a name, a LoreHash and a byte flag. The
 * sequential struct keeps the hash as its native type, and the wrapper checks access before each
 * read. Clone turns the hash into a byte array and copies name and flag into a managed
 * LoreBranchCreateEventData.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
internal struct _LoreBranchCreateEventData
{
    private LoreString name;
    /// <summary>
    /// Kept as the raw LoreHash in the struct; only Clone turns it into bytes through its Data
    /// member.
    /// </summary>
    private LoreHash latest;
    /// <summary>
    /// Read back by Convert.ToBoolean, so any nonzero byte means true.
    /// </summary>
    private byte is_commit;
    
    public string Name => LoreString.ToNative(name);
    public LoreHash Latest => latest;
    public bool IsCommit => Convert.ToBoolean(is_commit);
}

public sealed unsafe class LoreBranchCreateEventDataFFI : IDisposable
{
    private readonly _LoreBranchCreateEventData* loreEvent;
    private bool disposed;

    private LoreBranchCreateEventDataFFI(_LoreBranchCreateEventData* input)
    {
        loreEvent = input;
    }

    internal static LoreBranchCreateEventDataFFI From(_LoreBranchCreateEventData* input)
    {
        return new LoreBranchCreateEventDataFFI(input);
    }

    private void VerifyPropertyAccess()
    {
        if (disposed || ((nint) loreEvent) == 0)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public string Name
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->Name;
        }
    }

    public LoreHash Latest
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->Latest;
        }
    }

    public bool IsCommit
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->IsCommit;
        }
    }

    /// <summary>
    /// Latest goes through the checked getter and is then converted, so the managed event stores a
    /// byte array rather than a LoreHash.
    /// </summary>
    public LoreBranchCreateEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreBranchCreateEventData
        {
            Name = Name,
            Latest = Latest.Data,
            IsCommit = IsCommit
        };
    }

    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreBranchCreateEventData: LoreEvent
{
    public string Name { get; set; } = string.Empty;
    public byte[] Latest { get; set; } = [];
    public bool IsCommit { get; set; }
    
    public LoreBranchCreateEventData(): base(LoreEventTag.BRANCH_CREATE) {}
}
