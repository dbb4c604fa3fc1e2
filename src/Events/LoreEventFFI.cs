/*
 * Wraps a raw pointer to a native _LoreEvent so managed code can read it only while the wrapper is
 * live. Code in this assembly creates a wrapper with From. A handler then reads the discriminator
 * through Tag and the matching payload through GetData, or converts the whole event into a
 * LoreEvent with Clone. Dispose flips a flag, after which any Tag, GetData or Clone call throws
 * ObjectDisposedException. All three reads go through VerifyPropertyAccess, and Clone picks its
 * branch from Tag and leaves the pointer read to GetData, so both methods must list the same
 * tag-to-type pairs.
 */
using System;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

/// <summary>
/// Manages the lifetime and access to a native LoreEvent pointer.
/// This instance is intentionally invalidated after the callback returns,
/// preventing misuse of the underlying memory.
/// </summary>
public sealed class LoreEventFFI : IDisposable
{
    /// <summary>
    /// Set once by the constructor and never reassigned. This class neither allocates nor frees the
    /// memory behind it, and Dispose leaves the value in place, so the disposed flag is the only
    /// thing that stops a late read through this pointer.
    /// </summary>
    private unsafe _LoreEvent* loreEvent;
    /// <summary>
    /// Starts false and is set to true only by Dispose. Nothing resets it, so invalidation is
    /// one-way for the life of the object. Tag, GetData and Clone each check it before touching
    /// loreEvent.
    /// </summary>
    private bool disposed;

    /// <summary>
    /// Private constructor; use <see cref="From"/> to create an instance.
    /// </summary>
    private unsafe LoreEventFFI(_LoreEvent* input)
    {
        // The pointer is stored without a null or validity check. A bad pointer is not detected
        // here and only shows up when Tag or GetData dereferences it.
        loreEvent = input;
    }

    /// <summary>
    /// Creates a new <see cref="LoreEventFFI"/> from a native pointer.
    /// </summary>
    internal static unsafe LoreEventFFI From(_LoreEvent* input)
    {
        // Each call builds a new wrapper with its own disposed flag. Two wrappers made from the
        // same pointer are therefore invalidated independently, and disposing one leaves the other
        // readable. Because the constructor is private, this internal factory is the only way to
        // obtain an instance.
        return new LoreEventFFI(input);
    }

    /// <summary>
    /// Ensures the object is still valid before accessing the pointer.
    /// </summary>
    private void VerifyPropertyAccess()
    {
        // This flag test is the only guard on the pointer. It does not look at the pointer itself,
        // so it rejects use after Dispose but nothing else.
        if (disposed)
        {
            // The exception type is ObjectDisposedException rather than InvalidOperationException.
            // Callers can therefore tell use after Dispose apart from the tag-mismatch and
            // unknown-tag errors raised further down.
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    /// <summary>
    /// Indicates the event type (discriminated by <see cref="LoreEventTag"/>).
    /// </summary>
    public unsafe LoreEventTag Tag
    {
        // The getter is the single place where the discriminator is read, and GetData and Clone
        // call it instead of touching loreEvent->Tag themselves, so every tag read goes through
        // the disposed check.
        get
        {
            // The disposed check runs on every read of Tag, including the repeated reads made
            // inside GetData and Clone. A disposed wrapper therefore fails at whichever read comes
            // first.
            VerifyPropertyAccess();
            // Reads the discriminator straight from native memory on each access. Nothing is
            // cached, so the value is whatever the pointed-to struct holds at that moment.
            return loreEvent->Tag;
        }
    }

    /// <summary>
    /// Extracts the event data corresponding to type <typeparamref name="T"/>.
    /// </summary>
    /// <exception cref="InvalidOperationException">
    /// Thrown when the requested type does not match the actual event data.
    /// </exception>
    public unsafe T GetData<T>()
    {
        // Checked up front so a disposed wrapper throws ObjectDisposedException even when T
        // matches no branch. Without it, such a call would end in the InvalidOperationException at
        // the bottom instead.
        VerifyPropertyAccess();

        // Each test compares the requested type before reading Tag, and && stops at the first
        // false operand. The payload types in this chain are all distinct, so at most one test
        // passes its type comparison and Tag is read at most once per call. If that one read
        // disagrees with the branch's tag, every later type comparison fails and control falls
        // through to the throw.
        if (typeof(T) == typeof(LoreProgressEventDataFFI) && Tag == LoreEventTag.PROGRESS)
        {
            // C# cannot convert a concrete field type to the type parameter T directly, so the
            // value goes through object: it is boxed and then unboxed as T. The unboxing succeeds
            // because the type comparison just proved T is exactly this type. The result is a copy
            // of the field's value, not a reference into the native struct.
            return (T)(object)loreEvent->Progress;
        }
        // Example: on a PROGRESS event, GetData<LoreErrorEventDataFFI>() fails the type comparison
        // above and passes this one. It then reads Tag as PROGRESS, finds that it is not ERROR,
        // fails every remaining type comparison, and ends in the InvalidOperationException that
        // names LoreErrorEventDataFFI.
        if (typeof(T) == typeof(LoreErrorEventDataFFI) && Tag == LoreEventTag.ERROR)
        {
            return (T)(object)loreEvent->Error;
        }
        // COMPLETE and END have separate payload types, so neither can be read as the other.
        // Asking for LoreCompleteEventDataFFI on an END event throws.
        if (typeof(T) == typeof(LoreCompleteEventDataFFI) && Tag == LoreEventTag.COMPLETE)
        {
            return (T)(object)loreEvent->Complete;
        }
        // This branch covers only the bare METADATA tag. METADATA_CLEAR_FILE and
        // METADATA_CLEAR_REVISION have their own payload types further down, so this type cannot
        // read those events.
        if (typeof(T) == typeof(LoreMetadataEventDataFFI) && Tag == LoreEventTag.METADATA)
        {
            return (T)(object)loreEvent->Metadata;
        }
        if (typeof(T) == typeof(LoreLogEventDataFFI) && Tag == LoreEventTag.LOG)
        {
            return (T)(object)loreEvent->Log;
        }
        if (typeof(T) == typeof(LoreEndEventDataFFI) && Tag == LoreEventTag.END)
        {
            return (T)(object)loreEvent->End;
        }
        // MAINTENANCE, like every other tag in this chain, maps to exactly one member of the
        // native struct. No tag has two branches, so the first matching test is also the only one.
        if (typeof(T) == typeof(LoreMaintenanceEventDataFFI) && Tag == LoreEventTag.MAINTENANCE)
        {
            return (T)(object)loreEvent->Maintenance;
        }
        // Each of the four AUTH_ tags has its own payload type and there is no shared auth type. A
        // handler that accepts any auth event must switch on Tag before choosing T.
        if (typeof(T) == typeof(LoreAuthUrlEventDataFFI) && Tag == LoreEventTag.AUTH_URL)
        {
            return (T)(object)loreEvent->AuthUrl;
        }
        if (typeof(T) == typeof(LoreAuthUserInfoEventDataFFI) && Tag == LoreEventTag.AUTH_USER_INFO)
        {
            return (T)(object)loreEvent->AuthUserInfo;
        }
        if (typeof(T) == typeof(LoreAuthUserTokenEventDataFFI) && Tag == LoreEventTag.AUTH_USER_TOKEN)
        {
            return (T)(object)loreEvent->AuthUserToken;
        }
        if (typeof(T) == typeof(LoreAuthIdentityEventDataFFI) && Tag == LoreEventTag.AUTH_IDENTITY)
        {
            return (T)(object)loreEvent->AuthIdentity;
        }
        // The BRANCH_ branches are not contiguous: BRANCH_PROTECT, BRANCH_PUSH and the reset and
        // switch tags come after the cherry-pick and revert groups. Position only changes how many
        // type comparisons run before a match, not which member is returned.
        if (typeof(T) == typeof(LoreBranchCreateEventDataFFI) && Tag == LoreEventTag.BRANCH_CREATE)
        {
            return (T)(object)loreEvent->BranchCreate;
        }
        if (typeof(T) == typeof(LoreBranchMultipleInstanceEventDataFFI) && Tag == LoreEventTag.BRANCH_MULTIPLE_INSTANCE)
        {
            return (T)(object)loreEvent->BranchMultipleInstance;
        }
        if (typeof(T) == typeof(LoreBranchArchiveEventDataFFI) && Tag == LoreEventTag.BRANCH_ARCHIVE)
        {
            return (T)(object)loreEvent->BranchArchive;
        }
        // BRANCH_LIST_BEGIN, BRANCH_LIST_ENTRY and BRANCH_LIST_END each have a distinct payload
        // type. Code consuming such a sequence has to request a different T at each stage.
        if (typeof(T) == typeof(LoreBranchListBeginEventDataFFI) && Tag == LoreEventTag.BRANCH_LIST_BEGIN)
        {
            return (T)(object)loreEvent->BranchListBegin;
        }
        if (typeof(T) == typeof(LoreBranchListEntryEventDataFFI) && Tag == LoreEventTag.BRANCH_LIST_ENTRY)
        {
            return (T)(object)loreEvent->BranchListEntry;
        }
        if (typeof(T) == typeof(LoreBranchListEndEventDataFFI) && Tag == LoreEventTag.BRANCH_LIST_END)
        {
            return (T)(object)loreEvent->BranchListEnd;
        }
        if (typeof(T) == typeof(LoreBranchMergeAbortBeginEventDataFFI) && Tag == LoreEventTag.BRANCH_MERGE_ABORT_BEGIN)
        {
            return (T)(object)loreEvent->BranchMergeAbortBegin;
        }
        if (typeof(T) == typeof(LoreBranchMergeAbortEndEventDataFFI) && Tag == LoreEventTag.BRANCH_MERGE_ABORT_END)
        {
            return (T)(object)loreEvent->BranchMergeAbortEnd;
        }
        if (typeof(T) == typeof(LoreBranchInfoEventDataFFI) && Tag == LoreEventTag.BRANCH_INFO)
        {
            return (T)(object)loreEvent->BranchInfo;
        }
        // The BRANCH_DIFF_ tags split into an outer begin/end pair plus change and conflict tags,
        // eight in all, each with its own payload type. Requesting the wrong one at any stage
        // throws.
        if (typeof(T) == typeof(LoreBranchDiffBeginEventDataFFI) && Tag == LoreEventTag.BRANCH_DIFF_BEGIN)
        {
            return (T)(object)loreEvent->BranchDiffBegin;
        }
        if (typeof(T) == typeof(LoreBranchDiffChangeBeginEventDataFFI) && Tag == LoreEventTag.BRANCH_DIFF_CHANGE_BEGIN)
        {
            return (T)(object)loreEvent->BranchDiffChangeBegin;
        }
        if (typeof(T) == typeof(LoreBranchDiffChangeEventDataFFI) && Tag == LoreEventTag.BRANCH_DIFF_CHANGE)
        {
            return (T)(object)loreEvent->BranchDiffChange;
        }
        if (typeof(T) == typeof(LoreBranchDiffChangeEndEventDataFFI) && Tag == LoreEventTag.BRANCH_DIFF_CHANGE_END)
        {
            return (T)(object)loreEvent->BranchDiffChangeEnd;
        }
        if (typeof(T) == typeof(LoreBranchDiffConflictBeginEventDataFFI) && Tag == LoreEventTag.BRANCH_DIFF_CONFLICT_BEGIN)
        {
            return (T)(object)loreEvent->BranchDiffConflictBegin;
        }
        if (typeof(T) == typeof(LoreBranchDiffConflictEventDataFFI) && Tag == LoreEventTag.BRANCH_DIFF_CONFLICT)
        {
            return (T)(object)loreEvent->BranchDiffConflict;
        }
        if (typeof(T) == typeof(LoreBranchDiffConflictEndEventDataFFI) && Tag == LoreEventTag.BRANCH_DIFF_CONFLICT_END)
        {
            return (T)(object)loreEvent->BranchDiffConflictEnd;
        }
        if (typeof(T) == typeof(LoreBranchDiffEndEventDataFFI) && Tag == LoreEventTag.BRANCH_DIFF_END)
        {
            return (T)(object)loreEvent->BranchDiffEnd;
        }
        // BRANCH_LATEST_LIST_ENTRY has no begin or end tag beside it in this chain, unlike
        // BRANCH_LIST_ENTRY. Its payload type is also separate from the plain list-entry type.
        if (typeof(T) == typeof(LoreBranchLatestListEntryEventDataFFI) && Tag == LoreEventTag.BRANCH_LATEST_LIST_ENTRY)
        {
            return (T)(object)loreEvent->BranchLatestListEntry;
        }
        if (typeof(T) == typeof(LoreBranchMergeConflictFileEventDataFFI) && Tag == LoreEventTag.BRANCH_MERGE_CONFLICT_FILE)
        {
            return (T)(object)loreEvent->BranchMergeConflictFile;
        }
        // BRANCH_MERGE_LINK_SKIPPED is the only merge tag here that names links. The cherry-pick
        // and revert groups have no counterpart to it.
        if (typeof(T) == typeof(LoreBranchMergeLinkSkippedEventDataFFI) && Tag == LoreEventTag.BRANCH_MERGE_LINK_SKIPPED)
        {
            return (T)(object)loreEvent->BranchMergeLinkSkipped;
        }
        if (typeof(T) == typeof(LoreBranchMergeUnresolveFileEventDataFFI) && Tag == LoreEventTag.BRANCH_MERGE_UNRESOLVE_FILE)
        {
            return (T)(object)loreEvent->BranchMergeUnresolveFile;
        }
        if (typeof(T) == typeof(LoreBranchMergeUnresolveRevisionEventDataFFI) && Tag == LoreEventTag.BRANCH_MERGE_UNRESOLVE_REVISION)
        {
            return (T)(object)loreEvent->BranchMergeUnresolveRevision;
        }
        // The merge-into tags form file, fragment and sync groups with begin and end tags, plus
        // single FILE, FRAGMENT_PROGRESS and REVISION tags. Every one of these nine tags has its
        // own payload type.
        if (typeof(T) == typeof(LoreBranchMergeIntoFileBeginEventDataFFI) && Tag == LoreEventTag.BRANCH_MERGE_INTO_FILE_BEGIN)
        {
            return (T)(object)loreEvent->BranchMergeIntoFileBegin;
        }
        if (typeof(T) == typeof(LoreBranchMergeIntoFileEventDataFFI) && Tag == LoreEventTag.BRANCH_MERGE_INTO_FILE)
        {
            return (T)(object)loreEvent->BranchMergeIntoFile;
        }
        if (typeof(T) == typeof(LoreBranchMergeIntoFileEndEventDataFFI) && Tag == LoreEventTag.BRANCH_MERGE_INTO_FILE_END)
        {
            return (T)(object)loreEvent->BranchMergeIntoFileEnd;
        }
        if (typeof(T) == typeof(LoreBranchMergeIntoFragmentBeginEventDataFFI) && Tag == LoreEventTag.BRANCH_MERGE_INTO_FRAGMENT_BEGIN)
        {
            return (T)(object)loreEvent->BranchMergeIntoFragmentBegin;
        }
        // Per-operation progress tags such as this one use their own payload types rather than
        // LoreProgressEventDataFFI. Requesting the generic progress type on a
        // BRANCH_MERGE_INTO_FRAGMENT_PROGRESS event passes the first type comparison, fails its
        // tag test, and ends in the throw.
        if (typeof(T) == typeof(LoreBranchMergeIntoFragmentProgressEventDataFFI) && Tag == LoreEventTag.BRANCH_MERGE_INTO_FRAGMENT_PROGRESS)
        {
            return (T)(object)loreEvent->BranchMergeIntoFragmentProgress;
        }
        if (typeof(T) == typeof(LoreBranchMergeIntoFragmentEndEventDataFFI) && Tag == LoreEventTag.BRANCH_MERGE_INTO_FRAGMENT_END)
        {
            return (T)(object)loreEvent->BranchMergeIntoFragmentEnd;
        }
        if (typeof(T) == typeof(LoreBranchMergeIntoRevisionEventDataFFI) && Tag == LoreEventTag.BRANCH_MERGE_INTO_REVISION)
        {
            return (T)(object)loreEvent->BranchMergeIntoRevision;
        }
        if (typeof(T) == typeof(LoreBranchMergeIntoSyncBeginEventDataFFI) && Tag == LoreEventTag.BRANCH_MERGE_INTO_SYNC_BEGIN)
        {
            return (T)(object)loreEvent->BranchMergeIntoSyncBegin;
        }
        if (typeof(T) == typeof(LoreBranchMergeIntoSyncEndEventDataFFI) && Tag == LoreEventTag.BRANCH_MERGE_INTO_SYNC_END)
        {
            return (T)(object)loreEvent->BranchMergeIntoSyncEnd;
        }
        // Resolve and unresolve each come in FILE and REVISION forms with separate types. A
        // handler for merge resolution therefore needs four payload types for these tags alone.
        if (typeof(T) == typeof(LoreBranchMergeResolveFileEventDataFFI) && Tag == LoreEventTag.BRANCH_MERGE_RESOLVE_FILE)
        {
            return (T)(object)loreEvent->BranchMergeResolveFile;
        }
        if (typeof(T) == typeof(LoreBranchMergeResolveRevisionEventDataFFI) && Tag == LoreEventTag.BRANCH_MERGE_RESOLVE_REVISION)
        {
            return (T)(object)loreEvent->BranchMergeResolveRevision;
        }
        // BRANCH_MERGE_START_BEGIN and _END close the merge group. The merge, cherry-pick and
        // revert groups all have start and abort begin/end tags, but none of their payload types
        // are shared.
        if (typeof(T) == typeof(LoreBranchMergeStartBeginEventDataFFI) && Tag == LoreEventTag.BRANCH_MERGE_START_BEGIN)
        {
            return (T)(object)loreEvent->BranchMergeStartBegin;
        }
        if (typeof(T) == typeof(LoreBranchMergeStartEndEventDataFFI) && Tag == LoreEventTag.BRANCH_MERGE_START_END)
        {
            return (T)(object)loreEvent->BranchMergeStartEnd;
        }
        // The cherry-pick tags parallel the merge ones in name only: each has a distinct payload
        // type. Passing a merge payload type for a cherry-pick event therefore fails the tag test
        // and throws.
        if (typeof(T) == typeof(LoreCherryPickStartBeginEventDataFFI) && Tag == LoreEventTag.CHERRY_PICK_START_BEGIN)
        {
            return (T)(object)loreEvent->CherryPickStartBegin;
        }
        if (typeof(T) == typeof(LoreCherryPickStartEndEventDataFFI) && Tag == LoreEventTag.CHERRY_PICK_START_END)
        {
            return (T)(object)loreEvent->CherryPickStartEnd;
        }
        if (typeof(T) == typeof(LoreCherryPickAbortBeginEventDataFFI) && Tag == LoreEventTag.CHERRY_PICK_ABORT_BEGIN)
        {
            return (T)(object)loreEvent->CherryPickAbortBegin;
        }
        if (typeof(T) == typeof(LoreCherryPickAbortEndEventDataFFI) && Tag == LoreEventTag.CHERRY_PICK_ABORT_END)
        {
            return (T)(object)loreEvent->CherryPickAbortEnd;
        }
        if (typeof(T) == typeof(LoreCherryPickConflictFileEventDataFFI) && Tag == LoreEventTag.CHERRY_PICK_CONFLICT_FILE)
        {
            return (T)(object)loreEvent->CherryPickConflictFile;
        }
        if (typeof(T) == typeof(LoreCherryPickUnresolveFileEventDataFFI) && Tag == LoreEventTag.CHERRY_PICK_UNRESOLVE_FILE)
        {
            return (T)(object)loreEvent->CherryPickUnresolveFile;
        }
        if (typeof(T) == typeof(LoreCherryPickUnresolveRevisionEventDataFFI) && Tag == LoreEventTag.CHERRY_PICK_UNRESOLVE_REVISION)
        {
            return (T)(object)loreEvent->CherryPickUnresolveRevision;
        }
        if (typeof(T) == typeof(LoreCherryPickResolveFileEventDataFFI) && Tag == LoreEventTag.CHERRY_PICK_RESOLVE_FILE)
        {
            return (T)(object)loreEvent->CherryPickResolveFile;
        }
        if (typeof(T) == typeof(LoreCherryPickResolveRevisionEventDataFFI) && Tag == LoreEventTag.CHERRY_PICK_RESOLVE_REVISION)
        {
            return (T)(object)loreEvent->CherryPickResolveRevision;
        }
        // Within the revert group the RESOLVE tags come before CONFLICT and UNRESOLVE, a different
        // order from the cherry-pick group. The tests are mutually exclusive, so their order does
        // not change which member a call returns.
        if (typeof(T) == typeof(LoreRevertStartBeginEventDataFFI) && Tag == LoreEventTag.REVERT_START_BEGIN)
        {
            return (T)(object)loreEvent->RevertStartBegin;
        }
        if (typeof(T) == typeof(LoreRevertStartEndEventDataFFI) && Tag == LoreEventTag.REVERT_START_END)
        {
            return (T)(object)loreEvent->RevertStartEnd;
        }
        if (typeof(T) == typeof(LoreRevertAbortBeginEventDataFFI) && Tag == LoreEventTag.REVERT_ABORT_BEGIN)
        {
            return (T)(object)loreEvent->RevertAbortBegin;
        }
        if (typeof(T) == typeof(LoreRevertAbortEndEventDataFFI) && Tag == LoreEventTag.REVERT_ABORT_END)
        {
            return (T)(object)loreEvent->RevertAbortEnd;
        }
        if (typeof(T) == typeof(LoreRevertResolveFileEventDataFFI) && Tag == LoreEventTag.REVERT_RESOLVE_FILE)
        {
            return (T)(object)loreEvent->RevertResolveFile;
        }
        if (typeof(T) == typeof(LoreRevertResolveRevisionEventDataFFI) && Tag == LoreEventTag.REVERT_RESOLVE_REVISION)
        {
            return (T)(object)loreEvent->RevertResolveRevision;
        }
        if (typeof(T) == typeof(LoreRevertConflictFileEventDataFFI) && Tag == LoreEventTag.REVERT_CONFLICT_FILE)
        {
            return (T)(object)loreEvent->RevertConflictFile;
        }
        if (typeof(T) == typeof(LoreRevertUnresolveFileEventDataFFI) && Tag == LoreEventTag.REVERT_UNRESOLVE_FILE)
        {
            return (T)(object)loreEvent->RevertUnresolveFile;
        }
        if (typeof(T) == typeof(LoreRevertUnresolveRevisionEventDataFFI) && Tag == LoreEventTag.REVERT_UNRESOLVE_REVISION)
        {
            return (T)(object)loreEvent->RevertUnresolveRevision;
        }
        // BRANCH_PROTECT and BRANCH_UNPROTECT sit apart in this chain and have distinct types, so
        // no single payload serves both.
        if (typeof(T) == typeof(LoreBranchProtectEventDataFFI) && Tag == LoreEventTag.BRANCH_PROTECT)
        {
            return (T)(object)loreEvent->BranchProtect;
        }
        // BRANCH_PUSH opens the push block. The revision-update, fragment, branch-create and
        // revision-push stages below each add begin and end tags, and the fragment and
        // revision-push stages also add a PROGRESS or UPDATE tag between them.
        if (typeof(T) == typeof(LoreBranchPushEventDataFFI) && Tag == LoreEventTag.BRANCH_PUSH)
        {
            return (T)(object)loreEvent->BranchPush;
        }
        if (typeof(T) == typeof(LoreBranchPushRevisionUpdateBeginEventDataFFI) && Tag == LoreEventTag.BRANCH_PUSH_REVISION_UPDATE_BEGIN)
        {
            return (T)(object)loreEvent->BranchPushRevisionUpdateBegin;
        }
        if (typeof(T) == typeof(LoreBranchPushRevisionUpdateEndEventDataFFI) && Tag == LoreEventTag.BRANCH_PUSH_REVISION_UPDATE_END)
        {
            return (T)(object)loreEvent->BranchPushRevisionUpdateEnd;
        }
        if (typeof(T) == typeof(LoreBranchPushFragmentBeginEventDataFFI) && Tag == LoreEventTag.BRANCH_PUSH_FRAGMENT_BEGIN)
        {
            return (T)(object)loreEvent->BranchPushFragmentBegin;
        }
        if (typeof(T) == typeof(LoreBranchPushFragmentProgressEventDataFFI) && Tag == LoreEventTag.BRANCH_PUSH_FRAGMENT_PROGRESS)
        {
            return (T)(object)loreEvent->BranchPushFragmentProgress;
        }
        if (typeof(T) == typeof(LoreBranchPushFragmentEndEventDataFFI) && Tag == LoreEventTag.BRANCH_PUSH_FRAGMENT_END)
        {
            return (T)(object)loreEvent->BranchPushFragmentEnd;
        }
        if (typeof(T) == typeof(LoreBranchPushBranchCreateBeginEventDataFFI) && Tag == LoreEventTag.BRANCH_PUSH_BRANCH_CREATE_BEGIN)
        {
            return (T)(object)loreEvent->BranchPushBranchCreateBegin;
        }
        if (typeof(T) == typeof(LoreBranchPushBranchCreateEndEventDataFFI) && Tag == LoreEventTag.BRANCH_PUSH_BRANCH_CREATE_END)
        {
            return (T)(object)loreEvent->BranchPushBranchCreateEnd;
        }
        if (typeof(T) == typeof(LoreBranchPushRevisionPushBeginEventDataFFI) && Tag == LoreEventTag.BRANCH_PUSH_REVISION_PUSH_BEGIN)
        {
            return (T)(object)loreEvent->BranchPushRevisionPushBegin;
        }
        if (typeof(T) == typeof(LoreBranchPushRevisionPushUpdateEventDataFFI) && Tag == LoreEventTag.BRANCH_PUSH_REVISION_PUSH_UPDATE)
        {
            return (T)(object)loreEvent->BranchPushRevisionPushUpdate;
        }
        if (typeof(T) == typeof(LoreBranchPushRevisionPushEndEventDataFFI) && Tag == LoreEventTag.BRANCH_PUSH_REVISION_PUSH_END)
        {
            return (T)(object)loreEvent->BranchPushRevisionPushEnd;
        }
        // BRANCH_RESET and the switch begin/end pair are the last branch tags before the file
        // group, each with a payload type of its own.
        if (typeof(T) == typeof(LoreBranchResetEventDataFFI) && Tag == LoreEventTag.BRANCH_RESET)
        {
            return (T)(object)loreEvent->BranchReset;
        }
        if (typeof(T) == typeof(LoreBranchSwitchBeginEventDataFFI) && Tag == LoreEventTag.BRANCH_SWITCH_BEGIN)
        {
            return (T)(object)loreEvent->BranchSwitchBegin;
        }
        if (typeof(T) == typeof(LoreBranchSwitchEndEventDataFFI) && Tag == LoreEventTag.BRANCH_SWITCH_END)
        {
            return (T)(object)loreEvent->BranchSwitchEnd;
        }
        if (typeof(T) == typeof(LoreBranchUnprotectEventDataFFI) && Tag == LoreEventTag.BRANCH_UNPROTECT)
        {
            return (T)(object)loreEvent->BranchUnprotect;
        }
        // The FILE_ group starts here. FILE_INFO through FILE_DUMP are single tags, while the
        // dependency, reset, stage and unstage tags below come in begin/end groups with extra tags
        // for each item.
        if (typeof(T) == typeof(LoreFileInfoEventDataFFI) && Tag == LoreEventTag.FILE_INFO)
        {
            return (T)(object)loreEvent->FileInfo;
        }
        if (typeof(T) == typeof(LoreFileDiffEventDataFFI) && Tag == LoreEventTag.FILE_DIFF)
        {
            return (T)(object)loreEvent->FileDiff;
        }
        if (typeof(T) == typeof(LoreFileHashEventDataFFI) && Tag == LoreEventTag.FILE_HASH)
        {
            return (T)(object)loreEvent->FileHash;
        }
        if (typeof(T) == typeof(LoreFileHistoryEventDataFFI) && Tag == LoreEventTag.FILE_HISTORY)
        {
            return (T)(object)loreEvent->FileHistory;
        }
        if (typeof(T) == typeof(LoreFileWriteEventDataFFI) && Tag == LoreEventTag.FILE_WRITE)
        {
            return (T)(object)loreEvent->FileWrite;
        }
        if (typeof(T) == typeof(LoreFileObliterateEventDataFFI) && Tag == LoreEventTag.FILE_OBLITERATE)
        {
            return (T)(object)loreEvent->FileObliterate;
        }
        if (typeof(T) == typeof(LoreFileDumpEventDataFFI) && Tag == LoreEventTag.FILE_DUMP)
        {
            return (T)(object)loreEvent->FileDump;
        }
        // Adding and removing file dependencies each have BEGIN, ENTRY and END tags, giving six
        // distinct payload types between them.
        if (typeof(T) == typeof(LoreFileDependencyAddBeginEventDataFFI) && Tag == LoreEventTag.FILE_DEPENDENCY_ADD_BEGIN)
        {
            return (T)(object)loreEvent->FileDependencyAddBegin;
        }
        if (typeof(T) == typeof(LoreFileDependencyAddEntryEventDataFFI) && Tag == LoreEventTag.FILE_DEPENDENCY_ADD_ENTRY)
        {
            return (T)(object)loreEvent->FileDependencyAddEntry;
        }
        if (typeof(T) == typeof(LoreFileDependencyAddEndEventDataFFI) && Tag == LoreEventTag.FILE_DEPENDENCY_ADD_END)
        {
            return (T)(object)loreEvent->FileDependencyAddEnd;
        }
        if (typeof(T) == typeof(LoreFileDependencyRemoveBeginEventDataFFI) && Tag == LoreEventTag.FILE_DEPENDENCY_REMOVE_BEGIN)
        {
            return (T)(object)loreEvent->FileDependencyRemoveBegin;
        }
        if (typeof(T) == typeof(LoreFileDependencyRemoveEntryEventDataFFI) && Tag == LoreEventTag.FILE_DEPENDENCY_REMOVE_ENTRY)
        {
            return (T)(object)loreEvent->FileDependencyRemoveEntry;
        }
        if (typeof(T) == typeof(LoreFileDependencyRemoveEndEventDataFFI) && Tag == LoreEventTag.FILE_DEPENDENCY_REMOVE_END)
        {
            return (T)(object)loreEvent->FileDependencyRemoveEnd;
        }
        // A dependency listing uses five tags, LIST_BEGIN, LIST_FILE, LIST_ENTRY, LIST_FILE_END
        // and LIST_END, and each is read through its own member and type.
        if (typeof(T) == typeof(LoreFileDependencyListBeginEventDataFFI) && Tag == LoreEventTag.FILE_DEPENDENCY_LIST_BEGIN)
        {
            return (T)(object)loreEvent->FileDependencyListBegin;
        }
        if (typeof(T) == typeof(LoreFileDependencyListFileEventDataFFI) && Tag == LoreEventTag.FILE_DEPENDENCY_LIST_FILE)
        {
            return (T)(object)loreEvent->FileDependencyListFile;
        }
        if (typeof(T) == typeof(LoreFileDependencyListEntryEventDataFFI) && Tag == LoreEventTag.FILE_DEPENDENCY_LIST_ENTRY)
        {
            return (T)(object)loreEvent->FileDependencyListEntry;
        }
        if (typeof(T) == typeof(LoreFileDependencyListFileEndEventDataFFI) && Tag == LoreEventTag.FILE_DEPENDENCY_LIST_FILE_END)
        {
            return (T)(object)loreEvent->FileDependencyListFileEnd;
        }
        if (typeof(T) == typeof(LoreFileDependencyListEndEventDataFFI) && Tag == LoreEventTag.FILE_DEPENDENCY_LIST_END)
        {
            return (T)(object)loreEvent->FileDependencyListEnd;
        }
        // FILE_RESET_FILE is listed after FILE_RESET_END here. As with every tag, its place in the
        // chain does not affect the result.
        if (typeof(T) == typeof(LoreFileResetBeginEventDataFFI) && Tag == LoreEventTag.FILE_RESET_BEGIN)
        {
            return (T)(object)loreEvent->FileResetBegin;
        }
        if (typeof(T) == typeof(LoreFileResetProgressEventDataFFI) && Tag == LoreEventTag.FILE_RESET_PROGRESS)
        {
            return (T)(object)loreEvent->FileResetProgress;
        }
        if (typeof(T) == typeof(LoreFileResetEndEventDataFFI) && Tag == LoreEventTag.FILE_RESET_END)
        {
            return (T)(object)loreEvent->FileResetEnd;
        }
        if (typeof(T) == typeof(LoreFileResetFileEventDataFFI) && Tag == LoreEventTag.FILE_RESET_FILE)
        {
            return (T)(object)loreEvent->FileResetFile;
        }
        // FILTER_EXCLUDE sits among the FILE_ tags although its name has a different prefix.
        // Nothing in the code depends on how the branches are grouped.
        if (typeof(T) == typeof(LoreFilterExcludeEventDataFFI) && Tag == LoreEventTag.FILTER_EXCLUDE)
        {
            return (T)(object)loreEvent->FilterExclude;
        }
        // Staging and unstaging mirror each other with BEGIN, PROGRESS, END, REVISION and FILE
        // tags, ten types in all, none shared between the two operations.
        if (typeof(T) == typeof(LoreFileStageBeginEventDataFFI) && Tag == LoreEventTag.FILE_STAGE_BEGIN)
        {
            return (T)(object)loreEvent->FileStageBegin;
        }
        if (typeof(T) == typeof(LoreFileStageProgressEventDataFFI) && Tag == LoreEventTag.FILE_STAGE_PROGRESS)
        {
            return (T)(object)loreEvent->FileStageProgress;
        }
        if (typeof(T) == typeof(LoreFileStageEndEventDataFFI) && Tag == LoreEventTag.FILE_STAGE_END)
        {
            return (T)(object)loreEvent->FileStageEnd;
        }
        if (typeof(T) == typeof(LoreFileStageRevisionEventDataFFI) && Tag == LoreEventTag.FILE_STAGE_REVISION)
        {
            return (T)(object)loreEvent->FileStageRevision;
        }
        if (typeof(T) == typeof(LoreFileStageFileEventDataFFI) && Tag == LoreEventTag.FILE_STAGE_FILE)
        {
            return (T)(object)loreEvent->FileStageFile;
        }
        if (typeof(T) == typeof(LoreFileUnstageBeginEventDataFFI) && Tag == LoreEventTag.FILE_UNSTAGE_BEGIN)
        {
            return (T)(object)loreEvent->FileUnstageBegin;
        }
        if (typeof(T) == typeof(LoreFileUnstageProgressEventDataFFI) && Tag == LoreEventTag.FILE_UNSTAGE_PROGRESS)
        {
            return (T)(object)loreEvent->FileUnstageProgress;
        }
        if (typeof(T) == typeof(LoreFileUnstageEndEventDataFFI) && Tag == LoreEventTag.FILE_UNSTAGE_END)
        {
            return (T)(object)loreEvent->FileUnstageEnd;
        }
        if (typeof(T) == typeof(LoreFileUnstageRevisionEventDataFFI) && Tag == LoreEventTag.FILE_UNSTAGE_REVISION)
        {
            return (T)(object)loreEvent->FileUnstageRevision;
        }
        if (typeof(T) == typeof(LoreFileUnstageFileEventDataFFI) && Tag == LoreEventTag.FILE_UNSTAGE_FILE)
        {
            return (T)(object)loreEvent->FileUnstageFile;
        }
        // FRAGMENT_WRITE stands alone: no begin or end tag accompanies it in this chain.
        if (typeof(T) == typeof(LoreFragmentWriteEventDataFFI) && Tag == LoreEventTag.FRAGMENT_WRITE)
        {
            return (T)(object)loreEvent->FragmentWrite;
        }
        // The layer tags keep LAYER_ENTRY and LAYER_STAGED_ENTRY apart with separate types, just
        // as LINK_ENTRY here is kept apart from LINK_STAGED_ENTRY much further down.
        if (typeof(T) == typeof(LoreLayerAddEventDataFFI) && Tag == LoreEventTag.LAYER_ADD)
        {
            return (T)(object)loreEvent->LayerAdd;
        }
        if (typeof(T) == typeof(LoreLayerEntryEventDataFFI) && Tag == LoreEventTag.LAYER_ENTRY)
        {
            return (T)(object)loreEvent->LayerEntry;
        }
        if (typeof(T) == typeof(LoreLayerRemoveEventDataFFI) && Tag == LoreEventTag.LAYER_REMOVE)
        {
            return (T)(object)loreEvent->LayerRemove;
        }
        if (typeof(T) == typeof(LoreLayerStagedEntryEventDataFFI) && Tag == LoreEventTag.LAYER_STAGED_ENTRY)
        {
            return (T)(object)loreEvent->LayerStagedEntry;
        }
        // LINK_CHANGE and LINK_ENTRY are handled here, while LINK_STAGED_ENTRY appears next to the
        // storage tags. All three still resolve by exact tag comparison.
        if (typeof(T) == typeof(LoreLinkChangeEventDataFFI) && Tag == LoreEventTag.LINK_CHANGE)
        {
            return (T)(object)loreEvent->LinkChange;
        }
        if (typeof(T) == typeof(LoreLinkEntryEventDataFFI) && Tag == LoreEventTag.LINK_ENTRY)
        {
            return (T)(object)loreEvent->LinkEntry;
        }
        // Lock acquire and release each have an extra tag, LOCK_FILE_ACQUIRE_IGNORE and
        // LOCK_FILE_RELEASE_NOT_FOUND, with its own type. Reading those events needs those types,
        // not the plain acquire or release ones.
        if (typeof(T) == typeof(LoreLockFileAcquireEventDataFFI) && Tag == LoreEventTag.LOCK_FILE_ACQUIRE)
        {
            return (T)(object)loreEvent->LockFileAcquire;
        }
        if (typeof(T) == typeof(LoreLockFileAcquireIgnoreEventDataFFI) && Tag == LoreEventTag.LOCK_FILE_ACQUIRE_IGNORE)
        {
            return (T)(object)loreEvent->LockFileAcquireIgnore;
        }
        // The lock status and lock query tags each come as a BEGIN tag followed by a tag for each
        // item, with no END tag in this chain.
        if (typeof(T) == typeof(LoreLockFileStatusBeginEventDataFFI) && Tag == LoreEventTag.LOCK_FILE_STATUS_BEGIN)
        {
            return (T)(object)loreEvent->LockFileStatusBegin;
        }
        if (typeof(T) == typeof(LoreLockFileStatusEventDataFFI) && Tag == LoreEventTag.LOCK_FILE_STATUS)
        {
            return (T)(object)loreEvent->LockFileStatus;
        }
        if (typeof(T) == typeof(LoreLockFileQueryBeginEventDataFFI) && Tag == LoreEventTag.LOCK_FILE_QUERY_BEGIN)
        {
            return (T)(object)loreEvent->LockFileQueryBegin;
        }
        if (typeof(T) == typeof(LoreLockFileQueryEventDataFFI) && Tag == LoreEventTag.LOCK_FILE_QUERY)
        {
            return (T)(object)loreEvent->LockFileQuery;
        }
        if (typeof(T) == typeof(LoreLockFileReleaseEventDataFFI) && Tag == LoreEventTag.LOCK_FILE_RELEASE)
        {
            return (T)(object)loreEvent->LockFileRelease;
        }
        if (typeof(T) == typeof(LoreLockFileReleaseNotFoundEventDataFFI) && Tag == LoreEventTag.LOCK_FILE_RELEASE_NOT_FOUND)
        {
            return (T)(object)loreEvent->LockFileReleaseNotFound;
        }
        if (typeof(T) == typeof(LoreMetadataClearFileEventDataFFI) && Tag == LoreEventTag.METADATA_CLEAR_FILE)
        {
            return (T)(object)loreEvent->MetadataClearFile;
        }
        if (typeof(T) == typeof(LoreMetadataClearRevisionEventDataFFI) && Tag == LoreEventTag.METADATA_CLEAR_REVISION)
        {
            return (T)(object)loreEvent->MetadataClearRevision;
        }
        // PATH_IGNORE has a single tag and a single payload type, with no related begin or end
        // events here.
        if (typeof(T) == typeof(LorePathIgnoreEventDataFFI) && Tag == LoreEventTag.PATH_IGNORE)
        {
            return (T)(object)loreEvent->PathIgnore;
        }
        // The REPOSITORY_ group is split by the DEPENDENCY_RESOLVE tags, which sit between the
        // clone tags and REPOSITORY_DATA.
        if (typeof(T) == typeof(LoreRepositoryCreateEventDataFFI) && Tag == LoreEventTag.REPOSITORY_CREATE)
        {
            return (T)(object)loreEvent->RepositoryCreate;
        }
        if (typeof(T) == typeof(LoreRepositoryCloneBeginEventDataFFI) && Tag == LoreEventTag.REPOSITORY_CLONE_BEGIN)
        {
            return (T)(object)loreEvent->RepositoryCloneBegin;
        }
        if (typeof(T) == typeof(LoreRepositoryCloneProgressEventDataFFI) && Tag == LoreEventTag.REPOSITORY_CLONE_PROGRESS)
        {
            return (T)(object)loreEvent->RepositoryCloneProgress;
        }
        if (typeof(T) == typeof(LoreRepositoryCloneEndEventDataFFI) && Tag == LoreEventTag.REPOSITORY_CLONE_END)
        {
            return (T)(object)loreEvent->RepositoryCloneEnd;
        }
        // DEPENDENCY_RESOLVE_BEGIN, ITEM and END are separate from the FILE_DEPENDENCY_ tags above
        // and take their own three payload types.
        if (typeof(T) == typeof(LoreDependencyResolveBeginEventDataFFI) && Tag == LoreEventTag.DEPENDENCY_RESOLVE_BEGIN)
        {
            return (T)(object)loreEvent->DependencyResolveBegin;
        }
        if (typeof(T) == typeof(LoreDependencyResolveItemEventDataFFI) && Tag == LoreEventTag.DEPENDENCY_RESOLVE_ITEM)
        {
            return (T)(object)loreEvent->DependencyResolveItem;
        }
        if (typeof(T) == typeof(LoreDependencyResolveEndEventDataFFI) && Tag == LoreEventTag.DEPENDENCY_RESOLVE_END)
        {
            return (T)(object)loreEvent->DependencyResolveEnd;
        }
        if (typeof(T) == typeof(LoreRepositoryDataEventDataFFI) && Tag == LoreEventTag.REPOSITORY_DATA)
        {
            return (T)(object)loreEvent->RepositoryData;
        }
        // REPOSITORY_CONFIG_GET is the only config tag in the chain. No matching set tag is
        // handled here.
        if (typeof(T) == typeof(LoreRepositoryConfigGetEventDataFFI) && Tag == LoreEventTag.REPOSITORY_CONFIG_GET)
        {
            return (T)(object)loreEvent->RepositoryConfigGet;
        }
        if (typeof(T) == typeof(LoreRepositoryDumpBeginEventDataFFI) && Tag == LoreEventTag.REPOSITORY_DUMP_BEGIN)
        {
            return (T)(object)loreEvent->RepositoryDumpBegin;
        }
        if (typeof(T) == typeof(LoreRepositoryDumpEndEventDataFFI) && Tag == LoreEventTag.REPOSITORY_DUMP_END)
        {
            return (T)(object)loreEvent->RepositoryDumpEnd;
        }
        if (typeof(T) == typeof(LoreRepositoryListEntryEventDataFFI) && Tag == LoreEventTag.REPOSITORY_LIST_ENTRY)
        {
            return (T)(object)loreEvent->RepositoryListEntry;
        }
        if (typeof(T) == typeof(LoreRepositoryInstanceEventDataFFI) && Tag == LoreEventTag.REPOSITORY_INSTANCE)
        {
            return (T)(object)loreEvent->RepositoryInstance;
        }
        // The verify tags split into a STATE begin/end pair and three fragment tags (plain, MATCH
        // and REMOTE), each read through its own member.
        if (typeof(T) == typeof(LoreRepositoryVerifyStateBeginEventDataFFI) && Tag == LoreEventTag.REPOSITORY_VERIFY_STATE_BEGIN)
        {
            return (T)(object)loreEvent->RepositoryVerifyStateBegin;
        }
        if (typeof(T) == typeof(LoreRepositoryVerifyStateEndEventDataFFI) && Tag == LoreEventTag.REPOSITORY_VERIFY_STATE_END)
        {
            return (T)(object)loreEvent->RepositoryVerifyStateEnd;
        }
        if (typeof(T) == typeof(LoreRepositoryVerifyFragmentEventDataFFI) && Tag == LoreEventTag.REPOSITORY_VERIFY_FRAGMENT)
        {
            return (T)(object)loreEvent->RepositoryVerifyFragment;
        }
        if (typeof(T) == typeof(LoreRepositoryVerifyFragmentMatchEventDataFFI) && Tag == LoreEventTag.REPOSITORY_VERIFY_FRAGMENT_MATCH)
        {
            return (T)(object)loreEvent->RepositoryVerifyFragmentMatch;
        }
        if (typeof(T) == typeof(LoreRepositoryVerifyFragmentRemoteEventDataFFI) && Tag == LoreEventTag.REPOSITORY_VERIFY_FRAGMENT_REMOTE)
        {
            return (T)(object)loreEvent->RepositoryVerifyFragmentRemote;
        }
        // REPOSITORY_STATE_DUMP and its _NODE tag are different from REPOSITORY_DUMP_BEGIN and
        // _END above. The four tags use four different payload types.
        if (typeof(T) == typeof(LoreRepositoryStateDumpEventDataFFI) && Tag == LoreEventTag.REPOSITORY_STATE_DUMP)
        {
            return (T)(object)loreEvent->RepositoryStateDump;
        }
        if (typeof(T) == typeof(LoreRepositoryStateDumpNodeEventDataFFI) && Tag == LoreEventTag.REPOSITORY_STATE_DUMP_NODE)
        {
            return (T)(object)loreEvent->RepositoryStateDumpNode;
        }
        // The four status tags return revision, file, count and summary payloads through separate
        // members. A status consumer must branch on Tag before calling GetData for each event.
        if (typeof(T) == typeof(LoreRepositoryStatusRevisionEventDataFFI) && Tag == LoreEventTag.REPOSITORY_STATUS_REVISION)
        {
            return (T)(object)loreEvent->RepositoryStatusRevision;
        }
        if (typeof(T) == typeof(LoreRepositoryStatusFileEventDataFFI) && Tag == LoreEventTag.REPOSITORY_STATUS_FILE)
        {
            return (T)(object)loreEvent->RepositoryStatusFile;
        }
        if (typeof(T) == typeof(LoreRepositoryStatusCountEventDataFFI) && Tag == LoreEventTag.REPOSITORY_STATUS_COUNT)
        {
            return (T)(object)loreEvent->RepositoryStatusCount;
        }
        if (typeof(T) == typeof(LoreRepositoryStatusSummaryEventDataFFI) && Tag == LoreEventTag.REPOSITORY_STATUS_SUMMARY)
        {
            return (T)(object)loreEvent->RepositoryStatusSummary;
        }
        if (typeof(T) == typeof(LoreRepositoryStoreImmutableQueryEventDataFFI) && Tag == LoreEventTag.REPOSITORY_STORE_IMMUTABLE_QUERY)
        {
            return (T)(object)loreEvent->RepositoryStoreImmutableQuery;
        }
        // Commits use BEGIN, PROGRESS and END tags plus REVISION_COMMIT_REVISION, which is listed
        // after END here.
        if (typeof(T) == typeof(LoreRevisionCommitBeginEventDataFFI) && Tag == LoreEventTag.REVISION_COMMIT_BEGIN)
        {
            return (T)(object)loreEvent->RevisionCommitBegin;
        }
        if (typeof(T) == typeof(LoreRevisionCommitProgressEventDataFFI) && Tag == LoreEventTag.REVISION_COMMIT_PROGRESS)
        {
            return (T)(object)loreEvent->RevisionCommitProgress;
        }
        if (typeof(T) == typeof(LoreRevisionCommitEndEventDataFFI) && Tag == LoreEventTag.REVISION_COMMIT_END)
        {
            return (T)(object)loreEvent->RevisionCommitEnd;
        }
        if (typeof(T) == typeof(LoreRevisionCommitRevisionEventDataFFI) && Tag == LoreEventTag.REVISION_COMMIT_REVISION)
        {
            return (T)(object)loreEvent->RevisionCommitRevision;
        }
        // REVISION_INFO and REVISION_INFO_DELTA have distinct types, so an INFO_DELTA event cannot
        // be read with the REVISION_INFO type.
        if (typeof(T) == typeof(LoreRevisionInfoEventDataFFI) && Tag == LoreEventTag.REVISION_INFO)
        {
            return (T)(object)loreEvent->RevisionInfo;
        }
        if (typeof(T) == typeof(LoreRevisionInfoDeltaEventDataFFI) && Tag == LoreEventTag.REVISION_INFO_DELTA)
        {
            return (T)(object)loreEvent->RevisionInfoDelta;
        }
        if (typeof(T) == typeof(LoreRevisionDiffFileEventDataFFI) && Tag == LoreEventTag.REVISION_DIFF_FILE)
        {
            return (T)(object)loreEvent->RevisionDiffFile;
        }
        if (typeof(T) == typeof(LoreRevisionFindEventDataFFI) && Tag == LoreEventTag.REVISION_FIND)
        {
            return (T)(object)loreEvent->RevisionFind;
        }
        if (typeof(T) == typeof(LoreRevisionHistoryEventDataFFI) && Tag == LoreEventTag.REVISION_HISTORY)
        {
            return (T)(object)loreEvent->RevisionHistory;
        }
        if (typeof(T) == typeof(LoreRevisionHistoryEntryEventDataFFI) && Tag == LoreEventTag.REVISION_HISTORY_ENTRY)
        {
            return (T)(object)loreEvent->RevisionHistoryEntry;
        }
        // Revision restore follows the merge-into layout: file and fragment begin/end groups with
        // an inner FILE or FRAGMENT_PROGRESS tag, a REVISION tag and a sync begin/end pair. That
        // is nine types in all, none shared with the merge-into tags.
        if (typeof(T) == typeof(LoreRevisionRestoreFileBeginEventDataFFI) && Tag == LoreEventTag.REVISION_RESTORE_FILE_BEGIN)
        {
            return (T)(object)loreEvent->RevisionRestoreFileBegin;
        }
        if (typeof(T) == typeof(LoreRevisionRestoreFileEventDataFFI) && Tag == LoreEventTag.REVISION_RESTORE_FILE)
        {
            return (T)(object)loreEvent->RevisionRestoreFile;
        }
        if (typeof(T) == typeof(LoreRevisionRestoreFileEndEventDataFFI) && Tag == LoreEventTag.REVISION_RESTORE_FILE_END)
        {
            return (T)(object)loreEvent->RevisionRestoreFileEnd;
        }
        if (typeof(T) == typeof(LoreRevisionRestoreFragmentBeginEventDataFFI) && Tag == LoreEventTag.REVISION_RESTORE_FRAGMENT_BEGIN)
        {
            return (T)(object)loreEvent->RevisionRestoreFragmentBegin;
        }
        if (typeof(T) == typeof(LoreRevisionRestoreFragmentProgressEventDataFFI) && Tag == LoreEventTag.REVISION_RESTORE_FRAGMENT_PROGRESS)
        {
            return (T)(object)loreEvent->RevisionRestoreFragmentProgress;
        }
        if (typeof(T) == typeof(LoreRevisionRestoreFragmentEndEventDataFFI) && Tag == LoreEventTag.REVISION_RESTORE_FRAGMENT_END)
        {
            return (T)(object)loreEvent->RevisionRestoreFragmentEnd;
        }
        if (typeof(T) == typeof(LoreRevisionRestoreRevisionEventDataFFI) && Tag == LoreEventTag.REVISION_RESTORE_REVISION)
        {
            return (T)(object)loreEvent->RevisionRestoreRevision;
        }
        if (typeof(T) == typeof(LoreRevisionRestoreSyncBeginEventDataFFI) && Tag == LoreEventTag.REVISION_RESTORE_SYNC_BEGIN)
        {
            return (T)(object)loreEvent->RevisionRestoreSyncBegin;
        }
        if (typeof(T) == typeof(LoreRevisionRestoreSyncEndEventDataFFI) && Tag == LoreEventTag.REVISION_RESTORE_SYNC_END)
        {
            return (T)(object)loreEvent->RevisionRestoreSyncEnd;
        }
        if (typeof(T) == typeof(LoreRevisionResolveEventDataFFI) && Tag == LoreEventTag.REVISION_RESOLVE)
        {
            return (T)(object)loreEvent->RevisionResolve;
        }
        // The four REVISION_SYNC_ tags have no begin or end tags in this chain.
        // REVISION_SYNC_PROGRESS again has its own type instead of LoreProgressEventDataFFI.
        if (typeof(T) == typeof(LoreRevisionSyncTargetEventDataFFI) && Tag == LoreEventTag.REVISION_SYNC_TARGET)
        {
            return (T)(object)loreEvent->RevisionSyncTarget;
        }
        if (typeof(T) == typeof(LoreRevisionSyncFileEventDataFFI) && Tag == LoreEventTag.REVISION_SYNC_FILE)
        {
            return (T)(object)loreEvent->RevisionSyncFile;
        }
        if (typeof(T) == typeof(LoreRevisionSyncProgressEventDataFFI) && Tag == LoreEventTag.REVISION_SYNC_PROGRESS)
        {
            return (T)(object)loreEvent->RevisionSyncProgress;
        }
        if (typeof(T) == typeof(LoreRevisionSyncRevisionEventDataFFI) && Tag == LoreEventTag.REVISION_SYNC_REVISION)
        {
            return (T)(object)loreEvent->RevisionSyncRevision;
        }
        // REVISION_BISECT is a single tag and is the last revision tag before the notification
        // block.
        if (typeof(T) == typeof(LoreRevisionBisectEventDataFFI) && Tag == LoreEventTag.REVISION_BISECT)
        {
            return (T)(object)loreEvent->RevisionBisect;
        }
        // The NOTIFICATION_ tags form a block of seven, one payload type each, and the subscribe
        // and unsubscribe tags sit in the same block as the branch and resource tags.
        if (typeof(T) == typeof(LoreNotificationBranchCreatedEventDataFFI) && Tag == LoreEventTag.NOTIFICATION_BRANCH_CREATED)
        {
            return (T)(object)loreEvent->NotificationBranchCreated;
        }
        if (typeof(T) == typeof(LoreNotificationBranchDeletedEventDataFFI) && Tag == LoreEventTag.NOTIFICATION_BRANCH_DELETED)
        {
            return (T)(object)loreEvent->NotificationBranchDeleted;
        }
        if (typeof(T) == typeof(LoreNotificationBranchPushedEventDataFFI) && Tag == LoreEventTag.NOTIFICATION_BRANCH_PUSHED)
        {
            return (T)(object)loreEvent->NotificationBranchPushed;
        }
        if (typeof(T) == typeof(LoreNotificationResourceLockedEventDataFFI) && Tag == LoreEventTag.NOTIFICATION_RESOURCE_LOCKED)
        {
            return (T)(object)loreEvent->NotificationResourceLocked;
        }
        if (typeof(T) == typeof(LoreNotificationResourceUnlockedEventDataFFI) && Tag == LoreEventTag.NOTIFICATION_RESOURCE_UNLOCKED)
        {
            return (T)(object)loreEvent->NotificationResourceUnlocked;
        }
        if (typeof(T) == typeof(LoreNotificationSubscribedEventDataFFI) && Tag == LoreEventTag.NOTIFICATION_SUBSCRIBED)
        {
            return (T)(object)loreEvent->NotificationSubscribed;
        }
        if (typeof(T) == typeof(LoreNotificationUnsubscribedEventDataFFI) && Tag == LoreEventTag.NOTIFICATION_UNSUBSCRIBED)
        {
            return (T)(object)loreEvent->NotificationUnsubscribed;
        }
        // SHARED_STORE_CREATE and SHARED_STORE_INFO are the only shared-store tags handled.
        if (typeof(T) == typeof(LoreSharedStoreCreateEventDataFFI) && Tag == LoreEventTag.SHARED_STORE_CREATE)
        {
            return (T)(object)loreEvent->SharedStoreCreate;
        }
        if (typeof(T) == typeof(LoreSharedStoreInfoEventDataFFI) && Tag == LoreEventTag.SHARED_STORE_INFO)
        {
            return (T)(object)loreEvent->SharedStoreInfo;
        }
        if (typeof(T) == typeof(LoreLinkStagedEntryEventDataFFI) && Tag == LoreEventTag.LINK_STAGED_ENTRY)
        {
            return (T)(object)loreEvent->LinkStagedEntry;
        }
        // The STORAGE_ tags combine STORAGE_OPENED and the header and data tags with a run of
        // ITEM_COMPLETE tags for put, get, metadata get, copy, obliterate and upload.
        if (typeof(T) == typeof(LoreStorageOpenedEventDataFFI) && Tag == LoreEventTag.STORAGE_OPENED)
        {
            return (T)(object)loreEvent->StorageOpened;
        }
        if (typeof(T) == typeof(LoreStoragePutItemCompleteEventDataFFI) && Tag == LoreEventTag.STORAGE_PUT_ITEM_COMPLETE)
        {
            return (T)(object)loreEvent->StoragePutItemComplete;
        }
        if (typeof(T) == typeof(LoreStorageGetHeaderEventDataFFI) && Tag == LoreEventTag.STORAGE_GET_HEADER)
        {
            return (T)(object)loreEvent->StorageGetHeader;
        }
        if (typeof(T) == typeof(LoreStorageGetDataEventDataFFI) && Tag == LoreEventTag.STORAGE_GET_DATA)
        {
            return (T)(object)loreEvent->StorageGetData;
        }
        if (typeof(T) == typeof(LoreStorageGetItemCompleteEventDataFFI) && Tag == LoreEventTag.STORAGE_GET_ITEM_COMPLETE)
        {
            return (T)(object)loreEvent->StorageGetItemComplete;
        }
        if (typeof(T) == typeof(LoreStorageGetMetadataItemCompleteEventDataFFI) && Tag == LoreEventTag.STORAGE_GET_METADATA_ITEM_COMPLETE)
        {
            return (T)(object)loreEvent->StorageGetMetadataItemComplete;
        }
        if (typeof(T) == typeof(LoreStorageCopyItemCompleteEventDataFFI) && Tag == LoreEventTag.STORAGE_COPY_ITEM_COMPLETE)
        {
            return (T)(object)loreEvent->StorageCopyItemComplete;
        }
        if (typeof(T) == typeof(LoreStorageObliterateItemCompleteEventDataFFI) && Tag == LoreEventTag.STORAGE_OBLITERATE_ITEM_COMPLETE)
        {
            return (T)(object)loreEvent->StorageObliterateItemComplete;
        }
        if (typeof(T) == typeof(LoreStorageUploadItemCompleteEventDataFFI) && Tag == LoreEventTag.STORAGE_UPLOAD_ITEM_COMPLETE)
        {
            return (T)(object)loreEvent->StorageUploadItemComplete;
        }
        // The REVISION_TREE_ tags end the chain. A call for one of their types runs every earlier
        // type comparison first, because the chain is a linear scan and the number of comparisons
        // grows with the position of T in the list.
        if (typeof(T) == typeof(LoreRevisionTreeLoadedEventDataFFI) && Tag == LoreEventTag.REVISION_TREE_LOADED)
        {
            return (T)(object)loreEvent->RevisionTreeLoaded;
        }
        if (typeof(T) == typeof(LoreRevisionTreeResolvePathCompleteEventDataFFI) && Tag == LoreEventTag.REVISION_TREE_RESOLVE_PATH_COMPLETE)
        {
            return (T)(object)loreEvent->RevisionTreeResolvePathComplete;
        }
        if (typeof(T) == typeof(LoreRevisionTreeChildEventDataFFI) && Tag == LoreEventTag.REVISION_TREE_CHILD)
        {
            return (T)(object)loreEvent->RevisionTreeChild;
        }
        if (typeof(T) == typeof(LoreRevisionTreeNodeInfoEventDataFFI) && Tag == LoreEventTag.REVISION_TREE_NODE_INFO)
        {
            return (T)(object)loreEvent->RevisionTreeNodeInfo;
        }
        if (typeof(T) == typeof(LoreRevisionTreeNodePathEventDataFFI) && Tag == LoreEventTag.REVISION_TREE_NODE_PATH)
        {
            return (T)(object)loreEvent->RevisionTreeNodePath;
        }
        if (typeof(T) == typeof(LoreRevisionTreeAddCompleteEventDataFFI) && Tag == LoreEventTag.REVISION_TREE_ADD_COMPLETE)
        {
            return (T)(object)loreEvent->RevisionTreeAddComplete;
        }
        if (typeof(T) == typeof(LoreRevisionTreeDeleteCompleteEventDataFFI) && Tag == LoreEventTag.REVISION_TREE_DELETE_COMPLETE)
        {
            return (T)(object)loreEvent->RevisionTreeDeleteComplete;
        }
        if (typeof(T) == typeof(LoreRevisionTreeModifyCompleteEventDataFFI) && Tag == LoreEventTag.REVISION_TREE_MODIFY_COMPLETE)
        {
            return (T)(object)loreEvent->RevisionTreeModifyComplete;
        }
        if (typeof(T) == typeof(LoreRevisionTreeMoveCompleteEventDataFFI) && Tag == LoreEventTag.REVISION_TREE_MOVE_COMPLETE)
        {
            return (T)(object)loreEvent->RevisionTreeMoveComplete;
        }
        if (typeof(T) == typeof(LoreRevisionTreeMetadataSetCompleteEventDataFFI) && Tag == LoreEventTag.REVISION_TREE_METADATA_SET_COMPLETE)
        {
            return (T)(object)loreEvent->RevisionTreeMetadataSetComplete;
        }
        if (typeof(T) == typeof(LoreRevisionTreeMetadataGetCompleteEventDataFFI) && Tag == LoreEventTag.REVISION_TREE_METADATA_GET_COMPLETE)
        {
            return (T)(object)loreEvent->RevisionTreeMetadataGetComplete;
        }
        if (typeof(T) == typeof(LoreRevisionTreeCommitCompleteEventDataFFI) && Tag == LoreEventTag.REVISION_TREE_COMMIT_COMPLETE)
        {
            return (T)(object)loreEvent->RevisionTreeCommitComplete;
        }
        // In the last branch, a T that fails this test matches no payload type. That covers both a
        // type missing from the list and a listed type whose tag differs from the event's.
        if (typeof(T) == typeof(LoreRevisionTreeCloseCompleteEventDataFFI) && Tag == LoreEventTag.REVISION_TREE_CLOSE_COMPLETE)
        {
            return (T)(object)loreEvent->RevisionTreeCloseComplete;
        }

        // A wrong tag and a type that is not handled both end here with the same exception type
        // and message pattern. The message names only T and not the event's tag, so the two cases
        // look the same to the caller.
        throw new InvalidOperationException($"Type {typeof(T).Name} does not match this event's tag.");
    }

    /// <summary>
    /// Makes a copy of the event so it can safely escape the callback.
    /// </summary>
    /// <exception cref="InvalidOperationException">
    /// Thrown if the event's tag is unrecognized.
    /// </exception>
    public LoreEvent Clone()
    {
        // Checked before the first Tag read, so a disposed wrapper reports ObjectDisposedException
        // from the top of the method. The later Tag and GetData calls each check as well.
        VerifyPropertyAccess();

        // Tag is re-read for every test, and each read repeats the disposed check and dereferences
        // the pointer again. For the final tag, REVISION_TREE_CLOSE_COMPLETE, that means one read
        // per test down the whole chain, plus the read inside GetData.
        if (Tag == LoreEventTag.PROGRESS)
        {
            // Each branch takes two steps: GetData copies the payload out of native memory, then
            // the payload's own Clone builds the LoreEvent that is returned. The shape and content
            // of that result are decided by each payload type's Clone, not here.
            return GetData<LoreProgressEventDataFFI>().Clone();
        }
        // Example for an ERROR event: the PROGRESS test reads Tag and fails, and this test reads
        // it again and matches. GetData<LoreErrorEventDataFFI>() then skips the progress branch on
        // its type comparison, reads Tag a third time in the ERROR branch and returns the payload,
        // whose Clone becomes the result.
        if (Tag == LoreEventTag.ERROR)
        {
            return GetData<LoreErrorEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.COMPLETE)
        {
            return GetData<LoreCompleteEventDataFFI>().Clone();
        }
        // Each tag here is paired with the same payload type as in GetData, and GetData checks the
        // pairing again. A mismatched pair in this method would therefore surface as GetData's
        // type-mismatch exception, not as the unknown-tag exception below.
        if (Tag == LoreEventTag.METADATA)
        {
            return GetData<LoreMetadataEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.LOG)
        {
            return GetData<LoreLogEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.END)
        {
            return GetData<LoreEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.MAINTENANCE)
        {
            return GetData<LoreMaintenanceEventDataFFI>().Clone();
        }
        // Adding a tag takes a branch in both methods. Without the GetData branch, the new Clone
        // branch throws GetData's mismatch exception. Without the Clone branch, the event throws
        // the unknown-tag exception below even though GetData could read it.
        if (Tag == LoreEventTag.AUTH_URL)
        {
            return GetData<LoreAuthUrlEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.AUTH_USER_INFO)
        {
            return GetData<LoreAuthUserInfoEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.AUTH_USER_TOKEN)
        {
            return GetData<LoreAuthUserTokenEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.AUTH_IDENTITY)
        {
            return GetData<LoreAuthIdentityEventDataFFI>().Clone();
        }
        // The branch tags start here in the same order as in GetData, so the two chains can be
        // compared entry by entry. The order has no effect on results.
        if (Tag == LoreEventTag.BRANCH_CREATE)
        {
            return GetData<LoreBranchCreateEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_MULTIPLE_INSTANCE)
        {
            return GetData<LoreBranchMultipleInstanceEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_ARCHIVE)
        {
            return GetData<LoreBranchArchiveEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_LIST_BEGIN)
        {
            return GetData<LoreBranchListBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_LIST_ENTRY)
        {
            return GetData<LoreBranchListEntryEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_LIST_END)
        {
            return GetData<LoreBranchListEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_MERGE_ABORT_BEGIN)
        {
            return GetData<LoreBranchMergeAbortBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_MERGE_ABORT_END)
        {
            return GetData<LoreBranchMergeAbortEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_INFO)
        {
            return GetData<LoreBranchInfoEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_DIFF_BEGIN)
        {
            return GetData<LoreBranchDiffBeginEventDataFFI>().Clone();
        }
        // The diff change and conflict events are cloned one event at a time. Each call produces a
        // separate LoreEvent, and nothing here links the clones of one sequence together.
        if (Tag == LoreEventTag.BRANCH_DIFF_CHANGE_BEGIN)
        {
            return GetData<LoreBranchDiffChangeBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_DIFF_CHANGE)
        {
            return GetData<LoreBranchDiffChangeEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_DIFF_CHANGE_END)
        {
            return GetData<LoreBranchDiffChangeEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_DIFF_CONFLICT_BEGIN)
        {
            return GetData<LoreBranchDiffConflictBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_DIFF_CONFLICT)
        {
            return GetData<LoreBranchDiffConflictEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_DIFF_CONFLICT_END)
        {
            return GetData<LoreBranchDiffConflictEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_DIFF_END)
        {
            return GetData<LoreBranchDiffEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_LATEST_LIST_ENTRY)
        {
            return GetData<LoreBranchLatestListEntryEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_MERGE_CONFLICT_FILE)
        {
            return GetData<LoreBranchMergeConflictFileEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_MERGE_LINK_SKIPPED)
        {
            return GetData<LoreBranchMergeLinkSkippedEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_MERGE_UNRESOLVE_FILE)
        {
            return GetData<LoreBranchMergeUnresolveFileEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_MERGE_UNRESOLVE_REVISION)
        {
            return GetData<LoreBranchMergeUnresolveRevisionEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_MERGE_INTO_FILE_BEGIN)
        {
            return GetData<LoreBranchMergeIntoFileBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_MERGE_INTO_FILE)
        {
            return GetData<LoreBranchMergeIntoFileEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_MERGE_INTO_FILE_END)
        {
            return GetData<LoreBranchMergeIntoFileEndEventDataFFI>().Clone();
        }
        // Progress-style tags like this one are cloned through their own payload types, not
        // through the PROGRESS branch at the top of the method.
        if (Tag == LoreEventTag.BRANCH_MERGE_INTO_FRAGMENT_BEGIN)
        {
            return GetData<LoreBranchMergeIntoFragmentBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_MERGE_INTO_FRAGMENT_PROGRESS)
        {
            return GetData<LoreBranchMergeIntoFragmentProgressEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_MERGE_INTO_FRAGMENT_END)
        {
            return GetData<LoreBranchMergeIntoFragmentEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_MERGE_INTO_REVISION)
        {
            return GetData<LoreBranchMergeIntoRevisionEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_MERGE_INTO_SYNC_BEGIN)
        {
            return GetData<LoreBranchMergeIntoSyncBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_MERGE_INTO_SYNC_END)
        {
            return GetData<LoreBranchMergeIntoSyncEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_MERGE_RESOLVE_FILE)
        {
            return GetData<LoreBranchMergeResolveFileEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_MERGE_RESOLVE_REVISION)
        {
            return GetData<LoreBranchMergeResolveRevisionEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_MERGE_START_BEGIN)
        {
            return GetData<LoreBranchMergeStartBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_MERGE_START_END)
        {
            return GetData<LoreBranchMergeStartEndEventDataFFI>().Clone();
        }
        // Cherry-pick tags are matched by exact tag value, so the similarly named merge branches
        // above never catch them.
        if (Tag == LoreEventTag.CHERRY_PICK_START_BEGIN)
        {
            return GetData<LoreCherryPickStartBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.CHERRY_PICK_START_END)
        {
            return GetData<LoreCherryPickStartEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.CHERRY_PICK_ABORT_BEGIN)
        {
            return GetData<LoreCherryPickAbortBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.CHERRY_PICK_ABORT_END)
        {
            return GetData<LoreCherryPickAbortEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.CHERRY_PICK_CONFLICT_FILE)
        {
            return GetData<LoreCherryPickConflictFileEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.CHERRY_PICK_UNRESOLVE_FILE)
        {
            return GetData<LoreCherryPickUnresolveFileEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.CHERRY_PICK_UNRESOLVE_REVISION)
        {
            return GetData<LoreCherryPickUnresolveRevisionEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.CHERRY_PICK_RESOLVE_FILE)
        {
            return GetData<LoreCherryPickResolveFileEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.CHERRY_PICK_RESOLVE_REVISION)
        {
            return GetData<LoreCherryPickResolveRevisionEventDataFFI>().Clone();
        }
        // By this point in the chain, more than fifty earlier tests have each read Tag. Every read
        // goes to the same pointer, so the outcome holds only while the native struct's tag stays
        // the same for the whole call.
        if (Tag == LoreEventTag.REVERT_START_BEGIN)
        {
            return GetData<LoreRevertStartBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVERT_START_END)
        {
            return GetData<LoreRevertStartEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVERT_ABORT_BEGIN)
        {
            return GetData<LoreRevertAbortBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVERT_ABORT_END)
        {
            return GetData<LoreRevertAbortEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVERT_RESOLVE_FILE)
        {
            return GetData<LoreRevertResolveFileEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVERT_RESOLVE_REVISION)
        {
            return GetData<LoreRevertResolveRevisionEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVERT_CONFLICT_FILE)
        {
            return GetData<LoreRevertConflictFileEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVERT_UNRESOLVE_FILE)
        {
            return GetData<LoreRevertUnresolveFileEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVERT_UNRESOLVE_REVISION)
        {
            return GetData<LoreRevertUnresolveRevisionEventDataFFI>().Clone();
        }
        // BRANCH_PROTECT and BRANCH_UNPROTECT stay apart here just as in GetData, so the two
        // chains line up entry for entry.
        if (Tag == LoreEventTag.BRANCH_PROTECT)
        {
            return GetData<LoreBranchProtectEventDataFFI>().Clone();
        }
        // The push block has eleven tags, BRANCH_PUSH plus ten stage tags, and each is cloned
        // through its own payload type.
        if (Tag == LoreEventTag.BRANCH_PUSH)
        {
            return GetData<LoreBranchPushEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_PUSH_REVISION_UPDATE_BEGIN)
        {
            return GetData<LoreBranchPushRevisionUpdateBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_PUSH_REVISION_UPDATE_END)
        {
            return GetData<LoreBranchPushRevisionUpdateEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_PUSH_FRAGMENT_BEGIN)
        {
            return GetData<LoreBranchPushFragmentBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_PUSH_FRAGMENT_PROGRESS)
        {
            return GetData<LoreBranchPushFragmentProgressEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_PUSH_FRAGMENT_END)
        {
            return GetData<LoreBranchPushFragmentEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_PUSH_BRANCH_CREATE_BEGIN)
        {
            return GetData<LoreBranchPushBranchCreateBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_PUSH_BRANCH_CREATE_END)
        {
            return GetData<LoreBranchPushBranchCreateEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_PUSH_REVISION_PUSH_BEGIN)
        {
            return GetData<LoreBranchPushRevisionPushBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_PUSH_REVISION_PUSH_UPDATE)
        {
            return GetData<LoreBranchPushRevisionPushUpdateEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_PUSH_REVISION_PUSH_END)
        {
            return GetData<LoreBranchPushRevisionPushEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_RESET)
        {
            return GetData<LoreBranchResetEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_SWITCH_BEGIN)
        {
            return GetData<LoreBranchSwitchBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_SWITCH_END)
        {
            return GetData<LoreBranchSwitchEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.BRANCH_UNPROTECT)
        {
            return GetData<LoreBranchUnprotectEventDataFFI>().Clone();
        }
        // File tags are dispatched the same way. A FILE_ branch here whose payload type lacked a
        // matching GetData branch would fail inside GetData, not at the end of this method.
        if (Tag == LoreEventTag.FILE_INFO)
        {
            return GetData<LoreFileInfoEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_DIFF)
        {
            return GetData<LoreFileDiffEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_HASH)
        {
            return GetData<LoreFileHashEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_HISTORY)
        {
            return GetData<LoreFileHistoryEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_WRITE)
        {
            return GetData<LoreFileWriteEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_OBLITERATE)
        {
            return GetData<LoreFileObliterateEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_DUMP)
        {
            return GetData<LoreFileDumpEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_DEPENDENCY_ADD_BEGIN)
        {
            return GetData<LoreFileDependencyAddBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_DEPENDENCY_ADD_ENTRY)
        {
            return GetData<LoreFileDependencyAddEntryEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_DEPENDENCY_ADD_END)
        {
            return GetData<LoreFileDependencyAddEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_DEPENDENCY_REMOVE_BEGIN)
        {
            return GetData<LoreFileDependencyRemoveBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_DEPENDENCY_REMOVE_ENTRY)
        {
            return GetData<LoreFileDependencyRemoveEntryEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_DEPENDENCY_REMOVE_END)
        {
            return GetData<LoreFileDependencyRemoveEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_DEPENDENCY_LIST_BEGIN)
        {
            return GetData<LoreFileDependencyListBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_DEPENDENCY_LIST_FILE)
        {
            return GetData<LoreFileDependencyListFileEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_DEPENDENCY_LIST_ENTRY)
        {
            return GetData<LoreFileDependencyListEntryEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_DEPENDENCY_LIST_FILE_END)
        {
            return GetData<LoreFileDependencyListFileEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_DEPENDENCY_LIST_END)
        {
            return GetData<LoreFileDependencyListEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_RESET_BEGIN)
        {
            return GetData<LoreFileResetBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_RESET_PROGRESS)
        {
            return GetData<LoreFileResetProgressEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_RESET_END)
        {
            return GetData<LoreFileResetEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_RESET_FILE)
        {
            return GetData<LoreFileResetFileEventDataFFI>().Clone();
        }
        // Kept between the reset and stage tags to match its position in GetData.
        if (Tag == LoreEventTag.FILTER_EXCLUDE)
        {
            return GetData<LoreFilterExcludeEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_STAGE_BEGIN)
        {
            return GetData<LoreFileStageBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_STAGE_PROGRESS)
        {
            return GetData<LoreFileStageProgressEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_STAGE_END)
        {
            return GetData<LoreFileStageEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_STAGE_REVISION)
        {
            return GetData<LoreFileStageRevisionEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_STAGE_FILE)
        {
            return GetData<LoreFileStageFileEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_UNSTAGE_BEGIN)
        {
            return GetData<LoreFileUnstageBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_UNSTAGE_PROGRESS)
        {
            return GetData<LoreFileUnstageProgressEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_UNSTAGE_END)
        {
            return GetData<LoreFileUnstageEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_UNSTAGE_REVISION)
        {
            return GetData<LoreFileUnstageRevisionEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.FILE_UNSTAGE_FILE)
        {
            return GetData<LoreFileUnstageFileEventDataFFI>().Clone();
        }
        // FRAGMENT_WRITE and the layer tags each clone a single payload. Every branch in this
        // method clones exactly one payload and returns it at once.
        if (Tag == LoreEventTag.FRAGMENT_WRITE)
        {
            return GetData<LoreFragmentWriteEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.LAYER_ADD)
        {
            return GetData<LoreLayerAddEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.LAYER_ENTRY)
        {
            return GetData<LoreLayerEntryEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.LAYER_REMOVE)
        {
            return GetData<LoreLayerRemoveEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.LAYER_STAGED_ENTRY)
        {
            return GetData<LoreLayerStagedEntryEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.LINK_CHANGE)
        {
            return GetData<LoreLinkChangeEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.LINK_ENTRY)
        {
            return GetData<LoreLinkEntryEventDataFFI>().Clone();
        }
        // The lock outcome tags ACQUIRE_IGNORE and RELEASE_NOT_FOUND have branches of their own.
        // Without them, those events would reach the unknown-tag exception.
        if (Tag == LoreEventTag.LOCK_FILE_ACQUIRE)
        {
            return GetData<LoreLockFileAcquireEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.LOCK_FILE_ACQUIRE_IGNORE)
        {
            return GetData<LoreLockFileAcquireIgnoreEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.LOCK_FILE_STATUS_BEGIN)
        {
            return GetData<LoreLockFileStatusBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.LOCK_FILE_STATUS)
        {
            return GetData<LoreLockFileStatusEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.LOCK_FILE_QUERY_BEGIN)
        {
            return GetData<LoreLockFileQueryBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.LOCK_FILE_QUERY)
        {
            return GetData<LoreLockFileQueryEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.LOCK_FILE_RELEASE)
        {
            return GetData<LoreLockFileReleaseEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.LOCK_FILE_RELEASE_NOT_FOUND)
        {
            return GetData<LoreLockFileReleaseNotFoundEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.METADATA_CLEAR_FILE)
        {
            return GetData<LoreMetadataClearFileEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.METADATA_CLEAR_REVISION)
        {
            return GetData<LoreMetadataClearRevisionEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.PATH_IGNORE)
        {
            return GetData<LorePathIgnoreEventDataFFI>().Clone();
        }
        // The repository group, including the DEPENDENCY_RESOLVE tags placed inside it, follows
        // the GetData order exactly.
        if (Tag == LoreEventTag.REPOSITORY_CREATE)
        {
            return GetData<LoreRepositoryCreateEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REPOSITORY_CLONE_BEGIN)
        {
            return GetData<LoreRepositoryCloneBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REPOSITORY_CLONE_PROGRESS)
        {
            return GetData<LoreRepositoryCloneProgressEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REPOSITORY_CLONE_END)
        {
            return GetData<LoreRepositoryCloneEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.DEPENDENCY_RESOLVE_BEGIN)
        {
            return GetData<LoreDependencyResolveBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.DEPENDENCY_RESOLVE_ITEM)
        {
            return GetData<LoreDependencyResolveItemEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.DEPENDENCY_RESOLVE_END)
        {
            return GetData<LoreDependencyResolveEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REPOSITORY_DATA)
        {
            return GetData<LoreRepositoryDataEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REPOSITORY_CONFIG_GET)
        {
            return GetData<LoreRepositoryConfigGetEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REPOSITORY_DUMP_BEGIN)
        {
            return GetData<LoreRepositoryDumpBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REPOSITORY_DUMP_END)
        {
            return GetData<LoreRepositoryDumpEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REPOSITORY_LIST_ENTRY)
        {
            return GetData<LoreRepositoryListEntryEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REPOSITORY_INSTANCE)
        {
            return GetData<LoreRepositoryInstanceEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REPOSITORY_VERIFY_STATE_BEGIN)
        {
            return GetData<LoreRepositoryVerifyStateBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REPOSITORY_VERIFY_STATE_END)
        {
            return GetData<LoreRepositoryVerifyStateEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REPOSITORY_VERIFY_FRAGMENT)
        {
            return GetData<LoreRepositoryVerifyFragmentEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REPOSITORY_VERIFY_FRAGMENT_MATCH)
        {
            return GetData<LoreRepositoryVerifyFragmentMatchEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REPOSITORY_VERIFY_FRAGMENT_REMOTE)
        {
            return GetData<LoreRepositoryVerifyFragmentRemoteEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REPOSITORY_STATE_DUMP)
        {
            return GetData<LoreRepositoryStateDumpEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REPOSITORY_STATE_DUMP_NODE)
        {
            return GetData<LoreRepositoryStateDumpNodeEventDataFFI>().Clone();
        }
        // Status events are cloned one at a time. Keeping a full status therefore means calling
        // Clone inside the callback for each REPOSITORY_STATUS_ event, because once Dispose has
        // run every call throws.
        if (Tag == LoreEventTag.REPOSITORY_STATUS_REVISION)
        {
            return GetData<LoreRepositoryStatusRevisionEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REPOSITORY_STATUS_FILE)
        {
            return GetData<LoreRepositoryStatusFileEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REPOSITORY_STATUS_COUNT)
        {
            return GetData<LoreRepositoryStatusCountEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REPOSITORY_STATUS_SUMMARY)
        {
            return GetData<LoreRepositoryStatusSummaryEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REPOSITORY_STORE_IMMUTABLE_QUERY)
        {
            return GetData<LoreRepositoryStoreImmutableQueryEventDataFFI>().Clone();
        }
        // The commit tags are cloned through four separate payload types, including
        // REVISION_COMMIT_REVISION, which comes after END here as it does in GetData.
        if (Tag == LoreEventTag.REVISION_COMMIT_BEGIN)
        {
            return GetData<LoreRevisionCommitBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_COMMIT_PROGRESS)
        {
            return GetData<LoreRevisionCommitProgressEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_COMMIT_END)
        {
            return GetData<LoreRevisionCommitEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_COMMIT_REVISION)
        {
            return GetData<LoreRevisionCommitRevisionEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_INFO)
        {
            return GetData<LoreRevisionInfoEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_INFO_DELTA)
        {
            return GetData<LoreRevisionInfoDeltaEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_DIFF_FILE)
        {
            return GetData<LoreRevisionDiffFileEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_FIND)
        {
            return GetData<LoreRevisionFindEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_HISTORY)
        {
            return GetData<LoreRevisionHistoryEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_HISTORY_ENTRY)
        {
            return GetData<LoreRevisionHistoryEntryEventDataFFI>().Clone();
        }
        // Restore tags reach the restore members in GetData and never the merge-into members, even
        // though the two groups share a layout.
        if (Tag == LoreEventTag.REVISION_RESTORE_FILE_BEGIN)
        {
            return GetData<LoreRevisionRestoreFileBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_RESTORE_FILE)
        {
            return GetData<LoreRevisionRestoreFileEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_RESTORE_FILE_END)
        {
            return GetData<LoreRevisionRestoreFileEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_RESTORE_FRAGMENT_BEGIN)
        {
            return GetData<LoreRevisionRestoreFragmentBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_RESTORE_FRAGMENT_PROGRESS)
        {
            return GetData<LoreRevisionRestoreFragmentProgressEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_RESTORE_FRAGMENT_END)
        {
            return GetData<LoreRevisionRestoreFragmentEndEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_RESTORE_REVISION)
        {
            return GetData<LoreRevisionRestoreRevisionEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_RESTORE_SYNC_BEGIN)
        {
            return GetData<LoreRevisionRestoreSyncBeginEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_RESTORE_SYNC_END)
        {
            return GetData<LoreRevisionRestoreSyncEndEventDataFFI>().Clone();
        }
        // REVISION_RESOLVE sits between the restore and sync tags, matching its position in
        // GetData.
        if (Tag == LoreEventTag.REVISION_RESOLVE)
        {
            return GetData<LoreRevisionResolveEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_SYNC_TARGET)
        {
            return GetData<LoreRevisionSyncTargetEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_SYNC_FILE)
        {
            return GetData<LoreRevisionSyncFileEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_SYNC_PROGRESS)
        {
            return GetData<LoreRevisionSyncProgressEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_SYNC_REVISION)
        {
            return GetData<LoreRevisionSyncRevisionEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_BISECT)
        {
            return GetData<LoreRevisionBisectEventDataFFI>().Clone();
        }
        // Notification tags go through the same chain as every other tag, with no separate path
        // for them.
        if (Tag == LoreEventTag.NOTIFICATION_BRANCH_CREATED)
        {
            return GetData<LoreNotificationBranchCreatedEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.NOTIFICATION_BRANCH_DELETED)
        {
            return GetData<LoreNotificationBranchDeletedEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.NOTIFICATION_BRANCH_PUSHED)
        {
            return GetData<LoreNotificationBranchPushedEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.NOTIFICATION_RESOURCE_LOCKED)
        {
            return GetData<LoreNotificationResourceLockedEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.NOTIFICATION_RESOURCE_UNLOCKED)
        {
            return GetData<LoreNotificationResourceUnlockedEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.NOTIFICATION_SUBSCRIBED)
        {
            return GetData<LoreNotificationSubscribedEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.NOTIFICATION_UNSUBSCRIBED)
        {
            return GetData<LoreNotificationUnsubscribedEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.SHARED_STORE_CREATE)
        {
            return GetData<LoreSharedStoreCreateEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.SHARED_STORE_INFO)
        {
            return GetData<LoreSharedStoreInfoEventDataFFI>().Clone();
        }
        // LINK_STAGED_ENTRY appears here, far from LINK_CHANGE and LINK_ENTRY, matching its late
        // position in GetData.
        if (Tag == LoreEventTag.LINK_STAGED_ENTRY)
        {
            return GetData<LoreLinkStagedEntryEventDataFFI>().Clone();
        }
        // The storage tags follow, and like the others each is looked up by a full equality test
        // on Tag.
        if (Tag == LoreEventTag.STORAGE_OPENED)
        {
            return GetData<LoreStorageOpenedEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.STORAGE_PUT_ITEM_COMPLETE)
        {
            return GetData<LoreStoragePutItemCompleteEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.STORAGE_GET_HEADER)
        {
            return GetData<LoreStorageGetHeaderEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.STORAGE_GET_DATA)
        {
            return GetData<LoreStorageGetDataEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.STORAGE_GET_ITEM_COMPLETE)
        {
            return GetData<LoreStorageGetItemCompleteEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.STORAGE_GET_METADATA_ITEM_COMPLETE)
        {
            return GetData<LoreStorageGetMetadataItemCompleteEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.STORAGE_COPY_ITEM_COMPLETE)
        {
            return GetData<LoreStorageCopyItemCompleteEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.STORAGE_OBLITERATE_ITEM_COMPLETE)
        {
            return GetData<LoreStorageObliterateItemCompleteEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.STORAGE_UPLOAD_ITEM_COMPLETE)
        {
            return GetData<LoreStorageUploadItemCompleteEventDataFFI>().Clone();
        }
        // The REVISION_TREE_ tags are tested last, so cloning one of them costs more Tag reads
        // than any other event.
        if (Tag == LoreEventTag.REVISION_TREE_LOADED)
        {
            return GetData<LoreRevisionTreeLoadedEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_TREE_RESOLVE_PATH_COMPLETE)
        {
            return GetData<LoreRevisionTreeResolvePathCompleteEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_TREE_CHILD)
        {
            return GetData<LoreRevisionTreeChildEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_TREE_NODE_INFO)
        {
            return GetData<LoreRevisionTreeNodeInfoEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_TREE_NODE_PATH)
        {
            return GetData<LoreRevisionTreeNodePathEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_TREE_ADD_COMPLETE)
        {
            return GetData<LoreRevisionTreeAddCompleteEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_TREE_DELETE_COMPLETE)
        {
            return GetData<LoreRevisionTreeDeleteCompleteEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_TREE_MODIFY_COMPLETE)
        {
            return GetData<LoreRevisionTreeModifyCompleteEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_TREE_MOVE_COMPLETE)
        {
            return GetData<LoreRevisionTreeMoveCompleteEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_TREE_METADATA_SET_COMPLETE)
        {
            return GetData<LoreRevisionTreeMetadataSetCompleteEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_TREE_METADATA_GET_COMPLETE)
        {
            return GetData<LoreRevisionTreeMetadataGetCompleteEventDataFFI>().Clone();
        }
        if (Tag == LoreEventTag.REVISION_TREE_COMMIT_COMPLETE)
        {
            return GetData<LoreRevisionTreeCommitCompleteEventDataFFI>().Clone();
        }
        // For this final tag, Clone reads Tag once per test above plus once in GetData. GetData
        // itself runs through all of its type comparisons before its last branch matches.
        if (Tag == LoreEventTag.REVISION_TREE_CLOSE_COMPLETE)
        {
            return GetData<LoreRevisionTreeCloseCompleteEventDataFFI>().Clone();
        }

        // Reached only when Tag matches none of the tests, for example a LoreEventTag value read
        // from native memory that has no branch here. Formatting the tag calls the enum's
        // ToString, which prints the number when the value is not a named member. Tag is read once
        // more here, after another disposed check.
        throw new InvalidOperationException($"Unable to clone event, unknown tag {Tag}.");
    }

    /// <summary>
    /// Marks the instance as disposed so further accesses fail.
    /// </summary>
    public void Dispose()
    {
        // Only sets the flag: the pointer is not cleared or freed and no native call is made, so
        // disposing twice has no further effect. Any LoreEvent already returned by Clone is not
        // touched by this call, while later Tag, GetData and Clone calls throw
        // ObjectDisposedException.
        disposed = true;
    }
}
