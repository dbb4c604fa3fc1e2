/*
 * Exposes a branch-protect event, which carries one branch name, to managed code in two forms. The
 * first is a wrapper that reads the name straight from a native struct through a pointer. The
 * second is a plain managed event that Clone fills from that wrapper. Callers get the wrapper from
 * From, read Name or call Clone while it is live, and then Dispose it, after which every read
 * throws.
 */
namespace LoreVcs.Types.Events;
using LoreVcs.Types.Enums;
using LoreVcs.Types.Events;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
unsafe internal struct _LoreBranchProtectEventData
{
    /// <summary>
    /// With sequential layout the single field sits at offset zero, so Name reads whatever the
    /// native side placed at the start of the struct.
    /// </summary>
    LoreString name;

    public string Name => LoreString.ToNative(name);
}

public sealed class LoreBranchProtectEventDataFFI : System.IDisposable
{
    private unsafe _LoreBranchProtectEventData* loreEvent;
    private bool disposed = false;

    unsafe private LoreBranchProtectEventDataFFI(_LoreBranchProtectEventData* input) {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchProtectEventDataFFI From(_LoreBranchProtectEventData* input) {
        return new LoreBranchProtectEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        // Rejects both a disposed wrapper and one built from a null pointer, so no property ever
        // dereferences null.
        if (this.disposed || (this.loreEvent == null)) {
            throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public string Name { 
        get
        {
            unsafe {
                this.VerifyPropertyAccess();
                return this.loreEvent->Name;
            }
        }
    }

    public LoreBranchProtectEventData Clone() {
        unsafe {
            this.VerifyPropertyAccess();
            return new LoreBranchProtectEventData {
                Name = this.Name
            };
        }
    }

    public void Dispose() {
        // Only sets the flag; nothing is freed here, so the native struct stays owned by whoever
        // supplied the pointer.
        this.disposed = true;
    }
}

public sealed class LoreBranchProtectEventData : LoreEvent
{
    /// <summary>
    /// Starts as an empty string rather than null, so an event built without Clone still has a
    /// readable Name.
    /// </summary>
    public string Name { get; set; } = string.Empty;

    public LoreBranchProtectEventData() : base(LoreEventTag.BRANCH_PROTECT)
    {
    }

}
