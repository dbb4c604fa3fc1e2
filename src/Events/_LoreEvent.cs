/*
 * Exposes a C-style tagged union: a LoreEventTag discriminator at byte 0 and 213 payload structs
 * that all overlap starting at byte 8, so one value holds exactly one event's data at a time. A
 * reader checks Tag first, then calls the single property whose payload matches it. That getter
 * pins the struct, takes the address of its own field and hands the pointer to the matching FFI
 * type's From. No member assigns a field, so the contents are whatever bytes the value was created
 * or copied with. No getter consults Tag, so choosing the right property is the caller's job.
 */
using LoreVcs.Types.Enums;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events;

/// <summary>
/// Explicit layout is what lets every payload field below sit at the same offset; sequential layout
/// would lay them end to end. The struct's size is 8 plus the largest payload, rounded up to the
/// struct's alignment. For example, a largest payload of 36 bytes with 8-byte alignment gives 8 +
/// 36 = 44, rounded to 48. The getters take pointers to these fields, so every payload type has to
/// stay unmanaged. A reference-type field could neither be pointed at nor overlap other fields
/// under explicit layout.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
internal struct _LoreEvent
{
    /// <summary>
    /// Discriminator naming which overlapping payload holds meaningful bytes. It sits alone at
    /// offset 0 and payloads start at 8, so an enum of any underlying type fits without touching
    /// payload bytes. If it is narrower than 8 bytes, the gap up to offset 8 is padding that no
    /// member reads.
    /// </summary>
    [field: FieldOffset(0)] private LoreEventTag tag;

    /// <summary>
    /// First of the overlapping payload fields. Every field from here down to
    /// revision_tree_close_complete is placed at offset 8, so each begins at the same address,
    /// (byte*)&amp;this + 8. Declaration order has no effect on layout because each offset is
    /// explicit, so fields may be regrouped freely. Changing an offset or a payload type's size
    /// does change the bytes every getter reads.
    /// </summary>
    [field: FieldOffset(8)] private _LoreProgressEventData progress;
    /// <summary>
    /// The error payload shares storage with progress and all the rest, and nothing here gives it
    /// priority. A value carries error data only when Tag says so; otherwise these bytes belong to
    /// another payload.
    /// </summary>
    [field: FieldOffset(8)] private _LoreErrorEventData error;
    /// <summary>
    /// complete and end are separate overlapping layouts. Even if their structs had identical
    /// fields, only Tag would tell which one a given value carries.
    /// </summary>
    [field: FieldOffset(8)] private _LoreCompleteEventData complete;
    /// <summary>
    /// The metadata field is distinct from metadata_clear_file and metadata_clear_revision further
    /// down; each is its own payload type at the same offset.
    /// </summary>
    [field: FieldOffset(8)] private _LoreMetadataEventData metadata;
    /// <summary>
    /// log is an ordinary payload like the others. A consumer that only wants logging still has to
    /// check Tag before reading it, because the Log getter does not.
    /// </summary>
    [field: FieldOffset(8)] private _LoreLogEventData log;
    [field: FieldOffset(8)] private _LoreEndEventData end;
    [field: FieldOffset(8)] private _LoreMaintenanceEventData maintenance;
    /// <summary>
    /// Four auth payloads follow. They overlap each other and every other payload, so copying a
    /// _LoreEvent copies all union bytes together with the tag, whichever payload is active.
    /// </summary>
    [field: FieldOffset(8)] private _LoreAuthUrlEventData auth_url;
    [field: FieldOffset(8)] private _LoreAuthUserInfoEventData auth_user_info;
    [field: FieldOffset(8)] private _LoreAuthUserTokenEventData auth_user_token;
    [field: FieldOffset(8)] private _LoreAuthIdentityEventData auth_identity;
    /// <summary>
    /// Branch payloads start here. branch_list_begin, branch_list_entry and branch_list_end are
    /// three separate layouts. Whether they arrive in that order is decided by whatever produces
    /// the events, not by this struct, which holds one event per value.
    /// </summary>
    [field: FieldOffset(8)] private _LoreBranchCreateEventData branch_create;
    [field: FieldOffset(8)] private _LoreBranchMultipleInstanceEventData branch_multiple_instance;
    [field: FieldOffset(8)] private _LoreBranchArchiveEventData branch_archive;
    [field: FieldOffset(8)] private _LoreBranchListBeginEventData branch_list_begin;
    [field: FieldOffset(8)] private _LoreBranchListEntryEventData branch_list_entry;
    [field: FieldOffset(8)] private _LoreBranchListEndEventData branch_list_end;
    /// <summary>
    /// Merge-abort begin and end are separate payload types even though their names bracket one
    /// action. A _LoreEvent has room for only one payload, so a consumer tracking the pair keeps
    /// its own state across values.
    /// </summary>
    [field: FieldOffset(8)] private _LoreBranchMergeAbortBeginEventData branch_merge_abort_begin;
    [field: FieldOffset(8)] private _LoreBranchMergeAbortEndEventData branch_merge_abort_end;
    [field: FieldOffset(8)] private _LoreBranchInfoEventData branch_info;
    /// <summary>
    /// By name, the branch diff family nests change and conflict begin/end pairs inside an outer
    /// begin/end pair. Each is a distinct payload at offset 8, and Tag is the only way to tell
    /// branch_diff_change from branch_diff_change_begin.
    /// </summary>
    [field: FieldOffset(8)] private _LoreBranchDiffBeginEventData branch_diff_begin;
    [field: FieldOffset(8)] private _LoreBranchDiffChangeBeginEventData branch_diff_change_begin;
    [field: FieldOffset(8)] private _LoreBranchDiffChangeEventData branch_diff_change;
    [field: FieldOffset(8)] private _LoreBranchDiffChangeEndEventData branch_diff_change_end;
    [field: FieldOffset(8)] private _LoreBranchDiffConflictBeginEventData branch_diff_conflict_begin;
    [field: FieldOffset(8)] private _LoreBranchDiffConflictEventData branch_diff_conflict;
    [field: FieldOffset(8)] private _LoreBranchDiffConflictEndEventData branch_diff_conflict_end;
    [field: FieldOffset(8)] private _LoreBranchDiffEndEventData branch_diff_end;
    /// <summary>
    /// branch_latest_list_entry has no begin or end field of its own in this struct; it is a
    /// standalone payload like any other.
    /// </summary>
    [field: FieldOffset(8)] private _LoreBranchLatestListEntryEventData branch_latest_list_entry;
    /// <summary>
    /// Merge payloads run from here through branch_merge_start_end: conflicts, per-file and
    /// per-revision resolve and unresolve, the merge-into file, fragment and sync phases, and
    /// start. They overlap at offset 8 like all the others. Adding a merge payload larger than
    /// every existing one would grow every _LoreEvent, not just merge events.
    /// </summary>
    [field: FieldOffset(8)] private _LoreBranchMergeConflictFileEventData branch_merge_conflict_file;
    [field: FieldOffset(8)] private _LoreBranchMergeLinkSkippedEventData branch_merge_link_skipped;
    [field: FieldOffset(8)] private _LoreBranchMergeUnresolveFileEventData branch_merge_unresolve_file;
    [field: FieldOffset(8)] private _LoreBranchMergeUnresolveRevisionEventData branch_merge_unresolve_revision;
    [field: FieldOffset(8)] private _LoreBranchMergeIntoFileBeginEventData branch_merge_into_file_begin;
    [field: FieldOffset(8)] private _LoreBranchMergeIntoFileEventData branch_merge_into_file;
    [field: FieldOffset(8)] private _LoreBranchMergeIntoFileEndEventData branch_merge_into_file_end;
    [field: FieldOffset(8)] private _LoreBranchMergeIntoFragmentBeginEventData branch_merge_into_fragment_begin;
    /// <summary>
    /// A progress-style payload between fragment begin and end, independent of the generic progress
    /// field at the top. Reading Progress on a value tagged for this payload reinterprets its bytes
    /// as the other layout.
    /// </summary>
    [field: FieldOffset(8)] private _LoreBranchMergeIntoFragmentProgressEventData branch_merge_into_fragment_progress;
    [field: FieldOffset(8)] private _LoreBranchMergeIntoFragmentEndEventData branch_merge_into_fragment_end;
    [field: FieldOffset(8)] private _LoreBranchMergeIntoRevisionEventData branch_merge_into_revision;
    [field: FieldOffset(8)] private _LoreBranchMergeIntoSyncBeginEventData branch_merge_into_sync_begin;
    [field: FieldOffset(8)] private _LoreBranchMergeIntoSyncEndEventData branch_merge_into_sync_end;
    [field: FieldOffset(8)] private _LoreBranchMergeResolveFileEventData branch_merge_resolve_file;
    [field: FieldOffset(8)] private _LoreBranchMergeResolveRevisionEventData branch_merge_resolve_revision;
    [field: FieldOffset(8)] private _LoreBranchMergeStartBeginEventData branch_merge_start_begin;
    [field: FieldOffset(8)] private _LoreBranchMergeStartEndEventData branch_merge_start_end;
    /// <summary>
    /// Cherry-pick payloads mirror the merge ones by name: start, abort, conflict, resolve and
    /// unresolve. Each still has its own struct type, so a shared naming pattern does not let one
    /// be read through another's getter.
    /// </summary>
    [field: FieldOffset(8)] private _LoreCherryPickStartBeginEventData cherry_pick_start_begin;
    [field: FieldOffset(8)] private _LoreCherryPickStartEndEventData cherry_pick_start_end;
    [field: FieldOffset(8)] private _LoreCherryPickAbortBeginEventData cherry_pick_abort_begin;
    [field: FieldOffset(8)] private _LoreCherryPickAbortEndEventData cherry_pick_abort_end;
    [field: FieldOffset(8)] private _LoreCherryPickConflictFileEventData cherry_pick_conflict_file;
    [field: FieldOffset(8)] private _LoreCherryPickUnresolveFileEventData cherry_pick_unresolve_file;
    [field: FieldOffset(8)] private _LoreCherryPickUnresolveRevisionEventData cherry_pick_unresolve_revision;
    [field: FieldOffset(8)] private _LoreCherryPickResolveFileEventData cherry_pick_resolve_file;
    [field: FieldOffset(8)] private _LoreCherryPickResolveRevisionEventData cherry_pick_resolve_revision;
    /// <summary>
    /// Revert payloads follow the same naming pattern as cherry-pick, again with separate types for
    /// file-level and revision-level resolve and unresolve.
    /// </summary>
    [field: FieldOffset(8)] private _LoreRevertStartBeginEventData revert_start_begin;
    [field: FieldOffset(8)] private _LoreRevertStartEndEventData revert_start_end;
    [field: FieldOffset(8)] private _LoreRevertAbortBeginEventData revert_abort_begin;
    [field: FieldOffset(8)] private _LoreRevertAbortEndEventData revert_abort_end;
    [field: FieldOffset(8)] private _LoreRevertResolveFileEventData revert_resolve_file;
    [field: FieldOffset(8)] private _LoreRevertResolveRevisionEventData revert_resolve_revision;
    [field: FieldOffset(8)] private _LoreRevertConflictFileEventData revert_conflict_file;
    [field: FieldOffset(8)] private _LoreRevertUnresolveFileEventData revert_unresolve_file;
    [field: FieldOffset(8)] private _LoreRevertUnresolveRevisionEventData revert_unresolve_revision;
    /// <summary>
    /// branch_protect and branch_unprotect are not adjacent in declaration order; with explicit
    /// offsets, that placement changes nothing.
    /// </summary>
    [field: FieldOffset(8)] private _LoreBranchProtectEventData branch_protect;
    /// <summary>
    /// Push payloads run through branch_push_revision_push_end. By name they nest revision update,
    /// fragment, branch create and revision push phases, each a begin/end pair with progress or
    /// update payloads in between.
    /// </summary>
    [field: FieldOffset(8)] private _LoreBranchPushEventData branch_push;
    [field: FieldOffset(8)] private _LoreBranchPushRevisionUpdateBeginEventData branch_push_revision_update_begin;
    [field: FieldOffset(8)] private _LoreBranchPushRevisionUpdateEndEventData branch_push_revision_update_end;
    [field: FieldOffset(8)] private _LoreBranchPushFragmentBeginEventData branch_push_fragment_begin;
    [field: FieldOffset(8)] private _LoreBranchPushFragmentProgressEventData branch_push_fragment_progress;
    [field: FieldOffset(8)] private _LoreBranchPushFragmentEndEventData branch_push_fragment_end;
    [field: FieldOffset(8)] private _LoreBranchPushBranchCreateBeginEventData branch_push_branch_create_begin;
    [field: FieldOffset(8)] private _LoreBranchPushBranchCreateEndEventData branch_push_branch_create_end;
    [field: FieldOffset(8)] private _LoreBranchPushRevisionPushBeginEventData branch_push_revision_push_begin;
    [field: FieldOffset(8)] private _LoreBranchPushRevisionPushUpdateEventData branch_push_revision_push_update;
    [field: FieldOffset(8)] private _LoreBranchPushRevisionPushEndEventData branch_push_revision_push_end;
    /// <summary>
    /// branch_reset and the switch begin/end pair close the branch group; switch begin and switch
    /// end are two distinct payload types.
    /// </summary>
    [field: FieldOffset(8)] private _LoreBranchResetEventData branch_reset;
    [field: FieldOffset(8)] private _LoreBranchSwitchBeginEventData branch_switch_begin;
    [field: FieldOffset(8)] private _LoreBranchSwitchEndEventData branch_switch_end;
    [field: FieldOffset(8)] private _LoreBranchUnprotectEventData branch_unprotect;
    /// <summary>
    /// File payloads begin here. file_write and fragment_write further down are different layouts,
    /// even though both carry "write" in the name.
    /// </summary>
    [field: FieldOffset(8)] private _LoreFileInfoEventData file_info;
    [field: FieldOffset(8)] private _LoreFileDiffEventData file_diff;
    [field: FieldOffset(8)] private _LoreFileHashEventData file_hash;
    [field: FieldOffset(8)] private _LoreFileHistoryEventData file_history;
    [field: FieldOffset(8)] private _LoreFileWriteEventData file_write;
    [field: FieldOffset(8)] private _LoreFileObliterateEventData file_obliterate;
    [field: FieldOffset(8)] private _LoreFileDumpEventData file_dump;
    /// <summary>
    /// Dependency add and remove each have begin, entry and end payloads. Dependency list adds a
    /// per-file level, list_file and list_file_end, around its entries. A consumer rebuilding that
    /// list tracks two levels of nesting across separate values.
    /// </summary>
    [field: FieldOffset(8)] private _LoreFileDependencyAddBeginEventData file_dependency_add_begin;
    [field: FieldOffset(8)] private _LoreFileDependencyAddEntryEventData file_dependency_add_entry;
    [field: FieldOffset(8)] private _LoreFileDependencyAddEndEventData file_dependency_add_end;
    [field: FieldOffset(8)] private _LoreFileDependencyRemoveBeginEventData file_dependency_remove_begin;
    [field: FieldOffset(8)] private _LoreFileDependencyRemoveEntryEventData file_dependency_remove_entry;
    [field: FieldOffset(8)] private _LoreFileDependencyRemoveEndEventData file_dependency_remove_end;
    [field: FieldOffset(8)] private _LoreFileDependencyListBeginEventData file_dependency_list_begin;
    [field: FieldOffset(8)] private _LoreFileDependencyListFileEventData file_dependency_list_file;
    [field: FieldOffset(8)] private _LoreFileDependencyListEntryEventData file_dependency_list_entry;
    [field: FieldOffset(8)] private _LoreFileDependencyListFileEndEventData file_dependency_list_file_end;
    [field: FieldOffset(8)] private _LoreFileDependencyListEndEventData file_dependency_list_end;
    /// <summary>
    /// file_reset_file is declared after file_reset_end. Offsets are explicit, so declaration order
    /// says nothing about the order in which events occur.
    /// </summary>
    [field: FieldOffset(8)] private _LoreFileResetBeginEventData file_reset_begin;
    [field: FieldOffset(8)] private _LoreFileResetProgressEventData file_reset_progress;
    [field: FieldOffset(8)] private _LoreFileResetEndEventData file_reset_end;
    [field: FieldOffset(8)] private _LoreFileResetFileEventData file_reset_file;
    /// <summary>
    /// filter_exclude sits between the reset and stage groups only in declaration; it overlaps all
    /// other payloads like every field here.
    /// </summary>
    [field: FieldOffset(8)] private _LoreFilterExcludeEventData filter_exclude;
    /// <summary>
    /// Stage and unstage each provide begin, progress, end, revision and file payloads: ten
    /// distinct types at the same offset.
    /// </summary>
    [field: FieldOffset(8)] private _LoreFileStageBeginEventData file_stage_begin;
    [field: FieldOffset(8)] private _LoreFileStageProgressEventData file_stage_progress;
    [field: FieldOffset(8)] private _LoreFileStageEndEventData file_stage_end;
    [field: FieldOffset(8)] private _LoreFileStageRevisionEventData file_stage_revision;
    [field: FieldOffset(8)] private _LoreFileStageFileEventData file_stage_file;
    [field: FieldOffset(8)] private _LoreFileUnstageBeginEventData file_unstage_begin;
    [field: FieldOffset(8)] private _LoreFileUnstageProgressEventData file_unstage_progress;
    [field: FieldOffset(8)] private _LoreFileUnstageEndEventData file_unstage_end;
    [field: FieldOffset(8)] private _LoreFileUnstageRevisionEventData file_unstage_revision;
    [field: FieldOffset(8)] private _LoreFileUnstageFileEventData file_unstage_file;
    /// <summary>
    /// fragment_write, the layer payloads and the link payloads follow. link_staged_entry belongs
    /// with link_entry by name but is declared further down, after the shared store fields.
    /// </summary>
    [field: FieldOffset(8)] private _LoreFragmentWriteEventData fragment_write;
    [field: FieldOffset(8)] private _LoreLayerAddEventData layer_add;
    [field: FieldOffset(8)] private _LoreLayerEntryEventData layer_entry;
    [field: FieldOffset(8)] private _LoreLayerRemoveEventData layer_remove;
    [field: FieldOffset(8)] private _LoreLayerStagedEntryEventData layer_staged_entry;
    [field: FieldOffset(8)] private _LoreLinkChangeEventData link_change;
    [field: FieldOffset(8)] private _LoreLinkEntryEventData link_entry;
    /// <summary>
    /// Lock payloads: acquire and its ignore variant, status and query each with a begin payload,
    /// and release with a not-found variant. A not-found release has its own payload type rather
    /// than a field inside lock_file_release, so a consumer interested in releases reads whichever
    /// one Tag names.
    /// </summary>
    [field: FieldOffset(8)] private _LoreLockFileAcquireEventData lock_file_acquire;
    [field: FieldOffset(8)] private _LoreLockFileAcquireIgnoreEventData lock_file_acquire_ignore;
    [field: FieldOffset(8)] private _LoreLockFileStatusBeginEventData lock_file_status_begin;
    [field: FieldOffset(8)] private _LoreLockFileStatusEventData lock_file_status;
    [field: FieldOffset(8)] private _LoreLockFileQueryBeginEventData lock_file_query_begin;
    [field: FieldOffset(8)] private _LoreLockFileQueryEventData lock_file_query;
    [field: FieldOffset(8)] private _LoreLockFileReleaseEventData lock_file_release;
    [field: FieldOffset(8)] private _LoreLockFileReleaseNotFoundEventData lock_file_release_not_found;
    /// <summary>
    /// Metadata clearing is split into file and revision payloads, and path_ignore follows as a
    /// separate layout.
    /// </summary>
    [field: FieldOffset(8)] private _LoreMetadataClearFileEventData metadata_clear_file;
    [field: FieldOffset(8)] private _LoreMetadataClearRevisionEventData metadata_clear_revision;
    [field: FieldOffset(8)] private _LorePathIgnoreEventData path_ignore;
    /// <summary>
    /// Repository payloads run through repository_store_immutable_query. They include clone begin,
    /// progress and end, and the dependency resolve trio, which is declared in this group although
    /// its names lack the repository prefix.
    /// </summary>
    [field: FieldOffset(8)] private _LoreRepositoryCreateEventData repository_create;
    [field: FieldOffset(8)] private _LoreRepositoryCloneBeginEventData repository_clone_begin;
    [field: FieldOffset(8)] private _LoreRepositoryCloneProgressEventData repository_clone_progress;
    [field: FieldOffset(8)] private _LoreRepositoryCloneEndEventData repository_clone_end;
    [field: FieldOffset(8)] private _LoreDependencyResolveBeginEventData dependency_resolve_begin;
    [field: FieldOffset(8)] private _LoreDependencyResolveItemEventData dependency_resolve_item;
    [field: FieldOffset(8)] private _LoreDependencyResolveEndEventData dependency_resolve_end;
    [field: FieldOffset(8)] private _LoreRepositoryDataEventData repository_data;
    [field: FieldOffset(8)] private _LoreRepositoryConfigGetEventData repository_config_get;
    [field: FieldOffset(8)] private _LoreRepositoryDumpBeginEventData repository_dump_begin;
    [field: FieldOffset(8)] private _LoreRepositoryDumpEndEventData repository_dump_end;
    [field: FieldOffset(8)] private _LoreRepositoryListEntryEventData repository_list_entry;
    [field: FieldOffset(8)] private _LoreRepositoryInstanceEventData repository_instance;
    /// <summary>
    /// By name, verify-state begin and end bracket three fragment verification payloads: plain,
    /// match and remote.
    /// </summary>
    [field: FieldOffset(8)] private _LoreRepositoryVerifyStateBeginEventData repository_verify_state_begin;
    [field: FieldOffset(8)] private _LoreRepositoryVerifyStateEndEventData repository_verify_state_end;
    [field: FieldOffset(8)] private _LoreRepositoryVerifyFragmentEventData repository_verify_fragment;
    [field: FieldOffset(8)] private _LoreRepositoryVerifyFragmentMatchEventData repository_verify_fragment_match;
    [field: FieldOffset(8)] private _LoreRepositoryVerifyFragmentRemoteEventData repository_verify_fragment_remote;
    /// <summary>
    /// State dump and state dump node are separate layouts. One _LoreEvent value can hold only one
    /// node payload, so several nodes need several values.
    /// </summary>
    [field: FieldOffset(8)] private _LoreRepositoryStateDumpEventData repository_state_dump;
    [field: FieldOffset(8)] private _LoreRepositoryStateDumpNodeEventData repository_state_dump_node;
    /// <summary>
    /// Status revision, file, count and summary are four payload types. Nothing here links them, so
    /// grouping status output is left to whoever reads successive values.
    /// </summary>
    [field: FieldOffset(8)] private _LoreRepositoryStatusRevisionEventData repository_status_revision;
    [field: FieldOffset(8)] private _LoreRepositoryStatusFileEventData repository_status_file;
    [field: FieldOffset(8)] private _LoreRepositoryStatusCountEventData repository_status_count;
    [field: FieldOffset(8)] private _LoreRepositoryStatusSummaryEventData repository_status_summary;
    [field: FieldOffset(8)] private _LoreRepositoryStoreImmutableQueryEventData repository_store_immutable_query;
    /// <summary>
    /// Revision payloads start here: commit begin, progress, end and revision, followed by info,
    /// delta, diff, find, history and the restore family.
    /// </summary>
    [field: FieldOffset(8)] private _LoreRevisionCommitBeginEventData revision_commit_begin;
    [field: FieldOffset(8)] private _LoreRevisionCommitProgressEventData revision_commit_progress;
    [field: FieldOffset(8)] private _LoreRevisionCommitEndEventData revision_commit_end;
    [field: FieldOffset(8)] private _LoreRevisionCommitRevisionEventData revision_commit_revision;
    [field: FieldOffset(8)] private _LoreRevisionInfoEventData revision_info;
    [field: FieldOffset(8)] private _LoreRevisionInfoDeltaEventData revision_info_delta;
    [field: FieldOffset(8)] private _LoreRevisionDiffFileEventData revision_diff_file;
    [field: FieldOffset(8)] private _LoreRevisionFindEventData revision_find;
    [field: FieldOffset(8)] private _LoreRevisionHistoryEventData revision_history;
    [field: FieldOffset(8)] private _LoreRevisionHistoryEntryEventData revision_history_entry;
    /// <summary>
    /// Restore mirrors the merge-into structure: file begin/end, fragment begin/progress/end, a
    /// revision payload and sync begin/end.
    /// </summary>
    [field: FieldOffset(8)] private _LoreRevisionRestoreFileBeginEventData revision_restore_file_begin;
    [field: FieldOffset(8)] private _LoreRevisionRestoreFileEventData revision_restore_file;
    [field: FieldOffset(8)] private _LoreRevisionRestoreFileEndEventData revision_restore_file_end;
    [field: FieldOffset(8)] private _LoreRevisionRestoreFragmentBeginEventData revision_restore_fragment_begin;
    [field: FieldOffset(8)] private _LoreRevisionRestoreFragmentProgressEventData revision_restore_fragment_progress;
    [field: FieldOffset(8)] private _LoreRevisionRestoreFragmentEndEventData revision_restore_fragment_end;
    [field: FieldOffset(8)] private _LoreRevisionRestoreRevisionEventData revision_restore_revision;
    [field: FieldOffset(8)] private _LoreRevisionRestoreSyncBeginEventData revision_restore_sync_begin;
    [field: FieldOffset(8)] private _LoreRevisionRestoreSyncEndEventData revision_restore_sync_end;
    /// <summary>
    /// revision_resolve, the four sync payloads and revision_bisect close the revision group.
    /// </summary>
    [field: FieldOffset(8)] private _LoreRevisionResolveEventData revision_resolve;
    [field: FieldOffset(8)] private _LoreRevisionSyncTargetEventData revision_sync_target;
    [field: FieldOffset(8)] private _LoreRevisionSyncFileEventData revision_sync_file;
    [field: FieldOffset(8)] private _LoreRevisionSyncProgressEventData revision_sync_progress;
    [field: FieldOffset(8)] private _LoreRevisionSyncRevisionEventData revision_sync_revision;
    [field: FieldOffset(8)] private _LoreRevisionBisectEventData revision_bisect;
    /// <summary>
    /// Notification payloads share the same storage as operation payloads, so a single switch on
    /// Tag can dispatch both kinds. There is no separate notification struct in this union.
    /// </summary>
    [field: FieldOffset(8)] private _LoreNotificationBranchCreatedEventData notification_branch_created;
    [field: FieldOffset(8)] private _LoreNotificationBranchDeletedEventData notification_branch_deleted;
    [field: FieldOffset(8)] private _LoreNotificationBranchPushedEventData notification_branch_pushed;
    [field: FieldOffset(8)] private _LoreNotificationResourceLockedEventData notification_resource_locked;
    [field: FieldOffset(8)] private _LoreNotificationResourceUnlockedEventData notification_resource_unlocked;
    [field: FieldOffset(8)] private _LoreNotificationSubscribedEventData notification_subscribed;
    [field: FieldOffset(8)] private _LoreNotificationUnsubscribedEventData notification_unsubscribed;
    /// <summary>
    /// Shared store payloads. link_staged_entry comes after them, declared apart from link_change
    /// and link_entry.
    /// </summary>
    [field: FieldOffset(8)] private _LoreSharedStoreCreateEventData shared_store_create;
    [field: FieldOffset(8)] private _LoreSharedStoreInfoEventData shared_store_info;
    [field: FieldOffset(8)] private _LoreLinkStagedEntryEventData link_staged_entry;
    /// <summary>
    /// Storage payloads are mostly named for a completed item operation: put, get, metadata get,
    /// copy, obliterate and upload. storage_opened and the header and data payloads for get
    /// complete the group.
    /// </summary>
    [field: FieldOffset(8)] private _LoreStorageOpenedEventData storage_opened;
    [field: FieldOffset(8)] private _LoreStoragePutItemCompleteEventData storage_put_item_complete;
    [field: FieldOffset(8)] private _LoreStorageGetHeaderEventData storage_get_header;
    [field: FieldOffset(8)] private _LoreStorageGetDataEventData storage_get_data;
    [field: FieldOffset(8)] private _LoreStorageGetItemCompleteEventData storage_get_item_complete;
    [field: FieldOffset(8)] private _LoreStorageGetMetadataItemCompleteEventData storage_get_metadata_item_complete;
    [field: FieldOffset(8)] private _LoreStorageCopyItemCompleteEventData storage_copy_item_complete;
    [field: FieldOffset(8)] private _LoreStorageObliterateItemCompleteEventData storage_obliterate_item_complete;
    [field: FieldOffset(8)] private _LoreStorageUploadItemCompleteEventData storage_upload_item_complete;
    /// <summary>
    /// Revision tree payloads finish the union: load, path resolution, child and node info and
    /// path, then a complete payload for each edit operation, commit and close.
    /// </summary>
    [field: FieldOffset(8)] private _LoreRevisionTreeLoadedEventData revision_tree_loaded;
    [field: FieldOffset(8)] private _LoreRevisionTreeResolvePathCompleteEventData revision_tree_resolve_path_complete;
    [field: FieldOffset(8)] private _LoreRevisionTreeChildEventData revision_tree_child;
    [field: FieldOffset(8)] private _LoreRevisionTreeNodeInfoEventData revision_tree_node_info;
    [field: FieldOffset(8)] private _LoreRevisionTreeNodePathEventData revision_tree_node_path;
    [field: FieldOffset(8)] private _LoreRevisionTreeAddCompleteEventData revision_tree_add_complete;
    [field: FieldOffset(8)] private _LoreRevisionTreeDeleteCompleteEventData revision_tree_delete_complete;
    [field: FieldOffset(8)] private _LoreRevisionTreeModifyCompleteEventData revision_tree_modify_complete;
    [field: FieldOffset(8)] private _LoreRevisionTreeMoveCompleteEventData revision_tree_move_complete;
    [field: FieldOffset(8)] private _LoreRevisionTreeMetadataSetCompleteEventData revision_tree_metadata_set_complete;
    [field: FieldOffset(8)] private _LoreRevisionTreeMetadataGetCompleteEventData revision_tree_metadata_get_complete;
    [field: FieldOffset(8)] private _LoreRevisionTreeCommitCompleteEventData revision_tree_commit_complete;
    /// <summary>
    /// Last payload field. Under explicit layout the compiler rejects a field without FieldOffset.
    /// A new payload given any offset other than 8 would not share the union's storage.
    /// </summary>
    [field: FieldOffset(8)] private _LoreRevisionTreeCloseCompleteEventData revision_tree_close_complete;

    /// <summary>
    /// Tag is the one member meaningful on any value; every payload property below assumes the
    /// caller has already matched Tag to it. For example, when Tag names a branch list entry,
    /// BranchListEntry is the property to read. Progress would hand From the same bytes typed as a
    /// progress payload.
    /// </summary>
    public LoreEventTag Tag => tag;

    /// <summary>
    /// Each payload getter follows this pattern. Inside a struct member, this refers to the
    /// caller's variable, which may live inside a heap object, so fixed pins that storage while
    /// &amp;progress is taken; p then equals (byte*)&amp;this + 8. From runs inside the fixed
    /// block, so the pin holds for its whole call, and the pin is released as the return leaves the
    /// block. Anything the returned value keeps that points through p is no longer pinned once the
    /// getter returns.
    /// </summary>
    public unsafe LoreProgressEventDataFFI Progress { get { fixed (_LoreProgressEventData* p = &progress) { return LoreProgressEventDataFFI.From(p); } } }
    /// <summary>
    /// No getter checks Tag. Reading Error on a value whose Tag names progress gives From the
    /// progress bytes reinterpreted as an error payload. Any bytes past the end of the smaller
    /// payload are whatever the union last held there.
    /// </summary>
    public unsafe LoreErrorEventDataFFI Error { get { fixed (_LoreErrorEventData* p = &error) { return LoreErrorEventDataFFI.From(p); } } }
    /// <summary>
    /// Each access pins and calls From again. A caller using several members of one payload keeps
    /// the result in a local rather than reading Complete repeatedly.
    /// </summary>
    public unsafe LoreCompleteEventDataFFI Complete { get { fixed (_LoreCompleteEventData* p = &complete) { return LoreCompleteEventDataFFI.From(p); } } }
    /// <summary>
    /// These getters are not marked readonly. When one is called on a readonly field or an in
    /// parameter, the compiler runs it on a hidden copy, and p points into that copy rather than
    /// the original.
    /// </summary>
    public unsafe LoreMetadataEventDataFFI Metadata { get { fixed (_LoreMetadataEventData* p = &metadata) { return LoreMetadataEventDataFFI.From(p); } } }
    /// <summary>
    /// unsafe is declared per getter, so the struct can be stored and passed without an unsafe
    /// context. Only these property bodies need one, and the project must allow unsafe code for
    /// them to compile.
    /// </summary>
    public unsafe LoreLogEventDataFFI Log { get { fixed (_LoreLogEventData* p = &log) { return LoreLogEventDataFFI.From(p); } } }
    /// <summary>
    /// End reads the end field, which is unrelated to the many properties ending in End, such as
    /// BranchListEnd; each of those has its own field and type.
    /// </summary>
    public unsafe LoreEndEventDataFFI End { get { fixed (_LoreEndEventData* p = &end) { return LoreEndEventDataFFI.From(p); } } }
    public unsafe LoreMaintenanceEventDataFFI Maintenance { get { fixed (_LoreMaintenanceEventData* p = &maintenance) { return LoreMaintenanceEventDataFFI.From(p); } } }
    /// <summary>
    /// The pointer type in each fixed statement must match the field's type exactly, or &amp;field
    /// will not convert. That check catches a getter aimed at a field of another type, but pairing
    /// the right FFI From with the field depends on the declaration alone.
    /// </summary>
    public unsafe LoreAuthUrlEventDataFFI AuthUrl { get { fixed (_LoreAuthUrlEventData* p = &auth_url) { return LoreAuthUrlEventDataFFI.From(p); } } }
    public unsafe LoreAuthUserInfoEventDataFFI AuthUserInfo { get { fixed (_LoreAuthUserInfoEventData* p = &auth_user_info) { return LoreAuthUserInfoEventDataFFI.From(p); } } }
    public unsafe LoreAuthUserTokenEventDataFFI AuthUserToken { get { fixed (_LoreAuthUserTokenEventData* p = &auth_user_token) { return LoreAuthUserTokenEventDataFFI.From(p); } } }
    public unsafe LoreAuthIdentityEventDataFFI AuthIdentity { get { fixed (_LoreAuthIdentityEventData* p = &auth_identity) { return LoreAuthIdentityEventDataFFI.From(p); } } }
    /// <summary>
    /// The struct is internal while these getters are public, so they are reachable only from the
    /// same assembly or from assemblies it grants internal access to.
    /// </summary>
    public unsafe LoreBranchCreateEventDataFFI BranchCreate { get { fixed (_LoreBranchCreateEventData* p = &branch_create) { return LoreBranchCreateEventDataFFI.From(p); } } }
    public unsafe LoreBranchMultipleInstanceEventDataFFI BranchMultipleInstance { get { fixed (_LoreBranchMultipleInstanceEventData* p = &branch_multiple_instance) { return LoreBranchMultipleInstanceEventDataFFI.From(p); } } }
    public unsafe LoreBranchArchiveEventDataFFI BranchArchive { get { fixed (_LoreBranchArchiveEventData* p = &branch_archive) { return LoreBranchArchiveEventDataFFI.From(p); } } }
    /// <summary>
    /// List begin, entry and end getters all read storage at offset 8 of the same value. They
    /// differ only in the static pointer type and the From they call.
    /// </summary>
    public unsafe LoreBranchListBeginEventDataFFI BranchListBegin { get { fixed (_LoreBranchListBeginEventData* p = &branch_list_begin) { return LoreBranchListBeginEventDataFFI.From(p); } } }
    public unsafe LoreBranchListEntryEventDataFFI BranchListEntry { get { fixed (_LoreBranchListEntryEventData* p = &branch_list_entry) { return LoreBranchListEntryEventDataFFI.From(p); } } }
    public unsafe LoreBranchListEndEventDataFFI BranchListEnd { get { fixed (_LoreBranchListEndEventData* p = &branch_list_end) { return LoreBranchListEndEventDataFFI.From(p); } } }
    public unsafe LoreBranchMergeAbortBeginEventDataFFI BranchMergeAbortBegin { get { fixed (_LoreBranchMergeAbortBeginEventData* p = &branch_merge_abort_begin) { return LoreBranchMergeAbortBeginEventDataFFI.From(p); } } }
    public unsafe LoreBranchMergeAbortEndEventDataFFI BranchMergeAbortEnd { get { fixed (_LoreBranchMergeAbortEndEventData* p = &branch_merge_abort_end) { return LoreBranchMergeAbortEndEventDataFFI.From(p); } } }
    public unsafe LoreBranchInfoEventDataFFI BranchInfo { get { fixed (_LoreBranchInfoEventData* p = &branch_info) { return LoreBranchInfoEventDataFFI.From(p); } } }
    /// <summary>
    /// Branch diff getters: a consumer handling the nested change and conflict phases switches on
    /// Tag for each value and picks among these eight.
    /// </summary>
    public unsafe LoreBranchDiffBeginEventDataFFI BranchDiffBegin { get { fixed (_LoreBranchDiffBeginEventData* p = &branch_diff_begin) { return LoreBranchDiffBeginEventDataFFI.From(p); } } }
    public unsafe LoreBranchDiffChangeBeginEventDataFFI BranchDiffChangeBegin { get { fixed (_LoreBranchDiffChangeBeginEventData* p = &branch_diff_change_begin) { return LoreBranchDiffChangeBeginEventDataFFI.From(p); } } }
    public unsafe LoreBranchDiffChangeEventDataFFI BranchDiffChange { get { fixed (_LoreBranchDiffChangeEventData* p = &branch_diff_change) { return LoreBranchDiffChangeEventDataFFI.From(p); } } }
    public unsafe LoreBranchDiffChangeEndEventDataFFI BranchDiffChangeEnd { get { fixed (_LoreBranchDiffChangeEndEventData* p = &branch_diff_change_end) { return LoreBranchDiffChangeEndEventDataFFI.From(p); } } }
    public unsafe LoreBranchDiffConflictBeginEventDataFFI BranchDiffConflictBegin { get { fixed (_LoreBranchDiffConflictBeginEventData* p = &branch_diff_conflict_begin) { return LoreBranchDiffConflictBeginEventDataFFI.From(p); } } }
    public unsafe LoreBranchDiffConflictEventDataFFI BranchDiffConflict { get { fixed (_LoreBranchDiffConflictEventData* p = &branch_diff_conflict) { return LoreBranchDiffConflictEventDataFFI.From(p); } } }
    public unsafe LoreBranchDiffConflictEndEventDataFFI BranchDiffConflictEnd { get { fixed (_LoreBranchDiffConflictEndEventData* p = &branch_diff_conflict_end) { return LoreBranchDiffConflictEndEventDataFFI.From(p); } } }
    public unsafe LoreBranchDiffEndEventDataFFI BranchDiffEnd { get { fixed (_LoreBranchDiffEndEventData* p = &branch_diff_end) { return LoreBranchDiffEndEventDataFFI.From(p); } } }
    public unsafe LoreBranchLatestListEntryEventDataFFI BranchLatestListEntry { get { fixed (_LoreBranchLatestListEntryEventData* p = &branch_latest_list_entry) { return LoreBranchLatestListEntryEventDataFFI.From(p); } } }
    /// <summary>
    /// Passing a _LoreEvent by value copies every byte of the union: the tag plus the largest
    /// payload's worth of storage. Any single getter reads only its own payload's share.
    /// </summary>
    public unsafe LoreBranchMergeConflictFileEventDataFFI BranchMergeConflictFile { get { fixed (_LoreBranchMergeConflictFileEventData* p = &branch_merge_conflict_file) { return LoreBranchMergeConflictFileEventDataFFI.From(p); } } }
    public unsafe LoreBranchMergeLinkSkippedEventDataFFI BranchMergeLinkSkipped { get { fixed (_LoreBranchMergeLinkSkippedEventData* p = &branch_merge_link_skipped) { return LoreBranchMergeLinkSkippedEventDataFFI.From(p); } } }
    public unsafe LoreBranchMergeUnresolveFileEventDataFFI BranchMergeUnresolveFile { get { fixed (_LoreBranchMergeUnresolveFileEventData* p = &branch_merge_unresolve_file) { return LoreBranchMergeUnresolveFileEventDataFFI.From(p); } } }
    public unsafe LoreBranchMergeUnresolveRevisionEventDataFFI BranchMergeUnresolveRevision { get { fixed (_LoreBranchMergeUnresolveRevisionEventData* p = &branch_merge_unresolve_revision) { return LoreBranchMergeUnresolveRevisionEventDataFFI.From(p); } } }
    public unsafe LoreBranchMergeIntoFileBeginEventDataFFI BranchMergeIntoFileBegin { get { fixed (_LoreBranchMergeIntoFileBeginEventData* p = &branch_merge_into_file_begin) { return LoreBranchMergeIntoFileBeginEventDataFFI.From(p); } } }
    public unsafe LoreBranchMergeIntoFileEventDataFFI BranchMergeIntoFile { get { fixed (_LoreBranchMergeIntoFileEventData* p = &branch_merge_into_file) { return LoreBranchMergeIntoFileEventDataFFI.From(p); } } }
    public unsafe LoreBranchMergeIntoFileEndEventDataFFI BranchMergeIntoFileEnd { get { fixed (_LoreBranchMergeIntoFileEndEventData* p = &branch_merge_into_file_end) { return LoreBranchMergeIntoFileEndEventDataFFI.From(p); } } }
    /// <summary>
    /// Fragment getters expose the same storage as every other getter. A wrapper from
    /// BranchMergeIntoFragmentProgress and one from Progress start at the same address but apply
    /// different layouts.
    /// </summary>
    public unsafe LoreBranchMergeIntoFragmentBeginEventDataFFI BranchMergeIntoFragmentBegin { get { fixed (_LoreBranchMergeIntoFragmentBeginEventData* p = &branch_merge_into_fragment_begin) { return LoreBranchMergeIntoFragmentBeginEventDataFFI.From(p); } } }
    public unsafe LoreBranchMergeIntoFragmentProgressEventDataFFI BranchMergeIntoFragmentProgress { get { fixed (_LoreBranchMergeIntoFragmentProgressEventData* p = &branch_merge_into_fragment_progress) { return LoreBranchMergeIntoFragmentProgressEventDataFFI.From(p); } } }
    public unsafe LoreBranchMergeIntoFragmentEndEventDataFFI BranchMergeIntoFragmentEnd { get { fixed (_LoreBranchMergeIntoFragmentEndEventData* p = &branch_merge_into_fragment_end) { return LoreBranchMergeIntoFragmentEndEventDataFFI.From(p); } } }
    public unsafe LoreBranchMergeIntoRevisionEventDataFFI BranchMergeIntoRevision { get { fixed (_LoreBranchMergeIntoRevisionEventData* p = &branch_merge_into_revision) { return LoreBranchMergeIntoRevisionEventDataFFI.From(p); } } }
    public unsafe LoreBranchMergeIntoSyncBeginEventDataFFI BranchMergeIntoSyncBegin { get { fixed (_LoreBranchMergeIntoSyncBeginEventData* p = &branch_merge_into_sync_begin) { return LoreBranchMergeIntoSyncBeginEventDataFFI.From(p); } } }
    public unsafe LoreBranchMergeIntoSyncEndEventDataFFI BranchMergeIntoSyncEnd { get { fixed (_LoreBranchMergeIntoSyncEndEventData* p = &branch_merge_into_sync_end) { return LoreBranchMergeIntoSyncEndEventDataFFI.From(p); } } }
    public unsafe LoreBranchMergeResolveFileEventDataFFI BranchMergeResolveFile { get { fixed (_LoreBranchMergeResolveFileEventData* p = &branch_merge_resolve_file) { return LoreBranchMergeResolveFileEventDataFFI.From(p); } } }
    public unsafe LoreBranchMergeResolveRevisionEventDataFFI BranchMergeResolveRevision { get { fixed (_LoreBranchMergeResolveRevisionEventData* p = &branch_merge_resolve_revision) { return LoreBranchMergeResolveRevisionEventDataFFI.From(p); } } }
    public unsafe LoreBranchMergeStartBeginEventDataFFI BranchMergeStartBegin { get { fixed (_LoreBranchMergeStartBeginEventData* p = &branch_merge_start_begin) { return LoreBranchMergeStartBeginEventDataFFI.From(p); } } }
    public unsafe LoreBranchMergeStartEndEventDataFFI BranchMergeStartEnd { get { fixed (_LoreBranchMergeStartEndEventData* p = &branch_merge_start_end) { return LoreBranchMergeStartEndEventDataFFI.From(p); } } }
    /// <summary>
    /// Each property name is its field name converted from snake_case to PascalCase, and its type
    /// is the field's type without the leading underscore plus the FFI suffix. New payloads follow
    /// that pattern.
    /// </summary>
    public unsafe LoreCherryPickStartBeginEventDataFFI CherryPickStartBegin { get { fixed (_LoreCherryPickStartBeginEventData* p = &cherry_pick_start_begin) { return LoreCherryPickStartBeginEventDataFFI.From(p); } } }
    public unsafe LoreCherryPickStartEndEventDataFFI CherryPickStartEnd { get { fixed (_LoreCherryPickStartEndEventData* p = &cherry_pick_start_end) { return LoreCherryPickStartEndEventDataFFI.From(p); } } }
    public unsafe LoreCherryPickAbortBeginEventDataFFI CherryPickAbortBegin { get { fixed (_LoreCherryPickAbortBeginEventData* p = &cherry_pick_abort_begin) { return LoreCherryPickAbortBeginEventDataFFI.From(p); } } }
    public unsafe LoreCherryPickAbortEndEventDataFFI CherryPickAbortEnd { get { fixed (_LoreCherryPickAbortEndEventData* p = &cherry_pick_abort_end) { return LoreCherryPickAbortEndEventDataFFI.From(p); } } }
    public unsafe LoreCherryPickConflictFileEventDataFFI CherryPickConflictFile { get { fixed (_LoreCherryPickConflictFileEventData* p = &cherry_pick_conflict_file) { return LoreCherryPickConflictFileEventDataFFI.From(p); } } }
    public unsafe LoreCherryPickUnresolveFileEventDataFFI CherryPickUnresolveFile { get { fixed (_LoreCherryPickUnresolveFileEventData* p = &cherry_pick_unresolve_file) { return LoreCherryPickUnresolveFileEventDataFFI.From(p); } } }
    public unsafe LoreCherryPickUnresolveRevisionEventDataFFI CherryPickUnresolveRevision { get { fixed (_LoreCherryPickUnresolveRevisionEventData* p = &cherry_pick_unresolve_revision) { return LoreCherryPickUnresolveRevisionEventDataFFI.From(p); } } }
    public unsafe LoreCherryPickResolveFileEventDataFFI CherryPickResolveFile { get { fixed (_LoreCherryPickResolveFileEventData* p = &cherry_pick_resolve_file) { return LoreCherryPickResolveFileEventDataFFI.From(p); } } }
    public unsafe LoreCherryPickResolveRevisionEventDataFFI CherryPickResolveRevision { get { fixed (_LoreCherryPickResolveRevisionEventData* p = &cherry_pick_resolve_revision) { return LoreCherryPickResolveRevisionEventDataFFI.From(p); } } }
    /// <summary>
    /// A new payload needs three coordinated edits here: the raw field at offset 8, a getter whose
    /// fixed pointer type equals that field's type, and a call to the matching FFI From. The tag
    /// value that selects it belongs to LoreEventTag.
    /// </summary>
    public unsafe LoreRevertStartBeginEventDataFFI RevertStartBegin { get { fixed (_LoreRevertStartBeginEventData* p = &revert_start_begin) { return LoreRevertStartBeginEventDataFFI.From(p); } } }
    public unsafe LoreRevertStartEndEventDataFFI RevertStartEnd { get { fixed (_LoreRevertStartEndEventData* p = &revert_start_end) { return LoreRevertStartEndEventDataFFI.From(p); } } }
    public unsafe LoreRevertAbortBeginEventDataFFI RevertAbortBegin { get { fixed (_LoreRevertAbortBeginEventData* p = &revert_abort_begin) { return LoreRevertAbortBeginEventDataFFI.From(p); } } }
    public unsafe LoreRevertAbortEndEventDataFFI RevertAbortEnd { get { fixed (_LoreRevertAbortEndEventData* p = &revert_abort_end) { return LoreRevertAbortEndEventDataFFI.From(p); } } }
    public unsafe LoreRevertResolveFileEventDataFFI RevertResolveFile { get { fixed (_LoreRevertResolveFileEventData* p = &revert_resolve_file) { return LoreRevertResolveFileEventDataFFI.From(p); } } }
    public unsafe LoreRevertResolveRevisionEventDataFFI RevertResolveRevision { get { fixed (_LoreRevertResolveRevisionEventData* p = &revert_resolve_revision) { return LoreRevertResolveRevisionEventDataFFI.From(p); } } }
    public unsafe LoreRevertConflictFileEventDataFFI RevertConflictFile { get { fixed (_LoreRevertConflictFileEventData* p = &revert_conflict_file) { return LoreRevertConflictFileEventDataFFI.From(p); } } }
    public unsafe LoreRevertUnresolveFileEventDataFFI RevertUnresolveFile { get { fixed (_LoreRevertUnresolveFileEventData* p = &revert_unresolve_file) { return LoreRevertUnresolveFileEventDataFFI.From(p); } } }
    public unsafe LoreRevertUnresolveRevisionEventDataFFI RevertUnresolveRevision { get { fixed (_LoreRevertUnresolveRevisionEventData* p = &revert_unresolve_revision) { return LoreRevertUnresolveRevisionEventDataFFI.From(p); } } }
    public unsafe LoreBranchProtectEventDataFFI BranchProtect { get { fixed (_LoreBranchProtectEventData* p = &branch_protect) { return LoreBranchProtectEventDataFFI.From(p); } } }
    /// <summary>
    /// When the struct is an element of an array, fixed on its field pins the whole array. p then
    /// points at that element's address plus 8, and neighbouring elements start a full struct size
    /// apart.
    /// </summary>
    public unsafe LoreBranchPushEventDataFFI BranchPush { get { fixed (_LoreBranchPushEventData* p = &branch_push) { return LoreBranchPushEventDataFFI.From(p); } } }
    public unsafe LoreBranchPushRevisionUpdateBeginEventDataFFI BranchPushRevisionUpdateBegin { get { fixed (_LoreBranchPushRevisionUpdateBeginEventData* p = &branch_push_revision_update_begin) { return LoreBranchPushRevisionUpdateBeginEventDataFFI.From(p); } } }
    public unsafe LoreBranchPushRevisionUpdateEndEventDataFFI BranchPushRevisionUpdateEnd { get { fixed (_LoreBranchPushRevisionUpdateEndEventData* p = &branch_push_revision_update_end) { return LoreBranchPushRevisionUpdateEndEventDataFFI.From(p); } } }
    public unsafe LoreBranchPushFragmentBeginEventDataFFI BranchPushFragmentBegin { get { fixed (_LoreBranchPushFragmentBeginEventData* p = &branch_push_fragment_begin) { return LoreBranchPushFragmentBeginEventDataFFI.From(p); } } }
    public unsafe LoreBranchPushFragmentProgressEventDataFFI BranchPushFragmentProgress { get { fixed (_LoreBranchPushFragmentProgressEventData* p = &branch_push_fragment_progress) { return LoreBranchPushFragmentProgressEventDataFFI.From(p); } } }
    public unsafe LoreBranchPushFragmentEndEventDataFFI BranchPushFragmentEnd { get { fixed (_LoreBranchPushFragmentEndEventData* p = &branch_push_fragment_end) { return LoreBranchPushFragmentEndEventDataFFI.From(p); } } }
    public unsafe LoreBranchPushBranchCreateBeginEventDataFFI BranchPushBranchCreateBegin { get { fixed (_LoreBranchPushBranchCreateBeginEventData* p = &branch_push_branch_create_begin) { return LoreBranchPushBranchCreateBeginEventDataFFI.From(p); } } }
    public unsafe LoreBranchPushBranchCreateEndEventDataFFI BranchPushBranchCreateEnd { get { fixed (_LoreBranchPushBranchCreateEndEventData* p = &branch_push_branch_create_end) { return LoreBranchPushBranchCreateEndEventDataFFI.From(p); } } }
    public unsafe LoreBranchPushRevisionPushBeginEventDataFFI BranchPushRevisionPushBegin { get { fixed (_LoreBranchPushRevisionPushBeginEventData* p = &branch_push_revision_push_begin) { return LoreBranchPushRevisionPushBeginEventDataFFI.From(p); } } }
    public unsafe LoreBranchPushRevisionPushUpdateEventDataFFI BranchPushRevisionPushUpdate { get { fixed (_LoreBranchPushRevisionPushUpdateEventData* p = &branch_push_revision_push_update) { return LoreBranchPushRevisionPushUpdateEventDataFFI.From(p); } } }
    public unsafe LoreBranchPushRevisionPushEndEventDataFFI BranchPushRevisionPushEnd { get { fixed (_LoreBranchPushRevisionPushEndEventData* p = &branch_push_revision_push_end) { return LoreBranchPushRevisionPushEndEventDataFFI.From(p); } } }
    public unsafe LoreBranchResetEventDataFFI BranchReset { get { fixed (_LoreBranchResetEventData* p = &branch_reset) { return LoreBranchResetEventDataFFI.From(p); } } }
    /// <summary>
    /// On default(_LoreEvent) every getter passes a pointer to zeroed bytes, and Tag reads as the
    /// enum's zero value, whatever that value names.
    /// </summary>
    public unsafe LoreBranchSwitchBeginEventDataFFI BranchSwitchBegin { get { fixed (_LoreBranchSwitchBeginEventData* p = &branch_switch_begin) { return LoreBranchSwitchBeginEventDataFFI.From(p); } } }
    public unsafe LoreBranchSwitchEndEventDataFFI BranchSwitchEnd { get { fixed (_LoreBranchSwitchEndEventData* p = &branch_switch_end) { return LoreBranchSwitchEndEventDataFFI.From(p); } } }
    public unsafe LoreBranchUnprotectEventDataFFI BranchUnprotect { get { fixed (_LoreBranchUnprotectEventData* p = &branch_unprotect) { return LoreBranchUnprotectEventDataFFI.From(p); } } }
    /// <summary>
    /// FileInfo here returns an FFI wrapper, not System.IO.FileInfo. Inside this struct the simple
    /// name resolves to this property first, so code here using the library type has to qualify it.
    /// </summary>
    public unsafe LoreFileInfoEventDataFFI FileInfo { get { fixed (_LoreFileInfoEventData* p = &file_info) { return LoreFileInfoEventDataFFI.From(p); } } }
    public unsafe LoreFileDiffEventDataFFI FileDiff { get { fixed (_LoreFileDiffEventData* p = &file_diff) { return LoreFileDiffEventDataFFI.From(p); } } }
    public unsafe LoreFileHashEventDataFFI FileHash { get { fixed (_LoreFileHashEventData* p = &file_hash) { return LoreFileHashEventDataFFI.From(p); } } }
    public unsafe LoreFileHistoryEventDataFFI FileHistory { get { fixed (_LoreFileHistoryEventData* p = &file_history) { return LoreFileHistoryEventDataFFI.From(p); } } }
    public unsafe LoreFileWriteEventDataFFI FileWrite { get { fixed (_LoreFileWriteEventData* p = &file_write) { return LoreFileWriteEventDataFFI.From(p); } } }
    public unsafe LoreFileObliterateEventDataFFI FileObliterate { get { fixed (_LoreFileObliterateEventData* p = &file_obliterate) { return LoreFileObliterateEventDataFFI.From(p); } } }
    public unsafe LoreFileDumpEventDataFFI FileDump { get { fixed (_LoreFileDumpEventData* p = &file_dump) { return LoreFileDumpEventDataFFI.From(p); } } }
    /// <summary>
    /// Dependency getters each expose one payload per value. The two-level list nesting suggested
    /// by the names is not reflected in any getter's result.
    /// </summary>
    public unsafe LoreFileDependencyAddBeginEventDataFFI FileDependencyAddBegin { get { fixed (_LoreFileDependencyAddBeginEventData* p = &file_dependency_add_begin) { return LoreFileDependencyAddBeginEventDataFFI.From(p); } } }
    public unsafe LoreFileDependencyAddEntryEventDataFFI FileDependencyAddEntry { get { fixed (_LoreFileDependencyAddEntryEventData* p = &file_dependency_add_entry) { return LoreFileDependencyAddEntryEventDataFFI.From(p); } } }
    public unsafe LoreFileDependencyAddEndEventDataFFI FileDependencyAddEnd { get { fixed (_LoreFileDependencyAddEndEventData* p = &file_dependency_add_end) { return LoreFileDependencyAddEndEventDataFFI.From(p); } } }
    public unsafe LoreFileDependencyRemoveBeginEventDataFFI FileDependencyRemoveBegin { get { fixed (_LoreFileDependencyRemoveBeginEventData* p = &file_dependency_remove_begin) { return LoreFileDependencyRemoveBeginEventDataFFI.From(p); } } }
    public unsafe LoreFileDependencyRemoveEntryEventDataFFI FileDependencyRemoveEntry { get { fixed (_LoreFileDependencyRemoveEntryEventData* p = &file_dependency_remove_entry) { return LoreFileDependencyRemoveEntryEventDataFFI.From(p); } } }
    public unsafe LoreFileDependencyRemoveEndEventDataFFI FileDependencyRemoveEnd { get { fixed (_LoreFileDependencyRemoveEndEventData* p = &file_dependency_remove_end) { return LoreFileDependencyRemoveEndEventDataFFI.From(p); } } }
    public unsafe LoreFileDependencyListBeginEventDataFFI FileDependencyListBegin { get { fixed (_LoreFileDependencyListBeginEventData* p = &file_dependency_list_begin) { return LoreFileDependencyListBeginEventDataFFI.From(p); } } }
    public unsafe LoreFileDependencyListFileEventDataFFI FileDependencyListFile { get { fixed (_LoreFileDependencyListFileEventData* p = &file_dependency_list_file) { return LoreFileDependencyListFileEventDataFFI.From(p); } } }
    public unsafe LoreFileDependencyListEntryEventDataFFI FileDependencyListEntry { get { fixed (_LoreFileDependencyListEntryEventData* p = &file_dependency_list_entry) { return LoreFileDependencyListEntryEventDataFFI.From(p); } } }
    public unsafe LoreFileDependencyListFileEndEventDataFFI FileDependencyListFileEnd { get { fixed (_LoreFileDependencyListFileEndEventData* p = &file_dependency_list_file_end) { return LoreFileDependencyListFileEndEventDataFFI.From(p); } } }
    public unsafe LoreFileDependencyListEndEventDataFFI FileDependencyListEnd { get { fixed (_LoreFileDependencyListEndEventData* p = &file_dependency_list_end) { return LoreFileDependencyListEndEventDataFFI.From(p); } } }
    public unsafe LoreFileResetBeginEventDataFFI FileResetBegin { get { fixed (_LoreFileResetBeginEventData* p = &file_reset_begin) { return LoreFileResetBeginEventDataFFI.From(p); } } }
    public unsafe LoreFileResetProgressEventDataFFI FileResetProgress { get { fixed (_LoreFileResetProgressEventData* p = &file_reset_progress) { return LoreFileResetProgressEventDataFFI.From(p); } } }
    public unsafe LoreFileResetEndEventDataFFI FileResetEnd { get { fixed (_LoreFileResetEndEventData* p = &file_reset_end) { return LoreFileResetEndEventDataFFI.From(p); } } }
    public unsafe LoreFileResetFileEventDataFFI FileResetFile { get { fixed (_LoreFileResetFileEventData* p = &file_reset_file) { return LoreFileResetFileEventDataFFI.From(p); } } }
    public unsafe LoreFilterExcludeEventDataFFI FilterExclude { get { fixed (_LoreFilterExcludeEventData* p = &filter_exclude) { return LoreFilterExcludeEventDataFFI.From(p); } } }
    /// <summary>
    /// Stage and unstage each have their own progress getter, separate from Progress. The choice
    /// between them comes from Tag, not from which wrapper's layout looks suitable.
    /// </summary>
    public unsafe LoreFileStageBeginEventDataFFI FileStageBegin { get { fixed (_LoreFileStageBeginEventData* p = &file_stage_begin) { return LoreFileStageBeginEventDataFFI.From(p); } } }
    public unsafe LoreFileStageProgressEventDataFFI FileStageProgress { get { fixed (_LoreFileStageProgressEventData* p = &file_stage_progress) { return LoreFileStageProgressEventDataFFI.From(p); } } }
    public unsafe LoreFileStageEndEventDataFFI FileStageEnd { get { fixed (_LoreFileStageEndEventData* p = &file_stage_end) { return LoreFileStageEndEventDataFFI.From(p); } } }
    public unsafe LoreFileStageRevisionEventDataFFI FileStageRevision { get { fixed (_LoreFileStageRevisionEventData* p = &file_stage_revision) { return LoreFileStageRevisionEventDataFFI.From(p); } } }
    public unsafe LoreFileStageFileEventDataFFI FileStageFile { get { fixed (_LoreFileStageFileEventData* p = &file_stage_file) { return LoreFileStageFileEventDataFFI.From(p); } } }
    public unsafe LoreFileUnstageBeginEventDataFFI FileUnstageBegin { get { fixed (_LoreFileUnstageBeginEventData* p = &file_unstage_begin) { return LoreFileUnstageBeginEventDataFFI.From(p); } } }
    public unsafe LoreFileUnstageProgressEventDataFFI FileUnstageProgress { get { fixed (_LoreFileUnstageProgressEventData* p = &file_unstage_progress) { return LoreFileUnstageProgressEventDataFFI.From(p); } } }
    public unsafe LoreFileUnstageEndEventDataFFI FileUnstageEnd { get { fixed (_LoreFileUnstageEndEventData* p = &file_unstage_end) { return LoreFileUnstageEndEventDataFFI.From(p); } } }
    public unsafe LoreFileUnstageRevisionEventDataFFI FileUnstageRevision { get { fixed (_LoreFileUnstageRevisionEventData* p = &file_unstage_revision) { return LoreFileUnstageRevisionEventDataFFI.From(p); } } }
    public unsafe LoreFileUnstageFileEventDataFFI FileUnstageFile { get { fixed (_LoreFileUnstageFileEventData* p = &file_unstage_file) { return LoreFileUnstageFileEventDataFFI.From(p); } } }
    public unsafe LoreFragmentWriteEventDataFFI FragmentWrite { get { fixed (_LoreFragmentWriteEventData* p = &fragment_write) { return LoreFragmentWriteEventDataFFI.From(p); } } }
    public unsafe LoreLayerAddEventDataFFI LayerAdd { get { fixed (_LoreLayerAddEventData* p = &layer_add) { return LoreLayerAddEventDataFFI.From(p); } } }
    public unsafe LoreLayerEntryEventDataFFI LayerEntry { get { fixed (_LoreLayerEntryEventData* p = &layer_entry) { return LoreLayerEntryEventDataFFI.From(p); } } }
    public unsafe LoreLayerRemoveEventDataFFI LayerRemove { get { fixed (_LoreLayerRemoveEventData* p = &layer_remove) { return LoreLayerRemoveEventDataFFI.From(p); } } }
    public unsafe LoreLayerStagedEntryEventDataFFI LayerStagedEntry { get { fixed (_LoreLayerStagedEntryEventData* p = &layer_staged_entry) { return LoreLayerStagedEntryEventDataFFI.From(p); } } }
    public unsafe LoreLinkChangeEventDataFFI LinkChange { get { fixed (_LoreLinkChangeEventData* p = &link_change) { return LoreLinkChangeEventDataFFI.From(p); } } }
    public unsafe LoreLinkEntryEventDataFFI LinkEntry { get { fixed (_LoreLinkEntryEventData* p = &link_entry) { return LoreLinkEntryEventDataFFI.From(p); } } }
    /// <summary>
    /// Lock getters: LockFileReleaseNotFound and LockFileAcquireIgnore are separate properties
    /// because their payloads are separate fields, not variants inside LockFileRelease or
    /// LockFileAcquire.
    /// </summary>
    public unsafe LoreLockFileAcquireEventDataFFI LockFileAcquire { get { fixed (_LoreLockFileAcquireEventData* p = &lock_file_acquire) { return LoreLockFileAcquireEventDataFFI.From(p); } } }
    public unsafe LoreLockFileAcquireIgnoreEventDataFFI LockFileAcquireIgnore { get { fixed (_LoreLockFileAcquireIgnoreEventData* p = &lock_file_acquire_ignore) { return LoreLockFileAcquireIgnoreEventDataFFI.From(p); } } }
    public unsafe LoreLockFileStatusBeginEventDataFFI LockFileStatusBegin { get { fixed (_LoreLockFileStatusBeginEventData* p = &lock_file_status_begin) { return LoreLockFileStatusBeginEventDataFFI.From(p); } } }
    public unsafe LoreLockFileStatusEventDataFFI LockFileStatus { get { fixed (_LoreLockFileStatusEventData* p = &lock_file_status) { return LoreLockFileStatusEventDataFFI.From(p); } } }
    public unsafe LoreLockFileQueryBeginEventDataFFI LockFileQueryBegin { get { fixed (_LoreLockFileQueryBeginEventData* p = &lock_file_query_begin) { return LoreLockFileQueryBeginEventDataFFI.From(p); } } }
    public unsafe LoreLockFileQueryEventDataFFI LockFileQuery { get { fixed (_LoreLockFileQueryEventData* p = &lock_file_query) { return LoreLockFileQueryEventDataFFI.From(p); } } }
    public unsafe LoreLockFileReleaseEventDataFFI LockFileRelease { get { fixed (_LoreLockFileReleaseEventData* p = &lock_file_release) { return LoreLockFileReleaseEventDataFFI.From(p); } } }
    public unsafe LoreLockFileReleaseNotFoundEventDataFFI LockFileReleaseNotFound { get { fixed (_LoreLockFileReleaseNotFoundEventData* p = &lock_file_release_not_found) { return LoreLockFileReleaseNotFoundEventDataFFI.From(p); } } }
    public unsafe LoreMetadataClearFileEventDataFFI MetadataClearFile { get { fixed (_LoreMetadataClearFileEventData* p = &metadata_clear_file) { return LoreMetadataClearFileEventDataFFI.From(p); } } }
    public unsafe LoreMetadataClearRevisionEventDataFFI MetadataClearRevision { get { fixed (_LoreMetadataClearRevisionEventData* p = &metadata_clear_revision) { return LoreMetadataClearRevisionEventDataFFI.From(p); } } }
    public unsafe LorePathIgnoreEventDataFFI PathIgnore { get { fixed (_LorePathIgnoreEventData* p = &path_ignore) { return LorePathIgnoreEventDataFFI.From(p); } } }
    /// <summary>
    /// Repository getters start here. Like the rest, they carry no Tag guard, so a switch that
    /// falls through to the wrong case reads foreign bytes without any exception from this struct.
    /// </summary>
    public unsafe LoreRepositoryCreateEventDataFFI RepositoryCreate { get { fixed (_LoreRepositoryCreateEventData* p = &repository_create) { return LoreRepositoryCreateEventDataFFI.From(p); } } }
    public unsafe LoreRepositoryCloneBeginEventDataFFI RepositoryCloneBegin { get { fixed (_LoreRepositoryCloneBeginEventData* p = &repository_clone_begin) { return LoreRepositoryCloneBeginEventDataFFI.From(p); } } }
    public unsafe LoreRepositoryCloneProgressEventDataFFI RepositoryCloneProgress { get { fixed (_LoreRepositoryCloneProgressEventData* p = &repository_clone_progress) { return LoreRepositoryCloneProgressEventDataFFI.From(p); } } }
    public unsafe LoreRepositoryCloneEndEventDataFFI RepositoryCloneEnd { get { fixed (_LoreRepositoryCloneEndEventData* p = &repository_clone_end) { return LoreRepositoryCloneEndEventDataFFI.From(p); } } }
    /// <summary>
    /// DependencyResolve getters sit among the repository ones in declaration order only; their
    /// field is at offset 8 like every other payload.
    /// </summary>
    public unsafe LoreDependencyResolveBeginEventDataFFI DependencyResolveBegin { get { fixed (_LoreDependencyResolveBeginEventData* p = &dependency_resolve_begin) { return LoreDependencyResolveBeginEventDataFFI.From(p); } } }
    public unsafe LoreDependencyResolveItemEventDataFFI DependencyResolveItem { get { fixed (_LoreDependencyResolveItemEventData* p = &dependency_resolve_item) { return LoreDependencyResolveItemEventDataFFI.From(p); } } }
    public unsafe LoreDependencyResolveEndEventDataFFI DependencyResolveEnd { get { fixed (_LoreDependencyResolveEndEventData* p = &dependency_resolve_end) { return LoreDependencyResolveEndEventDataFFI.From(p); } } }
    public unsafe LoreRepositoryDataEventDataFFI RepositoryData { get { fixed (_LoreRepositoryDataEventData* p = &repository_data) { return LoreRepositoryDataEventDataFFI.From(p); } } }
    public unsafe LoreRepositoryConfigGetEventDataFFI RepositoryConfigGet { get { fixed (_LoreRepositoryConfigGetEventData* p = &repository_config_get) { return LoreRepositoryConfigGetEventDataFFI.From(p); } } }
    public unsafe LoreRepositoryDumpBeginEventDataFFI RepositoryDumpBegin { get { fixed (_LoreRepositoryDumpBeginEventData* p = &repository_dump_begin) { return LoreRepositoryDumpBeginEventDataFFI.From(p); } } }
    public unsafe LoreRepositoryDumpEndEventDataFFI RepositoryDumpEnd { get { fixed (_LoreRepositoryDumpEndEventData* p = &repository_dump_end) { return LoreRepositoryDumpEndEventDataFFI.From(p); } } }
    public unsafe LoreRepositoryListEntryEventDataFFI RepositoryListEntry { get { fixed (_LoreRepositoryListEntryEventData* p = &repository_list_entry) { return LoreRepositoryListEntryEventDataFFI.From(p); } } }
    public unsafe LoreRepositoryInstanceEventDataFFI RepositoryInstance { get { fixed (_LoreRepositoryInstanceEventData* p = &repository_instance) { return LoreRepositoryInstanceEventDataFFI.From(p); } } }
    public unsafe LoreRepositoryVerifyStateBeginEventDataFFI RepositoryVerifyStateBegin { get { fixed (_LoreRepositoryVerifyStateBeginEventData* p = &repository_verify_state_begin) { return LoreRepositoryVerifyStateBeginEventDataFFI.From(p); } } }
    public unsafe LoreRepositoryVerifyStateEndEventDataFFI RepositoryVerifyStateEnd { get { fixed (_LoreRepositoryVerifyStateEndEventData* p = &repository_verify_state_end) { return LoreRepositoryVerifyStateEndEventDataFFI.From(p); } } }
    public unsafe LoreRepositoryVerifyFragmentEventDataFFI RepositoryVerifyFragment { get { fixed (_LoreRepositoryVerifyFragmentEventData* p = &repository_verify_fragment) { return LoreRepositoryVerifyFragmentEventDataFFI.From(p); } } }
    public unsafe LoreRepositoryVerifyFragmentMatchEventDataFFI RepositoryVerifyFragmentMatch { get { fixed (_LoreRepositoryVerifyFragmentMatchEventData* p = &repository_verify_fragment_match) { return LoreRepositoryVerifyFragmentMatchEventDataFFI.From(p); } } }
    public unsafe LoreRepositoryVerifyFragmentRemoteEventDataFFI RepositoryVerifyFragmentRemote { get { fixed (_LoreRepositoryVerifyFragmentRemoteEventData* p = &repository_verify_fragment_remote) { return LoreRepositoryVerifyFragmentRemoteEventDataFFI.From(p); } } }
    public unsafe LoreRepositoryStateDumpEventDataFFI RepositoryStateDump { get { fixed (_LoreRepositoryStateDumpEventData* p = &repository_state_dump) { return LoreRepositoryStateDumpEventDataFFI.From(p); } } }
    public unsafe LoreRepositoryStateDumpNodeEventDataFFI RepositoryStateDumpNode { get { fixed (_LoreRepositoryStateDumpNodeEventData* p = &repository_state_dump_node) { return LoreRepositoryStateDumpNodeEventDataFFI.From(p); } } }
    public unsafe LoreRepositoryStatusRevisionEventDataFFI RepositoryStatusRevision { get { fixed (_LoreRepositoryStatusRevisionEventData* p = &repository_status_revision) { return LoreRepositoryStatusRevisionEventDataFFI.From(p); } } }
    public unsafe LoreRepositoryStatusFileEventDataFFI RepositoryStatusFile { get { fixed (_LoreRepositoryStatusFileEventData* p = &repository_status_file) { return LoreRepositoryStatusFileEventDataFFI.From(p); } } }
    public unsafe LoreRepositoryStatusCountEventDataFFI RepositoryStatusCount { get { fixed (_LoreRepositoryStatusCountEventData* p = &repository_status_count) { return LoreRepositoryStatusCountEventDataFFI.From(p); } } }
    public unsafe LoreRepositoryStatusSummaryEventDataFFI RepositoryStatusSummary { get { fixed (_LoreRepositoryStatusSummaryEventData* p = &repository_status_summary) { return LoreRepositoryStatusSummaryEventDataFFI.From(p); } } }
    public unsafe LoreRepositoryStoreImmutableQueryEventDataFFI RepositoryStoreImmutableQuery { get { fixed (_LoreRepositoryStoreImmutableQueryEventData* p = &repository_store_immutable_query) { return LoreRepositoryStoreImmutableQueryEventDataFFI.From(p); } } }
    /// <summary>
    /// Revision commit getters. RevisionCommitProgress and Progress are different wrappers over the
    /// same address, and only Tag says which one applies.
    /// </summary>
    public unsafe LoreRevisionCommitBeginEventDataFFI RevisionCommitBegin { get { fixed (_LoreRevisionCommitBeginEventData* p = &revision_commit_begin) { return LoreRevisionCommitBeginEventDataFFI.From(p); } } }
    public unsafe LoreRevisionCommitProgressEventDataFFI RevisionCommitProgress { get { fixed (_LoreRevisionCommitProgressEventData* p = &revision_commit_progress) { return LoreRevisionCommitProgressEventDataFFI.From(p); } } }
    public unsafe LoreRevisionCommitEndEventDataFFI RevisionCommitEnd { get { fixed (_LoreRevisionCommitEndEventData* p = &revision_commit_end) { return LoreRevisionCommitEndEventDataFFI.From(p); } } }
    public unsafe LoreRevisionCommitRevisionEventDataFFI RevisionCommitRevision { get { fixed (_LoreRevisionCommitRevisionEventData* p = &revision_commit_revision) { return LoreRevisionCommitRevisionEventDataFFI.From(p); } } }
    public unsafe LoreRevisionInfoEventDataFFI RevisionInfo { get { fixed (_LoreRevisionInfoEventData* p = &revision_info) { return LoreRevisionInfoEventDataFFI.From(p); } } }
    public unsafe LoreRevisionInfoDeltaEventDataFFI RevisionInfoDelta { get { fixed (_LoreRevisionInfoDeltaEventData* p = &revision_info_delta) { return LoreRevisionInfoDeltaEventDataFFI.From(p); } } }
    public unsafe LoreRevisionDiffFileEventDataFFI RevisionDiffFile { get { fixed (_LoreRevisionDiffFileEventData* p = &revision_diff_file) { return LoreRevisionDiffFileEventDataFFI.From(p); } } }
    public unsafe LoreRevisionFindEventDataFFI RevisionFind { get { fixed (_LoreRevisionFindEventData* p = &revision_find) { return LoreRevisionFindEventDataFFI.From(p); } } }
    public unsafe LoreRevisionHistoryEventDataFFI RevisionHistory { get { fixed (_LoreRevisionHistoryEventData* p = &revision_history) { return LoreRevisionHistoryEventDataFFI.From(p); } } }
    public unsafe LoreRevisionHistoryEntryEventDataFFI RevisionHistoryEntry { get { fixed (_LoreRevisionHistoryEntryEventData* p = &revision_history_entry) { return LoreRevisionHistoryEntryEventDataFFI.From(p); } } }
    /// <summary>
    /// Restore getters mirror the merge-into ones by name, but each passes its own restore field's
    /// pointer type and calls its own From.
    /// </summary>
    public unsafe LoreRevisionRestoreFileBeginEventDataFFI RevisionRestoreFileBegin { get { fixed (_LoreRevisionRestoreFileBeginEventData* p = &revision_restore_file_begin) { return LoreRevisionRestoreFileBeginEventDataFFI.From(p); } } }
    public unsafe LoreRevisionRestoreFileEventDataFFI RevisionRestoreFile { get { fixed (_LoreRevisionRestoreFileEventData* p = &revision_restore_file) { return LoreRevisionRestoreFileEventDataFFI.From(p); } } }
    public unsafe LoreRevisionRestoreFileEndEventDataFFI RevisionRestoreFileEnd { get { fixed (_LoreRevisionRestoreFileEndEventData* p = &revision_restore_file_end) { return LoreRevisionRestoreFileEndEventDataFFI.From(p); } } }
    public unsafe LoreRevisionRestoreFragmentBeginEventDataFFI RevisionRestoreFragmentBegin { get { fixed (_LoreRevisionRestoreFragmentBeginEventData* p = &revision_restore_fragment_begin) { return LoreRevisionRestoreFragmentBeginEventDataFFI.From(p); } } }
    public unsafe LoreRevisionRestoreFragmentProgressEventDataFFI RevisionRestoreFragmentProgress { get { fixed (_LoreRevisionRestoreFragmentProgressEventData* p = &revision_restore_fragment_progress) { return LoreRevisionRestoreFragmentProgressEventDataFFI.From(p); } } }
    public unsafe LoreRevisionRestoreFragmentEndEventDataFFI RevisionRestoreFragmentEnd { get { fixed (_LoreRevisionRestoreFragmentEndEventData* p = &revision_restore_fragment_end) { return LoreRevisionRestoreFragmentEndEventDataFFI.From(p); } } }
    public unsafe LoreRevisionRestoreRevisionEventDataFFI RevisionRestoreRevision { get { fixed (_LoreRevisionRestoreRevisionEventData* p = &revision_restore_revision) { return LoreRevisionRestoreRevisionEventDataFFI.From(p); } } }
    public unsafe LoreRevisionRestoreSyncBeginEventDataFFI RevisionRestoreSyncBegin { get { fixed (_LoreRevisionRestoreSyncBeginEventData* p = &revision_restore_sync_begin) { return LoreRevisionRestoreSyncBeginEventDataFFI.From(p); } } }
    public unsafe LoreRevisionRestoreSyncEndEventDataFFI RevisionRestoreSyncEnd { get { fixed (_LoreRevisionRestoreSyncEndEventData* p = &revision_restore_sync_end) { return LoreRevisionRestoreSyncEndEventDataFFI.From(p); } } }
    public unsafe LoreRevisionResolveEventDataFFI RevisionResolve { get { fixed (_LoreRevisionResolveEventData* p = &revision_resolve) { return LoreRevisionResolveEventDataFFI.From(p); } } }
    public unsafe LoreRevisionSyncTargetEventDataFFI RevisionSyncTarget { get { fixed (_LoreRevisionSyncTargetEventData* p = &revision_sync_target) { return LoreRevisionSyncTargetEventDataFFI.From(p); } } }
    public unsafe LoreRevisionSyncFileEventDataFFI RevisionSyncFile { get { fixed (_LoreRevisionSyncFileEventData* p = &revision_sync_file) { return LoreRevisionSyncFileEventDataFFI.From(p); } } }
    public unsafe LoreRevisionSyncProgressEventDataFFI RevisionSyncProgress { get { fixed (_LoreRevisionSyncProgressEventData* p = &revision_sync_progress) { return LoreRevisionSyncProgressEventDataFFI.From(p); } } }
    public unsafe LoreRevisionSyncRevisionEventDataFFI RevisionSyncRevision { get { fixed (_LoreRevisionSyncRevisionEventData* p = &revision_sync_revision) { return LoreRevisionSyncRevisionEventDataFFI.From(p); } } }
    public unsafe LoreRevisionBisectEventDataFFI RevisionBisect { get { fixed (_LoreRevisionBisectEventData* p = &revision_bisect) { return LoreRevisionBisectEventDataFFI.From(p); } } }
    /// <summary>
    /// Notification getters sit in the same struct as operation getters, so a handler for
    /// notifications uses the same switch on Tag as everything else.
    /// </summary>
    public unsafe LoreNotificationBranchCreatedEventDataFFI NotificationBranchCreated { get { fixed (_LoreNotificationBranchCreatedEventData* p = &notification_branch_created) { return LoreNotificationBranchCreatedEventDataFFI.From(p); } } }
    public unsafe LoreNotificationBranchDeletedEventDataFFI NotificationBranchDeleted { get { fixed (_LoreNotificationBranchDeletedEventData* p = &notification_branch_deleted) { return LoreNotificationBranchDeletedEventDataFFI.From(p); } } }
    public unsafe LoreNotificationBranchPushedEventDataFFI NotificationBranchPushed { get { fixed (_LoreNotificationBranchPushedEventData* p = &notification_branch_pushed) { return LoreNotificationBranchPushedEventDataFFI.From(p); } } }
    public unsafe LoreNotificationResourceLockedEventDataFFI NotificationResourceLocked { get { fixed (_LoreNotificationResourceLockedEventData* p = &notification_resource_locked) { return LoreNotificationResourceLockedEventDataFFI.From(p); } } }
    public unsafe LoreNotificationResourceUnlockedEventDataFFI NotificationResourceUnlocked { get { fixed (_LoreNotificationResourceUnlockedEventData* p = &notification_resource_unlocked) { return LoreNotificationResourceUnlockedEventDataFFI.From(p); } } }
    public unsafe LoreNotificationSubscribedEventDataFFI NotificationSubscribed { get { fixed (_LoreNotificationSubscribedEventData* p = &notification_subscribed) { return LoreNotificationSubscribedEventDataFFI.From(p); } } }
    public unsafe LoreNotificationUnsubscribedEventDataFFI NotificationUnsubscribed { get { fixed (_LoreNotificationUnsubscribedEventData* p = &notification_unsubscribed) { return LoreNotificationUnsubscribedEventDataFFI.From(p); } } }
    public unsafe LoreSharedStoreCreateEventDataFFI SharedStoreCreate { get { fixed (_LoreSharedStoreCreateEventData* p = &shared_store_create) { return LoreSharedStoreCreateEventDataFFI.From(p); } } }
    public unsafe LoreSharedStoreInfoEventDataFFI SharedStoreInfo { get { fixed (_LoreSharedStoreInfoEventData* p = &shared_store_info) { return LoreSharedStoreInfoEventDataFFI.From(p); } } }
    public unsafe LoreLinkStagedEntryEventDataFFI LinkStagedEntry { get { fixed (_LoreLinkStagedEntryEventData* p = &link_staged_entry) { return LoreLinkStagedEntryEventDataFFI.From(p); } } }
    /// <summary>
    /// StorageGetHeader and StorageGetData are separate payloads. Nothing here joins a header with
    /// its data, so a consumer needing both keeps the header result itself across values.
    /// </summary>
    public unsafe LoreStorageOpenedEventDataFFI StorageOpened { get { fixed (_LoreStorageOpenedEventData* p = &storage_opened) { return LoreStorageOpenedEventDataFFI.From(p); } } }
    public unsafe LoreStoragePutItemCompleteEventDataFFI StoragePutItemComplete { get { fixed (_LoreStoragePutItemCompleteEventData* p = &storage_put_item_complete) { return LoreStoragePutItemCompleteEventDataFFI.From(p); } } }
    public unsafe LoreStorageGetHeaderEventDataFFI StorageGetHeader { get { fixed (_LoreStorageGetHeaderEventData* p = &storage_get_header) { return LoreStorageGetHeaderEventDataFFI.From(p); } } }
    public unsafe LoreStorageGetDataEventDataFFI StorageGetData { get { fixed (_LoreStorageGetDataEventData* p = &storage_get_data) { return LoreStorageGetDataEventDataFFI.From(p); } } }
    public unsafe LoreStorageGetItemCompleteEventDataFFI StorageGetItemComplete { get { fixed (_LoreStorageGetItemCompleteEventData* p = &storage_get_item_complete) { return LoreStorageGetItemCompleteEventDataFFI.From(p); } } }
    public unsafe LoreStorageGetMetadataItemCompleteEventDataFFI StorageGetMetadataItemComplete { get { fixed (_LoreStorageGetMetadataItemCompleteEventData* p = &storage_get_metadata_item_complete) { return LoreStorageGetMetadataItemCompleteEventDataFFI.From(p); } } }
    public unsafe LoreStorageCopyItemCompleteEventDataFFI StorageCopyItemComplete { get { fixed (_LoreStorageCopyItemCompleteEventData* p = &storage_copy_item_complete) { return LoreStorageCopyItemCompleteEventDataFFI.From(p); } } }
    public unsafe LoreStorageObliterateItemCompleteEventDataFFI StorageObliterateItemComplete { get { fixed (_LoreStorageObliterateItemCompleteEventData* p = &storage_obliterate_item_complete) { return LoreStorageObliterateItemCompleteEventDataFFI.From(p); } } }
    public unsafe LoreStorageUploadItemCompleteEventDataFFI StorageUploadItemComplete { get { fixed (_LoreStorageUploadItemCompleteEventData* p = &storage_upload_item_complete) { return LoreStorageUploadItemCompleteEventDataFFI.From(p); } } }
    /// <summary>
    /// Revision tree getters complete the set; each read-only edit-result property has a field of
    /// the same name at offset 8.
    /// </summary>
    public unsafe LoreRevisionTreeLoadedEventDataFFI RevisionTreeLoaded { get { fixed (_LoreRevisionTreeLoadedEventData* p = &revision_tree_loaded) { return LoreRevisionTreeLoadedEventDataFFI.From(p); } } }
    public unsafe LoreRevisionTreeResolvePathCompleteEventDataFFI RevisionTreeResolvePathComplete { get { fixed (_LoreRevisionTreeResolvePathCompleteEventData* p = &revision_tree_resolve_path_complete) { return LoreRevisionTreeResolvePathCompleteEventDataFFI.From(p); } } }
    public unsafe LoreRevisionTreeChildEventDataFFI RevisionTreeChild { get { fixed (_LoreRevisionTreeChildEventData* p = &revision_tree_child) { return LoreRevisionTreeChildEventDataFFI.From(p); } } }
    public unsafe LoreRevisionTreeNodeInfoEventDataFFI RevisionTreeNodeInfo { get { fixed (_LoreRevisionTreeNodeInfoEventData* p = &revision_tree_node_info) { return LoreRevisionTreeNodeInfoEventDataFFI.From(p); } } }
    public unsafe LoreRevisionTreeNodePathEventDataFFI RevisionTreeNodePath { get { fixed (_LoreRevisionTreeNodePathEventData* p = &revision_tree_node_path) { return LoreRevisionTreeNodePathEventDataFFI.From(p); } } }
    public unsafe LoreRevisionTreeAddCompleteEventDataFFI RevisionTreeAddComplete { get { fixed (_LoreRevisionTreeAddCompleteEventData* p = &revision_tree_add_complete) { return LoreRevisionTreeAddCompleteEventDataFFI.From(p); } } }
    public unsafe LoreRevisionTreeDeleteCompleteEventDataFFI RevisionTreeDeleteComplete { get { fixed (_LoreRevisionTreeDeleteCompleteEventData* p = &revision_tree_delete_complete) { return LoreRevisionTreeDeleteCompleteEventDataFFI.From(p); } } }
    public unsafe LoreRevisionTreeModifyCompleteEventDataFFI RevisionTreeModifyComplete { get { fixed (_LoreRevisionTreeModifyCompleteEventData* p = &revision_tree_modify_complete) { return LoreRevisionTreeModifyCompleteEventDataFFI.From(p); } } }
    public unsafe LoreRevisionTreeMoveCompleteEventDataFFI RevisionTreeMoveComplete { get { fixed (_LoreRevisionTreeMoveCompleteEventData* p = &revision_tree_move_complete) { return LoreRevisionTreeMoveCompleteEventDataFFI.From(p); } } }
    public unsafe LoreRevisionTreeMetadataSetCompleteEventDataFFI RevisionTreeMetadataSetComplete { get { fixed (_LoreRevisionTreeMetadataSetCompleteEventData* p = &revision_tree_metadata_set_complete) { return LoreRevisionTreeMetadataSetCompleteEventDataFFI.From(p); } } }
    public unsafe LoreRevisionTreeMetadataGetCompleteEventDataFFI RevisionTreeMetadataGetComplete { get { fixed (_LoreRevisionTreeMetadataGetCompleteEventData* p = &revision_tree_metadata_get_complete) { return LoreRevisionTreeMetadataGetCompleteEventDataFFI.From(p); } } }
    public unsafe LoreRevisionTreeCommitCompleteEventDataFFI RevisionTreeCommitComplete { get { fixed (_LoreRevisionTreeCommitCompleteEventData* p = &revision_tree_commit_complete) { return LoreRevisionTreeCommitCompleteEventDataFFI.From(p); } } }
    /// <summary>
    /// Last payload getter. None of these properties has a setter and no method writes a field, so
    /// the only way to change a payload is to replace the whole _LoreEvent value.
    /// </summary>
    public unsafe LoreRevisionTreeCloseCompleteEventDataFFI RevisionTreeCloseComplete { get { fixed (_LoreRevisionTreeCloseCompleteEventData* p = &revision_tree_close_complete) { return LoreRevisionTreeCloseCompleteEventDataFFI.From(p); } } }
}
