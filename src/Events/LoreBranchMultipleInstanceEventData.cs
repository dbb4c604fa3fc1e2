/*
 * Decodes a native event that lists several instances for one branch: a branch id, a list of
 * instance ids and a list of instance paths. The sequential struct converts both lists to managed
 * arrays through their ToNative helpers each time they are read. The wrapper checks for disposal
 * or a null pointer before each read. Clone stores the branch as bytes and the arrays as returned
 * in a managed LoreBranchMultipleInstanceEventData.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
internal struct _LoreBranchMultipleInstanceEventData
{
    private LoreBranchId branch;
    private LoreInstanceIdArray instance_ids;
    private LoreStringArray instance_paths;
    
    public LoreBranchId Branch => branch;
    /// <summary>
    /// Converted by LoreInstanceIdArray.ToNative and LoreStringArray.ToNative on each read, so
    /// every read through the wrapper repeats the conversion.
    /// </summary>
    public byte[][] InstanceIds => LoreInstanceIdArray.ToNative(instance_ids);
    public string[] InstancePaths => LoreStringArray.ToNative(instance_paths);
}

public sealed unsafe class LoreBranchMultipleInstanceEventDataFFI : IDisposable
{
    private readonly _LoreBranchMultipleInstanceEventData* loreEvent;
    private bool disposed;

    private LoreBranchMultipleInstanceEventDataFFI(_LoreBranchMultipleInstanceEventData* input)
    {
        loreEvent = input;
    }
    
    internal static LoreBranchMultipleInstanceEventDataFFI From(_LoreBranchMultipleInstanceEventData* input)
    {
        return new LoreBranchMultipleInstanceEventDataFFI(input);
    }

    private void VerifyPropertyAccess()
    {
        if (disposed || ((nint) loreEvent) == 0)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public LoreBranchId Branch
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->Branch;
        }
    }
    
    public byte[][] InstanceIds
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->InstanceIds;
        }
    }
    
    public string[] InstancePaths
    {
        get {
            VerifyPropertyAccess();
            return loreEvent->InstancePaths;
        }
    }
    
    /// <summary>
    /// Branch becomes bytes through its Data member; the two arrays are stored exactly as the
    /// checked getters return them.
    /// </summary>
    public LoreBranchMultipleInstanceEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreBranchMultipleInstanceEventData
        {
            Branch = Branch.Data,
            InstanceIds = InstanceIds,
            InstancePaths = InstancePaths
        };
    }
    
    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreBranchMultipleInstanceEventData: LoreEvent
{
    /// <summary>
    /// The arrays start empty rather than null, so an event built without Clone can still be
    /// enumerated.
    /// </summary>
    public byte[] Branch { get; set; } = [];
    public byte[][] InstanceIds { get; set; } = [];
    public string[] InstancePaths { get; set; } = [];
    
    public LoreBranchMultipleInstanceEventData(): base(LoreEventTag.BRANCH_MULTIPLE_INSTANCE) {}
}
