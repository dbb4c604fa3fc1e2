/*
 * Converts completion events for revision tree operations (delete, modify, move, metadata set and
 * get, commit, close) from native memory into managed objects. Every event except delete has three
 * parts. An internal sequential-layout struct mirrors the native record. A disposable FFI wrapper
 * holds a pointer to that record and exposes checked getters. A public LoreEvent subclass,
 * constructed with its own tag, holds plain copies of the values. A caller wraps the pointer with
 * From, reads the fields or calls Clone while the wrapper is live, then calls Dispose; after that,
 * every getter and Clone throws ObjectDisposedException.
 */
using System;
using System.Runtime.InteropServices;

using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

/// <summary>LORE_EVENT_TAG_REVISION_TREE_DELETE_COMPLETE</summary>
public sealed class LoreRevisionTreeDeleteCompleteEventData : LoreEvent
{
	/// <summary>
	/// Starts at 0 and stays there unless a caller sets it, because no FFI wrapper or Clone in this
	/// file builds a delete event.
	/// </summary>
	public ulong Id { get; set; } = 0;
	/// <summary>
	/// With no initializer this holds the enum's default (zero) value until it is assigned.
	/// </summary>
	public LoreErrorCode ErrorCode { get; set; }

	/// <summary>
	/// The base constructor stamps the instance with its tag, so a consumer can tell event kinds
	/// apart through LoreEvent alone.
	/// </summary>
	public LoreRevisionTreeDeleteCompleteEventData()
	: base(LoreEventTag.REVISION_TREE_DELETE_COMPLETE)
	{ }
}

/// <summary>LORE_EVENT_TAG_REVISION_TREE_MODIFY_COMPLETE</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct _LoreRevisionTreeModifyCompleteEventData
{
    /// <summary>
    /// Sequential layout makes the field order and types the contract with the native record, so
    /// reordering, inserting or retyping a field shifts every later offset and corrupts the values
    /// read.
    /// </summary>
    private ulong                      id;
    private uint                       node_id;
    private LoreErrorCode              error_code;

    /// <summary>
    /// The readonly accessors expose the private interop fields without allowing writes through the
    /// pointer held by the wrapper.
    /// </summary>
    public readonly ulong                      Id         => id;
    public readonly uint                       NodeId     => node_id;
    public readonly LoreErrorCode              ErrorCode  => error_code;
}

/// <summary>
/// Wraps a raw pointer to a native modify-complete record, and its methods check a disposed flag
/// before they dereference the pointer.
/// </summary>
public sealed class LoreRevisionTreeModifyCompleteEventDataFFI
: IDisposable
{
    /// <summary>
    /// The pointer is stored as given and is never copied or freed here, so the wrapper depends on
    /// the native memory outliving its use.
    /// </summary>
    private unsafe _LoreRevisionTreeModifyCompleteEventData* loreEvent;
    /// <summary>
    /// Once set, this flag blocks every later read, so a wrapper cannot be revived after Dispose.
    /// </summary>
    private bool                     disposed = false;
    private unsafe LoreRevisionTreeModifyCompleteEventDataFFI(_LoreRevisionTreeModifyCompleteEventData* input)
    { loreEvent = input; }

    /// <summary>
    /// A factory is the only way to build the wrapper because the constructor is private, and a
    /// null pointer is accepted here but rejected on first access.
    /// </summary>
    internal static unsafe LoreRevisionTreeModifyCompleteEventDataFFI From(
         _LoreRevisionTreeModifyCompleteEventData* input)
    { return new LoreRevisionTreeModifyCompleteEventDataFFI(input); }

    /// <summary>
    /// Guards each dereference: a disposed wrapper or a null pointer both end in the same
    /// ObjectDisposedException, whose message limits decoding to the callback handler.
    /// </summary>
    private unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent is null)
            throw new ObjectDisposedException(
                  "LoreEventFFI can be decoded only inside the event callback handler.");
    }

    /// <summary>
    /// Each getter rechecks access and then reads straight through the pointer, so two reads can
    /// differ if the native memory changes in between.
    /// </summary>
    public unsafe ulong Id { get { VerifyPropertyAccess(); return loreEvent->Id; } }
    public unsafe uint NodeId { get { VerifyPropertyAccess(); return loreEvent->NodeId; } }
    public unsafe LoreErrorCode ErrorCode { get { VerifyPropertyAccess(); return loreEvent->ErrorCode; } }

    /// <summary>
    /// Copies the current values into a managed event that carries no pointer, so it stays usable
    /// after this wrapper is disposed.
    /// </summary>
    public LoreRevisionTreeModifyCompleteEventData Clone()
    {
        // Checking here makes a disposed wrapper throw before the result object is built, even
        // though every getter below checks again.
        VerifyPropertyAccess();
        return new LoreRevisionTreeModifyCompleteEventData()
        {
                Id = Id,
                NodeId = NodeId,
                ErrorCode = ErrorCode
        };
    }

    /// <summary>
    /// Only flips the flag: the pointer is not cleared and the native memory is not touched.
    /// </summary>
    public void Dispose() { disposed = true; }
}

/// <summary>LORE_EVENT_TAG_REVISION_TREE_MODIFY_COMPLETE</summary>
public sealed class LoreRevisionTreeModifyCompleteEventData : LoreEvent
{
	/// <summary>
	/// Defaults keep an instance built without Clone in a defined state: the id and node id start
	/// at 0, and the error code starts at its zero value.
	/// </summary>
	public ulong Id { get; set; } = 0;
	public uint NodeId { get; set; } = 0;
	public LoreErrorCode ErrorCode { get; set; }

	public LoreRevisionTreeModifyCompleteEventData()
	: base(LoreEventTag.REVISION_TREE_MODIFY_COMPLETE)
	{ }
}

/// <summary>LORE_EVENT_TAG_REVISION_TREE_MOVE_COMPLETE</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct _LoreRevisionTreeMoveCompleteEventData
{
    /// <summary>
    /// Same layout as the modify record, so the id, node id and error code must stay in this order
    /// to match the native side.
    /// </summary>
    private ulong                      id;
    private uint                       node_id;
    private LoreErrorCode              error_code;

    public readonly ulong                      Id         => id;
    public readonly uint                       NodeId     => node_id;
    public readonly LoreErrorCode              ErrorCode  => error_code;
}

public sealed class LoreRevisionTreeMoveCompleteEventDataFFI
: IDisposable
{
    /// <summary>
    /// Holds a pointer to the native move-complete record, and every member reaches it only after
    /// VerifyPropertyAccess passes.
    /// </summary>
    private unsafe _LoreRevisionTreeMoveCompleteEventData* loreEvent;
    private bool                     disposed = false;
    private unsafe LoreRevisionTreeMoveCompleteEventDataFFI(_LoreRevisionTreeMoveCompleteEventData* input)
    { loreEvent = input; }

    internal static unsafe LoreRevisionTreeMoveCompleteEventDataFFI From(
         _LoreRevisionTreeMoveCompleteEventData* input)
    { return new LoreRevisionTreeMoveCompleteEventDataFFI(input); }

    private unsafe void VerifyPropertyAccess()
    {
        // Either condition throws, so calling a getter on a wrapper that From built from a null
        // pointer fails the same way as calling it after Dispose.
        if (disposed || loreEvent is null)
            throw new ObjectDisposedException(
                  "LoreEventFFI can be decoded only inside the event callback handler.");
    }

    public unsafe ulong Id { get { VerifyPropertyAccess(); return loreEvent->Id; } }
    public unsafe uint NodeId { get { VerifyPropertyAccess(); return loreEvent->NodeId; } }
    public unsafe LoreErrorCode ErrorCode { get { VerifyPropertyAccess(); return loreEvent->ErrorCode; } }

    /// <summary>
    /// Snapshots the three fields into a managed move event with its own tag, which is the form to
    /// keep after the callback returns.
    /// </summary>
    public LoreRevisionTreeMoveCompleteEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreRevisionTreeMoveCompleteEventData()
        {
                Id = Id,
                NodeId = NodeId,
                ErrorCode = ErrorCode
        };
    }

    /// <summary>
    /// Calling Dispose more than once is harmless, because it only sets the flag again.
    /// </summary>
    public void Dispose() { disposed = true; }
}

/// <summary>LORE_EVENT_TAG_REVISION_TREE_MOVE_COMPLETE</summary>
public sealed class LoreRevisionTreeMoveCompleteEventData : LoreEvent
{
	public ulong Id { get; set; } = 0;
	public uint NodeId { get; set; } = 0;
	public LoreErrorCode ErrorCode { get; set; }

	public LoreRevisionTreeMoveCompleteEventData()
	: base(LoreEventTag.REVISION_TREE_MOVE_COMPLETE)
	{ }
}

/// <summary>LORE_EVENT_TAG_REVISION_TREE_METADATA_SET_COMPLETE</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct _LoreRevisionTreeMetadataSetCompleteEventData
{
    /// <summary>
    /// This record carries no node id, so after the id the error code follows directly in the
    /// sequential layout.
    /// </summary>
    private ulong                      id;
    private LoreErrorCode              error_code;

    public readonly ulong                      Id         => id;
    public readonly LoreErrorCode              ErrorCode  => error_code;
}

public sealed class LoreRevisionTreeMetadataSetCompleteEventDataFFI
: IDisposable
{
    private unsafe _LoreRevisionTreeMetadataSetCompleteEventData* loreEvent;
    private bool                     disposed = false;
    private unsafe LoreRevisionTreeMetadataSetCompleteEventDataFFI(_LoreRevisionTreeMetadataSetCompleteEventData* input)
    { loreEvent = input; }

    internal static unsafe LoreRevisionTreeMetadataSetCompleteEventDataFFI From(
         _LoreRevisionTreeMetadataSetCompleteEventData* input)
    { return new LoreRevisionTreeMetadataSetCompleteEventDataFFI(input); }

    private unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent is null)
            throw new ObjectDisposedException(
                  "LoreEventFFI can be decoded only inside the event callback handler.");
    }

    public unsafe ulong Id { get { VerifyPropertyAccess(); return loreEvent->Id; } }
    public unsafe LoreErrorCode ErrorCode { get { VerifyPropertyAccess(); return loreEvent->ErrorCode; } }

    /// <summary>
    /// Only the id and error code are copied, matching the two fields the native record exposes.
    /// </summary>
    public LoreRevisionTreeMetadataSetCompleteEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreRevisionTreeMetadataSetCompleteEventData()
        {
                Id = Id,
                ErrorCode = ErrorCode
        };
    }

    public void Dispose() { disposed = true; }
}

/// <summary>LORE_EVENT_TAG_REVISION_TREE_METADATA_SET_COMPLETE</summary>
public sealed class LoreRevisionTreeMetadataSetCompleteEventData : LoreEvent
{
	public ulong Id { get; set; } = 0;
	public LoreErrorCode ErrorCode { get; set; }

	public LoreRevisionTreeMetadataSetCompleteEventData()
	: base(LoreEventTag.REVISION_TREE_METADATA_SET_COMPLETE)
	{ }
}

/// <summary>LORE_EVENT_TAG_REVISION_TREE_METADATA_GET_COMPLETE</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct _LoreRevisionTreeMetadataGetCompleteEventData
{
    private ulong                      id;
    /// <summary>
    /// The key is held in its interop form and is converted only when the Key accessor runs.
    /// </summary>
    private LoreString                 key;
    private LoreMetadata               value;
    private LoreErrorCode              error_code;

    public readonly ulong                      Id         => id;
    /// <summary>
    /// Decodes through LoreString.ToNative on every read, so each access to the wrapper's Key
    /// converts the native string again.
    /// </summary>
    public readonly string                     Key        => LoreString.ToNative(key);
    public readonly LoreMetadata               Value      => value;
    public readonly LoreErrorCode              ErrorCode  => error_code;
}

public sealed class LoreRevisionTreeMetadataGetCompleteEventDataFFI
: IDisposable
{
    private unsafe _LoreRevisionTreeMetadataGetCompleteEventData* loreEvent;
    private bool                     disposed = false;
    private unsafe LoreRevisionTreeMetadataGetCompleteEventDataFFI(_LoreRevisionTreeMetadataGetCompleteEventData* input)
    { loreEvent = input; }

    internal static unsafe LoreRevisionTreeMetadataGetCompleteEventDataFFI From(
         _LoreRevisionTreeMetadataGetCompleteEventData* input)
    { return new LoreRevisionTreeMetadataGetCompleteEventDataFFI(input); }

    private unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent is null)
            throw new ObjectDisposedException(
                  "LoreEventFFI can be decoded only inside the event callback handler.");
    }

    public unsafe ulong Id { get { VerifyPropertyAccess(); return loreEvent->Id; } }
    public unsafe string Key { get { VerifyPropertyAccess(); return loreEvent->Key; } }
    /// <summary>
    /// Returns the LoreMetadata exactly as it sits in the native record, with no copy made here, so
    /// for anything that must outlive the callback, use Clone.
    /// </summary>
    public unsafe LoreMetadata Value { get { VerifyPropertyAccess(); return loreEvent->Value; } }
    public unsafe LoreErrorCode ErrorCode { get { VerifyPropertyAccess(); return loreEvent->ErrorCode; } }

    /// <summary>
    /// Unlike the flat events, this copy also decodes the key to a managed string and takes Value
    /// through its own Clone rather than assigning it.
    /// </summary>
    public LoreRevisionTreeMetadataGetCompleteEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreRevisionTreeMetadataGetCompleteEventData()
        {
                Id = Id,
                Key = Key,
                Value = Value.Clone(),
                ErrorCode = ErrorCode
        };
    }

    public void Dispose() { disposed = true; }
}

/// <summary>LORE_EVENT_TAG_REVISION_TREE_METADATA_GET_COMPLETE</summary>
public sealed class LoreRevisionTreeMetadataGetCompleteEventData : LoreEvent
{
	public ulong Id { get; set; } = 0;
	/// <summary>
	/// Starts as an empty string, so an instance built directly never exposes a null key.
	/// </summary>
	public string Key { get; set; } = string.Empty;
	public LoreMetadata Value { get; set; }
	public LoreErrorCode ErrorCode { get; set; }

	public LoreRevisionTreeMetadataGetCompleteEventData()
	: base(LoreEventTag.REVISION_TREE_METADATA_GET_COMPLETE)
	{ }
}

/// <summary>LORE_EVENT_TAG_REVISION_TREE_COMMIT_COMPLETE</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct _LoreRevisionTreeCommitCompleteEventData
{
    private ulong                      id;
    /// <summary>
    /// Each LoreHash field sits inline in the record, so its size fixes the offsets of new_tip_hash
    /// and error_code.
    /// </summary>
    private LoreHash                   revision_hash;
    private LoreHash                   new_tip_hash;
    private LoreErrorCode              error_code;

    public readonly ulong                      Id            => id;
    public readonly LoreHash                   RevisionHash  => revision_hash;
    public readonly LoreHash                   NewTipHash    => new_tip_hash;
    public readonly LoreErrorCode              ErrorCode     => error_code;
}

public sealed class LoreRevisionTreeCommitCompleteEventDataFFI
: IDisposable
{
    private unsafe _LoreRevisionTreeCommitCompleteEventData* loreEvent;
    private bool                     disposed = false;
    private unsafe LoreRevisionTreeCommitCompleteEventDataFFI(_LoreRevisionTreeCommitCompleteEventData* input)
    { loreEvent = input; }

    internal static unsafe LoreRevisionTreeCommitCompleteEventDataFFI From(
         _LoreRevisionTreeCommitCompleteEventData* input)
    { return new LoreRevisionTreeCommitCompleteEventDataFFI(input); }

    private unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent is null)
            throw new ObjectDisposedException(
                  "LoreEventFFI can be decoded only inside the event callback handler.");
    }

    public unsafe ulong Id { get { VerifyPropertyAccess(); return loreEvent->Id; } }
    /// <summary>
    /// Returns the LoreHash held in the native record, so for a hash that must be kept, use the
    /// byte array that Clone produces.
    /// </summary>
    public unsafe LoreHash RevisionHash { get { VerifyPropertyAccess(); return loreEvent->RevisionHash; } }
    public unsafe LoreHash NewTipHash { get { VerifyPropertyAccess(); return loreEvent->NewTipHash; } }
    public unsafe LoreErrorCode ErrorCode { get { VerifyPropertyAccess(); return loreEvent->ErrorCode; } }

    public LoreRevisionTreeCommitCompleteEventData Clone()
    {
        VerifyPropertyAccess();
        // The hash fields are converted through their Data member, so the managed event holds byte
        // arrays rather than LoreHash values.
        return new LoreRevisionTreeCommitCompleteEventData()
        {
                Id = Id,
                RevisionHash = RevisionHash.Data,
                NewTipHash = NewTipHash.Data,
                ErrorCode = ErrorCode
        };
    }

    public void Dispose() { disposed = true; }
}

/// <summary>LORE_EVENT_TAG_REVISION_TREE_COMMIT_COMPLETE</summary>
public sealed class LoreRevisionTreeCommitCompleteEventData : LoreEvent
{
	public ulong Id { get; set; } = 0;
	public LoreErrorCode ErrorCode { get; set; }
	/// <summary>
	/// Empty arrays as defaults mean a commit event built without Clone has hashes of length 0
	/// instead of null.
	/// </summary>
	public byte[] RevisionHash { get; set; } = [];
	public byte[] NewTipHash { get; set; } = [];

	public LoreRevisionTreeCommitCompleteEventData()
	: base(LoreEventTag.REVISION_TREE_COMMIT_COMPLETE)
	{ }
}

/// <summary>LORE_EVENT_TAG_REVISION_TREE_CLOSE_COMPLETE</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct _LoreRevisionTreeCloseCompleteEventData
{
    /// <summary>
    /// The close record holds only an id and an error code, in this order.
    /// </summary>
    private ulong                      id;
    private LoreErrorCode              error_code;

    public readonly ulong                      Id         => id;
    public readonly LoreErrorCode              ErrorCode  => error_code;
}

public sealed class LoreRevisionTreeCloseCompleteEventDataFFI
: IDisposable
{
    private unsafe _LoreRevisionTreeCloseCompleteEventData* loreEvent;
    private bool                     disposed = false;
    private unsafe LoreRevisionTreeCloseCompleteEventDataFFI(_LoreRevisionTreeCloseCompleteEventData* input)
    { loreEvent = input; }

    internal static unsafe LoreRevisionTreeCloseCompleteEventDataFFI From(
         _LoreRevisionTreeCloseCompleteEventData* input)
    { return new LoreRevisionTreeCloseCompleteEventDataFFI(input); }

    private unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent is null)
            throw new ObjectDisposedException(
                  "LoreEventFFI can be decoded only inside the event callback handler.");
    }

    public unsafe ulong Id { get { VerifyPropertyAccess(); return loreEvent->Id; } }
    /// <summary>
    /// A nonzero-valued error code reports the close outcome, but this wrapper only passes it
    /// through and does not interpret it.
    /// </summary>
    public unsafe LoreErrorCode ErrorCode { get { VerifyPropertyAccess(); return loreEvent->ErrorCode; } }

    public LoreRevisionTreeCloseCompleteEventData Clone()
    {
        VerifyPropertyAccess();
        // Produces the managed close event with the close tag and the two copied values.
        return new LoreRevisionTreeCloseCompleteEventData()
        {
                Id = Id,
                ErrorCode = ErrorCode
        };
    }

    public void Dispose() { disposed = true; }
}

/// <summary>LORE_EVENT_TAG_REVISION_TREE_CLOSE_COMPLETE</summary>
public sealed class LoreRevisionTreeCloseCompleteEventData : LoreEvent
{
	public ulong Id { get; set; } = 0;
	public LoreErrorCode ErrorCode { get; set; }

	/// <summary>
	/// Tags the instance as a close completion for consumers that branch on the LoreEvent tag.
	/// </summary>
	public LoreRevisionTreeCloseCompleteEventData()
	: base(LoreEventTag.REVISION_TREE_CLOSE_COMPLETE)
	{ }
}
