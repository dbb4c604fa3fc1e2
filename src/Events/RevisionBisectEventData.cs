/*
 * Carries a revision bisect event from native memory into managed code in two forms. The internal
 * struct mirrors the native record. The FFI wrapper is created only through the internal From
 * factory; it holds a raw pointer to that record and reads each field through it after a
 * disposed-or-null check. Clone copies all four values into a LoreRevisionBisectEventData tagged
 * REVISION_BISECT, which holds no pointer and stays usable after Dispose.
 */
using System;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

/// <summary>
/// This struct is only ever read through a pointer into native memory, so its field order and types
/// fix the layout. The three ulongs sit at offsets 0, 8 and 16, and done sits at 24. Reordering or
/// resizing a field misreads every field after it.
/// </summary>
internal struct _LoreRevisionBisectEventData
{
    private ulong start_revision_number;
    private ulong target_revision_number;
    private ulong end_revision_number;
    /// <summary>
    /// Kept as one byte rather than a bool so its width is fixed; Done maps any nonzero value, 1
    /// and 255 alike, to true.
    /// </summary>
    private byte done;
    
    public ulong StartRevisionNumber 
    {
        get 
        {
            return start_revision_number;
        }
    }
    public ulong TargetRevisionNumber 
    {
        get 
        {
            return target_revision_number;
        }
    }
    public ulong EndRevisionNumber 
    {
        get 
        {
            return end_revision_number;
        }
    }
    public bool Done
    {
        get
        {
            return Convert.ToBoolean(done);
        }
    }
}

public sealed class LoreRevisionBisectEventDataFFI : IDisposable {
    
    /// <summary>
    /// Borrowed pointer: nothing here allocates or frees it, so reads are valid only while the
    /// native event it points to is alive.
    /// </summary>
    private unsafe _LoreRevisionBisectEventData* loreEvent;

    private bool disposed;
    
    private unsafe LoreRevisionBisectEventDataFFI(_LoreRevisionBisectEventData* input)
    {
        loreEvent = input;
    }
    
    internal static unsafe LoreRevisionBisectEventDataFFI From(_LoreRevisionBisectEventData* input) {
        return new LoreRevisionBisectEventDataFFI(input);
    }
    
    /// <summary>
    /// Every property and Clone call this first. It throws ObjectDisposedException after Dispose,
    /// or when From was given a null pointer, so no null is dereferenced.
    /// </summary>
    private unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }
    
    public unsafe ulong StartRevisionNumber
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->StartRevisionNumber;
        }
    }
    public unsafe ulong TargetRevisionNumber
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->TargetRevisionNumber;
        }
    }
    public unsafe ulong EndRevisionNumber
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->EndRevisionNumber;
        }
    }
    public unsafe bool Done
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->Done;
        }
    }


    /// <summary>
    /// Reads through the checked properties, so it throws under the same conditions; call it before
    /// Dispose to keep the values.
    /// </summary>
    public LoreRevisionBisectEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreRevisionBisectEventData
        {
            StartRevisionNumber = StartRevisionNumber,
            TargetRevisionNumber = TargetRevisionNumber,
            EndRevisionNumber = EndRevisionNumber,
            Done = Done
            
        };
    }
    
    /// <summary>
    /// Only sets the flag; the native memory is left alone, and a second call changes nothing.
    /// </summary>
    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreRevisionBisectEventData : LoreEvent {

    public ulong StartRevisionNumber { get; set; }
    public ulong TargetRevisionNumber { get; set; }
    public ulong EndRevisionNumber { get; set; }
    public bool Done { get; set; }

    public LoreRevisionBisectEventData()
        : base(LoreEventTag.REVISION_BISECT) {
    }
}
