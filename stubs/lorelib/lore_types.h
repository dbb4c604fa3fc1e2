/* Stand-in for the lorelib engine: C mirrors of the bindings' sequential layouts (src/Args, src/Events,
 * src/Structures.cs, src/Arrays*.cs), read off the built bindings, with a table of each struct's fields
 * and of each event tag's payload, which lorelib.c uses to fill events from args. */
#pragma once
typedef struct {
    uint8_t _unused;
} LoreAuthClearArgs;
typedef struct {
    uint8_t with_token;
} LoreAuthListArgs;
typedef struct { const char* ptr; size_t len; } LoreString;
typedef struct { LoreString* ptr; size_t count; } LoreStringArray;
typedef struct {
    LoreString auth_endpoint;
    LoreStringArray user_ids;
    uint8_t with_token;
} LoreAuthLocalUserInfoArgs;
typedef struct {
    LoreString remote_url;
    uint8_t no_browser;
} LoreAuthLoginInteractiveArgs;
typedef struct {
    LoreString remote_url;
    LoreString token;
    LoreString token_type;
    LoreString auth_url;
} LoreAuthLoginWithTokenArgs;
typedef struct {
    LoreString auth_url;
    LoreString resource;
    LoreString user_id;
} LoreAuthLogoutArgs;
typedef struct {
    LoreStringArray user_ids;
} LoreAuthUserInfoArgs;
typedef struct {
    LoreString branch;
} LoreBranchArchiveArgs;
typedef struct {
    LoreString branch;
    LoreString category;
    LoreString id;
} LoreBranchCreateArgs;
typedef struct {
    LoreString source;
    LoreString target;
    LoreString path;
    uint8_t auto_resolve;
} LoreBranchDiffArgs;
typedef struct {
    LoreString branch;
} LoreBranchInfoArgs;
typedef struct {
    uint8_t archived;
} LoreBranchListArgs;
typedef struct {
    LoreString link;
    uint8_t ignore_links;
} LoreBranchMergeAbortArgs;
typedef struct { uint8_t data[16]; } LoreContext;
typedef struct {
    LoreString branch;
    LoreContext branch_id;
    LoreString message;
    LoreString link;
    uint8_t ignore_links;
} LoreBranchMergeIntoArgs;
typedef struct {
    LoreStringArray paths;
} LoreBranchMergeResolveArgs;
typedef struct {
    LoreStringArray paths;
} LoreBranchMergeResolveMineArgs;
typedef struct {
    LoreStringArray paths;
} LoreBranchMergeResolveTheirsArgs;
typedef struct {
    LoreStringArray paths;
} LoreBranchMergeRestartArgs;
typedef struct {
    LoreString branch;
    LoreString message;
    uint8_t no_commit;
    LoreString link;
    uint8_t ignore_links;
} LoreBranchMergeStartArgs;
typedef struct {
    LoreStringArray paths;
} LoreBranchMergeUnresolveArgs;
typedef struct {
    LoreString branch;
    LoreStringArray keys;
} LoreBranchMetadataClearArgs;
typedef struct {
    LoreString branch;
    LoreString key;
} LoreBranchMetadataGetArgs;
typedef struct { uint32_t* ptr; size_t count; } LoreMetadataTypeArray;
typedef struct {
    LoreString branch;
    LoreStringArray keys;
    LoreStringArray values;
    LoreMetadataTypeArray formats;
} LoreBranchMetadataSetArgs;
typedef struct {
    LoreString branch;
} LoreBranchProtectArgs;
typedef struct {
    LoreString branch;
    uint8_t fast_forward_merge;
} LoreBranchPushArgs;
typedef struct {
    LoreString revision;
    LoreString branch;
} LoreBranchResetArgs;
typedef struct {
    LoreString branch;
    LoreString revision;
    uint8_t reset;
    uint8_t bare;
} LoreBranchSwitchArgs;
typedef struct {
    LoreString branch;
} LoreBranchUnprotectArgs;
typedef struct { uint32_t* ptr; size_t count; } LoreUint32Array;
typedef struct {
    LoreStringArray paths;
    LoreStringArray dependencies;
    LoreStringArray tags;
    LoreUint32Array dep_counts;
    LoreUint32Array tag_counts;
    uint8_t force;
} LoreFileDependencyAddArgs;
typedef struct {
    LoreStringArray paths;
    LoreString revision;
    uint8_t recursive;
    uint8_t reverse;
    LoreStringArray tags;
    uint32_t depth_limit;
} LoreFileDependencyListArgs;
typedef struct {
    LoreStringArray paths;
    LoreStringArray dependencies;
    LoreStringArray tags;
    LoreUint32Array dep_counts;
    LoreUint32Array tag_counts;
} LoreFileDependencyRemoveArgs;
typedef struct {
    LoreStringArray paths;
    LoreString source_revision;
    LoreString target_revision;
    uint8_t diff3;
    uint32_t context_lines;
    uint8_t ignore_whitespace_eol;
    uint8_t ignore_whitespace_inline;
} LoreFileDiffArgs;
typedef struct {
    LoreStringArray paths;
} LoreFileDirtyArgs;
typedef struct {
    LoreString from_path;
    LoreString to_path;
} LoreFileDirtyCopyArgs;
typedef struct {
    LoreString from_path;
    LoreString to_path;
} LoreFileDirtyMoveArgs;
typedef struct {
    LoreString address;
    LoreString path;
} LoreFileDumpArgs;
typedef struct {
    LoreStringArray paths;
} LoreFileHashArgs;
typedef struct {
    LoreString path;
    LoreString revision;
    LoreString branch;
    uint32_t length;
    uint32_t depth;
} LoreFileHistoryArgs;
typedef struct {
    LoreStringArray paths;
    LoreString revision;
    uint8_t local;
    uint8_t filtered;
} LoreFileInfoArgs;
typedef struct {
    LoreString path;
} LoreFileMetadataClearArgs;
typedef struct {
    LoreString revision;
    LoreString path;
    LoreString key;
} LoreFileMetadataGetArgs;
typedef struct {
    LoreString path;
    LoreString revision;
} LoreFileMetadataListArgs;
typedef struct {
    LoreStringArray paths;
    LoreStringArray keys;
    LoreStringArray values;
    LoreMetadataTypeArray formats;
    LoreUint32Array entries;
} LoreFileMetadataSetArgs;
typedef struct {
    LoreString address;
    LoreString path;
} LoreFileObliterateArgs;
typedef struct {
    LoreStringArray paths;
    LoreString revision;
    uint8_t purge;
} LoreFileResetArgs;
typedef struct {
    LoreStringArray paths;
    LoreString branch;
    uint8_t purge;
} LoreFileResetToLastMergedArgs;
typedef struct {
    LoreStringArray paths;
    uint32_t case_change;
    uint8_t scan;
} LoreFileStageArgs;
typedef struct {
    LoreStringArray paths;
} LoreFileStageMergeArgs;
typedef struct {
    LoreString from_path;
    LoreString to_path;
} LoreFileStageMoveArgs;
typedef struct {
    LoreStringArray paths;
} LoreFileUnstageArgs;
typedef struct {
    LoreString address;
    LoreString path;
    LoreString revision;
    LoreString output;
} LoreFileWriteArgs;
typedef struct {
    LoreString repository_path;
    LoreString correlation_id;
    LoreString identity;
    uint8_t force;
    uint8_t offline;
    uint8_t local;
    uint8_t remote;
    uint8_t dry_run;
    uint8_t no_atime;
    uint32_t max_connections;
    uint32_t search_limit;
    uint8_t search_nearest;
    uint8_t gc;
    uint8_t in_memory;
    uint64_t file_count_limit;
    uint64_t file_size_limit;
    uint64_t compress_task_limit;
    uint8_t store_keep_alive;
    uint64_t store_keep_alive_seconds;
    uint8_t sync_data;
    uint8_t cache;
} LoreGlobalArgs;
typedef struct {
    LoreString target_path;
    LoreString source_repository;
    LoreString source_path;
    LoreString metadata;
} LoreLayerAddArgs;
typedef struct {
    int32_t _unused;
} LoreLayerListArgs;
typedef struct {
    LoreString target_path;
    LoreString source_repository;
    uint8_t purge;
} LoreLayerRemoveArgs;
typedef struct {
    LoreString link;
    LoreString link_path;
    LoreString source_path;
    LoreString pin;
    uint8_t disable_branching;
} LoreLinkAddArgs;
typedef struct {
    int32_t _unused;
} LoreLinkListArgs;
typedef struct {
    LoreString link_path;
} LoreLinkRemoveArgs;
typedef struct {
    LoreString link_path;
    LoreString pin;
} LoreLinkUpdateArgs;
typedef struct {
    LoreStringArray paths;
    LoreString branch;
} LoreLockFileAcquireArgs;
typedef struct {
    LoreString branch;
    LoreString owner;
    LoreString path;
} LoreLockFileQueryArgs;
typedef struct {
    LoreStringArray paths;
    LoreString branch;
    LoreString owner;
    LoreString owner_id;
} LoreLockFileReleaseArgs;
typedef struct {
    LoreStringArray paths;
    LoreString branch;
} LoreLockFileStatusArgs;
typedef struct {
    int32_t _unused;
} LoreNotificationSubscribeArgs;
typedef struct {
    int32_t _unused;
} LoreNotificationUnsubscribeArgs;
typedef struct {
    LoreString repository_url;
    LoreString revision;
    LoreString view;
    uint8_t bare;
    uint8_t virtually;
    uint8_t direct_file_write;
    uint8_t direct_file_io;
    LoreString layer;
    LoreString layer_metadata;
    LoreString prefetch;
    uint8_t use_shared_store;
    LoreString shared_store_path;
    uint8_t no_tracking;
    LoreStringArray root_files;
    LoreStringArray dependency_tags;
    uint8_t dependency_recursive;
    uint32_t dependency_depth_limit;
} LoreRepositoryCloneArgs;
typedef struct {
    LoreString key;
} LoreRepositoryConfigGetArgs;
typedef struct {
    LoreString repository_url;
    LoreString description;
    LoreString id;
    uint8_t use_shared_store;
    LoreString shared_store_path;
} LoreRepositoryCreateArgs;
typedef struct {
    LoreString revision;
    LoreString path;
    size_t max_depth;
} LoreRepositoryDumpArgs;
typedef struct {
    int32_t _unused;
} LoreRepositoryFlushArgs;
typedef struct {
    int32_t _unused;
} LoreRepositoryGcArgs;
typedef struct {
    LoreString repository_url;
} LoreRepositoryInfoArgs;
typedef struct {
    int32_t _unused;
} LoreRepositoryInstanceListArgs;
typedef struct {
    int32_t _unused;
} LoreRepositoryInstancePruneArgs;
typedef struct {
    LoreString url;
} LoreRepositoryListArgs;
typedef struct {
    LoreStringArray keys;
} LoreRepositoryMetadataClearArgs;
typedef struct {
    LoreString key;
} LoreRepositoryMetadataGetArgs;
typedef struct {
    LoreStringArray keys;
    LoreStringArray values;
    LoreMetadataTypeArray formats;
} LoreRepositoryMetadataSetArgs;
typedef struct {
    int32_t _unused;
} LoreRepositoryReleaseArgs;
typedef struct {
    uint8_t staged;
    uint8_t scan;
    uint8_t check_dirty;
    uint8_t reset;
    uint8_t sync_point;
    uint8_t revision_only;
    uint8_t count;
    LoreStringArray paths;
} LoreRepositoryStatusArgs;
typedef struct {
    LoreString address;
    uint8_t recurse;
} LoreRepositoryStoreImmutableQueryArgs;
typedef struct {
    int32_t _unused;
} LoreRepositoryUpdatePathArgs;
typedef struct {
    LoreString path;
    uint8_t heal;
} LoreRepositoryVerifyStateArgs;
typedef struct {
    LoreString message;
} LoreRevisionAmendArgs;
typedef struct {
    LoreString message;
    LoreString link;
    LoreStringArray link_paths;
    LoreStringArray link_messages;
    LoreString layer;
    LoreStringArray layer_paths;
    LoreStringArray layer_messages;
} LoreRevisionCommitArgs;
typedef struct {
    LoreString revision_source;
    LoreString revision_target;
    LoreStringArray paths;
} LoreRevisionDiffArgs;
typedef struct {
    LoreString key;
    LoreString _value;
    uint64_t number;
} LoreRevisionFindArgs;
typedef struct {
    LoreString revision;
    LoreString branch;
    uint64_t date;
    uint32_t length;
    uint8_t only_branch;
} LoreRevisionHistoryArgs;
typedef struct {
    LoreString revision;
    uint8_t delta;
    uint8_t metadata;
} LoreRevisionInfoArgs;
typedef struct {
    int32_t _unused;
} LoreRevisionMetadataClearArgs;
typedef struct {
    LoreString key;
    LoreString revision;
} LoreRevisionMetadataGetArgs;
typedef struct {
    LoreString revision;
} LoreRevisionMetadataListArgs;
typedef struct {
    LoreStringArray keys;
    LoreStringArray values;
    LoreMetadataTypeArray formats;
} LoreRevisionMetadataSetArgs;
typedef struct {
    LoreString message;
} LoreRevisionRestoreArgs;
typedef struct {
    int32_t _unused;
} LoreRevisionRevertAbortArgs;
typedef struct {
    LoreString revision;
    LoreString message;
    uint8_t no_commit;
} LoreRevisionRevertArgs;
typedef struct {
    LoreStringArray paths;
} LoreRevisionRevertResolveArgs;
typedef struct {
    LoreStringArray paths;
} LoreRevisionRevertResolveMineArgs;
typedef struct {
    LoreStringArray paths;
} LoreRevisionRevertResolveTheirsArgs;
typedef struct {
    LoreStringArray paths;
} LoreRevisionRevertRestartArgs;
typedef struct {
    LoreStringArray paths;
} LoreRevisionRevertUnresolveArgs;
typedef struct {
    LoreString revision;
    uint8_t forward_changes;
    uint8_t reset;
    LoreStringArray root_files;
    LoreStringArray dependency_tags;
    uint8_t dependency_recursive;
    uint32_t dependency_depth_limit;
} LoreRevisionSyncArgs;
typedef struct {
    uint64_t handle_id;
} LoreRevisionTree;
typedef struct { uint8_t data[32]; } LoreHash;
typedef struct {
    LoreHash hash;
    LoreContext context;
} LoreAddress;
typedef struct {
    uint64_t id;
    LoreRevisionTree handle;
    uint32_t parent_node_id;
    LoreString name;
    uint32_t kind;
    int16_t mode;
    uint64_t size;
    LoreAddress address;
} LoreRevisionTreeAddArgs;
typedef struct {
    uint64_t id;
    LoreRevisionTree handle;
} LoreRevisionTreeCloseArgs;
typedef struct { uint8_t data[16]; } LoreBranchId;
typedef struct {
    uint8_t remote_write;
} LoreRevisionTreeCommitOptions;
typedef struct {
    uint64_t id;
    LoreRevisionTree handle;
    LoreBranchId branch;
    LoreRevisionTreeCommitOptions options;
} LoreRevisionTreeCommitArgs;
typedef struct {
    uint64_t id;
    LoreRevisionTree handle;
    uint32_t node_id;
} LoreRevisionTreeDeleteArgs;
typedef struct {
    uint64_t id;
    LoreRevisionTree handle;
    uint32_t parent_node_id;
} LoreRevisionTreeListChildrenArgs;
typedef struct {
    uint64_t handle_id;
} LoreStore;
typedef struct { uint8_t data[16]; } LorePartition;
typedef struct {
    LoreStore store;
    LorePartition repository;
    LoreHash revision_hash;
} LoreRevisionTreeLoadArgs;
typedef struct {
    uint64_t id;
    LoreRevisionTree handle;
    LoreString key;
} LoreRevisionTreeMetadataGetArgs;
typedef struct {
    uint64_t id;
    LoreRevisionTree handle;
    LoreString key;
    LoreString value;
    uint32_t format;
} LoreRevisionTreeMetadataSetArgs;
typedef struct {
    uint64_t id;
    LoreRevisionTree handle;
    uint32_t node_id;
    int16_t mode;
    uint64_t size;
    LoreAddress address;
} LoreRevisionTreeModifyArgs;
typedef struct {
    uint64_t id;
    LoreRevisionTree handle;
    uint32_t node_id;
    uint32_t destination_parent_id;
    LoreString dst_name;
} LoreRevisionTreeMoveArgs;
typedef struct {
    uint64_t id;
    LoreRevisionTree handle;
    uint32_t node_id;
} LoreRevisionTreeNodeInfoArgs;
typedef struct {
    uint64_t id;
    LoreRevisionTree handle;
    uint32_t node_id;
} LoreRevisionTreeNodePathArgs;
typedef struct {
    uint64_t id;
    LoreRevisionTree handle;
    LoreString path;
} LoreRevisionTreeResolvePathArgs;
typedef struct {
    int32_t _unused;
} LoreServiceStartArgs;
typedef struct {
    uint8_t all;
} LoreServiceStopArgs;
typedef struct {
    LoreString remote_url;
    LoreString path;
    uint8_t make_default;
} LoreSharedStoreCreateArgs;
typedef struct {
    int32_t _unused;
} LoreSharedStoreInfoArgs;
typedef struct {
    uint8_t enabled;
} LoreSharedStoreSetUseAutomaticallyArgs;
typedef struct {
    LoreStore handle;
} LoreStorageCloseArgs;
typedef struct {
    uint64_t id;
    LorePartition source_partition;
    LorePartition target_partition;
    LoreAddress source_address;
    LoreContext target_context;
} LoreStorageCopyItem;
typedef struct { LoreStorageCopyItem* ptr; size_t count; } LoreStorageCopyItemArray;
typedef struct {
    LoreStore handle;
    LoreStorageCopyItemArray items;
} LoreStorageCopyArgs;
typedef struct {
    LoreStore handle;
} LoreStorageFlushArgs;
typedef struct {
    uint64_t id;
    LorePartition partition;
    LoreAddress address;
    uint8_t streaming;
    uint8_t local_cache;
} LoreStorageGetItem;
typedef struct { LoreStorageGetItem* ptr; size_t count; } LoreStorageGetItemArray;
typedef struct {
    LoreStore handle;
    LoreStorageGetItemArray items;
} LoreStorageGetArgs;
typedef struct {
    uint64_t id;
    LorePartition partition;
    LoreAddress address;
    LoreString path;
    uint8_t local_cache;
} LoreStorageGetFileItem;
typedef struct { LoreStorageGetFileItem* ptr; size_t count; } LoreStorageGetFileItemArray;
typedef struct {
    LoreStore handle;
    LoreStorageGetFileItemArray items;
} LoreStorageGetFileArgs;
typedef struct {
    uint64_t id;
    LorePartition partition;
    LoreAddress address;
} LoreStorageGetMetadataItem;
typedef struct { LoreStorageGetMetadataItem* ptr; size_t count; } LoreStorageGetMetadataItemArray;
typedef struct {
    LoreStore handle;
    LoreStorageGetMetadataItemArray items;
} LoreStorageGetMetadataArgs;
typedef struct {
    uint64_t id;
    LorePartition partition;
    LoreAddress address;
} LoreStorageObliterateItem;
typedef struct { LoreStorageObliterateItem* ptr; size_t count; } LoreStorageObliterateItemArray;
typedef struct {
    LoreStore handle;
    LoreStorageObliterateItemArray items;
} LoreStorageObliterateArgs;
typedef struct {
    LoreString remote_url;
} LoreStorageRemoteConfig;
typedef struct {
    LoreString repository_path;
    uint8_t in_memory;
    LoreStorageRemoteConfig remote_config;
    uint8_t has_remote_config;
    uint64_t cache_target_bytes;
    uint64_t cache_target_fragments;
} LoreStorageOpenArgs;
typedef struct { const uint8_t* ptr; size_t len; } LoreBytes;
typedef struct {
    uint64_t id;
    LorePartition partition;
    LoreContext context;
    LoreBytes data;
    uint8_t remote_write;
    uint8_t local_cache;
    uint64_t fixed_size_chunk;
} LoreStoragePutItem;
typedef struct { LoreStoragePutItem* ptr; size_t count; } LoreStoragePutItemArray;
typedef struct {
    LoreStore handle;
    LoreStoragePutItemArray items;
} LoreStoragePutArgs;
typedef struct {
    uint64_t id;
    LorePartition partition;
    LoreContext context;
    LoreString path;
    uint8_t remote_write;
    uint8_t local_cache;
    uint64_t fixed_size_chunk;
} LoreStoragePutFileItem;
typedef struct { LoreStoragePutFileItem* ptr; size_t count; } LoreStoragePutFileItemArray;
typedef struct {
    LoreStore handle;
    LoreStoragePutFileItemArray items;
} LoreStoragePutFileArgs;
typedef struct {
    uint64_t id;
    LorePartition partition;
    LoreAddress address;
} LoreStorageUploadItem;
typedef struct { LoreStorageUploadItem* ptr; size_t count; } LoreStorageUploadItemArray;
typedef struct {
    LoreStore handle;
    LoreStorageUploadItemArray items;
} LoreStorageUploadArgs;
typedef struct {
    uint32_t _unused;
} _LoreProgressEventData;
typedef struct {
    uint32_t error_type;
    LoreString error_inner;
} _LoreErrorEventData;
typedef struct {
    int32_t status;
} _LoreCompleteEventData;
typedef struct { const uint8_t* ptr; size_t len; } LoreBinary;
typedef struct { uint32_t tag; union { LoreAddress address; uint8_t boolean; LoreBinary binary; LoreContext context; LoreHash hash; uint64_t numeric; LoreString string_; } value __attribute__((aligned(8))); } LoreMetadata;
typedef struct {
    LoreString key;
    LoreMetadata value;
} _LoreMetadataEventData;
typedef struct {
    uint32_t level;
    uint32_t category;
    uint64_t timestamp;
    LoreString location;
    LoreString message;
} _LoreLogEventData;
typedef struct {
    uint32_t unused;
} _LoreEndEventData;
typedef struct {
    LoreString message;
} _LoreMaintenanceEventData;
typedef struct {
    LoreString url;
} _LoreAuthUrlEventData;
typedef struct {
    LoreString id;
    LoreString name;
} _LoreAuthUserInfoEventData;
typedef struct {
    LoreString id;
    LoreString name;
    LoreString token;
    LoreString preferred_username;
    uint8_t flag_service_account;
    uint64_t expires;
} _LoreAuthUserTokenEventData;
typedef struct {
    LoreString auth_url;
    LoreString resource;
    LoreString user_id;
    LoreString authorized_domains;
    uint64_t expires;
    LoreString token;
} _LoreAuthIdentityEventData;
typedef struct {
    LoreString name;
    LoreHash latest;
    uint8_t is_commit;
} _LoreBranchCreateEventData;
typedef struct { uint8_t data[16]; } LoreInstanceId;
typedef struct { LoreInstanceId* ptr; size_t count; } LoreInstanceIdArray;
typedef struct {
    LoreBranchId branch;
    LoreInstanceIdArray instance_ids;
    LoreStringArray instance_paths;
} _LoreBranchMultipleInstanceEventData;
typedef struct {
    LoreString name;
} _LoreBranchArchiveEventData;
typedef struct {
    uint32_t location;
} _LoreBranchListBeginEventData;
typedef struct {
    LoreBranchId branch;
    LoreHash revision;
} LoreBranchPoint;
typedef struct { LoreBranchPoint* ptr; size_t count; } LoreBranchPointArray;
typedef struct {
    uint32_t location;
    LoreBranchId id;
    LoreString name;
    LoreString category;
    LoreHash latest;
    LoreBranchPointArray stack;
    LoreString creator;
    uint64_t created;
    uint8_t is_current;
    uint8_t archived;
} _LoreBranchListEntryEventData;
typedef struct {
    uint32_t location;
    uint64_t count;
} _LoreBranchListEndEventData;
typedef struct {
    LoreHash state_staged_revision;
    LoreHash state_current_revision;
} _LoreBranchMergeAbortBeginEventData;
typedef struct {
    uint32_t _unused;
} _LoreBranchMergeAbortEndEventData;
typedef struct {
    LoreBranchId id;
    LoreString name;
    LoreString category;
    LoreHash latest;
    LoreHash latest_remote;
    LoreBranchId parent;
    LoreHash branch_point;
    LoreString creator;
    uint64_t created;
    LoreBranchPointArray stack;
    uint8_t archived;
} _LoreBranchInfoEventData;
typedef struct {
    uint32_t _unused;
} _LoreBranchDiffBeginEventData;
typedef struct {
    size_t changes_count;
} _LoreBranchDiffChangeBeginEventData;
typedef struct {
    uint32_t action;
    LoreString path;
    uint8_t automerged;
} LoreBranchDiffNodeData;
typedef struct {
    LoreBranchDiffNodeData change;
} _LoreBranchDiffChangeEventData;
typedef struct {
    uint32_t _unused;
} _LoreBranchDiffChangeEndEventData;
typedef struct {
    size_t conflicts_count;
} _LoreBranchDiffConflictBeginEventData;
typedef struct {
    LoreBranchDiffNodeData source_change;
    LoreBranchDiffNodeData target_change;
} _LoreBranchDiffConflictEventData;
typedef struct {
    uint32_t _unused;
} _LoreBranchDiffConflictEndEventData;
typedef struct {
    uint32_t _unused;
} _LoreBranchDiffEndEventData;
typedef struct {
    LoreBranchId branch;
    LoreHash revision;
} _LoreBranchLatestListEntryEventData;
typedef struct {
    LoreString path;
} _LoreBranchMergeConflictFileEventData;
typedef struct { uint8_t data[16]; } LoreRepositoryId;
typedef struct {
    LoreString link_path;
    LoreRepositoryId repository;
    uint8_t reason;
} _LoreBranchMergeLinkSkippedEventData;
typedef struct {
    LoreString path;
} _LoreBranchMergeUnresolveFileEventData;
typedef struct {
    LoreRepositoryId repository;
    LoreHash revision;
} _LoreBranchMergeUnresolveRevisionEventData;
typedef struct {
    size_t count;
} _LoreBranchMergeIntoFileBeginEventData;
typedef struct {
    LoreString path;
    uint32_t action;
    uint64_t size;
    uint8_t is_file;
    uint8_t is_directory;
    uint8_t is_link;
} _LoreBranchMergeIntoFileEventData;
typedef struct {
    size_t count;
} _LoreBranchMergeIntoFileEndEventData;
typedef struct {
    uint64_t fragments;
} _LoreBranchMergeIntoFragmentBeginEventData;
typedef struct {
    uint64_t complete;
    uint64_t count;
} _LoreBranchMergeIntoFragmentProgressEventData;
typedef struct {
    uint64_t fragments;
} _LoreBranchMergeIntoFragmentEndEventData;
typedef struct {
    LoreHash revision;
    uint64_t revision_number;
} _LoreBranchMergeIntoRevisionEventData;
typedef struct {
    size_t count;
} _LoreBranchMergeIntoSyncBeginEventData;
typedef struct {
    size_t count;
} _LoreBranchMergeIntoSyncEndEventData;
typedef struct {
    LoreString path;
} _LoreBranchMergeResolveFileEventData;
typedef struct {
    LoreRepositoryId repository;
    LoreHash revision;
} _LoreBranchMergeResolveRevisionEventData;
typedef struct {
    LoreBranchId branch;
    LoreHash revision;
    uint64_t revision_number;
} _LoreBranchMergeStartBeginEventData;
typedef struct {
    size_t file_update;
    size_t file_update_total;
    size_t file_delete;
    size_t file_delete_total;
    size_t file_automerge;
    size_t file_conflict;
    uint64_t bytes_update;
    uint64_t bytes_update_total;
    uint8_t discovery_complete;
} _LoreRevisionSyncProgressEventData;
#pragma pack(push, 4)
typedef struct {
    _LoreRevisionSyncProgressEventData stats;
    LoreHash signature;
    uint8_t has_conflicts;
} _LoreBranchMergeStartEndEventData;
#pragma pack(pop)
#pragma pack(push, 4)
typedef struct {
    LoreBranchId branch;
    LoreHash revision;
    uint64_t revision_number;
} _LoreCherryPickStartBeginEventData;
#pragma pack(pop)
#pragma pack(push, 4)
typedef struct {
    _LoreRevisionSyncProgressEventData stats;
    LoreHash signature;
    uint8_t has_conflicts;
} _LoreCherryPickStartEndEventData;
#pragma pack(pop)
#pragma pack(push, 4)
typedef struct {
    LoreHash state_staged_revision;
    LoreHash state_current_revision;
} _LoreCherryPickAbortBeginEventData;
#pragma pack(pop)
#pragma pack(push, 4)
typedef struct {
    uint32_t _unused;
} _LoreCherryPickAbortEndEventData;
#pragma pack(pop)
#pragma pack(push, 4)
typedef struct {
    LoreString path;
} _LoreCherryPickConflictFileEventData;
#pragma pack(pop)
#pragma pack(push, 4)
typedef struct {
    LoreString path;
} _LoreCherryPickUnresolveFileEventData;
#pragma pack(pop)
#pragma pack(push, 4)
typedef struct {
    LoreRepositoryId repository;
    LoreHash revision;
} _LoreCherryPickUnresolveRevisionEventData;
#pragma pack(pop)
#pragma pack(push, 4)
typedef struct {
    LoreString path;
} _LoreCherryPickResolveFileEventData;
#pragma pack(pop)
#pragma pack(push, 4)
typedef struct {
    LoreRepositoryId repository;
    LoreHash revision;
} _LoreCherryPickResolveRevisionEventData;
#pragma pack(pop)
#pragma pack(push, 4)
typedef struct {
    LoreBranchId branch;
    LoreHash revision;
    uint64_t revision_number;
} _LoreRevertStartBeginEventData;
#pragma pack(pop)
#pragma pack(push, 4)
typedef struct {
    _LoreRevisionSyncProgressEventData stats;
    LoreHash signature;
    uint8_t has_conflicts;
} _LoreRevertStartEndEventData;
#pragma pack(pop)
#pragma pack(push, 4)
typedef struct {
    LoreHash state_staged_revision;
    LoreHash state_current_revision;
} _LoreRevertAbortBeginEventData;
#pragma pack(pop)
#pragma pack(push, 4)
typedef struct {
    uint32_t _unused;
} _LoreRevertAbortEndEventData;
#pragma pack(pop)
typedef struct {
    LoreString path;
} _LoreRevertResolveFileEventData;
typedef struct {
    LoreRepositoryId repository;
    LoreHash revision;
} _LoreRevertResolveRevisionEventData;
typedef struct {
    LoreString path;
} _LoreRevertConflictFileEventData;
typedef struct {
    LoreString path;
} _LoreRevertUnresolveFileEventData;
typedef struct {
    LoreRepositoryId repository;
    LoreHash revision;
} _LoreRevertUnresolveRevisionEventData;
typedef struct {
    LoreString name;
} _LoreBranchProtectEventData;
typedef struct {
    LoreString remote;
    LoreRepositoryId repository;
    LoreBranchId branch;
    LoreString branch_name;
    LoreHash remote_revision;
    LoreHash local_revision;
    uint64_t remote_history;
    uint64_t local_history;
    uint8_t flag_already_pushed;
    uint8_t flag_default;
    uint8_t flag_link;
    uint8_t flag_layer;
} _LoreBranchPushEventData;
typedef struct {
    LoreHash revision;
    LoreHash old_parent;
    LoreHash new_parent;
} _LoreBranchPushRevisionUpdateBeginEventData;
typedef struct {
    LoreHash revision;
} _LoreBranchPushRevisionUpdateEndEventData;
typedef struct {
    uint64_t fragments;
    uint64_t bytes_total;
} _LoreBranchPushFragmentBeginEventData;
typedef struct {
    uint64_t complete;
    uint64_t count;
    uint64_t bytes_transferred;
    uint64_t bytes_total;
} _LoreBranchPushFragmentProgressEventData;
typedef struct {
    uint64_t fragments;
    uint64_t bytes_transferred;
} _LoreBranchPushFragmentEndEventData;
typedef struct {
    LoreHash local_revision;
} _LoreBranchPushBranchCreateBeginEventData;
typedef struct {
    LoreHash remote_revision;
} _LoreBranchPushBranchCreateEndEventData;
typedef struct {
    LoreHash remote_revision;
    LoreHash local_revision;
} _LoreBranchPushRevisionPushBeginEventData;
typedef struct {
    LoreHash old_revision;
    LoreHash new_revision;
    uint64_t new_revision_number;
} _LoreBranchPushRevisionPushUpdateEventData;
typedef struct {
    LoreHash old_remote_revision;
    LoreHash new_remote_revision;
    uint64_t new_remote_revision_number;
    LoreString message;
    uint8_t fast_forward_merged;
} _LoreBranchPushRevisionPushEndEventData;
typedef struct {
    LoreContext id;
    LoreString name;
    LoreHash revision;
} _LoreBranchResetEventData;
typedef struct {
    LoreBranchId id;
    LoreString name;
    LoreHash latest_local;
    LoreHash latest_remote;
    LoreHash revision;
    uint32_t location;
} LoreBranchSwitchData;
typedef struct {
    LoreBranchSwitchData branch;
} _LoreBranchSwitchBeginEventData;
typedef struct {
    LoreBranchSwitchData branch;
} _LoreBranchSwitchEndEventData;
typedef struct {
    LoreString name;
} _LoreBranchUnprotectEventData;
typedef struct {
    LoreString path;
    LoreContext context;
    LoreHash hash;
    uint8_t is_file;
    uint8_t is_dir;
    uint8_t flag_modified;
    uint8_t flag_deleted;
    uint8_t flag_added;
    uint8_t flag_conflict;
    int16_t mode;
    uint64_t size;
    uint64_t local_size;
    LoreHash local_hash;
    uint64_t filter_size;
} _LoreFileInfoEventData;
typedef struct {
    LoreString path;
    LoreString patch;
    uint32_t action;
} _LoreFileDiffEventData;
typedef struct {
    LoreString path;
    uint64_t size;
    LoreHash hash;
} _LoreFileHashEventData;
typedef struct { LoreHash items[2]; } LoreHashArray;
typedef struct {
    LoreString path;
    LoreRepositoryId repository;
    LoreHash revision;
    uint64_t revision_number;
    LoreHashArray parent;
    LoreAddress address;
    uint64_t size;
    uint32_t action;
} _LoreFileHistoryEventData;
typedef struct {
    LoreString path;
} _LoreFileWriteEventData;
typedef struct {
    LoreAddress address;
    size_t num_fragments;
    size_t num_payloads;
} _LoreFileObliterateEventData;
typedef struct {
    LoreAddress address;
    uint32_t flags;
    uint32_t size_payload;
    uint64_t size_content;
    uint8_t match_made;
} _LoreFileDumpEventData;
typedef struct {
    uint64_t path_count;
    uint64_t dependency_count;
} _LoreFileDependencyAddBeginEventData;
typedef struct {
    LoreString path;
    LoreString dependency;
    LoreStringArray tags;
} _LoreFileDependencyAddEntryEventData;
typedef struct {
    uint64_t added_count;
} _LoreFileDependencyAddEndEventData;
typedef struct {
    uint64_t path_count;
    uint64_t dependency_count;
} _LoreFileDependencyRemoveBeginEventData;
typedef struct {
    LoreString path;
    LoreString dependency;
    LoreStringArray tags;
} _LoreFileDependencyRemoveEntryEventData;
typedef struct {
    uint64_t removed_count;
} _LoreFileDependencyRemoveEndEventData;
typedef struct {
    uint64_t file_count;
} _LoreFileDependencyListBeginEventData;
typedef struct {
    LoreString path;
    uint64_t entry_count;
} _LoreFileDependencyListFileEventData;
typedef struct {
    LoreString path;
    LoreStringArray tags;
    uint32_t depth;
} _LoreFileDependencyListEntryEventData;
typedef struct {
    LoreString path;
} _LoreFileDependencyListFileEndEventData;
typedef struct {
    uint64_t total_entry_count;
} _LoreFileDependencyListEndEventData;
typedef struct {
    size_t path_count;
} _LoreFileResetBeginEventData;
typedef struct {
    uint64_t directory_reset_count;
    uint64_t directory_delete_count;
    uint64_t file_reset_count;
    uint64_t file_delete_count;
} LoreFileResetCountData;
typedef struct {
    LoreFileResetCountData count;
} _LoreFileResetProgressEventData;
typedef struct {
    LoreFileResetCountData count;
} _LoreFileResetEndEventData;
typedef struct {
    LoreString path;
    uint32_t action;
    LoreString from_path;
} _LoreFileResetFileEventData;
typedef struct {
    uint8_t reason;
    LoreString path;
} _LoreFilterExcludeEventData;
typedef struct {
    size_t path_count;
} _LoreFileStageBeginEventData;
typedef struct {
    uint64_t directory_modify_count;
    uint64_t directory_add_count;
    uint64_t directory_delete_count;
    uint64_t directory_move_count;
    uint64_t file_modify_count;
    uint64_t file_add_count;
    uint64_t file_delete_count;
    uint64_t file_move_count;
    uint64_t total_count;
} LoreFileStageCountData;
typedef struct {
    LoreFileStageCountData count;
} _LoreFileStageProgressEventData;
typedef struct {
    LoreFileStageCountData count;
} _LoreFileStageEndEventData;
typedef struct {
    LoreRepositoryId repository;
    LoreHash revision;
} _LoreFileStageRevisionEventData;
typedef struct {
    LoreString from_path;
    LoreString path;
    uint32_t action;
} _LoreFileStageFileEventData;
typedef struct {
    size_t path_count;
} _LoreFileUnstageBeginEventData;
typedef struct {
    uint64_t directory_unstaged_count;
    uint64_t directory_discarded_count;
    uint64_t file_unstaged_count;
    uint64_t file_discarded_count;
    uint64_t total_count;
} LoreFileUnstageCountData;
typedef struct {
    LoreFileUnstageCountData count;
} _LoreFileUnstageProgressEventData;
typedef struct {
    LoreFileUnstageCountData count;
} _LoreFileUnstageEndEventData;
typedef struct {
    LoreRepositoryId repository;
    LoreHash revision;
} _LoreFileUnstageRevisionEventData;
typedef struct {
    LoreString path;
    uint32_t action;
} _LoreFileUnstageFileEventData;
typedef struct {
    uint32_t flags;
    uint32_t size_payload;
    uint64_t size_content;
} LoreFragment;
typedef struct {
    LoreFragment fragment;
    uint8_t deduplicated;
} _LoreFragmentWriteEventData;
typedef struct {
    LoreString target_path;
    LoreRepositoryId source_repository;
    LoreString source_path;
    LoreString metadata;
    LoreHash revision;
} _LoreLayerAddEventData;
typedef struct {
    LoreString target_path;
    LoreRepositoryId source_repository;
    LoreString source_path;
    LoreString metadata;
    LoreHash revision;
} _LoreLayerEntryEventData;
typedef struct {
    LoreString target_path;
    LoreRepositoryId source_repository;
    LoreString source_path;
    LoreHash revision;
    uint8_t forced;
    uint8_t purged;
    uint64_t file_count;
    uint64_t directory_count;
    uint64_t modified_count;
} _LoreLayerRemoveEventData;
typedef struct {
    LoreString target_path;
    LoreRepositoryId source_repository;
    uint64_t staged_file_count;
} _LoreLayerStagedEntryEventData;
typedef struct {
    LoreString link_path;
    LoreRepositoryId link_repository;
    LoreBranchId branch;
    LoreHash revision;
    uint32_t action;
} _LoreLinkChangeEventData;
typedef struct {
    LoreRepositoryId link;
    uint32_t link_node;
    LoreString link_path;
    uint32_t source_node;
    LoreString source_path;
    LoreBranchId branch;
    LoreString branch_name;
    LoreHash revision;
    uint32_t flags;
} _LoreLinkEntryEventData;
typedef struct {
    LoreString path;
} _LoreLockFileAcquireEventData;
typedef struct {
    LoreString path;
} _LoreLockFileAcquireIgnoreEventData;
typedef struct {
    uint64_t count;
} _LoreLockFileStatusBeginEventData;
typedef struct {
    LoreString path;
    LoreString owner;
    uint64_t locked_at;
} _LoreLockFileStatusEventData;
typedef struct {
    uint64_t count;
} _LoreLockFileQueryBeginEventData;
typedef struct {
    LoreBranchId branch;
    LoreString path;
    LoreString owner;
    uint64_t locked_at;
} _LoreLockFileQueryEventData;
typedef struct {
    LoreString path;
} _LoreLockFileReleaseEventData;
typedef struct {
    uint32_t _unused;
} _LoreLockFileReleaseNotFoundEventData;
typedef struct {
    LoreString path;
} _LoreMetadataClearFileEventData;
typedef struct {
    LoreHash revision;
} _LoreMetadataClearRevisionEventData;
typedef struct {
    LoreString path;
} _LorePathIgnoreEventData;
typedef struct {
    LoreRepositoryId id;
    LoreString name;
    LoreString path;
} _LoreRepositoryCreateEventData;
typedef struct {
    LoreRepositoryId repository;
    LoreString branch;
    LoreHash revision;
    LoreString path;
} _LoreRepositoryCloneBeginEventData;
typedef struct {
    uint64_t file_complete;
    uint64_t file_retain;
    uint64_t file_replace;
    uint64_t file_count;
    uint64_t file_inflight;
    uint64_t fragment_inflight;
    uint64_t bytes_transferred;
    uint64_t bytes_total;
    uint8_t discovery_complete;
} LoreRepositoryCloneCountData;
typedef struct {
    LoreRepositoryCloneCountData count;
} _LoreRepositoryCloneProgressEventData;
typedef struct {
    LoreString branch;
    LoreHash revision;
    LoreRepositoryCloneCountData count;
} _LoreRepositoryCloneEndEventData;
typedef struct {
    uint64_t root_count;
} _LoreDependencyResolveBeginEventData;
typedef struct {
    LoreString source;
    LoreString target;
    LoreStringArray tags;
} _LoreDependencyResolveItemEventData;
typedef struct {
    uint64_t resolved_count;
} _LoreDependencyResolveEndEventData;
typedef struct {
    LoreString remote_url;
    LoreRepositoryId id;
    LoreString name;
    LoreString description;
    LoreBranchId default_branch;
    LoreString default_branch_name;
    LoreString creator;
    uint64_t created;
} _LoreRepositoryDataEventData;
typedef struct {
    LoreString key;
    LoreString value;
} _LoreRepositoryConfigGetEventData;
typedef struct {
    LoreRepositoryId repository;
    LoreHash revision;
} _LoreRepositoryDumpBeginEventData;
typedef struct {
    uint32_t _unused;
} _LoreRepositoryDumpEndEventData;
typedef struct {
    LoreRepositoryId id;
    LoreString name;
} _LoreRepositoryListEntryEventData;
typedef struct {
    LoreInstanceId instance_id;
    LoreString path;
    LoreString branch_name;
    LoreBranchId branch;
    LoreHash revision;
    uint8_t stale;
} _LoreRepositoryInstanceEventData;
typedef struct {
    uint32_t _unused;
} _LoreRepositoryVerifyStateBeginEventData;
typedef struct {
    LoreHash healed_staged_state;
} _LoreRepositoryVerifyStateEndEventData;
typedef struct {
    uint32_t slot;
    uint32_t index;
    LoreRepositoryId repository;
    LoreHash address_hash;
    LoreContext address_context;
    uint32_t flags;
    uint32_t size_payload;
    uint64_t size_content;
    uint32_t pack_offset;
    uint32_t pack_file;
    uint64_t last_access;
} _LoreRepositoryVerifyFragmentMatchEventData;
typedef struct { _LoreRepositoryVerifyFragmentMatchEventData* ptr; size_t count; } _LoreRepositoryVerifyFragmentMatchEventDataArray;
typedef struct {
    LoreHash hash;
    uint32_t group_index;
    uint32_t bucket_index;
    LoreString index_path;
    uint32_t entry_count;
    uint32_t packfile_entry_count;
    uint32_t match_count;
    _LoreRepositoryVerifyFragmentMatchEventDataArray Matches;
    LoreString error;
} _LoreRepositoryVerifyFragmentEventData;
typedef struct {
    LoreHash address_hash;
    LoreContext address_context;
    uint8_t corrupted;
    uint8_t healed;
    LoreString error;
} _LoreRepositoryVerifyFragmentRemoteEventData;
typedef struct {
    uint64_t revision_number;
    LoreHash revision;
    LoreHash tree_hash;
    uint64_t tree_size;
} _LoreRepositoryStateDumpEventData;
typedef struct {
    LoreString name;
    uint32_t id;
    uint32_t parent;
    uint32_t sibling;
    int16_t mode;
    uint64_t size;
    int16_t flags;
    LoreString type_data;
} _LoreRepositoryStateDumpNodeEventData;
typedef struct {
    LoreRepositoryId repository;
    LoreBranchId branch;
    LoreString branch_name;
    LoreHash revision;
    uint64_t revision_number;
    LoreHash revision_staged;
    LoreHash revision_merged;
    LoreHash revision_merged_parent_branch;
    LoreHash revision_local;
    uint64_t revision_local_number;
    LoreHash revision_remote;
    uint64_t revision_remote_number;
    uint8_t is_local_ahead;
    uint8_t is_remote_ahead;
    uint8_t remote_available;
    uint8_t remote_authorized;
    uint8_t remote_branch_exist;
} _LoreRepositoryStatusRevisionEventData;
typedef struct {
    LoreString path;
    uint64_t size;
    uint32_t action;
    uint32_t type;
    uint8_t flag_staged;
    uint8_t flag_merged;
    uint8_t flag_conflict;
    uint8_t flag_conflict_unresolved;
    uint8_t flag_conflict_automerged;
    uint8_t flag_conflict_mine;
    uint8_t flag_conflict_theirs;
    uint8_t flag_dirty;
    LoreString from_path;
} _LoreRepositoryStatusFileEventData;
typedef struct {
    uint64_t directories;
    uint64_t files;
} _LoreRepositoryStatusCountEventData;
typedef struct {
    uint64_t adds;
    uint64_t deletes;
    uint64_t modifies;
    uint64_t moves;
    uint64_t copies;
} _LoreRepositoryStatusSummaryEventData;
typedef struct {
    LoreAddress address;
    uint8_t remote;
    uint32_t status;
    uint8_t payload;
    uint8_t subfragment;
    uint32_t flags;
    uint32_t payload_size;
    uint64_t content_size;
} _LoreRepositoryStoreImmutableQueryEventData;
typedef struct {
    uint32_t _unused;
} _LoreRevisionCommitBeginEventData;
typedef struct {
    uint64_t directory_count;
    uint64_t directory_total;
    uint64_t file_count;
    uint64_t file_total;
    uint64_t directory_delete_count;
    uint64_t file_modify_count;
    uint64_t file_delete_count;
    uint64_t bytes_transferred;
    uint64_t bytes_total;
    uint8_t discovery_complete;
} LoreRevisionCommitCountData;
typedef struct {
    LoreRevisionCommitCountData count;
} _LoreRevisionCommitProgressEventData;
typedef struct {
    LoreRevisionCommitCountData count;
} _LoreRevisionCommitEndEventData;
typedef struct {
    LoreRepositoryId repository;
    LoreBranchId branch;
    LoreHash revision;
    uint64_t revision_number;
    LoreHash parent;
    LoreHash parent_other;
} _LoreRevisionCommitRevisionEventData;
typedef struct {
    LoreRepositoryId repository;
    LoreHash revision;
    uint64_t revision_number;
    LoreHashArray parent;
} _LoreRevisionInfoEventData;
typedef struct {
    LoreString path;
    uint64_t size;
    uint32_t action;
    uint8_t flag_modify;
    uint8_t flag_merged;
    uint8_t flag_file;
} _LoreRevisionInfoDeltaEventData;
typedef struct {
    LoreString path;
    uint32_t action;
    uint8_t old_is_file;
    uint8_t new_is_file;
    LoreAddress old_address;
    LoreAddress new_address;
} _LoreRevisionDiffFileEventData;
typedef struct {
    LoreHash signature;
} _LoreRevisionFindEventData;
typedef struct {
    LoreRepositoryId repository;
    LoreBranchId branch;
} _LoreRevisionHistoryEventData;
typedef struct {
    LoreHash revision;
    uint64_t revision_number;
    LoreHashArray parent;
} _LoreRevisionHistoryEntryEventData;
typedef struct {
    size_t count;
} _LoreRevisionRestoreFileBeginEventData;
typedef struct {
    LoreString path;
    uint32_t action;
    uint64_t size;
    uint8_t is_file;
    uint8_t is_directory;
    uint8_t is_module;
} _LoreRevisionRestoreFileEventData;
typedef struct {
    size_t count;
} _LoreRevisionRestoreFileEndEventData;
typedef struct {
    uint64_t fragments;
} _LoreRevisionRestoreFragmentBeginEventData;
typedef struct {
    uint64_t complete;
    uint64_t count;
} _LoreRevisionRestoreFragmentProgressEventData;
typedef struct {
    uint64_t fragments;
} _LoreRevisionRestoreFragmentEndEventData;
typedef struct {
    LoreHash revision;
    uint64_t revision_number;
} _LoreRevisionRestoreRevisionEventData;
typedef struct {
    size_t count;
} _LoreRevisionRestoreSyncBeginEventData;
typedef struct {
    size_t count;
} _LoreRevisionRestoreSyncEndEventData;
typedef struct {
    LoreRepositoryId repository;
    LoreBranchId branch;
    LoreString revision;
    uint64_t revision_number;
    uint8_t remote;
    uint8_t local;
} _LoreRevisionResolveEventData;
typedef struct {
    LoreString remote;
    LoreRepositoryId repository;
    LoreBranchId branch;
    LoreString branch_name;
    LoreHash source_revision;
    uint64_t source_revision_number;
    LoreHash target_revision;
    uint64_t target_revision_number;
    uint8_t is_latest;
    uint8_t local;
} _LoreRevisionSyncTargetEventData;
typedef struct {
    LoreString path;
    uint64_t size;
    uint32_t action;
    uint8_t flag_file;
} _LoreRevisionSyncFileEventData;
typedef struct {
    LoreBranchId branch;
    LoreHash revision;
    uint64_t revision_number;
    uint8_t flag_merge;
    uint8_t flag_conflict;
} _LoreRevisionSyncRevisionEventData;
typedef struct {
    uint64_t start_revision_number;
    uint64_t target_revision_number;
    uint64_t end_revision_number;
    uint8_t done;
} _LoreRevisionBisectEventData;
typedef struct {
    LoreBranchId branch;
} _LoreNotificationBranchCreatedEventData;
typedef struct {
    LoreBranchId branch;
} _LoreNotificationBranchDeletedEventData;
typedef struct {
    LoreHash revision;
    uint64_t revision_number;
    LoreBranchId branch;
    LoreString user_id;
} _LoreNotificationBranchPushedEventData;
typedef struct {
    LoreString user_id;
    LoreBranchId branch;
    LoreStringArray paths;
} _LoreNotificationResourceLockedEventData;
typedef struct {
    LoreString user_id;
    LoreBranchId branch;
    LoreStringArray paths;
} _LoreNotificationResourceUnlockedEventData;
typedef struct {
    LoreRepositoryId repository;
} _LoreNotificationSubscribedEventData;
typedef struct {
    LoreRepositoryId repository;
} _LoreNotificationUnsubscribedEventData;
typedef struct {
    LoreString path;
} _LoreSharedStoreCreateEventData;
typedef struct { uint8_t* ptr; size_t count; } LoreUint8Array;
typedef struct {
    uint8_t use_automatically;
    LoreStringArray remote_urls;
    LoreStringArray paths;
    LoreUint8Array exists;
} _LoreSharedStoreInfoEventData;
typedef struct {
    LoreString path;
    LoreRepositoryId repository;
    uint64_t staged_file_count;
} _LoreLinkStagedEntryEventData;
typedef struct {
    uint64_t handle_id;
} _LoreStorageOpenedEventData;
typedef struct {
    uint64_t id;
    LoreAddress address;
    uint32_t error_code;
} _LoreStoragePutItemCompleteEventData;
typedef struct {
    uint64_t id;
    LoreAddress address;
    uint64_t size_content;
} _LoreStorageGetHeaderEventData;
typedef struct {
    uint64_t id;
    LoreAddress address;
    uint64_t offset;
    LoreBytes bytes;
} _LoreStorageGetDataEventData;
typedef struct {
    uint64_t id;
    LoreAddress address;
    uint32_t error_code;
} _LoreStorageGetItemCompleteEventData;
typedef struct {
    uint64_t id;
    LoreAddress address;
    LoreFragment fragment;
    uint32_t error_code;
} _LoreStorageGetMetadataItemCompleteEventData;
typedef struct {
    uint64_t id;
    LorePartition source_partition;
    LorePartition target_partition;
    LoreAddress source_address;
    LoreContext target_context;
    uint32_t error_code;
} _LoreStorageCopyItemCompleteEventData;
typedef struct {
    uint64_t id;
    LoreAddress address;
    uint8_t local_success;
    uint8_t remote_success;
    uint8_t local_skipped;
    uint8_t remote_skipped;
    uint32_t error_code;
} _LoreStorageObliterateItemCompleteEventData;
typedef struct {
    uint64_t id;
    LoreAddress address;
    uint8_t already_durable;
    uint32_t error_code;
} _LoreStorageUploadItemCompleteEventData;
typedef struct {
    uint64_t handle_id;
} _LoreRevisionTreeLoadedEventData;
typedef struct {
    uint64_t id;
    uint32_t node_id;
    uint32_t error_code;
} _LoreRevisionTreeResolvePathCompleteEventData;
typedef struct {
    uint64_t id;
    uint32_t node_id;
    LoreString name;
    uint32_t parent_id;
    uint32_t kind;
    int16_t mode;
    uint64_t size;
    LoreAddress address;
    uint32_t error_code;
} _LoreRevisionTreeChildEventData;
typedef struct {
    uint8_t is_root;
    LoreHashArray parent;
    int64_t creation_timestamp;
    LoreString author_identity;
    uint32_t metadata_key_count;
} LoreRevisionTreeRootInfoData;
typedef struct {
    uint64_t id;
    uint32_t node_id;
    LoreString name;
    uint32_t parent_id;
    uint32_t kind;
    int16_t mode;
    uint64_t size;
    LoreAddress address;
    LoreContext file_id;
    LoreRevisionTreeRootInfoData root_info;
} _LoreRevisionTreeNodeInfoEventData;
typedef struct {
    uint64_t id;
    LoreString path;
    uint32_t error_code;
} _LoreRevisionTreeNodePathEventData;
typedef struct {
    uint64_t id;
    uint32_t node_id;
    uint32_t error_code;
} _LoreRevisionTreeAddCompleteEventData;
typedef struct {
    uint64_t id;
    uint32_t error_code;
} _LoreRevisionTreeDeleteCompleteEventData;
typedef struct {
    uint64_t id;
    uint32_t node_id;
    uint32_t error_code;
} _LoreRevisionTreeModifyCompleteEventData;
typedef struct {
    uint64_t id;
    uint32_t node_id;
    uint32_t error_code;
} _LoreRevisionTreeMoveCompleteEventData;
typedef struct {
    uint64_t id;
    uint32_t error_code;
} _LoreRevisionTreeMetadataSetCompleteEventData;
typedef struct {
    uint64_t id;
    LoreString key;
    LoreMetadata value;
    uint32_t error_code;
} _LoreRevisionTreeMetadataGetCompleteEventData;
typedef struct {
    uint64_t id;
    LoreHash revision_hash;
    LoreHash new_tip_hash;
    uint32_t error_code;
} _LoreRevisionTreeCommitCompleteEventData;
typedef struct {
    uint64_t id;
    uint32_t error_code;
} _LoreRevisionTreeCloseCompleteEventData;
typedef struct {
    uint8_t file;
    uint8_t file_rolling;
    LoreString file_path;
    LoreString file_prefix;
    uint32_t level;
    uint32_t categories;
    uint32_t file_max_size;
    uint32_t file_max_count;
} LoreLogConfig;

static const Field F_LoreAuthClearArgs[] = { { "_unused", K_UINT, offsetof(LoreAuthClearArgs, _unused), sizeof(uint8_t), 0 } };
static const Desc D_LoreAuthClearArgs = { "LoreAuthClearArgs", sizeof(LoreAuthClearArgs), F_LoreAuthClearArgs, 1, K_STRUCT, 0 };
static const Field F_LoreAuthListArgs[] = { { "with_token", K_UINT, offsetof(LoreAuthListArgs, with_token), sizeof(uint8_t), 0 } };
static const Desc D_LoreAuthListArgs = { "LoreAuthListArgs", sizeof(LoreAuthListArgs), F_LoreAuthListArgs, 1, K_STRUCT, 0 };
static const Desc D_LoreStringArray = { "LoreStringArray", sizeof(LoreString), 0, 0, K_STR, 0 };
static const Field F_LoreAuthLocalUserInfoArgs[] = { { "auth_endpoint", K_STR, offsetof(LoreAuthLocalUserInfoArgs, auth_endpoint), sizeof(LoreString), 0 }, { "user_ids", K_ARR, offsetof(LoreAuthLocalUserInfoArgs, user_ids), sizeof(LoreStringArray), &D_LoreStringArray }, { "with_token", K_UINT, offsetof(LoreAuthLocalUserInfoArgs, with_token), sizeof(uint8_t), 0 } };
static const Desc D_LoreAuthLocalUserInfoArgs = { "LoreAuthLocalUserInfoArgs", sizeof(LoreAuthLocalUserInfoArgs), F_LoreAuthLocalUserInfoArgs, 3, K_STRUCT, 0 };
static const Field F_LoreAuthLoginInteractiveArgs[] = { { "remote_url", K_STR, offsetof(LoreAuthLoginInteractiveArgs, remote_url), sizeof(LoreString), 0 }, { "no_browser", K_UINT, offsetof(LoreAuthLoginInteractiveArgs, no_browser), sizeof(uint8_t), 0 } };
static const Desc D_LoreAuthLoginInteractiveArgs = { "LoreAuthLoginInteractiveArgs", sizeof(LoreAuthLoginInteractiveArgs), F_LoreAuthLoginInteractiveArgs, 2, K_STRUCT, 0 };
static const Field F_LoreAuthLoginWithTokenArgs[] = { { "remote_url", K_STR, offsetof(LoreAuthLoginWithTokenArgs, remote_url), sizeof(LoreString), 0 }, { "token", K_STR, offsetof(LoreAuthLoginWithTokenArgs, token), sizeof(LoreString), 0 }, { "token_type", K_STR, offsetof(LoreAuthLoginWithTokenArgs, token_type), sizeof(LoreString), 0 }, { "auth_url", K_STR, offsetof(LoreAuthLoginWithTokenArgs, auth_url), sizeof(LoreString), 0 } };
static const Desc D_LoreAuthLoginWithTokenArgs = { "LoreAuthLoginWithTokenArgs", sizeof(LoreAuthLoginWithTokenArgs), F_LoreAuthLoginWithTokenArgs, 4, K_STRUCT, 0 };
static const Field F_LoreAuthLogoutArgs[] = { { "auth_url", K_STR, offsetof(LoreAuthLogoutArgs, auth_url), sizeof(LoreString), 0 }, { "resource", K_STR, offsetof(LoreAuthLogoutArgs, resource), sizeof(LoreString), 0 }, { "user_id", K_STR, offsetof(LoreAuthLogoutArgs, user_id), sizeof(LoreString), 0 } };
static const Desc D_LoreAuthLogoutArgs = { "LoreAuthLogoutArgs", sizeof(LoreAuthLogoutArgs), F_LoreAuthLogoutArgs, 3, K_STRUCT, 0 };
static const Field F_LoreAuthUserInfoArgs[] = { { "user_ids", K_ARR, offsetof(LoreAuthUserInfoArgs, user_ids), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D_LoreAuthUserInfoArgs = { "LoreAuthUserInfoArgs", sizeof(LoreAuthUserInfoArgs), F_LoreAuthUserInfoArgs, 1, K_STRUCT, 0 };
static const Field F_LoreBranchArchiveArgs[] = { { "branch", K_STR, offsetof(LoreBranchArchiveArgs, branch), sizeof(LoreString), 0 } };
static const Desc D_LoreBranchArchiveArgs = { "LoreBranchArchiveArgs", sizeof(LoreBranchArchiveArgs), F_LoreBranchArchiveArgs, 1, K_STRUCT, 0 };
static const Field F_LoreBranchCreateArgs[] = { { "branch", K_STR, offsetof(LoreBranchCreateArgs, branch), sizeof(LoreString), 0 }, { "category", K_STR, offsetof(LoreBranchCreateArgs, category), sizeof(LoreString), 0 }, { "id", K_STR, offsetof(LoreBranchCreateArgs, id), sizeof(LoreString), 0 } };
static const Desc D_LoreBranchCreateArgs = { "LoreBranchCreateArgs", sizeof(LoreBranchCreateArgs), F_LoreBranchCreateArgs, 3, K_STRUCT, 0 };
static const Field F_LoreBranchDiffArgs[] = { { "source", K_STR, offsetof(LoreBranchDiffArgs, source), sizeof(LoreString), 0 }, { "target", K_STR, offsetof(LoreBranchDiffArgs, target), sizeof(LoreString), 0 }, { "path", K_STR, offsetof(LoreBranchDiffArgs, path), sizeof(LoreString), 0 }, { "auto_resolve", K_UINT, offsetof(LoreBranchDiffArgs, auto_resolve), sizeof(uint8_t), 0 } };
static const Desc D_LoreBranchDiffArgs = { "LoreBranchDiffArgs", sizeof(LoreBranchDiffArgs), F_LoreBranchDiffArgs, 4, K_STRUCT, 0 };
static const Field F_LoreBranchInfoArgs[] = { { "branch", K_STR, offsetof(LoreBranchInfoArgs, branch), sizeof(LoreString), 0 } };
static const Desc D_LoreBranchInfoArgs = { "LoreBranchInfoArgs", sizeof(LoreBranchInfoArgs), F_LoreBranchInfoArgs, 1, K_STRUCT, 0 };
static const Field F_LoreBranchListArgs[] = { { "archived", K_UINT, offsetof(LoreBranchListArgs, archived), sizeof(uint8_t), 0 } };
static const Desc D_LoreBranchListArgs = { "LoreBranchListArgs", sizeof(LoreBranchListArgs), F_LoreBranchListArgs, 1, K_STRUCT, 0 };
static const Field F_LoreBranchMergeAbortArgs[] = { { "link", K_STR, offsetof(LoreBranchMergeAbortArgs, link), sizeof(LoreString), 0 }, { "ignore_links", K_UINT, offsetof(LoreBranchMergeAbortArgs, ignore_links), sizeof(uint8_t), 0 } };
static const Desc D_LoreBranchMergeAbortArgs = { "LoreBranchMergeAbortArgs", sizeof(LoreBranchMergeAbortArgs), F_LoreBranchMergeAbortArgs, 2, K_STRUCT, 0 };
static const Field F_LoreBranchMergeIntoArgs[] = { { "branch", K_STR, offsetof(LoreBranchMergeIntoArgs, branch), sizeof(LoreString), 0 }, { "branch_id", K_FIXED, offsetof(LoreBranchMergeIntoArgs, branch_id), sizeof(LoreContext), 0 }, { "message", K_STR, offsetof(LoreBranchMergeIntoArgs, message), sizeof(LoreString), 0 }, { "link", K_STR, offsetof(LoreBranchMergeIntoArgs, link), sizeof(LoreString), 0 }, { "ignore_links", K_UINT, offsetof(LoreBranchMergeIntoArgs, ignore_links), sizeof(uint8_t), 0 } };
static const Desc D_LoreBranchMergeIntoArgs = { "LoreBranchMergeIntoArgs", sizeof(LoreBranchMergeIntoArgs), F_LoreBranchMergeIntoArgs, 5, K_STRUCT, 0 };
static const Field F_LoreBranchMergeResolveArgs[] = { { "paths", K_ARR, offsetof(LoreBranchMergeResolveArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D_LoreBranchMergeResolveArgs = { "LoreBranchMergeResolveArgs", sizeof(LoreBranchMergeResolveArgs), F_LoreBranchMergeResolveArgs, 1, K_STRUCT, 0 };
static const Field F_LoreBranchMergeResolveMineArgs[] = { { "paths", K_ARR, offsetof(LoreBranchMergeResolveMineArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D_LoreBranchMergeResolveMineArgs = { "LoreBranchMergeResolveMineArgs", sizeof(LoreBranchMergeResolveMineArgs), F_LoreBranchMergeResolveMineArgs, 1, K_STRUCT, 0 };
static const Field F_LoreBranchMergeResolveTheirsArgs[] = { { "paths", K_ARR, offsetof(LoreBranchMergeResolveTheirsArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D_LoreBranchMergeResolveTheirsArgs = { "LoreBranchMergeResolveTheirsArgs", sizeof(LoreBranchMergeResolveTheirsArgs), F_LoreBranchMergeResolveTheirsArgs, 1, K_STRUCT, 0 };
static const Field F_LoreBranchMergeRestartArgs[] = { { "paths", K_ARR, offsetof(LoreBranchMergeRestartArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D_LoreBranchMergeRestartArgs = { "LoreBranchMergeRestartArgs", sizeof(LoreBranchMergeRestartArgs), F_LoreBranchMergeRestartArgs, 1, K_STRUCT, 0 };
static const Field F_LoreBranchMergeStartArgs[] = { { "branch", K_STR, offsetof(LoreBranchMergeStartArgs, branch), sizeof(LoreString), 0 }, { "message", K_STR, offsetof(LoreBranchMergeStartArgs, message), sizeof(LoreString), 0 }, { "no_commit", K_UINT, offsetof(LoreBranchMergeStartArgs, no_commit), sizeof(uint8_t), 0 }, { "link", K_STR, offsetof(LoreBranchMergeStartArgs, link), sizeof(LoreString), 0 }, { "ignore_links", K_UINT, offsetof(LoreBranchMergeStartArgs, ignore_links), sizeof(uint8_t), 0 } };
static const Desc D_LoreBranchMergeStartArgs = { "LoreBranchMergeStartArgs", sizeof(LoreBranchMergeStartArgs), F_LoreBranchMergeStartArgs, 5, K_STRUCT, 0 };
static const Field F_LoreBranchMergeUnresolveArgs[] = { { "paths", K_ARR, offsetof(LoreBranchMergeUnresolveArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D_LoreBranchMergeUnresolveArgs = { "LoreBranchMergeUnresolveArgs", sizeof(LoreBranchMergeUnresolveArgs), F_LoreBranchMergeUnresolveArgs, 1, K_STRUCT, 0 };
static const Field F_LoreBranchMetadataClearArgs[] = { { "branch", K_STR, offsetof(LoreBranchMetadataClearArgs, branch), sizeof(LoreString), 0 }, { "keys", K_ARR, offsetof(LoreBranchMetadataClearArgs, keys), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D_LoreBranchMetadataClearArgs = { "LoreBranchMetadataClearArgs", sizeof(LoreBranchMetadataClearArgs), F_LoreBranchMetadataClearArgs, 2, K_STRUCT, 0 };
static const Field F_LoreBranchMetadataGetArgs[] = { { "branch", K_STR, offsetof(LoreBranchMetadataGetArgs, branch), sizeof(LoreString), 0 }, { "key", K_STR, offsetof(LoreBranchMetadataGetArgs, key), sizeof(LoreString), 0 } };
static const Desc D_LoreBranchMetadataGetArgs = { "LoreBranchMetadataGetArgs", sizeof(LoreBranchMetadataGetArgs), F_LoreBranchMetadataGetArgs, 2, K_STRUCT, 0 };
static const Desc D_LoreMetadataTypeArray = { "LoreMetadataTypeArray", sizeof(uint32_t), 0, 0, K_UINT, 0 };
static const Field F_LoreBranchMetadataSetArgs[] = { { "branch", K_STR, offsetof(LoreBranchMetadataSetArgs, branch), sizeof(LoreString), 0 }, { "keys", K_ARR, offsetof(LoreBranchMetadataSetArgs, keys), sizeof(LoreStringArray), &D_LoreStringArray }, { "values", K_ARR, offsetof(LoreBranchMetadataSetArgs, values), sizeof(LoreStringArray), &D_LoreStringArray }, { "formats", K_ARR, offsetof(LoreBranchMetadataSetArgs, formats), sizeof(LoreMetadataTypeArray), &D_LoreMetadataTypeArray } };
static const Desc D_LoreBranchMetadataSetArgs = { "LoreBranchMetadataSetArgs", sizeof(LoreBranchMetadataSetArgs), F_LoreBranchMetadataSetArgs, 4, K_STRUCT, 0 };
static const Field F_LoreBranchProtectArgs[] = { { "branch", K_STR, offsetof(LoreBranchProtectArgs, branch), sizeof(LoreString), 0 } };
static const Desc D_LoreBranchProtectArgs = { "LoreBranchProtectArgs", sizeof(LoreBranchProtectArgs), F_LoreBranchProtectArgs, 1, K_STRUCT, 0 };
static const Field F_LoreBranchPushArgs[] = { { "branch", K_STR, offsetof(LoreBranchPushArgs, branch), sizeof(LoreString), 0 }, { "fast_forward_merge", K_UINT, offsetof(LoreBranchPushArgs, fast_forward_merge), sizeof(uint8_t), 0 } };
static const Desc D_LoreBranchPushArgs = { "LoreBranchPushArgs", sizeof(LoreBranchPushArgs), F_LoreBranchPushArgs, 2, K_STRUCT, 0 };
static const Field F_LoreBranchResetArgs[] = { { "revision", K_STR, offsetof(LoreBranchResetArgs, revision), sizeof(LoreString), 0 }, { "branch", K_STR, offsetof(LoreBranchResetArgs, branch), sizeof(LoreString), 0 } };
static const Desc D_LoreBranchResetArgs = { "LoreBranchResetArgs", sizeof(LoreBranchResetArgs), F_LoreBranchResetArgs, 2, K_STRUCT, 0 };
static const Field F_LoreBranchSwitchArgs[] = { { "branch", K_STR, offsetof(LoreBranchSwitchArgs, branch), sizeof(LoreString), 0 }, { "revision", K_STR, offsetof(LoreBranchSwitchArgs, revision), sizeof(LoreString), 0 }, { "reset", K_UINT, offsetof(LoreBranchSwitchArgs, reset), sizeof(uint8_t), 0 }, { "bare", K_UINT, offsetof(LoreBranchSwitchArgs, bare), sizeof(uint8_t), 0 } };
static const Desc D_LoreBranchSwitchArgs = { "LoreBranchSwitchArgs", sizeof(LoreBranchSwitchArgs), F_LoreBranchSwitchArgs, 4, K_STRUCT, 0 };
static const Field F_LoreBranchUnprotectArgs[] = { { "branch", K_STR, offsetof(LoreBranchUnprotectArgs, branch), sizeof(LoreString), 0 } };
static const Desc D_LoreBranchUnprotectArgs = { "LoreBranchUnprotectArgs", sizeof(LoreBranchUnprotectArgs), F_LoreBranchUnprotectArgs, 1, K_STRUCT, 0 };
static const Desc D_LoreUint32Array = { "LoreUint32Array", sizeof(uint32_t), 0, 0, K_UINT, 0 };
static const Field F_LoreFileDependencyAddArgs[] = { { "paths", K_ARR, offsetof(LoreFileDependencyAddArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray }, { "dependencies", K_ARR, offsetof(LoreFileDependencyAddArgs, dependencies), sizeof(LoreStringArray), &D_LoreStringArray }, { "tags", K_ARR, offsetof(LoreFileDependencyAddArgs, tags), sizeof(LoreStringArray), &D_LoreStringArray }, { "dep_counts", K_ARR, offsetof(LoreFileDependencyAddArgs, dep_counts), sizeof(LoreUint32Array), &D_LoreUint32Array }, { "tag_counts", K_ARR, offsetof(LoreFileDependencyAddArgs, tag_counts), sizeof(LoreUint32Array), &D_LoreUint32Array }, { "force", K_UINT, offsetof(LoreFileDependencyAddArgs, force), sizeof(uint8_t), 0 } };
static const Desc D_LoreFileDependencyAddArgs = { "LoreFileDependencyAddArgs", sizeof(LoreFileDependencyAddArgs), F_LoreFileDependencyAddArgs, 6, K_STRUCT, 0 };
static const Field F_LoreFileDependencyListArgs[] = { { "paths", K_ARR, offsetof(LoreFileDependencyListArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray }, { "revision", K_STR, offsetof(LoreFileDependencyListArgs, revision), sizeof(LoreString), 0 }, { "recursive", K_UINT, offsetof(LoreFileDependencyListArgs, recursive), sizeof(uint8_t), 0 }, { "reverse", K_UINT, offsetof(LoreFileDependencyListArgs, reverse), sizeof(uint8_t), 0 }, { "tags", K_ARR, offsetof(LoreFileDependencyListArgs, tags), sizeof(LoreStringArray), &D_LoreStringArray }, { "depth_limit", K_UINT, offsetof(LoreFileDependencyListArgs, depth_limit), sizeof(uint32_t), 0 } };
static const Desc D_LoreFileDependencyListArgs = { "LoreFileDependencyListArgs", sizeof(LoreFileDependencyListArgs), F_LoreFileDependencyListArgs, 6, K_STRUCT, 0 };
static const Field F_LoreFileDependencyRemoveArgs[] = { { "paths", K_ARR, offsetof(LoreFileDependencyRemoveArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray }, { "dependencies", K_ARR, offsetof(LoreFileDependencyRemoveArgs, dependencies), sizeof(LoreStringArray), &D_LoreStringArray }, { "tags", K_ARR, offsetof(LoreFileDependencyRemoveArgs, tags), sizeof(LoreStringArray), &D_LoreStringArray }, { "dep_counts", K_ARR, offsetof(LoreFileDependencyRemoveArgs, dep_counts), sizeof(LoreUint32Array), &D_LoreUint32Array }, { "tag_counts", K_ARR, offsetof(LoreFileDependencyRemoveArgs, tag_counts), sizeof(LoreUint32Array), &D_LoreUint32Array } };
static const Desc D_LoreFileDependencyRemoveArgs = { "LoreFileDependencyRemoveArgs", sizeof(LoreFileDependencyRemoveArgs), F_LoreFileDependencyRemoveArgs, 5, K_STRUCT, 0 };
static const Field F_LoreFileDiffArgs[] = { { "paths", K_ARR, offsetof(LoreFileDiffArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray }, { "source_revision", K_STR, offsetof(LoreFileDiffArgs, source_revision), sizeof(LoreString), 0 }, { "target_revision", K_STR, offsetof(LoreFileDiffArgs, target_revision), sizeof(LoreString), 0 }, { "diff3", K_UINT, offsetof(LoreFileDiffArgs, diff3), sizeof(uint8_t), 0 }, { "context_lines", K_UINT, offsetof(LoreFileDiffArgs, context_lines), sizeof(uint32_t), 0 }, { "ignore_whitespace_eol", K_UINT, offsetof(LoreFileDiffArgs, ignore_whitespace_eol), sizeof(uint8_t), 0 }, { "ignore_whitespace_inline", K_UINT, offsetof(LoreFileDiffArgs, ignore_whitespace_inline), sizeof(uint8_t), 0 } };
static const Desc D_LoreFileDiffArgs = { "LoreFileDiffArgs", sizeof(LoreFileDiffArgs), F_LoreFileDiffArgs, 7, K_STRUCT, 0 };
static const Field F_LoreFileDirtyArgs[] = { { "paths", K_ARR, offsetof(LoreFileDirtyArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D_LoreFileDirtyArgs = { "LoreFileDirtyArgs", sizeof(LoreFileDirtyArgs), F_LoreFileDirtyArgs, 1, K_STRUCT, 0 };
static const Field F_LoreFileDirtyCopyArgs[] = { { "from_path", K_STR, offsetof(LoreFileDirtyCopyArgs, from_path), sizeof(LoreString), 0 }, { "to_path", K_STR, offsetof(LoreFileDirtyCopyArgs, to_path), sizeof(LoreString), 0 } };
static const Desc D_LoreFileDirtyCopyArgs = { "LoreFileDirtyCopyArgs", sizeof(LoreFileDirtyCopyArgs), F_LoreFileDirtyCopyArgs, 2, K_STRUCT, 0 };
static const Field F_LoreFileDirtyMoveArgs[] = { { "from_path", K_STR, offsetof(LoreFileDirtyMoveArgs, from_path), sizeof(LoreString), 0 }, { "to_path", K_STR, offsetof(LoreFileDirtyMoveArgs, to_path), sizeof(LoreString), 0 } };
static const Desc D_LoreFileDirtyMoveArgs = { "LoreFileDirtyMoveArgs", sizeof(LoreFileDirtyMoveArgs), F_LoreFileDirtyMoveArgs, 2, K_STRUCT, 0 };
static const Field F_LoreFileDumpArgs[] = { { "address", K_STR, offsetof(LoreFileDumpArgs, address), sizeof(LoreString), 0 }, { "path", K_STR, offsetof(LoreFileDumpArgs, path), sizeof(LoreString), 0 } };
static const Desc D_LoreFileDumpArgs = { "LoreFileDumpArgs", sizeof(LoreFileDumpArgs), F_LoreFileDumpArgs, 2, K_STRUCT, 0 };
static const Field F_LoreFileHashArgs[] = { { "paths", K_ARR, offsetof(LoreFileHashArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D_LoreFileHashArgs = { "LoreFileHashArgs", sizeof(LoreFileHashArgs), F_LoreFileHashArgs, 1, K_STRUCT, 0 };
static const Field F_LoreFileHistoryArgs[] = { { "path", K_STR, offsetof(LoreFileHistoryArgs, path), sizeof(LoreString), 0 }, { "revision", K_STR, offsetof(LoreFileHistoryArgs, revision), sizeof(LoreString), 0 }, { "branch", K_STR, offsetof(LoreFileHistoryArgs, branch), sizeof(LoreString), 0 }, { "length", K_UINT, offsetof(LoreFileHistoryArgs, length), sizeof(uint32_t), 0 }, { "depth", K_UINT, offsetof(LoreFileHistoryArgs, depth), sizeof(uint32_t), 0 } };
static const Desc D_LoreFileHistoryArgs = { "LoreFileHistoryArgs", sizeof(LoreFileHistoryArgs), F_LoreFileHistoryArgs, 5, K_STRUCT, 0 };
static const Field F_LoreFileInfoArgs[] = { { "paths", K_ARR, offsetof(LoreFileInfoArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray }, { "revision", K_STR, offsetof(LoreFileInfoArgs, revision), sizeof(LoreString), 0 }, { "local", K_UINT, offsetof(LoreFileInfoArgs, local), sizeof(uint8_t), 0 }, { "filtered", K_UINT, offsetof(LoreFileInfoArgs, filtered), sizeof(uint8_t), 0 } };
static const Desc D_LoreFileInfoArgs = { "LoreFileInfoArgs", sizeof(LoreFileInfoArgs), F_LoreFileInfoArgs, 4, K_STRUCT, 0 };
static const Field F_LoreFileMetadataClearArgs[] = { { "path", K_STR, offsetof(LoreFileMetadataClearArgs, path), sizeof(LoreString), 0 } };
static const Desc D_LoreFileMetadataClearArgs = { "LoreFileMetadataClearArgs", sizeof(LoreFileMetadataClearArgs), F_LoreFileMetadataClearArgs, 1, K_STRUCT, 0 };
static const Field F_LoreFileMetadataGetArgs[] = { { "revision", K_STR, offsetof(LoreFileMetadataGetArgs, revision), sizeof(LoreString), 0 }, { "path", K_STR, offsetof(LoreFileMetadataGetArgs, path), sizeof(LoreString), 0 }, { "key", K_STR, offsetof(LoreFileMetadataGetArgs, key), sizeof(LoreString), 0 } };
static const Desc D_LoreFileMetadataGetArgs = { "LoreFileMetadataGetArgs", sizeof(LoreFileMetadataGetArgs), F_LoreFileMetadataGetArgs, 3, K_STRUCT, 0 };
static const Field F_LoreFileMetadataListArgs[] = { { "path", K_STR, offsetof(LoreFileMetadataListArgs, path), sizeof(LoreString), 0 }, { "revision", K_STR, offsetof(LoreFileMetadataListArgs, revision), sizeof(LoreString), 0 } };
static const Desc D_LoreFileMetadataListArgs = { "LoreFileMetadataListArgs", sizeof(LoreFileMetadataListArgs), F_LoreFileMetadataListArgs, 2, K_STRUCT, 0 };
static const Field F_LoreFileMetadataSetArgs[] = { { "paths", K_ARR, offsetof(LoreFileMetadataSetArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray }, { "keys", K_ARR, offsetof(LoreFileMetadataSetArgs, keys), sizeof(LoreStringArray), &D_LoreStringArray }, { "values", K_ARR, offsetof(LoreFileMetadataSetArgs, values), sizeof(LoreStringArray), &D_LoreStringArray }, { "formats", K_ARR, offsetof(LoreFileMetadataSetArgs, formats), sizeof(LoreMetadataTypeArray), &D_LoreMetadataTypeArray }, { "entries", K_ARR, offsetof(LoreFileMetadataSetArgs, entries), sizeof(LoreUint32Array), &D_LoreUint32Array } };
static const Desc D_LoreFileMetadataSetArgs = { "LoreFileMetadataSetArgs", sizeof(LoreFileMetadataSetArgs), F_LoreFileMetadataSetArgs, 5, K_STRUCT, 0 };
static const Field F_LoreFileObliterateArgs[] = { { "address", K_STR, offsetof(LoreFileObliterateArgs, address), sizeof(LoreString), 0 }, { "path", K_STR, offsetof(LoreFileObliterateArgs, path), sizeof(LoreString), 0 } };
static const Desc D_LoreFileObliterateArgs = { "LoreFileObliterateArgs", sizeof(LoreFileObliterateArgs), F_LoreFileObliterateArgs, 2, K_STRUCT, 0 };
static const Field F_LoreFileResetArgs[] = { { "paths", K_ARR, offsetof(LoreFileResetArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray }, { "revision", K_STR, offsetof(LoreFileResetArgs, revision), sizeof(LoreString), 0 }, { "purge", K_UINT, offsetof(LoreFileResetArgs, purge), sizeof(uint8_t), 0 } };
static const Desc D_LoreFileResetArgs = { "LoreFileResetArgs", sizeof(LoreFileResetArgs), F_LoreFileResetArgs, 3, K_STRUCT, 0 };
static const Field F_LoreFileResetToLastMergedArgs[] = { { "paths", K_ARR, offsetof(LoreFileResetToLastMergedArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray }, { "branch", K_STR, offsetof(LoreFileResetToLastMergedArgs, branch), sizeof(LoreString), 0 }, { "purge", K_UINT, offsetof(LoreFileResetToLastMergedArgs, purge), sizeof(uint8_t), 0 } };
static const Desc D_LoreFileResetToLastMergedArgs = { "LoreFileResetToLastMergedArgs", sizeof(LoreFileResetToLastMergedArgs), F_LoreFileResetToLastMergedArgs, 3, K_STRUCT, 0 };
static const Field F_LoreFileStageArgs[] = { { "paths", K_ARR, offsetof(LoreFileStageArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray }, { "case_change", K_UINT, offsetof(LoreFileStageArgs, case_change), sizeof(uint32_t), 0 }, { "scan", K_UINT, offsetof(LoreFileStageArgs, scan), sizeof(uint8_t), 0 } };
static const Desc D_LoreFileStageArgs = { "LoreFileStageArgs", sizeof(LoreFileStageArgs), F_LoreFileStageArgs, 3, K_STRUCT, 0 };
static const Field F_LoreFileStageMergeArgs[] = { { "paths", K_ARR, offsetof(LoreFileStageMergeArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D_LoreFileStageMergeArgs = { "LoreFileStageMergeArgs", sizeof(LoreFileStageMergeArgs), F_LoreFileStageMergeArgs, 1, K_STRUCT, 0 };
static const Field F_LoreFileStageMoveArgs[] = { { "from_path", K_STR, offsetof(LoreFileStageMoveArgs, from_path), sizeof(LoreString), 0 }, { "to_path", K_STR, offsetof(LoreFileStageMoveArgs, to_path), sizeof(LoreString), 0 } };
static const Desc D_LoreFileStageMoveArgs = { "LoreFileStageMoveArgs", sizeof(LoreFileStageMoveArgs), F_LoreFileStageMoveArgs, 2, K_STRUCT, 0 };
static const Field F_LoreFileUnstageArgs[] = { { "paths", K_ARR, offsetof(LoreFileUnstageArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D_LoreFileUnstageArgs = { "LoreFileUnstageArgs", sizeof(LoreFileUnstageArgs), F_LoreFileUnstageArgs, 1, K_STRUCT, 0 };
static const Field F_LoreFileWriteArgs[] = { { "address", K_STR, offsetof(LoreFileWriteArgs, address), sizeof(LoreString), 0 }, { "path", K_STR, offsetof(LoreFileWriteArgs, path), sizeof(LoreString), 0 }, { "revision", K_STR, offsetof(LoreFileWriteArgs, revision), sizeof(LoreString), 0 }, { "output", K_STR, offsetof(LoreFileWriteArgs, output), sizeof(LoreString), 0 } };
static const Desc D_LoreFileWriteArgs = { "LoreFileWriteArgs", sizeof(LoreFileWriteArgs), F_LoreFileWriteArgs, 4, K_STRUCT, 0 };
static const Field F_LoreGlobalArgs[] = { { "repository_path", K_STR, offsetof(LoreGlobalArgs, repository_path), sizeof(LoreString), 0 }, { "correlation_id", K_STR, offsetof(LoreGlobalArgs, correlation_id), sizeof(LoreString), 0 }, { "identity", K_STR, offsetof(LoreGlobalArgs, identity), sizeof(LoreString), 0 }, { "force", K_UINT, offsetof(LoreGlobalArgs, force), sizeof(uint8_t), 0 }, { "offline", K_UINT, offsetof(LoreGlobalArgs, offline), sizeof(uint8_t), 0 }, { "local", K_UINT, offsetof(LoreGlobalArgs, local), sizeof(uint8_t), 0 }, { "remote", K_UINT, offsetof(LoreGlobalArgs, remote), sizeof(uint8_t), 0 }, { "dry_run", K_UINT, offsetof(LoreGlobalArgs, dry_run), sizeof(uint8_t), 0 }, { "no_atime", K_UINT, offsetof(LoreGlobalArgs, no_atime), sizeof(uint8_t), 0 }, { "max_connections", K_UINT, offsetof(LoreGlobalArgs, max_connections), sizeof(uint32_t), 0 }, { "search_limit", K_UINT, offsetof(LoreGlobalArgs, search_limit), sizeof(uint32_t), 0 }, { "search_nearest", K_UINT, offsetof(LoreGlobalArgs, search_nearest), sizeof(uint8_t), 0 }, { "gc", K_UINT, offsetof(LoreGlobalArgs, gc), sizeof(uint8_t), 0 }, { "in_memory", K_UINT, offsetof(LoreGlobalArgs, in_memory), sizeof(uint8_t), 0 }, { "file_count_limit", K_UINT, offsetof(LoreGlobalArgs, file_count_limit), sizeof(uint64_t), 0 }, { "file_size_limit", K_UINT, offsetof(LoreGlobalArgs, file_size_limit), sizeof(uint64_t), 0 }, { "compress_task_limit", K_UINT, offsetof(LoreGlobalArgs, compress_task_limit), sizeof(uint64_t), 0 }, { "store_keep_alive", K_UINT, offsetof(LoreGlobalArgs, store_keep_alive), sizeof(uint8_t), 0 }, { "store_keep_alive_seconds", K_UINT, offsetof(LoreGlobalArgs, store_keep_alive_seconds), sizeof(uint64_t), 0 }, { "sync_data", K_UINT, offsetof(LoreGlobalArgs, sync_data), sizeof(uint8_t), 0 }, { "cache", K_UINT, offsetof(LoreGlobalArgs, cache), sizeof(uint8_t), 0 } };
static const Desc D_LoreGlobalArgs = { "LoreGlobalArgs", sizeof(LoreGlobalArgs), F_LoreGlobalArgs, 21, K_STRUCT, 0 };
static const Field F_LoreLayerAddArgs[] = { { "target_path", K_STR, offsetof(LoreLayerAddArgs, target_path), sizeof(LoreString), 0 }, { "source_repository", K_STR, offsetof(LoreLayerAddArgs, source_repository), sizeof(LoreString), 0 }, { "source_path", K_STR, offsetof(LoreLayerAddArgs, source_path), sizeof(LoreString), 0 }, { "metadata", K_STR, offsetof(LoreLayerAddArgs, metadata), sizeof(LoreString), 0 } };
static const Desc D_LoreLayerAddArgs = { "LoreLayerAddArgs", sizeof(LoreLayerAddArgs), F_LoreLayerAddArgs, 4, K_STRUCT, 0 };
static const Field F_LoreLayerListArgs[] = { { "_unused", K_INT, offsetof(LoreLayerListArgs, _unused), sizeof(int32_t), 0 } };
static const Desc D_LoreLayerListArgs = { "LoreLayerListArgs", sizeof(LoreLayerListArgs), F_LoreLayerListArgs, 1, K_STRUCT, 0 };
static const Field F_LoreLayerRemoveArgs[] = { { "target_path", K_STR, offsetof(LoreLayerRemoveArgs, target_path), sizeof(LoreString), 0 }, { "source_repository", K_STR, offsetof(LoreLayerRemoveArgs, source_repository), sizeof(LoreString), 0 }, { "purge", K_UINT, offsetof(LoreLayerRemoveArgs, purge), sizeof(uint8_t), 0 } };
static const Desc D_LoreLayerRemoveArgs = { "LoreLayerRemoveArgs", sizeof(LoreLayerRemoveArgs), F_LoreLayerRemoveArgs, 3, K_STRUCT, 0 };
static const Field F_LoreLinkAddArgs[] = { { "link", K_STR, offsetof(LoreLinkAddArgs, link), sizeof(LoreString), 0 }, { "link_path", K_STR, offsetof(LoreLinkAddArgs, link_path), sizeof(LoreString), 0 }, { "source_path", K_STR, offsetof(LoreLinkAddArgs, source_path), sizeof(LoreString), 0 }, { "pin", K_STR, offsetof(LoreLinkAddArgs, pin), sizeof(LoreString), 0 }, { "disable_branching", K_UINT, offsetof(LoreLinkAddArgs, disable_branching), sizeof(uint8_t), 0 } };
static const Desc D_LoreLinkAddArgs = { "LoreLinkAddArgs", sizeof(LoreLinkAddArgs), F_LoreLinkAddArgs, 5, K_STRUCT, 0 };
static const Field F_LoreLinkListArgs[] = { { "_unused", K_INT, offsetof(LoreLinkListArgs, _unused), sizeof(int32_t), 0 } };
static const Desc D_LoreLinkListArgs = { "LoreLinkListArgs", sizeof(LoreLinkListArgs), F_LoreLinkListArgs, 1, K_STRUCT, 0 };
static const Field F_LoreLinkRemoveArgs[] = { { "link_path", K_STR, offsetof(LoreLinkRemoveArgs, link_path), sizeof(LoreString), 0 } };
static const Desc D_LoreLinkRemoveArgs = { "LoreLinkRemoveArgs", sizeof(LoreLinkRemoveArgs), F_LoreLinkRemoveArgs, 1, K_STRUCT, 0 };
static const Field F_LoreLinkUpdateArgs[] = { { "link_path", K_STR, offsetof(LoreLinkUpdateArgs, link_path), sizeof(LoreString), 0 }, { "pin", K_STR, offsetof(LoreLinkUpdateArgs, pin), sizeof(LoreString), 0 } };
static const Desc D_LoreLinkUpdateArgs = { "LoreLinkUpdateArgs", sizeof(LoreLinkUpdateArgs), F_LoreLinkUpdateArgs, 2, K_STRUCT, 0 };
static const Field F_LoreLockFileAcquireArgs[] = { { "paths", K_ARR, offsetof(LoreLockFileAcquireArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray }, { "branch", K_STR, offsetof(LoreLockFileAcquireArgs, branch), sizeof(LoreString), 0 } };
static const Desc D_LoreLockFileAcquireArgs = { "LoreLockFileAcquireArgs", sizeof(LoreLockFileAcquireArgs), F_LoreLockFileAcquireArgs, 2, K_STRUCT, 0 };
static const Field F_LoreLockFileQueryArgs[] = { { "branch", K_STR, offsetof(LoreLockFileQueryArgs, branch), sizeof(LoreString), 0 }, { "owner", K_STR, offsetof(LoreLockFileQueryArgs, owner), sizeof(LoreString), 0 }, { "path", K_STR, offsetof(LoreLockFileQueryArgs, path), sizeof(LoreString), 0 } };
static const Desc D_LoreLockFileQueryArgs = { "LoreLockFileQueryArgs", sizeof(LoreLockFileQueryArgs), F_LoreLockFileQueryArgs, 3, K_STRUCT, 0 };
static const Field F_LoreLockFileReleaseArgs[] = { { "paths", K_ARR, offsetof(LoreLockFileReleaseArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray }, { "branch", K_STR, offsetof(LoreLockFileReleaseArgs, branch), sizeof(LoreString), 0 }, { "owner", K_STR, offsetof(LoreLockFileReleaseArgs, owner), sizeof(LoreString), 0 }, { "owner_id", K_STR, offsetof(LoreLockFileReleaseArgs, owner_id), sizeof(LoreString), 0 } };
static const Desc D_LoreLockFileReleaseArgs = { "LoreLockFileReleaseArgs", sizeof(LoreLockFileReleaseArgs), F_LoreLockFileReleaseArgs, 4, K_STRUCT, 0 };
static const Field F_LoreLockFileStatusArgs[] = { { "paths", K_ARR, offsetof(LoreLockFileStatusArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray }, { "branch", K_STR, offsetof(LoreLockFileStatusArgs, branch), sizeof(LoreString), 0 } };
static const Desc D_LoreLockFileStatusArgs = { "LoreLockFileStatusArgs", sizeof(LoreLockFileStatusArgs), F_LoreLockFileStatusArgs, 2, K_STRUCT, 0 };
static const Field F_LoreNotificationSubscribeArgs[] = { { "_unused", K_INT, offsetof(LoreNotificationSubscribeArgs, _unused), sizeof(int32_t), 0 } };
static const Desc D_LoreNotificationSubscribeArgs = { "LoreNotificationSubscribeArgs", sizeof(LoreNotificationSubscribeArgs), F_LoreNotificationSubscribeArgs, 1, K_STRUCT, 0 };
static const Field F_LoreNotificationUnsubscribeArgs[] = { { "_unused", K_INT, offsetof(LoreNotificationUnsubscribeArgs, _unused), sizeof(int32_t), 0 } };
static const Desc D_LoreNotificationUnsubscribeArgs = { "LoreNotificationUnsubscribeArgs", sizeof(LoreNotificationUnsubscribeArgs), F_LoreNotificationUnsubscribeArgs, 1, K_STRUCT, 0 };
static const Field F_LoreRepositoryCloneArgs[] = { { "repository_url", K_STR, offsetof(LoreRepositoryCloneArgs, repository_url), sizeof(LoreString), 0 }, { "revision", K_STR, offsetof(LoreRepositoryCloneArgs, revision), sizeof(LoreString), 0 }, { "view", K_STR, offsetof(LoreRepositoryCloneArgs, view), sizeof(LoreString), 0 }, { "bare", K_UINT, offsetof(LoreRepositoryCloneArgs, bare), sizeof(uint8_t), 0 }, { "virtually", K_UINT, offsetof(LoreRepositoryCloneArgs, virtually), sizeof(uint8_t), 0 }, { "direct_file_write", K_UINT, offsetof(LoreRepositoryCloneArgs, direct_file_write), sizeof(uint8_t), 0 }, { "direct_file_io", K_UINT, offsetof(LoreRepositoryCloneArgs, direct_file_io), sizeof(uint8_t), 0 }, { "layer", K_STR, offsetof(LoreRepositoryCloneArgs, layer), sizeof(LoreString), 0 }, { "layer_metadata", K_STR, offsetof(LoreRepositoryCloneArgs, layer_metadata), sizeof(LoreString), 0 }, { "prefetch", K_STR, offsetof(LoreRepositoryCloneArgs, prefetch), sizeof(LoreString), 0 }, { "use_shared_store", K_UINT, offsetof(LoreRepositoryCloneArgs, use_shared_store), sizeof(uint8_t), 0 }, { "shared_store_path", K_STR, offsetof(LoreRepositoryCloneArgs, shared_store_path), sizeof(LoreString), 0 }, { "no_tracking", K_UINT, offsetof(LoreRepositoryCloneArgs, no_tracking), sizeof(uint8_t), 0 }, { "root_files", K_ARR, offsetof(LoreRepositoryCloneArgs, root_files), sizeof(LoreStringArray), &D_LoreStringArray }, { "dependency_tags", K_ARR, offsetof(LoreRepositoryCloneArgs, dependency_tags), sizeof(LoreStringArray), &D_LoreStringArray }, { "dependency_recursive", K_UINT, offsetof(LoreRepositoryCloneArgs, dependency_recursive), sizeof(uint8_t), 0 }, { "dependency_depth_limit", K_UINT, offsetof(LoreRepositoryCloneArgs, dependency_depth_limit), sizeof(uint32_t), 0 } };
static const Desc D_LoreRepositoryCloneArgs = { "LoreRepositoryCloneArgs", sizeof(LoreRepositoryCloneArgs), F_LoreRepositoryCloneArgs, 17, K_STRUCT, 0 };
static const Field F_LoreRepositoryConfigGetArgs[] = { { "key", K_STR, offsetof(LoreRepositoryConfigGetArgs, key), sizeof(LoreString), 0 } };
static const Desc D_LoreRepositoryConfigGetArgs = { "LoreRepositoryConfigGetArgs", sizeof(LoreRepositoryConfigGetArgs), F_LoreRepositoryConfigGetArgs, 1, K_STRUCT, 0 };
static const Field F_LoreRepositoryCreateArgs[] = { { "repository_url", K_STR, offsetof(LoreRepositoryCreateArgs, repository_url), sizeof(LoreString), 0 }, { "description", K_STR, offsetof(LoreRepositoryCreateArgs, description), sizeof(LoreString), 0 }, { "id", K_STR, offsetof(LoreRepositoryCreateArgs, id), sizeof(LoreString), 0 }, { "use_shared_store", K_UINT, offsetof(LoreRepositoryCreateArgs, use_shared_store), sizeof(uint8_t), 0 }, { "shared_store_path", K_STR, offsetof(LoreRepositoryCreateArgs, shared_store_path), sizeof(LoreString), 0 } };
static const Desc D_LoreRepositoryCreateArgs = { "LoreRepositoryCreateArgs", sizeof(LoreRepositoryCreateArgs), F_LoreRepositoryCreateArgs, 5, K_STRUCT, 0 };
static const Field F_LoreRepositoryDumpArgs[] = { { "revision", K_STR, offsetof(LoreRepositoryDumpArgs, revision), sizeof(LoreString), 0 }, { "path", K_STR, offsetof(LoreRepositoryDumpArgs, path), sizeof(LoreString), 0 }, { "max_depth", K_UINT, offsetof(LoreRepositoryDumpArgs, max_depth), sizeof(size_t), 0 } };
static const Desc D_LoreRepositoryDumpArgs = { "LoreRepositoryDumpArgs", sizeof(LoreRepositoryDumpArgs), F_LoreRepositoryDumpArgs, 3, K_STRUCT, 0 };
static const Field F_LoreRepositoryFlushArgs[] = { { "_unused", K_INT, offsetof(LoreRepositoryFlushArgs, _unused), sizeof(int32_t), 0 } };
static const Desc D_LoreRepositoryFlushArgs = { "LoreRepositoryFlushArgs", sizeof(LoreRepositoryFlushArgs), F_LoreRepositoryFlushArgs, 1, K_STRUCT, 0 };
static const Field F_LoreRepositoryGcArgs[] = { { "_unused", K_INT, offsetof(LoreRepositoryGcArgs, _unused), sizeof(int32_t), 0 } };
static const Desc D_LoreRepositoryGcArgs = { "LoreRepositoryGcArgs", sizeof(LoreRepositoryGcArgs), F_LoreRepositoryGcArgs, 1, K_STRUCT, 0 };
static const Field F_LoreRepositoryInfoArgs[] = { { "repository_url", K_STR, offsetof(LoreRepositoryInfoArgs, repository_url), sizeof(LoreString), 0 } };
static const Desc D_LoreRepositoryInfoArgs = { "LoreRepositoryInfoArgs", sizeof(LoreRepositoryInfoArgs), F_LoreRepositoryInfoArgs, 1, K_STRUCT, 0 };
static const Field F_LoreRepositoryInstanceListArgs[] = { { "_unused", K_INT, offsetof(LoreRepositoryInstanceListArgs, _unused), sizeof(int32_t), 0 } };
static const Desc D_LoreRepositoryInstanceListArgs = { "LoreRepositoryInstanceListArgs", sizeof(LoreRepositoryInstanceListArgs), F_LoreRepositoryInstanceListArgs, 1, K_STRUCT, 0 };
static const Field F_LoreRepositoryInstancePruneArgs[] = { { "_unused", K_INT, offsetof(LoreRepositoryInstancePruneArgs, _unused), sizeof(int32_t), 0 } };
static const Desc D_LoreRepositoryInstancePruneArgs = { "LoreRepositoryInstancePruneArgs", sizeof(LoreRepositoryInstancePruneArgs), F_LoreRepositoryInstancePruneArgs, 1, K_STRUCT, 0 };
static const Field F_LoreRepositoryListArgs[] = { { "url", K_STR, offsetof(LoreRepositoryListArgs, url), sizeof(LoreString), 0 } };
static const Desc D_LoreRepositoryListArgs = { "LoreRepositoryListArgs", sizeof(LoreRepositoryListArgs), F_LoreRepositoryListArgs, 1, K_STRUCT, 0 };
static const Field F_LoreRepositoryMetadataClearArgs[] = { { "keys", K_ARR, offsetof(LoreRepositoryMetadataClearArgs, keys), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D_LoreRepositoryMetadataClearArgs = { "LoreRepositoryMetadataClearArgs", sizeof(LoreRepositoryMetadataClearArgs), F_LoreRepositoryMetadataClearArgs, 1, K_STRUCT, 0 };
static const Field F_LoreRepositoryMetadataGetArgs[] = { { "key", K_STR, offsetof(LoreRepositoryMetadataGetArgs, key), sizeof(LoreString), 0 } };
static const Desc D_LoreRepositoryMetadataGetArgs = { "LoreRepositoryMetadataGetArgs", sizeof(LoreRepositoryMetadataGetArgs), F_LoreRepositoryMetadataGetArgs, 1, K_STRUCT, 0 };
static const Field F_LoreRepositoryMetadataSetArgs[] = { { "keys", K_ARR, offsetof(LoreRepositoryMetadataSetArgs, keys), sizeof(LoreStringArray), &D_LoreStringArray }, { "values", K_ARR, offsetof(LoreRepositoryMetadataSetArgs, values), sizeof(LoreStringArray), &D_LoreStringArray }, { "formats", K_ARR, offsetof(LoreRepositoryMetadataSetArgs, formats), sizeof(LoreMetadataTypeArray), &D_LoreMetadataTypeArray } };
static const Desc D_LoreRepositoryMetadataSetArgs = { "LoreRepositoryMetadataSetArgs", sizeof(LoreRepositoryMetadataSetArgs), F_LoreRepositoryMetadataSetArgs, 3, K_STRUCT, 0 };
static const Field F_LoreRepositoryReleaseArgs[] = { { "_unused", K_INT, offsetof(LoreRepositoryReleaseArgs, _unused), sizeof(int32_t), 0 } };
static const Desc D_LoreRepositoryReleaseArgs = { "LoreRepositoryReleaseArgs", sizeof(LoreRepositoryReleaseArgs), F_LoreRepositoryReleaseArgs, 1, K_STRUCT, 0 };
static const Field F_LoreRepositoryStatusArgs[] = { { "staged", K_UINT, offsetof(LoreRepositoryStatusArgs, staged), sizeof(uint8_t), 0 }, { "scan", K_UINT, offsetof(LoreRepositoryStatusArgs, scan), sizeof(uint8_t), 0 }, { "check_dirty", K_UINT, offsetof(LoreRepositoryStatusArgs, check_dirty), sizeof(uint8_t), 0 }, { "reset", K_UINT, offsetof(LoreRepositoryStatusArgs, reset), sizeof(uint8_t), 0 }, { "sync_point", K_UINT, offsetof(LoreRepositoryStatusArgs, sync_point), sizeof(uint8_t), 0 }, { "revision_only", K_UINT, offsetof(LoreRepositoryStatusArgs, revision_only), sizeof(uint8_t), 0 }, { "count", K_UINT, offsetof(LoreRepositoryStatusArgs, count), sizeof(uint8_t), 0 }, { "paths", K_ARR, offsetof(LoreRepositoryStatusArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D_LoreRepositoryStatusArgs = { "LoreRepositoryStatusArgs", sizeof(LoreRepositoryStatusArgs), F_LoreRepositoryStatusArgs, 8, K_STRUCT, 0 };
static const Field F_LoreRepositoryStoreImmutableQueryArgs[] = { { "address", K_STR, offsetof(LoreRepositoryStoreImmutableQueryArgs, address), sizeof(LoreString), 0 }, { "recurse", K_UINT, offsetof(LoreRepositoryStoreImmutableQueryArgs, recurse), sizeof(uint8_t), 0 } };
static const Desc D_LoreRepositoryStoreImmutableQueryArgs = { "LoreRepositoryStoreImmutableQueryArgs", sizeof(LoreRepositoryStoreImmutableQueryArgs), F_LoreRepositoryStoreImmutableQueryArgs, 2, K_STRUCT, 0 };
static const Field F_LoreRepositoryUpdatePathArgs[] = { { "_unused", K_INT, offsetof(LoreRepositoryUpdatePathArgs, _unused), sizeof(int32_t), 0 } };
static const Desc D_LoreRepositoryUpdatePathArgs = { "LoreRepositoryUpdatePathArgs", sizeof(LoreRepositoryUpdatePathArgs), F_LoreRepositoryUpdatePathArgs, 1, K_STRUCT, 0 };
static const Field F_LoreRepositoryVerifyStateArgs[] = { { "path", K_STR, offsetof(LoreRepositoryVerifyStateArgs, path), sizeof(LoreString), 0 }, { "heal", K_UINT, offsetof(LoreRepositoryVerifyStateArgs, heal), sizeof(uint8_t), 0 } };
static const Desc D_LoreRepositoryVerifyStateArgs = { "LoreRepositoryVerifyStateArgs", sizeof(LoreRepositoryVerifyStateArgs), F_LoreRepositoryVerifyStateArgs, 2, K_STRUCT, 0 };
static const Field F_LoreRevisionAmendArgs[] = { { "message", K_STR, offsetof(LoreRevisionAmendArgs, message), sizeof(LoreString), 0 } };
static const Desc D_LoreRevisionAmendArgs = { "LoreRevisionAmendArgs", sizeof(LoreRevisionAmendArgs), F_LoreRevisionAmendArgs, 1, K_STRUCT, 0 };
static const Field F_LoreRevisionCommitArgs[] = { { "message", K_STR, offsetof(LoreRevisionCommitArgs, message), sizeof(LoreString), 0 }, { "link", K_STR, offsetof(LoreRevisionCommitArgs, link), sizeof(LoreString), 0 }, { "link_paths", K_ARR, offsetof(LoreRevisionCommitArgs, link_paths), sizeof(LoreStringArray), &D_LoreStringArray }, { "link_messages", K_ARR, offsetof(LoreRevisionCommitArgs, link_messages), sizeof(LoreStringArray), &D_LoreStringArray }, { "layer", K_STR, offsetof(LoreRevisionCommitArgs, layer), sizeof(LoreString), 0 }, { "layer_paths", K_ARR, offsetof(LoreRevisionCommitArgs, layer_paths), sizeof(LoreStringArray), &D_LoreStringArray }, { "layer_messages", K_ARR, offsetof(LoreRevisionCommitArgs, layer_messages), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D_LoreRevisionCommitArgs = { "LoreRevisionCommitArgs", sizeof(LoreRevisionCommitArgs), F_LoreRevisionCommitArgs, 7, K_STRUCT, 0 };
static const Field F_LoreRevisionDiffArgs[] = { { "revision_source", K_STR, offsetof(LoreRevisionDiffArgs, revision_source), sizeof(LoreString), 0 }, { "revision_target", K_STR, offsetof(LoreRevisionDiffArgs, revision_target), sizeof(LoreString), 0 }, { "paths", K_ARR, offsetof(LoreRevisionDiffArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D_LoreRevisionDiffArgs = { "LoreRevisionDiffArgs", sizeof(LoreRevisionDiffArgs), F_LoreRevisionDiffArgs, 3, K_STRUCT, 0 };
static const Field F_LoreRevisionFindArgs[] = { { "key", K_STR, offsetof(LoreRevisionFindArgs, key), sizeof(LoreString), 0 }, { "_value", K_STR, offsetof(LoreRevisionFindArgs, _value), sizeof(LoreString), 0 }, { "number", K_UINT, offsetof(LoreRevisionFindArgs, number), sizeof(uint64_t), 0 } };
static const Desc D_LoreRevisionFindArgs = { "LoreRevisionFindArgs", sizeof(LoreRevisionFindArgs), F_LoreRevisionFindArgs, 3, K_STRUCT, 0 };
static const Field F_LoreRevisionHistoryArgs[] = { { "revision", K_STR, offsetof(LoreRevisionHistoryArgs, revision), sizeof(LoreString), 0 }, { "branch", K_STR, offsetof(LoreRevisionHistoryArgs, branch), sizeof(LoreString), 0 }, { "date", K_UINT, offsetof(LoreRevisionHistoryArgs, date), sizeof(uint64_t), 0 }, { "length", K_UINT, offsetof(LoreRevisionHistoryArgs, length), sizeof(uint32_t), 0 }, { "only_branch", K_UINT, offsetof(LoreRevisionHistoryArgs, only_branch), sizeof(uint8_t), 0 } };
static const Desc D_LoreRevisionHistoryArgs = { "LoreRevisionHistoryArgs", sizeof(LoreRevisionHistoryArgs), F_LoreRevisionHistoryArgs, 5, K_STRUCT, 0 };
static const Field F_LoreRevisionInfoArgs[] = { { "revision", K_STR, offsetof(LoreRevisionInfoArgs, revision), sizeof(LoreString), 0 }, { "delta", K_UINT, offsetof(LoreRevisionInfoArgs, delta), sizeof(uint8_t), 0 }, { "metadata", K_UINT, offsetof(LoreRevisionInfoArgs, metadata), sizeof(uint8_t), 0 } };
static const Desc D_LoreRevisionInfoArgs = { "LoreRevisionInfoArgs", sizeof(LoreRevisionInfoArgs), F_LoreRevisionInfoArgs, 3, K_STRUCT, 0 };
static const Field F_LoreRevisionMetadataClearArgs[] = { { "_unused", K_INT, offsetof(LoreRevisionMetadataClearArgs, _unused), sizeof(int32_t), 0 } };
static const Desc D_LoreRevisionMetadataClearArgs = { "LoreRevisionMetadataClearArgs", sizeof(LoreRevisionMetadataClearArgs), F_LoreRevisionMetadataClearArgs, 1, K_STRUCT, 0 };
static const Field F_LoreRevisionMetadataGetArgs[] = { { "key", K_STR, offsetof(LoreRevisionMetadataGetArgs, key), sizeof(LoreString), 0 }, { "revision", K_STR, offsetof(LoreRevisionMetadataGetArgs, revision), sizeof(LoreString), 0 } };
static const Desc D_LoreRevisionMetadataGetArgs = { "LoreRevisionMetadataGetArgs", sizeof(LoreRevisionMetadataGetArgs), F_LoreRevisionMetadataGetArgs, 2, K_STRUCT, 0 };
static const Field F_LoreRevisionMetadataListArgs[] = { { "revision", K_STR, offsetof(LoreRevisionMetadataListArgs, revision), sizeof(LoreString), 0 } };
static const Desc D_LoreRevisionMetadataListArgs = { "LoreRevisionMetadataListArgs", sizeof(LoreRevisionMetadataListArgs), F_LoreRevisionMetadataListArgs, 1, K_STRUCT, 0 };
static const Field F_LoreRevisionMetadataSetArgs[] = { { "keys", K_ARR, offsetof(LoreRevisionMetadataSetArgs, keys), sizeof(LoreStringArray), &D_LoreStringArray }, { "values", K_ARR, offsetof(LoreRevisionMetadataSetArgs, values), sizeof(LoreStringArray), &D_LoreStringArray }, { "formats", K_ARR, offsetof(LoreRevisionMetadataSetArgs, formats), sizeof(LoreMetadataTypeArray), &D_LoreMetadataTypeArray } };
static const Desc D_LoreRevisionMetadataSetArgs = { "LoreRevisionMetadataSetArgs", sizeof(LoreRevisionMetadataSetArgs), F_LoreRevisionMetadataSetArgs, 3, K_STRUCT, 0 };
static const Field F_LoreRevisionRestoreArgs[] = { { "message", K_STR, offsetof(LoreRevisionRestoreArgs, message), sizeof(LoreString), 0 } };
static const Desc D_LoreRevisionRestoreArgs = { "LoreRevisionRestoreArgs", sizeof(LoreRevisionRestoreArgs), F_LoreRevisionRestoreArgs, 1, K_STRUCT, 0 };
static const Field F_LoreRevisionRevertAbortArgs[] = { { "_unused", K_INT, offsetof(LoreRevisionRevertAbortArgs, _unused), sizeof(int32_t), 0 } };
static const Desc D_LoreRevisionRevertAbortArgs = { "LoreRevisionRevertAbortArgs", sizeof(LoreRevisionRevertAbortArgs), F_LoreRevisionRevertAbortArgs, 1, K_STRUCT, 0 };
static const Field F_LoreRevisionRevertArgs[] = { { "revision", K_STR, offsetof(LoreRevisionRevertArgs, revision), sizeof(LoreString), 0 }, { "message", K_STR, offsetof(LoreRevisionRevertArgs, message), sizeof(LoreString), 0 }, { "no_commit", K_UINT, offsetof(LoreRevisionRevertArgs, no_commit), sizeof(uint8_t), 0 } };
static const Desc D_LoreRevisionRevertArgs = { "LoreRevisionRevertArgs", sizeof(LoreRevisionRevertArgs), F_LoreRevisionRevertArgs, 3, K_STRUCT, 0 };
static const Field F_LoreRevisionRevertResolveArgs[] = { { "paths", K_ARR, offsetof(LoreRevisionRevertResolveArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D_LoreRevisionRevertResolveArgs = { "LoreRevisionRevertResolveArgs", sizeof(LoreRevisionRevertResolveArgs), F_LoreRevisionRevertResolveArgs, 1, K_STRUCT, 0 };
static const Field F_LoreRevisionRevertResolveMineArgs[] = { { "paths", K_ARR, offsetof(LoreRevisionRevertResolveMineArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D_LoreRevisionRevertResolveMineArgs = { "LoreRevisionRevertResolveMineArgs", sizeof(LoreRevisionRevertResolveMineArgs), F_LoreRevisionRevertResolveMineArgs, 1, K_STRUCT, 0 };
static const Field F_LoreRevisionRevertResolveTheirsArgs[] = { { "paths", K_ARR, offsetof(LoreRevisionRevertResolveTheirsArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D_LoreRevisionRevertResolveTheirsArgs = { "LoreRevisionRevertResolveTheirsArgs", sizeof(LoreRevisionRevertResolveTheirsArgs), F_LoreRevisionRevertResolveTheirsArgs, 1, K_STRUCT, 0 };
static const Field F_LoreRevisionRevertRestartArgs[] = { { "paths", K_ARR, offsetof(LoreRevisionRevertRestartArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D_LoreRevisionRevertRestartArgs = { "LoreRevisionRevertRestartArgs", sizeof(LoreRevisionRevertRestartArgs), F_LoreRevisionRevertRestartArgs, 1, K_STRUCT, 0 };
static const Field F_LoreRevisionRevertUnresolveArgs[] = { { "paths", K_ARR, offsetof(LoreRevisionRevertUnresolveArgs, paths), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D_LoreRevisionRevertUnresolveArgs = { "LoreRevisionRevertUnresolveArgs", sizeof(LoreRevisionRevertUnresolveArgs), F_LoreRevisionRevertUnresolveArgs, 1, K_STRUCT, 0 };
static const Field F_LoreRevisionSyncArgs[] = { { "revision", K_STR, offsetof(LoreRevisionSyncArgs, revision), sizeof(LoreString), 0 }, { "forward_changes", K_UINT, offsetof(LoreRevisionSyncArgs, forward_changes), sizeof(uint8_t), 0 }, { "reset", K_UINT, offsetof(LoreRevisionSyncArgs, reset), sizeof(uint8_t), 0 }, { "root_files", K_ARR, offsetof(LoreRevisionSyncArgs, root_files), sizeof(LoreStringArray), &D_LoreStringArray }, { "dependency_tags", K_ARR, offsetof(LoreRevisionSyncArgs, dependency_tags), sizeof(LoreStringArray), &D_LoreStringArray }, { "dependency_recursive", K_UINT, offsetof(LoreRevisionSyncArgs, dependency_recursive), sizeof(uint8_t), 0 }, { "dependency_depth_limit", K_UINT, offsetof(LoreRevisionSyncArgs, dependency_depth_limit), sizeof(uint32_t), 0 } };
static const Desc D_LoreRevisionSyncArgs = { "LoreRevisionSyncArgs", sizeof(LoreRevisionSyncArgs), F_LoreRevisionSyncArgs, 7, K_STRUCT, 0 };
static const Field F_LoreRevisionTree[] = { { "handle_id", K_UINT, offsetof(LoreRevisionTree, handle_id), sizeof(uint64_t), 0 } };
static const Desc D_LoreRevisionTree = { "LoreRevisionTree", sizeof(LoreRevisionTree), F_LoreRevisionTree, 1, K_STRUCT, 0 };
static const Field F_LoreAddress[] = { { "hash", K_FIXED, offsetof(LoreAddress, hash), sizeof(LoreHash), 0 }, { "context", K_FIXED, offsetof(LoreAddress, context), sizeof(LoreContext), 0 } };
static const Desc D_LoreAddress = { "LoreAddress", sizeof(LoreAddress), F_LoreAddress, 2, K_STRUCT, 0 };
static const Field F_LoreRevisionTreeAddArgs[] = { { "id", K_UINT, offsetof(LoreRevisionTreeAddArgs, id), sizeof(uint64_t), 0 }, { "handle", K_STRUCT, offsetof(LoreRevisionTreeAddArgs, handle), sizeof(LoreRevisionTree), &D_LoreRevisionTree }, { "parent_node_id", K_UINT, offsetof(LoreRevisionTreeAddArgs, parent_node_id), sizeof(uint32_t), 0 }, { "name", K_STR, offsetof(LoreRevisionTreeAddArgs, name), sizeof(LoreString), 0 }, { "kind", K_UINT, offsetof(LoreRevisionTreeAddArgs, kind), sizeof(uint32_t), 0 }, { "mode", K_INT, offsetof(LoreRevisionTreeAddArgs, mode), sizeof(int16_t), 0 }, { "size", K_UINT, offsetof(LoreRevisionTreeAddArgs, size), sizeof(uint64_t), 0 }, { "address", K_STRUCT, offsetof(LoreRevisionTreeAddArgs, address), sizeof(LoreAddress), &D_LoreAddress } };
static const Desc D_LoreRevisionTreeAddArgs = { "LoreRevisionTreeAddArgs", sizeof(LoreRevisionTreeAddArgs), F_LoreRevisionTreeAddArgs, 8, K_STRUCT, 0 };
static const Field F_LoreRevisionTreeCloseArgs[] = { { "id", K_UINT, offsetof(LoreRevisionTreeCloseArgs, id), sizeof(uint64_t), 0 }, { "handle", K_STRUCT, offsetof(LoreRevisionTreeCloseArgs, handle), sizeof(LoreRevisionTree), &D_LoreRevisionTree } };
static const Desc D_LoreRevisionTreeCloseArgs = { "LoreRevisionTreeCloseArgs", sizeof(LoreRevisionTreeCloseArgs), F_LoreRevisionTreeCloseArgs, 2, K_STRUCT, 0 };
static const Field F_LoreRevisionTreeCommitOptions[] = { { "remote_write", K_UINT, offsetof(LoreRevisionTreeCommitOptions, remote_write), sizeof(uint8_t), 0 } };
static const Desc D_LoreRevisionTreeCommitOptions = { "LoreRevisionTreeCommitOptions", sizeof(LoreRevisionTreeCommitOptions), F_LoreRevisionTreeCommitOptions, 1, K_STRUCT, 0 };
static const Field F_LoreRevisionTreeCommitArgs[] = { { "id", K_UINT, offsetof(LoreRevisionTreeCommitArgs, id), sizeof(uint64_t), 0 }, { "handle", K_STRUCT, offsetof(LoreRevisionTreeCommitArgs, handle), sizeof(LoreRevisionTree), &D_LoreRevisionTree }, { "branch", K_FIXED, offsetof(LoreRevisionTreeCommitArgs, branch), sizeof(LoreBranchId), 0 }, { "options", K_STRUCT, offsetof(LoreRevisionTreeCommitArgs, options), sizeof(LoreRevisionTreeCommitOptions), &D_LoreRevisionTreeCommitOptions } };
static const Desc D_LoreRevisionTreeCommitArgs = { "LoreRevisionTreeCommitArgs", sizeof(LoreRevisionTreeCommitArgs), F_LoreRevisionTreeCommitArgs, 4, K_STRUCT, 0 };
static const Field F_LoreRevisionTreeDeleteArgs[] = { { "id", K_UINT, offsetof(LoreRevisionTreeDeleteArgs, id), sizeof(uint64_t), 0 }, { "handle", K_STRUCT, offsetof(LoreRevisionTreeDeleteArgs, handle), sizeof(LoreRevisionTree), &D_LoreRevisionTree }, { "node_id", K_UINT, offsetof(LoreRevisionTreeDeleteArgs, node_id), sizeof(uint32_t), 0 } };
static const Desc D_LoreRevisionTreeDeleteArgs = { "LoreRevisionTreeDeleteArgs", sizeof(LoreRevisionTreeDeleteArgs), F_LoreRevisionTreeDeleteArgs, 3, K_STRUCT, 0 };
static const Field F_LoreRevisionTreeListChildrenArgs[] = { { "id", K_UINT, offsetof(LoreRevisionTreeListChildrenArgs, id), sizeof(uint64_t), 0 }, { "handle", K_STRUCT, offsetof(LoreRevisionTreeListChildrenArgs, handle), sizeof(LoreRevisionTree), &D_LoreRevisionTree }, { "parent_node_id", K_UINT, offsetof(LoreRevisionTreeListChildrenArgs, parent_node_id), sizeof(uint32_t), 0 } };
static const Desc D_LoreRevisionTreeListChildrenArgs = { "LoreRevisionTreeListChildrenArgs", sizeof(LoreRevisionTreeListChildrenArgs), F_LoreRevisionTreeListChildrenArgs, 3, K_STRUCT, 0 };
static const Field F_LoreStore[] = { { "handle_id", K_UINT, offsetof(LoreStore, handle_id), sizeof(uint64_t), 0 } };
static const Desc D_LoreStore = { "LoreStore", sizeof(LoreStore), F_LoreStore, 1, K_STRUCT, 0 };
static const Field F_LoreRevisionTreeLoadArgs[] = { { "store", K_STRUCT, offsetof(LoreRevisionTreeLoadArgs, store), sizeof(LoreStore), &D_LoreStore }, { "repository", K_FIXED, offsetof(LoreRevisionTreeLoadArgs, repository), sizeof(LorePartition), 0 }, { "revision_hash", K_FIXED, offsetof(LoreRevisionTreeLoadArgs, revision_hash), sizeof(LoreHash), 0 } };
static const Desc D_LoreRevisionTreeLoadArgs = { "LoreRevisionTreeLoadArgs", sizeof(LoreRevisionTreeLoadArgs), F_LoreRevisionTreeLoadArgs, 3, K_STRUCT, 0 };
static const Field F_LoreRevisionTreeMetadataGetArgs[] = { { "id", K_UINT, offsetof(LoreRevisionTreeMetadataGetArgs, id), sizeof(uint64_t), 0 }, { "handle", K_STRUCT, offsetof(LoreRevisionTreeMetadataGetArgs, handle), sizeof(LoreRevisionTree), &D_LoreRevisionTree }, { "key", K_STR, offsetof(LoreRevisionTreeMetadataGetArgs, key), sizeof(LoreString), 0 } };
static const Desc D_LoreRevisionTreeMetadataGetArgs = { "LoreRevisionTreeMetadataGetArgs", sizeof(LoreRevisionTreeMetadataGetArgs), F_LoreRevisionTreeMetadataGetArgs, 3, K_STRUCT, 0 };
static const Field F_LoreRevisionTreeMetadataSetArgs[] = { { "id", K_UINT, offsetof(LoreRevisionTreeMetadataSetArgs, id), sizeof(uint64_t), 0 }, { "handle", K_STRUCT, offsetof(LoreRevisionTreeMetadataSetArgs, handle), sizeof(LoreRevisionTree), &D_LoreRevisionTree }, { "key", K_STR, offsetof(LoreRevisionTreeMetadataSetArgs, key), sizeof(LoreString), 0 }, { "value", K_STR, offsetof(LoreRevisionTreeMetadataSetArgs, value), sizeof(LoreString), 0 }, { "format", K_UINT, offsetof(LoreRevisionTreeMetadataSetArgs, format), sizeof(uint32_t), 0 } };
static const Desc D_LoreRevisionTreeMetadataSetArgs = { "LoreRevisionTreeMetadataSetArgs", sizeof(LoreRevisionTreeMetadataSetArgs), F_LoreRevisionTreeMetadataSetArgs, 5, K_STRUCT, 0 };
static const Field F_LoreRevisionTreeModifyArgs[] = { { "id", K_UINT, offsetof(LoreRevisionTreeModifyArgs, id), sizeof(uint64_t), 0 }, { "handle", K_STRUCT, offsetof(LoreRevisionTreeModifyArgs, handle), sizeof(LoreRevisionTree), &D_LoreRevisionTree }, { "node_id", K_UINT, offsetof(LoreRevisionTreeModifyArgs, node_id), sizeof(uint32_t), 0 }, { "mode", K_INT, offsetof(LoreRevisionTreeModifyArgs, mode), sizeof(int16_t), 0 }, { "size", K_UINT, offsetof(LoreRevisionTreeModifyArgs, size), sizeof(uint64_t), 0 }, { "address", K_STRUCT, offsetof(LoreRevisionTreeModifyArgs, address), sizeof(LoreAddress), &D_LoreAddress } };
static const Desc D_LoreRevisionTreeModifyArgs = { "LoreRevisionTreeModifyArgs", sizeof(LoreRevisionTreeModifyArgs), F_LoreRevisionTreeModifyArgs, 6, K_STRUCT, 0 };
static const Field F_LoreRevisionTreeMoveArgs[] = { { "id", K_UINT, offsetof(LoreRevisionTreeMoveArgs, id), sizeof(uint64_t), 0 }, { "handle", K_STRUCT, offsetof(LoreRevisionTreeMoveArgs, handle), sizeof(LoreRevisionTree), &D_LoreRevisionTree }, { "node_id", K_UINT, offsetof(LoreRevisionTreeMoveArgs, node_id), sizeof(uint32_t), 0 }, { "destination_parent_id", K_UINT, offsetof(LoreRevisionTreeMoveArgs, destination_parent_id), sizeof(uint32_t), 0 }, { "dst_name", K_STR, offsetof(LoreRevisionTreeMoveArgs, dst_name), sizeof(LoreString), 0 } };
static const Desc D_LoreRevisionTreeMoveArgs = { "LoreRevisionTreeMoveArgs", sizeof(LoreRevisionTreeMoveArgs), F_LoreRevisionTreeMoveArgs, 5, K_STRUCT, 0 };
static const Field F_LoreRevisionTreeNodeInfoArgs[] = { { "id", K_UINT, offsetof(LoreRevisionTreeNodeInfoArgs, id), sizeof(uint64_t), 0 }, { "handle", K_STRUCT, offsetof(LoreRevisionTreeNodeInfoArgs, handle), sizeof(LoreRevisionTree), &D_LoreRevisionTree }, { "node_id", K_UINT, offsetof(LoreRevisionTreeNodeInfoArgs, node_id), sizeof(uint32_t), 0 } };
static const Desc D_LoreRevisionTreeNodeInfoArgs = { "LoreRevisionTreeNodeInfoArgs", sizeof(LoreRevisionTreeNodeInfoArgs), F_LoreRevisionTreeNodeInfoArgs, 3, K_STRUCT, 0 };
static const Field F_LoreRevisionTreeNodePathArgs[] = { { "id", K_UINT, offsetof(LoreRevisionTreeNodePathArgs, id), sizeof(uint64_t), 0 }, { "handle", K_STRUCT, offsetof(LoreRevisionTreeNodePathArgs, handle), sizeof(LoreRevisionTree), &D_LoreRevisionTree }, { "node_id", K_UINT, offsetof(LoreRevisionTreeNodePathArgs, node_id), sizeof(uint32_t), 0 } };
static const Desc D_LoreRevisionTreeNodePathArgs = { "LoreRevisionTreeNodePathArgs", sizeof(LoreRevisionTreeNodePathArgs), F_LoreRevisionTreeNodePathArgs, 3, K_STRUCT, 0 };
static const Field F_LoreRevisionTreeResolvePathArgs[] = { { "id", K_UINT, offsetof(LoreRevisionTreeResolvePathArgs, id), sizeof(uint64_t), 0 }, { "handle", K_STRUCT, offsetof(LoreRevisionTreeResolvePathArgs, handle), sizeof(LoreRevisionTree), &D_LoreRevisionTree }, { "path", K_STR, offsetof(LoreRevisionTreeResolvePathArgs, path), sizeof(LoreString), 0 } };
static const Desc D_LoreRevisionTreeResolvePathArgs = { "LoreRevisionTreeResolvePathArgs", sizeof(LoreRevisionTreeResolvePathArgs), F_LoreRevisionTreeResolvePathArgs, 3, K_STRUCT, 0 };
static const Field F_LoreServiceStartArgs[] = { { "_unused", K_INT, offsetof(LoreServiceStartArgs, _unused), sizeof(int32_t), 0 } };
static const Desc D_LoreServiceStartArgs = { "LoreServiceStartArgs", sizeof(LoreServiceStartArgs), F_LoreServiceStartArgs, 1, K_STRUCT, 0 };
static const Field F_LoreServiceStopArgs[] = { { "all", K_UINT, offsetof(LoreServiceStopArgs, all), sizeof(uint8_t), 0 } };
static const Desc D_LoreServiceStopArgs = { "LoreServiceStopArgs", sizeof(LoreServiceStopArgs), F_LoreServiceStopArgs, 1, K_STRUCT, 0 };
static const Field F_LoreSharedStoreCreateArgs[] = { { "remote_url", K_STR, offsetof(LoreSharedStoreCreateArgs, remote_url), sizeof(LoreString), 0 }, { "path", K_STR, offsetof(LoreSharedStoreCreateArgs, path), sizeof(LoreString), 0 }, { "make_default", K_UINT, offsetof(LoreSharedStoreCreateArgs, make_default), sizeof(uint8_t), 0 } };
static const Desc D_LoreSharedStoreCreateArgs = { "LoreSharedStoreCreateArgs", sizeof(LoreSharedStoreCreateArgs), F_LoreSharedStoreCreateArgs, 3, K_STRUCT, 0 };
static const Field F_LoreSharedStoreInfoArgs[] = { { "_unused", K_INT, offsetof(LoreSharedStoreInfoArgs, _unused), sizeof(int32_t), 0 } };
static const Desc D_LoreSharedStoreInfoArgs = { "LoreSharedStoreInfoArgs", sizeof(LoreSharedStoreInfoArgs), F_LoreSharedStoreInfoArgs, 1, K_STRUCT, 0 };
static const Field F_LoreSharedStoreSetUseAutomaticallyArgs[] = { { "enabled", K_UINT, offsetof(LoreSharedStoreSetUseAutomaticallyArgs, enabled), sizeof(uint8_t), 0 } };
static const Desc D_LoreSharedStoreSetUseAutomaticallyArgs = { "LoreSharedStoreSetUseAutomaticallyArgs", sizeof(LoreSharedStoreSetUseAutomaticallyArgs), F_LoreSharedStoreSetUseAutomaticallyArgs, 1, K_STRUCT, 0 };
static const Field F_LoreStorageCloseArgs[] = { { "handle", K_STRUCT, offsetof(LoreStorageCloseArgs, handle), sizeof(LoreStore), &D_LoreStore } };
static const Desc D_LoreStorageCloseArgs = { "LoreStorageCloseArgs", sizeof(LoreStorageCloseArgs), F_LoreStorageCloseArgs, 1, K_STRUCT, 0 };
static const Field F_LoreStorageCopyItem[] = { { "id", K_UINT, offsetof(LoreStorageCopyItem, id), sizeof(uint64_t), 0 }, { "source_partition", K_FIXED, offsetof(LoreStorageCopyItem, source_partition), sizeof(LorePartition), 0 }, { "target_partition", K_FIXED, offsetof(LoreStorageCopyItem, target_partition), sizeof(LorePartition), 0 }, { "source_address", K_STRUCT, offsetof(LoreStorageCopyItem, source_address), sizeof(LoreAddress), &D_LoreAddress }, { "target_context", K_FIXED, offsetof(LoreStorageCopyItem, target_context), sizeof(LoreContext), 0 } };
static const Desc D_LoreStorageCopyItem = { "LoreStorageCopyItem", sizeof(LoreStorageCopyItem), F_LoreStorageCopyItem, 5, K_STRUCT, 0 };
static const Desc D_LoreStorageCopyItemArray = { "LoreStorageCopyItemArray", sizeof(LoreStorageCopyItem), 0, 0, K_STRUCT, &D_LoreStorageCopyItem };
static const Field F_LoreStorageCopyArgs[] = { { "handle", K_STRUCT, offsetof(LoreStorageCopyArgs, handle), sizeof(LoreStore), &D_LoreStore }, { "items", K_ARR, offsetof(LoreStorageCopyArgs, items), sizeof(LoreStorageCopyItemArray), &D_LoreStorageCopyItemArray } };
static const Desc D_LoreStorageCopyArgs = { "LoreStorageCopyArgs", sizeof(LoreStorageCopyArgs), F_LoreStorageCopyArgs, 2, K_STRUCT, 0 };
static const Field F_LoreStorageFlushArgs[] = { { "handle", K_STRUCT, offsetof(LoreStorageFlushArgs, handle), sizeof(LoreStore), &D_LoreStore } };
static const Desc D_LoreStorageFlushArgs = { "LoreStorageFlushArgs", sizeof(LoreStorageFlushArgs), F_LoreStorageFlushArgs, 1, K_STRUCT, 0 };
static const Field F_LoreStorageGetItem[] = { { "id", K_UINT, offsetof(LoreStorageGetItem, id), sizeof(uint64_t), 0 }, { "partition", K_FIXED, offsetof(LoreStorageGetItem, partition), sizeof(LorePartition), 0 }, { "address", K_STRUCT, offsetof(LoreStorageGetItem, address), sizeof(LoreAddress), &D_LoreAddress }, { "streaming", K_UINT, offsetof(LoreStorageGetItem, streaming), sizeof(uint8_t), 0 }, { "local_cache", K_UINT, offsetof(LoreStorageGetItem, local_cache), sizeof(uint8_t), 0 } };
static const Desc D_LoreStorageGetItem = { "LoreStorageGetItem", sizeof(LoreStorageGetItem), F_LoreStorageGetItem, 5, K_STRUCT, 0 };
static const Desc D_LoreStorageGetItemArray = { "LoreStorageGetItemArray", sizeof(LoreStorageGetItem), 0, 0, K_STRUCT, &D_LoreStorageGetItem };
static const Field F_LoreStorageGetArgs[] = { { "handle", K_STRUCT, offsetof(LoreStorageGetArgs, handle), sizeof(LoreStore), &D_LoreStore }, { "items", K_ARR, offsetof(LoreStorageGetArgs, items), sizeof(LoreStorageGetItemArray), &D_LoreStorageGetItemArray } };
static const Desc D_LoreStorageGetArgs = { "LoreStorageGetArgs", sizeof(LoreStorageGetArgs), F_LoreStorageGetArgs, 2, K_STRUCT, 0 };
static const Field F_LoreStorageGetFileItem[] = { { "id", K_UINT, offsetof(LoreStorageGetFileItem, id), sizeof(uint64_t), 0 }, { "partition", K_FIXED, offsetof(LoreStorageGetFileItem, partition), sizeof(LorePartition), 0 }, { "address", K_STRUCT, offsetof(LoreStorageGetFileItem, address), sizeof(LoreAddress), &D_LoreAddress }, { "path", K_STR, offsetof(LoreStorageGetFileItem, path), sizeof(LoreString), 0 }, { "local_cache", K_UINT, offsetof(LoreStorageGetFileItem, local_cache), sizeof(uint8_t), 0 } };
static const Desc D_LoreStorageGetFileItem = { "LoreStorageGetFileItem", sizeof(LoreStorageGetFileItem), F_LoreStorageGetFileItem, 5, K_STRUCT, 0 };
static const Desc D_LoreStorageGetFileItemArray = { "LoreStorageGetFileItemArray", sizeof(LoreStorageGetFileItem), 0, 0, K_STRUCT, &D_LoreStorageGetFileItem };
static const Field F_LoreStorageGetFileArgs[] = { { "handle", K_STRUCT, offsetof(LoreStorageGetFileArgs, handle), sizeof(LoreStore), &D_LoreStore }, { "items", K_ARR, offsetof(LoreStorageGetFileArgs, items), sizeof(LoreStorageGetFileItemArray), &D_LoreStorageGetFileItemArray } };
static const Desc D_LoreStorageGetFileArgs = { "LoreStorageGetFileArgs", sizeof(LoreStorageGetFileArgs), F_LoreStorageGetFileArgs, 2, K_STRUCT, 0 };
static const Field F_LoreStorageGetMetadataItem[] = { { "id", K_UINT, offsetof(LoreStorageGetMetadataItem, id), sizeof(uint64_t), 0 }, { "partition", K_FIXED, offsetof(LoreStorageGetMetadataItem, partition), sizeof(LorePartition), 0 }, { "address", K_STRUCT, offsetof(LoreStorageGetMetadataItem, address), sizeof(LoreAddress), &D_LoreAddress } };
static const Desc D_LoreStorageGetMetadataItem = { "LoreStorageGetMetadataItem", sizeof(LoreStorageGetMetadataItem), F_LoreStorageGetMetadataItem, 3, K_STRUCT, 0 };
static const Desc D_LoreStorageGetMetadataItemArray = { "LoreStorageGetMetadataItemArray", sizeof(LoreStorageGetMetadataItem), 0, 0, K_STRUCT, &D_LoreStorageGetMetadataItem };
static const Field F_LoreStorageGetMetadataArgs[] = { { "handle", K_STRUCT, offsetof(LoreStorageGetMetadataArgs, handle), sizeof(LoreStore), &D_LoreStore }, { "items", K_ARR, offsetof(LoreStorageGetMetadataArgs, items), sizeof(LoreStorageGetMetadataItemArray), &D_LoreStorageGetMetadataItemArray } };
static const Desc D_LoreStorageGetMetadataArgs = { "LoreStorageGetMetadataArgs", sizeof(LoreStorageGetMetadataArgs), F_LoreStorageGetMetadataArgs, 2, K_STRUCT, 0 };
static const Field F_LoreStorageObliterateItem[] = { { "id", K_UINT, offsetof(LoreStorageObliterateItem, id), sizeof(uint64_t), 0 }, { "partition", K_FIXED, offsetof(LoreStorageObliterateItem, partition), sizeof(LorePartition), 0 }, { "address", K_STRUCT, offsetof(LoreStorageObliterateItem, address), sizeof(LoreAddress), &D_LoreAddress } };
static const Desc D_LoreStorageObliterateItem = { "LoreStorageObliterateItem", sizeof(LoreStorageObliterateItem), F_LoreStorageObliterateItem, 3, K_STRUCT, 0 };
static const Desc D_LoreStorageObliterateItemArray = { "LoreStorageObliterateItemArray", sizeof(LoreStorageObliterateItem), 0, 0, K_STRUCT, &D_LoreStorageObliterateItem };
static const Field F_LoreStorageObliterateArgs[] = { { "handle", K_STRUCT, offsetof(LoreStorageObliterateArgs, handle), sizeof(LoreStore), &D_LoreStore }, { "items", K_ARR, offsetof(LoreStorageObliterateArgs, items), sizeof(LoreStorageObliterateItemArray), &D_LoreStorageObliterateItemArray } };
static const Desc D_LoreStorageObliterateArgs = { "LoreStorageObliterateArgs", sizeof(LoreStorageObliterateArgs), F_LoreStorageObliterateArgs, 2, K_STRUCT, 0 };
static const Field F_LoreStorageRemoteConfig[] = { { "remote_url", K_STR, offsetof(LoreStorageRemoteConfig, remote_url), sizeof(LoreString), 0 } };
static const Desc D_LoreStorageRemoteConfig = { "LoreStorageRemoteConfig", sizeof(LoreStorageRemoteConfig), F_LoreStorageRemoteConfig, 1, K_STRUCT, 0 };
static const Field F_LoreStorageOpenArgs[] = { { "repository_path", K_STR, offsetof(LoreStorageOpenArgs, repository_path), sizeof(LoreString), 0 }, { "in_memory", K_UINT, offsetof(LoreStorageOpenArgs, in_memory), sizeof(uint8_t), 0 }, { "remote_config", K_STRUCT, offsetof(LoreStorageOpenArgs, remote_config), sizeof(LoreStorageRemoteConfig), &D_LoreStorageRemoteConfig }, { "has_remote_config", K_UINT, offsetof(LoreStorageOpenArgs, has_remote_config), sizeof(uint8_t), 0 }, { "cache_target_bytes", K_UINT, offsetof(LoreStorageOpenArgs, cache_target_bytes), sizeof(uint64_t), 0 }, { "cache_target_fragments", K_UINT, offsetof(LoreStorageOpenArgs, cache_target_fragments), sizeof(uint64_t), 0 } };
static const Desc D_LoreStorageOpenArgs = { "LoreStorageOpenArgs", sizeof(LoreStorageOpenArgs), F_LoreStorageOpenArgs, 6, K_STRUCT, 0 };
static const Field F_LoreStoragePutItem[] = { { "id", K_UINT, offsetof(LoreStoragePutItem, id), sizeof(uint64_t), 0 }, { "partition", K_FIXED, offsetof(LoreStoragePutItem, partition), sizeof(LorePartition), 0 }, { "context", K_FIXED, offsetof(LoreStoragePutItem, context), sizeof(LoreContext), 0 }, { "data", K_BIN, offsetof(LoreStoragePutItem, data), sizeof(LoreBytes), 0 }, { "remote_write", K_UINT, offsetof(LoreStoragePutItem, remote_write), sizeof(uint8_t), 0 }, { "local_cache", K_UINT, offsetof(LoreStoragePutItem, local_cache), sizeof(uint8_t), 0 }, { "fixed_size_chunk", K_UINT, offsetof(LoreStoragePutItem, fixed_size_chunk), sizeof(uint64_t), 0 } };
static const Desc D_LoreStoragePutItem = { "LoreStoragePutItem", sizeof(LoreStoragePutItem), F_LoreStoragePutItem, 7, K_STRUCT, 0 };
static const Desc D_LoreStoragePutItemArray = { "LoreStoragePutItemArray", sizeof(LoreStoragePutItem), 0, 0, K_STRUCT, &D_LoreStoragePutItem };
static const Field F_LoreStoragePutArgs[] = { { "handle", K_STRUCT, offsetof(LoreStoragePutArgs, handle), sizeof(LoreStore), &D_LoreStore }, { "items", K_ARR, offsetof(LoreStoragePutArgs, items), sizeof(LoreStoragePutItemArray), &D_LoreStoragePutItemArray } };
static const Desc D_LoreStoragePutArgs = { "LoreStoragePutArgs", sizeof(LoreStoragePutArgs), F_LoreStoragePutArgs, 2, K_STRUCT, 0 };
static const Field F_LoreStoragePutFileItem[] = { { "id", K_UINT, offsetof(LoreStoragePutFileItem, id), sizeof(uint64_t), 0 }, { "partition", K_FIXED, offsetof(LoreStoragePutFileItem, partition), sizeof(LorePartition), 0 }, { "context", K_FIXED, offsetof(LoreStoragePutFileItem, context), sizeof(LoreContext), 0 }, { "path", K_STR, offsetof(LoreStoragePutFileItem, path), sizeof(LoreString), 0 }, { "remote_write", K_UINT, offsetof(LoreStoragePutFileItem, remote_write), sizeof(uint8_t), 0 }, { "local_cache", K_UINT, offsetof(LoreStoragePutFileItem, local_cache), sizeof(uint8_t), 0 }, { "fixed_size_chunk", K_UINT, offsetof(LoreStoragePutFileItem, fixed_size_chunk), sizeof(uint64_t), 0 } };
static const Desc D_LoreStoragePutFileItem = { "LoreStoragePutFileItem", sizeof(LoreStoragePutFileItem), F_LoreStoragePutFileItem, 7, K_STRUCT, 0 };
static const Desc D_LoreStoragePutFileItemArray = { "LoreStoragePutFileItemArray", sizeof(LoreStoragePutFileItem), 0, 0, K_STRUCT, &D_LoreStoragePutFileItem };
static const Field F_LoreStoragePutFileArgs[] = { { "handle", K_STRUCT, offsetof(LoreStoragePutFileArgs, handle), sizeof(LoreStore), &D_LoreStore }, { "items", K_ARR, offsetof(LoreStoragePutFileArgs, items), sizeof(LoreStoragePutFileItemArray), &D_LoreStoragePutFileItemArray } };
static const Desc D_LoreStoragePutFileArgs = { "LoreStoragePutFileArgs", sizeof(LoreStoragePutFileArgs), F_LoreStoragePutFileArgs, 2, K_STRUCT, 0 };
static const Field F_LoreStorageUploadItem[] = { { "id", K_UINT, offsetof(LoreStorageUploadItem, id), sizeof(uint64_t), 0 }, { "partition", K_FIXED, offsetof(LoreStorageUploadItem, partition), sizeof(LorePartition), 0 }, { "address", K_STRUCT, offsetof(LoreStorageUploadItem, address), sizeof(LoreAddress), &D_LoreAddress } };
static const Desc D_LoreStorageUploadItem = { "LoreStorageUploadItem", sizeof(LoreStorageUploadItem), F_LoreStorageUploadItem, 3, K_STRUCT, 0 };
static const Desc D_LoreStorageUploadItemArray = { "LoreStorageUploadItemArray", sizeof(LoreStorageUploadItem), 0, 0, K_STRUCT, &D_LoreStorageUploadItem };
static const Field F_LoreStorageUploadArgs[] = { { "handle", K_STRUCT, offsetof(LoreStorageUploadArgs, handle), sizeof(LoreStore), &D_LoreStore }, { "items", K_ARR, offsetof(LoreStorageUploadArgs, items), sizeof(LoreStorageUploadItemArray), &D_LoreStorageUploadItemArray } };
static const Desc D_LoreStorageUploadArgs = { "LoreStorageUploadArgs", sizeof(LoreStorageUploadArgs), F_LoreStorageUploadArgs, 2, K_STRUCT, 0 };
static const Field F__LoreProgressEventData[] = { { "_unused", K_UINT, offsetof(_LoreProgressEventData, _unused), sizeof(uint32_t), 0 } };
static const Desc D__LoreProgressEventData = { "_LoreProgressEventData", sizeof(_LoreProgressEventData), F__LoreProgressEventData, 1, K_STRUCT, 0 };
static const Field F__LoreErrorEventData[] = { { "error_type", K_UINT, offsetof(_LoreErrorEventData, error_type), sizeof(uint32_t), 0 }, { "error_inner", K_STR, offsetof(_LoreErrorEventData, error_inner), sizeof(LoreString), 0 } };
static const Desc D__LoreErrorEventData = { "_LoreErrorEventData", sizeof(_LoreErrorEventData), F__LoreErrorEventData, 2, K_STRUCT, 0 };
static const Field F__LoreCompleteEventData[] = { { "status", K_INT, offsetof(_LoreCompleteEventData, status), sizeof(int32_t), 0 } };
static const Desc D__LoreCompleteEventData = { "_LoreCompleteEventData", sizeof(_LoreCompleteEventData), F__LoreCompleteEventData, 1, K_STRUCT, 0 };
static const Field F__LoreMetadataEventData[] = { { "key", K_STR, offsetof(_LoreMetadataEventData, key), sizeof(LoreString), 0 }, { "value", K_META, offsetof(_LoreMetadataEventData, value), sizeof(LoreMetadata), 0 } };
static const Desc D__LoreMetadataEventData = { "_LoreMetadataEventData", sizeof(_LoreMetadataEventData), F__LoreMetadataEventData, 2, K_STRUCT, 0 };
static const Field F__LoreLogEventData[] = { { "level", K_UINT, offsetof(_LoreLogEventData, level), sizeof(uint32_t), 0 }, { "category", K_UINT, offsetof(_LoreLogEventData, category), sizeof(uint32_t), 0 }, { "timestamp", K_UINT, offsetof(_LoreLogEventData, timestamp), sizeof(uint64_t), 0 }, { "location", K_STR, offsetof(_LoreLogEventData, location), sizeof(LoreString), 0 }, { "message", K_STR, offsetof(_LoreLogEventData, message), sizeof(LoreString), 0 } };
static const Desc D__LoreLogEventData = { "_LoreLogEventData", sizeof(_LoreLogEventData), F__LoreLogEventData, 5, K_STRUCT, 0 };
static const Field F__LoreEndEventData[] = { { "unused", K_UINT, offsetof(_LoreEndEventData, unused), sizeof(uint32_t), 0 } };
static const Desc D__LoreEndEventData = { "_LoreEndEventData", sizeof(_LoreEndEventData), F__LoreEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreMaintenanceEventData[] = { { "message", K_STR, offsetof(_LoreMaintenanceEventData, message), sizeof(LoreString), 0 } };
static const Desc D__LoreMaintenanceEventData = { "_LoreMaintenanceEventData", sizeof(_LoreMaintenanceEventData), F__LoreMaintenanceEventData, 1, K_STRUCT, 0 };
static const Field F__LoreAuthUrlEventData[] = { { "url", K_STR, offsetof(_LoreAuthUrlEventData, url), sizeof(LoreString), 0 } };
static const Desc D__LoreAuthUrlEventData = { "_LoreAuthUrlEventData", sizeof(_LoreAuthUrlEventData), F__LoreAuthUrlEventData, 1, K_STRUCT, 0 };
static const Field F__LoreAuthUserInfoEventData[] = { { "id", K_STR, offsetof(_LoreAuthUserInfoEventData, id), sizeof(LoreString), 0 }, { "name", K_STR, offsetof(_LoreAuthUserInfoEventData, name), sizeof(LoreString), 0 } };
static const Desc D__LoreAuthUserInfoEventData = { "_LoreAuthUserInfoEventData", sizeof(_LoreAuthUserInfoEventData), F__LoreAuthUserInfoEventData, 2, K_STRUCT, 0 };
static const Field F__LoreAuthUserTokenEventData[] = { { "id", K_STR, offsetof(_LoreAuthUserTokenEventData, id), sizeof(LoreString), 0 }, { "name", K_STR, offsetof(_LoreAuthUserTokenEventData, name), sizeof(LoreString), 0 }, { "token", K_STR, offsetof(_LoreAuthUserTokenEventData, token), sizeof(LoreString), 0 }, { "preferred_username", K_STR, offsetof(_LoreAuthUserTokenEventData, preferred_username), sizeof(LoreString), 0 }, { "flag_service_account", K_UINT, offsetof(_LoreAuthUserTokenEventData, flag_service_account), sizeof(uint8_t), 0 }, { "expires", K_UINT, offsetof(_LoreAuthUserTokenEventData, expires), sizeof(uint64_t), 0 } };
static const Desc D__LoreAuthUserTokenEventData = { "_LoreAuthUserTokenEventData", sizeof(_LoreAuthUserTokenEventData), F__LoreAuthUserTokenEventData, 6, K_STRUCT, 0 };
static const Field F__LoreAuthIdentityEventData[] = { { "auth_url", K_STR, offsetof(_LoreAuthIdentityEventData, auth_url), sizeof(LoreString), 0 }, { "resource", K_STR, offsetof(_LoreAuthIdentityEventData, resource), sizeof(LoreString), 0 }, { "user_id", K_STR, offsetof(_LoreAuthIdentityEventData, user_id), sizeof(LoreString), 0 }, { "authorized_domains", K_STR, offsetof(_LoreAuthIdentityEventData, authorized_domains), sizeof(LoreString), 0 }, { "expires", K_UINT, offsetof(_LoreAuthIdentityEventData, expires), sizeof(uint64_t), 0 }, { "token", K_STR, offsetof(_LoreAuthIdentityEventData, token), sizeof(LoreString), 0 } };
static const Desc D__LoreAuthIdentityEventData = { "_LoreAuthIdentityEventData", sizeof(_LoreAuthIdentityEventData), F__LoreAuthIdentityEventData, 6, K_STRUCT, 0 };
static const Field F__LoreBranchCreateEventData[] = { { "name", K_STR, offsetof(_LoreBranchCreateEventData, name), sizeof(LoreString), 0 }, { "latest", K_FIXED, offsetof(_LoreBranchCreateEventData, latest), sizeof(LoreHash), 0 }, { "is_commit", K_UINT, offsetof(_LoreBranchCreateEventData, is_commit), sizeof(uint8_t), 0 } };
static const Desc D__LoreBranchCreateEventData = { "_LoreBranchCreateEventData", sizeof(_LoreBranchCreateEventData), F__LoreBranchCreateEventData, 3, K_STRUCT, 0 };
static const Desc D_LoreInstanceIdArray = { "LoreInstanceIdArray", sizeof(LoreInstanceId), 0, 0, K_FIXED, 0 };
static const Field F__LoreBranchMultipleInstanceEventData[] = { { "branch", K_FIXED, offsetof(_LoreBranchMultipleInstanceEventData, branch), sizeof(LoreBranchId), 0 }, { "instance_ids", K_ARR, offsetof(_LoreBranchMultipleInstanceEventData, instance_ids), sizeof(LoreInstanceIdArray), &D_LoreInstanceIdArray }, { "instance_paths", K_ARR, offsetof(_LoreBranchMultipleInstanceEventData, instance_paths), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D__LoreBranchMultipleInstanceEventData = { "_LoreBranchMultipleInstanceEventData", sizeof(_LoreBranchMultipleInstanceEventData), F__LoreBranchMultipleInstanceEventData, 3, K_STRUCT, 0 };
static const Field F__LoreBranchArchiveEventData[] = { { "name", K_STR, offsetof(_LoreBranchArchiveEventData, name), sizeof(LoreString), 0 } };
static const Desc D__LoreBranchArchiveEventData = { "_LoreBranchArchiveEventData", sizeof(_LoreBranchArchiveEventData), F__LoreBranchArchiveEventData, 1, K_STRUCT, 0 };
static const Field F__LoreBranchListBeginEventData[] = { { "location", K_UINT, offsetof(_LoreBranchListBeginEventData, location), sizeof(uint32_t), 0 } };
static const Desc D__LoreBranchListBeginEventData = { "_LoreBranchListBeginEventData", sizeof(_LoreBranchListBeginEventData), F__LoreBranchListBeginEventData, 1, K_STRUCT, 0 };
static const Field F_LoreBranchPoint[] = { { "branch", K_FIXED, offsetof(LoreBranchPoint, branch), sizeof(LoreBranchId), 0 }, { "revision", K_FIXED, offsetof(LoreBranchPoint, revision), sizeof(LoreHash), 0 } };
static const Desc D_LoreBranchPoint = { "LoreBranchPoint", sizeof(LoreBranchPoint), F_LoreBranchPoint, 2, K_STRUCT, 0 };
static const Desc D_LoreBranchPointArray = { "LoreBranchPointArray", sizeof(LoreBranchPoint), 0, 0, K_STRUCT, &D_LoreBranchPoint };
static const Field F__LoreBranchListEntryEventData[] = { { "location", K_UINT, offsetof(_LoreBranchListEntryEventData, location), sizeof(uint32_t), 0 }, { "id", K_FIXED, offsetof(_LoreBranchListEntryEventData, id), sizeof(LoreBranchId), 0 }, { "name", K_STR, offsetof(_LoreBranchListEntryEventData, name), sizeof(LoreString), 0 }, { "category", K_STR, offsetof(_LoreBranchListEntryEventData, category), sizeof(LoreString), 0 }, { "latest", K_FIXED, offsetof(_LoreBranchListEntryEventData, latest), sizeof(LoreHash), 0 }, { "stack", K_ARR, offsetof(_LoreBranchListEntryEventData, stack), sizeof(LoreBranchPointArray), &D_LoreBranchPointArray }, { "creator", K_STR, offsetof(_LoreBranchListEntryEventData, creator), sizeof(LoreString), 0 }, { "created", K_UINT, offsetof(_LoreBranchListEntryEventData, created), sizeof(uint64_t), 0 }, { "is_current", K_UINT, offsetof(_LoreBranchListEntryEventData, is_current), sizeof(uint8_t), 0 }, { "archived", K_UINT, offsetof(_LoreBranchListEntryEventData, archived), sizeof(uint8_t), 0 } };
static const Desc D__LoreBranchListEntryEventData = { "_LoreBranchListEntryEventData", sizeof(_LoreBranchListEntryEventData), F__LoreBranchListEntryEventData, 10, K_STRUCT, 0 };
static const Field F__LoreBranchListEndEventData[] = { { "location", K_UINT, offsetof(_LoreBranchListEndEventData, location), sizeof(uint32_t), 0 }, { "count", K_UINT, offsetof(_LoreBranchListEndEventData, count), sizeof(uint64_t), 0 } };
static const Desc D__LoreBranchListEndEventData = { "_LoreBranchListEndEventData", sizeof(_LoreBranchListEndEventData), F__LoreBranchListEndEventData, 2, K_STRUCT, 0 };
static const Field F__LoreBranchMergeAbortBeginEventData[] = { { "state_staged_revision", K_FIXED, offsetof(_LoreBranchMergeAbortBeginEventData, state_staged_revision), sizeof(LoreHash), 0 }, { "state_current_revision", K_FIXED, offsetof(_LoreBranchMergeAbortBeginEventData, state_current_revision), sizeof(LoreHash), 0 } };
static const Desc D__LoreBranchMergeAbortBeginEventData = { "_LoreBranchMergeAbortBeginEventData", sizeof(_LoreBranchMergeAbortBeginEventData), F__LoreBranchMergeAbortBeginEventData, 2, K_STRUCT, 0 };
static const Field F__LoreBranchMergeAbortEndEventData[] = { { "_unused", K_UINT, offsetof(_LoreBranchMergeAbortEndEventData, _unused), sizeof(uint32_t), 0 } };
static const Desc D__LoreBranchMergeAbortEndEventData = { "_LoreBranchMergeAbortEndEventData", sizeof(_LoreBranchMergeAbortEndEventData), F__LoreBranchMergeAbortEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreBranchInfoEventData[] = { { "id", K_FIXED, offsetof(_LoreBranchInfoEventData, id), sizeof(LoreBranchId), 0 }, { "name", K_STR, offsetof(_LoreBranchInfoEventData, name), sizeof(LoreString), 0 }, { "category", K_STR, offsetof(_LoreBranchInfoEventData, category), sizeof(LoreString), 0 }, { "latest", K_FIXED, offsetof(_LoreBranchInfoEventData, latest), sizeof(LoreHash), 0 }, { "latest_remote", K_FIXED, offsetof(_LoreBranchInfoEventData, latest_remote), sizeof(LoreHash), 0 }, { "parent", K_FIXED, offsetof(_LoreBranchInfoEventData, parent), sizeof(LoreBranchId), 0 }, { "branch_point", K_FIXED, offsetof(_LoreBranchInfoEventData, branch_point), sizeof(LoreHash), 0 }, { "creator", K_STR, offsetof(_LoreBranchInfoEventData, creator), sizeof(LoreString), 0 }, { "created", K_UINT, offsetof(_LoreBranchInfoEventData, created), sizeof(uint64_t), 0 }, { "stack", K_ARR, offsetof(_LoreBranchInfoEventData, stack), sizeof(LoreBranchPointArray), &D_LoreBranchPointArray }, { "archived", K_UINT, offsetof(_LoreBranchInfoEventData, archived), sizeof(uint8_t), 0 } };
static const Desc D__LoreBranchInfoEventData = { "_LoreBranchInfoEventData", sizeof(_LoreBranchInfoEventData), F__LoreBranchInfoEventData, 11, K_STRUCT, 0 };
static const Field F__LoreBranchDiffBeginEventData[] = { { "_unused", K_UINT, offsetof(_LoreBranchDiffBeginEventData, _unused), sizeof(uint32_t), 0 } };
static const Desc D__LoreBranchDiffBeginEventData = { "_LoreBranchDiffBeginEventData", sizeof(_LoreBranchDiffBeginEventData), F__LoreBranchDiffBeginEventData, 1, K_STRUCT, 0 };
static const Field F__LoreBranchDiffChangeBeginEventData[] = { { "changes_count", K_UINT, offsetof(_LoreBranchDiffChangeBeginEventData, changes_count), sizeof(size_t), 0 } };
static const Desc D__LoreBranchDiffChangeBeginEventData = { "_LoreBranchDiffChangeBeginEventData", sizeof(_LoreBranchDiffChangeBeginEventData), F__LoreBranchDiffChangeBeginEventData, 1, K_STRUCT, 0 };
static const Field F_LoreBranchDiffNodeData[] = { { "action", K_UINT, offsetof(LoreBranchDiffNodeData, action), sizeof(uint32_t), 0 }, { "path", K_STR, offsetof(LoreBranchDiffNodeData, path), sizeof(LoreString), 0 }, { "automerged", K_UINT, offsetof(LoreBranchDiffNodeData, automerged), sizeof(uint8_t), 0 } };
static const Desc D_LoreBranchDiffNodeData = { "LoreBranchDiffNodeData", sizeof(LoreBranchDiffNodeData), F_LoreBranchDiffNodeData, 3, K_STRUCT, 0 };
static const Field F__LoreBranchDiffChangeEventData[] = { { "change", K_STRUCT, offsetof(_LoreBranchDiffChangeEventData, change), sizeof(LoreBranchDiffNodeData), &D_LoreBranchDiffNodeData } };
static const Desc D__LoreBranchDiffChangeEventData = { "_LoreBranchDiffChangeEventData", sizeof(_LoreBranchDiffChangeEventData), F__LoreBranchDiffChangeEventData, 1, K_STRUCT, 0 };
static const Field F__LoreBranchDiffChangeEndEventData[] = { { "_unused", K_UINT, offsetof(_LoreBranchDiffChangeEndEventData, _unused), sizeof(uint32_t), 0 } };
static const Desc D__LoreBranchDiffChangeEndEventData = { "_LoreBranchDiffChangeEndEventData", sizeof(_LoreBranchDiffChangeEndEventData), F__LoreBranchDiffChangeEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreBranchDiffConflictBeginEventData[] = { { "conflicts_count", K_UINT, offsetof(_LoreBranchDiffConflictBeginEventData, conflicts_count), sizeof(size_t), 0 } };
static const Desc D__LoreBranchDiffConflictBeginEventData = { "_LoreBranchDiffConflictBeginEventData", sizeof(_LoreBranchDiffConflictBeginEventData), F__LoreBranchDiffConflictBeginEventData, 1, K_STRUCT, 0 };
static const Field F__LoreBranchDiffConflictEventData[] = { { "source_change", K_STRUCT, offsetof(_LoreBranchDiffConflictEventData, source_change), sizeof(LoreBranchDiffNodeData), &D_LoreBranchDiffNodeData }, { "target_change", K_STRUCT, offsetof(_LoreBranchDiffConflictEventData, target_change), sizeof(LoreBranchDiffNodeData), &D_LoreBranchDiffNodeData } };
static const Desc D__LoreBranchDiffConflictEventData = { "_LoreBranchDiffConflictEventData", sizeof(_LoreBranchDiffConflictEventData), F__LoreBranchDiffConflictEventData, 2, K_STRUCT, 0 };
static const Field F__LoreBranchDiffConflictEndEventData[] = { { "_unused", K_UINT, offsetof(_LoreBranchDiffConflictEndEventData, _unused), sizeof(uint32_t), 0 } };
static const Desc D__LoreBranchDiffConflictEndEventData = { "_LoreBranchDiffConflictEndEventData", sizeof(_LoreBranchDiffConflictEndEventData), F__LoreBranchDiffConflictEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreBranchDiffEndEventData[] = { { "_unused", K_UINT, offsetof(_LoreBranchDiffEndEventData, _unused), sizeof(uint32_t), 0 } };
static const Desc D__LoreBranchDiffEndEventData = { "_LoreBranchDiffEndEventData", sizeof(_LoreBranchDiffEndEventData), F__LoreBranchDiffEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreBranchLatestListEntryEventData[] = { { "branch", K_FIXED, offsetof(_LoreBranchLatestListEntryEventData, branch), sizeof(LoreBranchId), 0 }, { "revision", K_FIXED, offsetof(_LoreBranchLatestListEntryEventData, revision), sizeof(LoreHash), 0 } };
static const Desc D__LoreBranchLatestListEntryEventData = { "_LoreBranchLatestListEntryEventData", sizeof(_LoreBranchLatestListEntryEventData), F__LoreBranchLatestListEntryEventData, 2, K_STRUCT, 0 };
static const Field F__LoreBranchMergeConflictFileEventData[] = { { "path", K_STR, offsetof(_LoreBranchMergeConflictFileEventData, path), sizeof(LoreString), 0 } };
static const Desc D__LoreBranchMergeConflictFileEventData = { "_LoreBranchMergeConflictFileEventData", sizeof(_LoreBranchMergeConflictFileEventData), F__LoreBranchMergeConflictFileEventData, 1, K_STRUCT, 0 };
static const Field F__LoreBranchMergeLinkSkippedEventData[] = { { "link_path", K_STR, offsetof(_LoreBranchMergeLinkSkippedEventData, link_path), sizeof(LoreString), 0 }, { "repository", K_FIXED, offsetof(_LoreBranchMergeLinkSkippedEventData, repository), sizeof(LoreRepositoryId), 0 }, { "reason", K_UINT, offsetof(_LoreBranchMergeLinkSkippedEventData, reason), sizeof(uint8_t), 0 } };
static const Desc D__LoreBranchMergeLinkSkippedEventData = { "_LoreBranchMergeLinkSkippedEventData", sizeof(_LoreBranchMergeLinkSkippedEventData), F__LoreBranchMergeLinkSkippedEventData, 3, K_STRUCT, 0 };
static const Field F__LoreBranchMergeUnresolveFileEventData[] = { { "path", K_STR, offsetof(_LoreBranchMergeUnresolveFileEventData, path), sizeof(LoreString), 0 } };
static const Desc D__LoreBranchMergeUnresolveFileEventData = { "_LoreBranchMergeUnresolveFileEventData", sizeof(_LoreBranchMergeUnresolveFileEventData), F__LoreBranchMergeUnresolveFileEventData, 1, K_STRUCT, 0 };
static const Field F__LoreBranchMergeUnresolveRevisionEventData[] = { { "repository", K_FIXED, offsetof(_LoreBranchMergeUnresolveRevisionEventData, repository), sizeof(LoreRepositoryId), 0 }, { "revision", K_FIXED, offsetof(_LoreBranchMergeUnresolveRevisionEventData, revision), sizeof(LoreHash), 0 } };
static const Desc D__LoreBranchMergeUnresolveRevisionEventData = { "_LoreBranchMergeUnresolveRevisionEventData", sizeof(_LoreBranchMergeUnresolveRevisionEventData), F__LoreBranchMergeUnresolveRevisionEventData, 2, K_STRUCT, 0 };
static const Field F__LoreBranchMergeIntoFileBeginEventData[] = { { "count", K_UINT, offsetof(_LoreBranchMergeIntoFileBeginEventData, count), sizeof(size_t), 0 } };
static const Desc D__LoreBranchMergeIntoFileBeginEventData = { "_LoreBranchMergeIntoFileBeginEventData", sizeof(_LoreBranchMergeIntoFileBeginEventData), F__LoreBranchMergeIntoFileBeginEventData, 1, K_STRUCT, 0 };
static const Field F__LoreBranchMergeIntoFileEventData[] = { { "path", K_STR, offsetof(_LoreBranchMergeIntoFileEventData, path), sizeof(LoreString), 0 }, { "action", K_UINT, offsetof(_LoreBranchMergeIntoFileEventData, action), sizeof(uint32_t), 0 }, { "size", K_UINT, offsetof(_LoreBranchMergeIntoFileEventData, size), sizeof(uint64_t), 0 }, { "is_file", K_UINT, offsetof(_LoreBranchMergeIntoFileEventData, is_file), sizeof(uint8_t), 0 }, { "is_directory", K_UINT, offsetof(_LoreBranchMergeIntoFileEventData, is_directory), sizeof(uint8_t), 0 }, { "is_link", K_UINT, offsetof(_LoreBranchMergeIntoFileEventData, is_link), sizeof(uint8_t), 0 } };
static const Desc D__LoreBranchMergeIntoFileEventData = { "_LoreBranchMergeIntoFileEventData", sizeof(_LoreBranchMergeIntoFileEventData), F__LoreBranchMergeIntoFileEventData, 6, K_STRUCT, 0 };
static const Field F__LoreBranchMergeIntoFileEndEventData[] = { { "count", K_UINT, offsetof(_LoreBranchMergeIntoFileEndEventData, count), sizeof(size_t), 0 } };
static const Desc D__LoreBranchMergeIntoFileEndEventData = { "_LoreBranchMergeIntoFileEndEventData", sizeof(_LoreBranchMergeIntoFileEndEventData), F__LoreBranchMergeIntoFileEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreBranchMergeIntoFragmentBeginEventData[] = { { "fragments", K_UINT, offsetof(_LoreBranchMergeIntoFragmentBeginEventData, fragments), sizeof(uint64_t), 0 } };
static const Desc D__LoreBranchMergeIntoFragmentBeginEventData = { "_LoreBranchMergeIntoFragmentBeginEventData", sizeof(_LoreBranchMergeIntoFragmentBeginEventData), F__LoreBranchMergeIntoFragmentBeginEventData, 1, K_STRUCT, 0 };
static const Field F__LoreBranchMergeIntoFragmentProgressEventData[] = { { "complete", K_UINT, offsetof(_LoreBranchMergeIntoFragmentProgressEventData, complete), sizeof(uint64_t), 0 }, { "count", K_UINT, offsetof(_LoreBranchMergeIntoFragmentProgressEventData, count), sizeof(uint64_t), 0 } };
static const Desc D__LoreBranchMergeIntoFragmentProgressEventData = { "_LoreBranchMergeIntoFragmentProgressEventData", sizeof(_LoreBranchMergeIntoFragmentProgressEventData), F__LoreBranchMergeIntoFragmentProgressEventData, 2, K_STRUCT, 0 };
static const Field F__LoreBranchMergeIntoFragmentEndEventData[] = { { "fragments", K_UINT, offsetof(_LoreBranchMergeIntoFragmentEndEventData, fragments), sizeof(uint64_t), 0 } };
static const Desc D__LoreBranchMergeIntoFragmentEndEventData = { "_LoreBranchMergeIntoFragmentEndEventData", sizeof(_LoreBranchMergeIntoFragmentEndEventData), F__LoreBranchMergeIntoFragmentEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreBranchMergeIntoRevisionEventData[] = { { "revision", K_FIXED, offsetof(_LoreBranchMergeIntoRevisionEventData, revision), sizeof(LoreHash), 0 }, { "revision_number", K_UINT, offsetof(_LoreBranchMergeIntoRevisionEventData, revision_number), sizeof(uint64_t), 0 } };
static const Desc D__LoreBranchMergeIntoRevisionEventData = { "_LoreBranchMergeIntoRevisionEventData", sizeof(_LoreBranchMergeIntoRevisionEventData), F__LoreBranchMergeIntoRevisionEventData, 2, K_STRUCT, 0 };
static const Field F__LoreBranchMergeIntoSyncBeginEventData[] = { { "count", K_UINT, offsetof(_LoreBranchMergeIntoSyncBeginEventData, count), sizeof(size_t), 0 } };
static const Desc D__LoreBranchMergeIntoSyncBeginEventData = { "_LoreBranchMergeIntoSyncBeginEventData", sizeof(_LoreBranchMergeIntoSyncBeginEventData), F__LoreBranchMergeIntoSyncBeginEventData, 1, K_STRUCT, 0 };
static const Field F__LoreBranchMergeIntoSyncEndEventData[] = { { "count", K_UINT, offsetof(_LoreBranchMergeIntoSyncEndEventData, count), sizeof(size_t), 0 } };
static const Desc D__LoreBranchMergeIntoSyncEndEventData = { "_LoreBranchMergeIntoSyncEndEventData", sizeof(_LoreBranchMergeIntoSyncEndEventData), F__LoreBranchMergeIntoSyncEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreBranchMergeResolveFileEventData[] = { { "path", K_STR, offsetof(_LoreBranchMergeResolveFileEventData, path), sizeof(LoreString), 0 } };
static const Desc D__LoreBranchMergeResolveFileEventData = { "_LoreBranchMergeResolveFileEventData", sizeof(_LoreBranchMergeResolveFileEventData), F__LoreBranchMergeResolveFileEventData, 1, K_STRUCT, 0 };
static const Field F__LoreBranchMergeResolveRevisionEventData[] = { { "repository", K_FIXED, offsetof(_LoreBranchMergeResolveRevisionEventData, repository), sizeof(LoreRepositoryId), 0 }, { "revision", K_FIXED, offsetof(_LoreBranchMergeResolveRevisionEventData, revision), sizeof(LoreHash), 0 } };
static const Desc D__LoreBranchMergeResolveRevisionEventData = { "_LoreBranchMergeResolveRevisionEventData", sizeof(_LoreBranchMergeResolveRevisionEventData), F__LoreBranchMergeResolveRevisionEventData, 2, K_STRUCT, 0 };
static const Field F__LoreBranchMergeStartBeginEventData[] = { { "branch", K_FIXED, offsetof(_LoreBranchMergeStartBeginEventData, branch), sizeof(LoreBranchId), 0 }, { "revision", K_FIXED, offsetof(_LoreBranchMergeStartBeginEventData, revision), sizeof(LoreHash), 0 }, { "revision_number", K_UINT, offsetof(_LoreBranchMergeStartBeginEventData, revision_number), sizeof(uint64_t), 0 } };
static const Desc D__LoreBranchMergeStartBeginEventData = { "_LoreBranchMergeStartBeginEventData", sizeof(_LoreBranchMergeStartBeginEventData), F__LoreBranchMergeStartBeginEventData, 3, K_STRUCT, 0 };
static const Field F__LoreRevisionSyncProgressEventData[] = { { "file_update", K_UINT, offsetof(_LoreRevisionSyncProgressEventData, file_update), sizeof(size_t), 0 }, { "file_update_total", K_UINT, offsetof(_LoreRevisionSyncProgressEventData, file_update_total), sizeof(size_t), 0 }, { "file_delete", K_UINT, offsetof(_LoreRevisionSyncProgressEventData, file_delete), sizeof(size_t), 0 }, { "file_delete_total", K_UINT, offsetof(_LoreRevisionSyncProgressEventData, file_delete_total), sizeof(size_t), 0 }, { "file_automerge", K_UINT, offsetof(_LoreRevisionSyncProgressEventData, file_automerge), sizeof(size_t), 0 }, { "file_conflict", K_UINT, offsetof(_LoreRevisionSyncProgressEventData, file_conflict), sizeof(size_t), 0 }, { "bytes_update", K_UINT, offsetof(_LoreRevisionSyncProgressEventData, bytes_update), sizeof(uint64_t), 0 }, { "bytes_update_total", K_UINT, offsetof(_LoreRevisionSyncProgressEventData, bytes_update_total), sizeof(uint64_t), 0 }, { "discovery_complete", K_UINT, offsetof(_LoreRevisionSyncProgressEventData, discovery_complete), sizeof(uint8_t), 0 } };
static const Desc D__LoreRevisionSyncProgressEventData = { "_LoreRevisionSyncProgressEventData", sizeof(_LoreRevisionSyncProgressEventData), F__LoreRevisionSyncProgressEventData, 9, K_STRUCT, 0 };
static const Field F__LoreBranchMergeStartEndEventData[] = { { "stats", K_STRUCT, offsetof(_LoreBranchMergeStartEndEventData, stats), sizeof(_LoreRevisionSyncProgressEventData), &D__LoreRevisionSyncProgressEventData }, { "signature", K_FIXED, offsetof(_LoreBranchMergeStartEndEventData, signature), sizeof(LoreHash), 0 }, { "has_conflicts", K_UINT, offsetof(_LoreBranchMergeStartEndEventData, has_conflicts), sizeof(uint8_t), 0 } };
static const Desc D__LoreBranchMergeStartEndEventData = { "_LoreBranchMergeStartEndEventData", sizeof(_LoreBranchMergeStartEndEventData), F__LoreBranchMergeStartEndEventData, 3, K_STRUCT, 0 };
static const Field F__LoreCherryPickStartBeginEventData[] = { { "branch", K_FIXED, offsetof(_LoreCherryPickStartBeginEventData, branch), sizeof(LoreBranchId), 0 }, { "revision", K_FIXED, offsetof(_LoreCherryPickStartBeginEventData, revision), sizeof(LoreHash), 0 }, { "revision_number", K_UINT, offsetof(_LoreCherryPickStartBeginEventData, revision_number), sizeof(uint64_t), 0 } };
static const Desc D__LoreCherryPickStartBeginEventData = { "_LoreCherryPickStartBeginEventData", sizeof(_LoreCherryPickStartBeginEventData), F__LoreCherryPickStartBeginEventData, 3, K_STRUCT, 0 };
static const Field F__LoreCherryPickStartEndEventData[] = { { "stats", K_STRUCT, offsetof(_LoreCherryPickStartEndEventData, stats), sizeof(_LoreRevisionSyncProgressEventData), &D__LoreRevisionSyncProgressEventData }, { "signature", K_FIXED, offsetof(_LoreCherryPickStartEndEventData, signature), sizeof(LoreHash), 0 }, { "has_conflicts", K_UINT, offsetof(_LoreCherryPickStartEndEventData, has_conflicts), sizeof(uint8_t), 0 } };
static const Desc D__LoreCherryPickStartEndEventData = { "_LoreCherryPickStartEndEventData", sizeof(_LoreCherryPickStartEndEventData), F__LoreCherryPickStartEndEventData, 3, K_STRUCT, 0 };
static const Field F__LoreCherryPickAbortBeginEventData[] = { { "state_staged_revision", K_FIXED, offsetof(_LoreCherryPickAbortBeginEventData, state_staged_revision), sizeof(LoreHash), 0 }, { "state_current_revision", K_FIXED, offsetof(_LoreCherryPickAbortBeginEventData, state_current_revision), sizeof(LoreHash), 0 } };
static const Desc D__LoreCherryPickAbortBeginEventData = { "_LoreCherryPickAbortBeginEventData", sizeof(_LoreCherryPickAbortBeginEventData), F__LoreCherryPickAbortBeginEventData, 2, K_STRUCT, 0 };
static const Field F__LoreCherryPickAbortEndEventData[] = { { "_unused", K_UINT, offsetof(_LoreCherryPickAbortEndEventData, _unused), sizeof(uint32_t), 0 } };
static const Desc D__LoreCherryPickAbortEndEventData = { "_LoreCherryPickAbortEndEventData", sizeof(_LoreCherryPickAbortEndEventData), F__LoreCherryPickAbortEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreCherryPickConflictFileEventData[] = { { "path", K_STR, offsetof(_LoreCherryPickConflictFileEventData, path), sizeof(LoreString), 0 } };
static const Desc D__LoreCherryPickConflictFileEventData = { "_LoreCherryPickConflictFileEventData", sizeof(_LoreCherryPickConflictFileEventData), F__LoreCherryPickConflictFileEventData, 1, K_STRUCT, 0 };
static const Field F__LoreCherryPickUnresolveFileEventData[] = { { "path", K_STR, offsetof(_LoreCherryPickUnresolveFileEventData, path), sizeof(LoreString), 0 } };
static const Desc D__LoreCherryPickUnresolveFileEventData = { "_LoreCherryPickUnresolveFileEventData", sizeof(_LoreCherryPickUnresolveFileEventData), F__LoreCherryPickUnresolveFileEventData, 1, K_STRUCT, 0 };
static const Field F__LoreCherryPickUnresolveRevisionEventData[] = { { "repository", K_FIXED, offsetof(_LoreCherryPickUnresolveRevisionEventData, repository), sizeof(LoreRepositoryId), 0 }, { "revision", K_FIXED, offsetof(_LoreCherryPickUnresolveRevisionEventData, revision), sizeof(LoreHash), 0 } };
static const Desc D__LoreCherryPickUnresolveRevisionEventData = { "_LoreCherryPickUnresolveRevisionEventData", sizeof(_LoreCherryPickUnresolveRevisionEventData), F__LoreCherryPickUnresolveRevisionEventData, 2, K_STRUCT, 0 };
static const Field F__LoreCherryPickResolveFileEventData[] = { { "path", K_STR, offsetof(_LoreCherryPickResolveFileEventData, path), sizeof(LoreString), 0 } };
static const Desc D__LoreCherryPickResolveFileEventData = { "_LoreCherryPickResolveFileEventData", sizeof(_LoreCherryPickResolveFileEventData), F__LoreCherryPickResolveFileEventData, 1, K_STRUCT, 0 };
static const Field F__LoreCherryPickResolveRevisionEventData[] = { { "repository", K_FIXED, offsetof(_LoreCherryPickResolveRevisionEventData, repository), sizeof(LoreRepositoryId), 0 }, { "revision", K_FIXED, offsetof(_LoreCherryPickResolveRevisionEventData, revision), sizeof(LoreHash), 0 } };
static const Desc D__LoreCherryPickResolveRevisionEventData = { "_LoreCherryPickResolveRevisionEventData", sizeof(_LoreCherryPickResolveRevisionEventData), F__LoreCherryPickResolveRevisionEventData, 2, K_STRUCT, 0 };
static const Field F__LoreRevertStartBeginEventData[] = { { "branch", K_FIXED, offsetof(_LoreRevertStartBeginEventData, branch), sizeof(LoreBranchId), 0 }, { "revision", K_FIXED, offsetof(_LoreRevertStartBeginEventData, revision), sizeof(LoreHash), 0 }, { "revision_number", K_UINT, offsetof(_LoreRevertStartBeginEventData, revision_number), sizeof(uint64_t), 0 } };
static const Desc D__LoreRevertStartBeginEventData = { "_LoreRevertStartBeginEventData", sizeof(_LoreRevertStartBeginEventData), F__LoreRevertStartBeginEventData, 3, K_STRUCT, 0 };
static const Field F__LoreRevertStartEndEventData[] = { { "stats", K_STRUCT, offsetof(_LoreRevertStartEndEventData, stats), sizeof(_LoreRevisionSyncProgressEventData), &D__LoreRevisionSyncProgressEventData }, { "signature", K_FIXED, offsetof(_LoreRevertStartEndEventData, signature), sizeof(LoreHash), 0 }, { "has_conflicts", K_UINT, offsetof(_LoreRevertStartEndEventData, has_conflicts), sizeof(uint8_t), 0 } };
static const Desc D__LoreRevertStartEndEventData = { "_LoreRevertStartEndEventData", sizeof(_LoreRevertStartEndEventData), F__LoreRevertStartEndEventData, 3, K_STRUCT, 0 };
static const Field F__LoreRevertAbortBeginEventData[] = { { "state_staged_revision", K_FIXED, offsetof(_LoreRevertAbortBeginEventData, state_staged_revision), sizeof(LoreHash), 0 }, { "state_current_revision", K_FIXED, offsetof(_LoreRevertAbortBeginEventData, state_current_revision), sizeof(LoreHash), 0 } };
static const Desc D__LoreRevertAbortBeginEventData = { "_LoreRevertAbortBeginEventData", sizeof(_LoreRevertAbortBeginEventData), F__LoreRevertAbortBeginEventData, 2, K_STRUCT, 0 };
static const Field F__LoreRevertAbortEndEventData[] = { { "_unused", K_UINT, offsetof(_LoreRevertAbortEndEventData, _unused), sizeof(uint32_t), 0 } };
static const Desc D__LoreRevertAbortEndEventData = { "_LoreRevertAbortEndEventData", sizeof(_LoreRevertAbortEndEventData), F__LoreRevertAbortEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreRevertResolveFileEventData[] = { { "path", K_STR, offsetof(_LoreRevertResolveFileEventData, path), sizeof(LoreString), 0 } };
static const Desc D__LoreRevertResolveFileEventData = { "_LoreRevertResolveFileEventData", sizeof(_LoreRevertResolveFileEventData), F__LoreRevertResolveFileEventData, 1, K_STRUCT, 0 };
static const Field F__LoreRevertResolveRevisionEventData[] = { { "repository", K_FIXED, offsetof(_LoreRevertResolveRevisionEventData, repository), sizeof(LoreRepositoryId), 0 }, { "revision", K_FIXED, offsetof(_LoreRevertResolveRevisionEventData, revision), sizeof(LoreHash), 0 } };
static const Desc D__LoreRevertResolveRevisionEventData = { "_LoreRevertResolveRevisionEventData", sizeof(_LoreRevertResolveRevisionEventData), F__LoreRevertResolveRevisionEventData, 2, K_STRUCT, 0 };
static const Field F__LoreRevertConflictFileEventData[] = { { "path", K_STR, offsetof(_LoreRevertConflictFileEventData, path), sizeof(LoreString), 0 } };
static const Desc D__LoreRevertConflictFileEventData = { "_LoreRevertConflictFileEventData", sizeof(_LoreRevertConflictFileEventData), F__LoreRevertConflictFileEventData, 1, K_STRUCT, 0 };
static const Field F__LoreRevertUnresolveFileEventData[] = { { "path", K_STR, offsetof(_LoreRevertUnresolveFileEventData, path), sizeof(LoreString), 0 } };
static const Desc D__LoreRevertUnresolveFileEventData = { "_LoreRevertUnresolveFileEventData", sizeof(_LoreRevertUnresolveFileEventData), F__LoreRevertUnresolveFileEventData, 1, K_STRUCT, 0 };
static const Field F__LoreRevertUnresolveRevisionEventData[] = { { "repository", K_FIXED, offsetof(_LoreRevertUnresolveRevisionEventData, repository), sizeof(LoreRepositoryId), 0 }, { "revision", K_FIXED, offsetof(_LoreRevertUnresolveRevisionEventData, revision), sizeof(LoreHash), 0 } };
static const Desc D__LoreRevertUnresolveRevisionEventData = { "_LoreRevertUnresolveRevisionEventData", sizeof(_LoreRevertUnresolveRevisionEventData), F__LoreRevertUnresolveRevisionEventData, 2, K_STRUCT, 0 };
static const Field F__LoreBranchProtectEventData[] = { { "name", K_STR, offsetof(_LoreBranchProtectEventData, name), sizeof(LoreString), 0 } };
static const Desc D__LoreBranchProtectEventData = { "_LoreBranchProtectEventData", sizeof(_LoreBranchProtectEventData), F__LoreBranchProtectEventData, 1, K_STRUCT, 0 };
static const Field F__LoreBranchPushEventData[] = { { "remote", K_STR, offsetof(_LoreBranchPushEventData, remote), sizeof(LoreString), 0 }, { "repository", K_FIXED, offsetof(_LoreBranchPushEventData, repository), sizeof(LoreRepositoryId), 0 }, { "branch", K_FIXED, offsetof(_LoreBranchPushEventData, branch), sizeof(LoreBranchId), 0 }, { "branch_name", K_STR, offsetof(_LoreBranchPushEventData, branch_name), sizeof(LoreString), 0 }, { "remote_revision", K_FIXED, offsetof(_LoreBranchPushEventData, remote_revision), sizeof(LoreHash), 0 }, { "local_revision", K_FIXED, offsetof(_LoreBranchPushEventData, local_revision), sizeof(LoreHash), 0 }, { "remote_history", K_UINT, offsetof(_LoreBranchPushEventData, remote_history), sizeof(uint64_t), 0 }, { "local_history", K_UINT, offsetof(_LoreBranchPushEventData, local_history), sizeof(uint64_t), 0 }, { "flag_already_pushed", K_UINT, offsetof(_LoreBranchPushEventData, flag_already_pushed), sizeof(uint8_t), 0 }, { "flag_default", K_UINT, offsetof(_LoreBranchPushEventData, flag_default), sizeof(uint8_t), 0 }, { "flag_link", K_UINT, offsetof(_LoreBranchPushEventData, flag_link), sizeof(uint8_t), 0 }, { "flag_layer", K_UINT, offsetof(_LoreBranchPushEventData, flag_layer), sizeof(uint8_t), 0 } };
static const Desc D__LoreBranchPushEventData = { "_LoreBranchPushEventData", sizeof(_LoreBranchPushEventData), F__LoreBranchPushEventData, 12, K_STRUCT, 0 };
static const Field F__LoreBranchPushRevisionUpdateBeginEventData[] = { { "revision", K_FIXED, offsetof(_LoreBranchPushRevisionUpdateBeginEventData, revision), sizeof(LoreHash), 0 }, { "old_parent", K_FIXED, offsetof(_LoreBranchPushRevisionUpdateBeginEventData, old_parent), sizeof(LoreHash), 0 }, { "new_parent", K_FIXED, offsetof(_LoreBranchPushRevisionUpdateBeginEventData, new_parent), sizeof(LoreHash), 0 } };
static const Desc D__LoreBranchPushRevisionUpdateBeginEventData = { "_LoreBranchPushRevisionUpdateBeginEventData", sizeof(_LoreBranchPushRevisionUpdateBeginEventData), F__LoreBranchPushRevisionUpdateBeginEventData, 3, K_STRUCT, 0 };
static const Field F__LoreBranchPushRevisionUpdateEndEventData[] = { { "revision", K_FIXED, offsetof(_LoreBranchPushRevisionUpdateEndEventData, revision), sizeof(LoreHash), 0 } };
static const Desc D__LoreBranchPushRevisionUpdateEndEventData = { "_LoreBranchPushRevisionUpdateEndEventData", sizeof(_LoreBranchPushRevisionUpdateEndEventData), F__LoreBranchPushRevisionUpdateEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreBranchPushFragmentBeginEventData[] = { { "fragments", K_UINT, offsetof(_LoreBranchPushFragmentBeginEventData, fragments), sizeof(uint64_t), 0 }, { "bytes_total", K_UINT, offsetof(_LoreBranchPushFragmentBeginEventData, bytes_total), sizeof(uint64_t), 0 } };
static const Desc D__LoreBranchPushFragmentBeginEventData = { "_LoreBranchPushFragmentBeginEventData", sizeof(_LoreBranchPushFragmentBeginEventData), F__LoreBranchPushFragmentBeginEventData, 2, K_STRUCT, 0 };
static const Field F__LoreBranchPushFragmentProgressEventData[] = { { "complete", K_UINT, offsetof(_LoreBranchPushFragmentProgressEventData, complete), sizeof(uint64_t), 0 }, { "count", K_UINT, offsetof(_LoreBranchPushFragmentProgressEventData, count), sizeof(uint64_t), 0 }, { "bytes_transferred", K_UINT, offsetof(_LoreBranchPushFragmentProgressEventData, bytes_transferred), sizeof(uint64_t), 0 }, { "bytes_total", K_UINT, offsetof(_LoreBranchPushFragmentProgressEventData, bytes_total), sizeof(uint64_t), 0 } };
static const Desc D__LoreBranchPushFragmentProgressEventData = { "_LoreBranchPushFragmentProgressEventData", sizeof(_LoreBranchPushFragmentProgressEventData), F__LoreBranchPushFragmentProgressEventData, 4, K_STRUCT, 0 };
static const Field F__LoreBranchPushFragmentEndEventData[] = { { "fragments", K_UINT, offsetof(_LoreBranchPushFragmentEndEventData, fragments), sizeof(uint64_t), 0 }, { "bytes_transferred", K_UINT, offsetof(_LoreBranchPushFragmentEndEventData, bytes_transferred), sizeof(uint64_t), 0 } };
static const Desc D__LoreBranchPushFragmentEndEventData = { "_LoreBranchPushFragmentEndEventData", sizeof(_LoreBranchPushFragmentEndEventData), F__LoreBranchPushFragmentEndEventData, 2, K_STRUCT, 0 };
static const Field F__LoreBranchPushBranchCreateBeginEventData[] = { { "local_revision", K_FIXED, offsetof(_LoreBranchPushBranchCreateBeginEventData, local_revision), sizeof(LoreHash), 0 } };
static const Desc D__LoreBranchPushBranchCreateBeginEventData = { "_LoreBranchPushBranchCreateBeginEventData", sizeof(_LoreBranchPushBranchCreateBeginEventData), F__LoreBranchPushBranchCreateBeginEventData, 1, K_STRUCT, 0 };
static const Field F__LoreBranchPushBranchCreateEndEventData[] = { { "remote_revision", K_FIXED, offsetof(_LoreBranchPushBranchCreateEndEventData, remote_revision), sizeof(LoreHash), 0 } };
static const Desc D__LoreBranchPushBranchCreateEndEventData = { "_LoreBranchPushBranchCreateEndEventData", sizeof(_LoreBranchPushBranchCreateEndEventData), F__LoreBranchPushBranchCreateEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreBranchPushRevisionPushBeginEventData[] = { { "remote_revision", K_FIXED, offsetof(_LoreBranchPushRevisionPushBeginEventData, remote_revision), sizeof(LoreHash), 0 }, { "local_revision", K_FIXED, offsetof(_LoreBranchPushRevisionPushBeginEventData, local_revision), sizeof(LoreHash), 0 } };
static const Desc D__LoreBranchPushRevisionPushBeginEventData = { "_LoreBranchPushRevisionPushBeginEventData", sizeof(_LoreBranchPushRevisionPushBeginEventData), F__LoreBranchPushRevisionPushBeginEventData, 2, K_STRUCT, 0 };
static const Field F__LoreBranchPushRevisionPushUpdateEventData[] = { { "old_revision", K_FIXED, offsetof(_LoreBranchPushRevisionPushUpdateEventData, old_revision), sizeof(LoreHash), 0 }, { "new_revision", K_FIXED, offsetof(_LoreBranchPushRevisionPushUpdateEventData, new_revision), sizeof(LoreHash), 0 }, { "new_revision_number", K_UINT, offsetof(_LoreBranchPushRevisionPushUpdateEventData, new_revision_number), sizeof(uint64_t), 0 } };
static const Desc D__LoreBranchPushRevisionPushUpdateEventData = { "_LoreBranchPushRevisionPushUpdateEventData", sizeof(_LoreBranchPushRevisionPushUpdateEventData), F__LoreBranchPushRevisionPushUpdateEventData, 3, K_STRUCT, 0 };
static const Field F__LoreBranchPushRevisionPushEndEventData[] = { { "old_remote_revision", K_FIXED, offsetof(_LoreBranchPushRevisionPushEndEventData, old_remote_revision), sizeof(LoreHash), 0 }, { "new_remote_revision", K_FIXED, offsetof(_LoreBranchPushRevisionPushEndEventData, new_remote_revision), sizeof(LoreHash), 0 }, { "new_remote_revision_number", K_UINT, offsetof(_LoreBranchPushRevisionPushEndEventData, new_remote_revision_number), sizeof(uint64_t), 0 }, { "message", K_STR, offsetof(_LoreBranchPushRevisionPushEndEventData, message), sizeof(LoreString), 0 }, { "fast_forward_merged", K_UINT, offsetof(_LoreBranchPushRevisionPushEndEventData, fast_forward_merged), sizeof(uint8_t), 0 } };
static const Desc D__LoreBranchPushRevisionPushEndEventData = { "_LoreBranchPushRevisionPushEndEventData", sizeof(_LoreBranchPushRevisionPushEndEventData), F__LoreBranchPushRevisionPushEndEventData, 5, K_STRUCT, 0 };
static const Field F__LoreBranchResetEventData[] = { { "id", K_FIXED, offsetof(_LoreBranchResetEventData, id), sizeof(LoreContext), 0 }, { "name", K_STR, offsetof(_LoreBranchResetEventData, name), sizeof(LoreString), 0 }, { "revision", K_FIXED, offsetof(_LoreBranchResetEventData, revision), sizeof(LoreHash), 0 } };
static const Desc D__LoreBranchResetEventData = { "_LoreBranchResetEventData", sizeof(_LoreBranchResetEventData), F__LoreBranchResetEventData, 3, K_STRUCT, 0 };
static const Field F_LoreBranchSwitchData[] = { { "id", K_FIXED, offsetof(LoreBranchSwitchData, id), sizeof(LoreBranchId), 0 }, { "name", K_STR, offsetof(LoreBranchSwitchData, name), sizeof(LoreString), 0 }, { "latest_local", K_FIXED, offsetof(LoreBranchSwitchData, latest_local), sizeof(LoreHash), 0 }, { "latest_remote", K_FIXED, offsetof(LoreBranchSwitchData, latest_remote), sizeof(LoreHash), 0 }, { "revision", K_FIXED, offsetof(LoreBranchSwitchData, revision), sizeof(LoreHash), 0 }, { "location", K_UINT, offsetof(LoreBranchSwitchData, location), sizeof(uint32_t), 0 } };
static const Desc D_LoreBranchSwitchData = { "LoreBranchSwitchData", sizeof(LoreBranchSwitchData), F_LoreBranchSwitchData, 6, K_STRUCT, 0 };
static const Field F__LoreBranchSwitchBeginEventData[] = { { "branch", K_STRUCT, offsetof(_LoreBranchSwitchBeginEventData, branch), sizeof(LoreBranchSwitchData), &D_LoreBranchSwitchData } };
static const Desc D__LoreBranchSwitchBeginEventData = { "_LoreBranchSwitchBeginEventData", sizeof(_LoreBranchSwitchBeginEventData), F__LoreBranchSwitchBeginEventData, 1, K_STRUCT, 0 };
static const Field F__LoreBranchSwitchEndEventData[] = { { "branch", K_STRUCT, offsetof(_LoreBranchSwitchEndEventData, branch), sizeof(LoreBranchSwitchData), &D_LoreBranchSwitchData } };
static const Desc D__LoreBranchSwitchEndEventData = { "_LoreBranchSwitchEndEventData", sizeof(_LoreBranchSwitchEndEventData), F__LoreBranchSwitchEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreBranchUnprotectEventData[] = { { "name", K_STR, offsetof(_LoreBranchUnprotectEventData, name), sizeof(LoreString), 0 } };
static const Desc D__LoreBranchUnprotectEventData = { "_LoreBranchUnprotectEventData", sizeof(_LoreBranchUnprotectEventData), F__LoreBranchUnprotectEventData, 1, K_STRUCT, 0 };
static const Field F__LoreFileInfoEventData[] = { { "path", K_STR, offsetof(_LoreFileInfoEventData, path), sizeof(LoreString), 0 }, { "context", K_FIXED, offsetof(_LoreFileInfoEventData, context), sizeof(LoreContext), 0 }, { "hash", K_FIXED, offsetof(_LoreFileInfoEventData, hash), sizeof(LoreHash), 0 }, { "is_file", K_UINT, offsetof(_LoreFileInfoEventData, is_file), sizeof(uint8_t), 0 }, { "is_dir", K_UINT, offsetof(_LoreFileInfoEventData, is_dir), sizeof(uint8_t), 0 }, { "flag_modified", K_UINT, offsetof(_LoreFileInfoEventData, flag_modified), sizeof(uint8_t), 0 }, { "flag_deleted", K_UINT, offsetof(_LoreFileInfoEventData, flag_deleted), sizeof(uint8_t), 0 }, { "flag_added", K_UINT, offsetof(_LoreFileInfoEventData, flag_added), sizeof(uint8_t), 0 }, { "flag_conflict", K_UINT, offsetof(_LoreFileInfoEventData, flag_conflict), sizeof(uint8_t), 0 }, { "mode", K_INT, offsetof(_LoreFileInfoEventData, mode), sizeof(int16_t), 0 }, { "size", K_UINT, offsetof(_LoreFileInfoEventData, size), sizeof(uint64_t), 0 }, { "local_size", K_UINT, offsetof(_LoreFileInfoEventData, local_size), sizeof(uint64_t), 0 }, { "local_hash", K_FIXED, offsetof(_LoreFileInfoEventData, local_hash), sizeof(LoreHash), 0 }, { "filter_size", K_UINT, offsetof(_LoreFileInfoEventData, filter_size), sizeof(uint64_t), 0 } };
static const Desc D__LoreFileInfoEventData = { "_LoreFileInfoEventData", sizeof(_LoreFileInfoEventData), F__LoreFileInfoEventData, 14, K_STRUCT, 0 };
static const Field F__LoreFileDiffEventData[] = { { "path", K_STR, offsetof(_LoreFileDiffEventData, path), sizeof(LoreString), 0 }, { "patch", K_STR, offsetof(_LoreFileDiffEventData, patch), sizeof(LoreString), 0 }, { "action", K_UINT, offsetof(_LoreFileDiffEventData, action), sizeof(uint32_t), 0 } };
static const Desc D__LoreFileDiffEventData = { "_LoreFileDiffEventData", sizeof(_LoreFileDiffEventData), F__LoreFileDiffEventData, 3, K_STRUCT, 0 };
static const Field F__LoreFileHashEventData[] = { { "path", K_STR, offsetof(_LoreFileHashEventData, path), sizeof(LoreString), 0 }, { "size", K_UINT, offsetof(_LoreFileHashEventData, size), sizeof(uint64_t), 0 }, { "hash", K_FIXED, offsetof(_LoreFileHashEventData, hash), sizeof(LoreHash), 0 } };
static const Desc D__LoreFileHashEventData = { "_LoreFileHashEventData", sizeof(_LoreFileHashEventData), F__LoreFileHashEventData, 3, K_STRUCT, 0 };
static const Field F__LoreFileHistoryEventData[] = { { "path", K_STR, offsetof(_LoreFileHistoryEventData, path), sizeof(LoreString), 0 }, { "repository", K_FIXED, offsetof(_LoreFileHistoryEventData, repository), sizeof(LoreRepositoryId), 0 }, { "revision", K_FIXED, offsetof(_LoreFileHistoryEventData, revision), sizeof(LoreHash), 0 }, { "revision_number", K_UINT, offsetof(_LoreFileHistoryEventData, revision_number), sizeof(uint64_t), 0 }, { "parent", K_FIXED, offsetof(_LoreFileHistoryEventData, parent), sizeof(LoreHashArray), 0 }, { "address", K_STRUCT, offsetof(_LoreFileHistoryEventData, address), sizeof(LoreAddress), &D_LoreAddress }, { "size", K_UINT, offsetof(_LoreFileHistoryEventData, size), sizeof(uint64_t), 0 }, { "action", K_UINT, offsetof(_LoreFileHistoryEventData, action), sizeof(uint32_t), 0 } };
static const Desc D__LoreFileHistoryEventData = { "_LoreFileHistoryEventData", sizeof(_LoreFileHistoryEventData), F__LoreFileHistoryEventData, 8, K_STRUCT, 0 };
static const Field F__LoreFileWriteEventData[] = { { "path", K_STR, offsetof(_LoreFileWriteEventData, path), sizeof(LoreString), 0 } };
static const Desc D__LoreFileWriteEventData = { "_LoreFileWriteEventData", sizeof(_LoreFileWriteEventData), F__LoreFileWriteEventData, 1, K_STRUCT, 0 };
static const Field F__LoreFileObliterateEventData[] = { { "address", K_STRUCT, offsetof(_LoreFileObliterateEventData, address), sizeof(LoreAddress), &D_LoreAddress }, { "num_fragments", K_UINT, offsetof(_LoreFileObliterateEventData, num_fragments), sizeof(size_t), 0 }, { "num_payloads", K_UINT, offsetof(_LoreFileObliterateEventData, num_payloads), sizeof(size_t), 0 } };
static const Desc D__LoreFileObliterateEventData = { "_LoreFileObliterateEventData", sizeof(_LoreFileObliterateEventData), F__LoreFileObliterateEventData, 3, K_STRUCT, 0 };
static const Field F__LoreFileDumpEventData[] = { { "address", K_STRUCT, offsetof(_LoreFileDumpEventData, address), sizeof(LoreAddress), &D_LoreAddress }, { "flags", K_UINT, offsetof(_LoreFileDumpEventData, flags), sizeof(uint32_t), 0 }, { "size_payload", K_UINT, offsetof(_LoreFileDumpEventData, size_payload), sizeof(uint32_t), 0 }, { "size_content", K_UINT, offsetof(_LoreFileDumpEventData, size_content), sizeof(uint64_t), 0 }, { "match_made", K_UINT, offsetof(_LoreFileDumpEventData, match_made), sizeof(uint8_t), 0 } };
static const Desc D__LoreFileDumpEventData = { "_LoreFileDumpEventData", sizeof(_LoreFileDumpEventData), F__LoreFileDumpEventData, 5, K_STRUCT, 0 };
static const Field F__LoreFileDependencyAddBeginEventData[] = { { "path_count", K_UINT, offsetof(_LoreFileDependencyAddBeginEventData, path_count), sizeof(uint64_t), 0 }, { "dependency_count", K_UINT, offsetof(_LoreFileDependencyAddBeginEventData, dependency_count), sizeof(uint64_t), 0 } };
static const Desc D__LoreFileDependencyAddBeginEventData = { "_LoreFileDependencyAddBeginEventData", sizeof(_LoreFileDependencyAddBeginEventData), F__LoreFileDependencyAddBeginEventData, 2, K_STRUCT, 0 };
static const Field F__LoreFileDependencyAddEntryEventData[] = { { "path", K_STR, offsetof(_LoreFileDependencyAddEntryEventData, path), sizeof(LoreString), 0 }, { "dependency", K_STR, offsetof(_LoreFileDependencyAddEntryEventData, dependency), sizeof(LoreString), 0 }, { "tags", K_ARR, offsetof(_LoreFileDependencyAddEntryEventData, tags), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D__LoreFileDependencyAddEntryEventData = { "_LoreFileDependencyAddEntryEventData", sizeof(_LoreFileDependencyAddEntryEventData), F__LoreFileDependencyAddEntryEventData, 3, K_STRUCT, 0 };
static const Field F__LoreFileDependencyAddEndEventData[] = { { "added_count", K_UINT, offsetof(_LoreFileDependencyAddEndEventData, added_count), sizeof(uint64_t), 0 } };
static const Desc D__LoreFileDependencyAddEndEventData = { "_LoreFileDependencyAddEndEventData", sizeof(_LoreFileDependencyAddEndEventData), F__LoreFileDependencyAddEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreFileDependencyRemoveBeginEventData[] = { { "path_count", K_UINT, offsetof(_LoreFileDependencyRemoveBeginEventData, path_count), sizeof(uint64_t), 0 }, { "dependency_count", K_UINT, offsetof(_LoreFileDependencyRemoveBeginEventData, dependency_count), sizeof(uint64_t), 0 } };
static const Desc D__LoreFileDependencyRemoveBeginEventData = { "_LoreFileDependencyRemoveBeginEventData", sizeof(_LoreFileDependencyRemoveBeginEventData), F__LoreFileDependencyRemoveBeginEventData, 2, K_STRUCT, 0 };
static const Field F__LoreFileDependencyRemoveEntryEventData[] = { { "path", K_STR, offsetof(_LoreFileDependencyRemoveEntryEventData, path), sizeof(LoreString), 0 }, { "dependency", K_STR, offsetof(_LoreFileDependencyRemoveEntryEventData, dependency), sizeof(LoreString), 0 }, { "tags", K_ARR, offsetof(_LoreFileDependencyRemoveEntryEventData, tags), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D__LoreFileDependencyRemoveEntryEventData = { "_LoreFileDependencyRemoveEntryEventData", sizeof(_LoreFileDependencyRemoveEntryEventData), F__LoreFileDependencyRemoveEntryEventData, 3, K_STRUCT, 0 };
static const Field F__LoreFileDependencyRemoveEndEventData[] = { { "removed_count", K_UINT, offsetof(_LoreFileDependencyRemoveEndEventData, removed_count), sizeof(uint64_t), 0 } };
static const Desc D__LoreFileDependencyRemoveEndEventData = { "_LoreFileDependencyRemoveEndEventData", sizeof(_LoreFileDependencyRemoveEndEventData), F__LoreFileDependencyRemoveEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreFileDependencyListBeginEventData[] = { { "file_count", K_UINT, offsetof(_LoreFileDependencyListBeginEventData, file_count), sizeof(uint64_t), 0 } };
static const Desc D__LoreFileDependencyListBeginEventData = { "_LoreFileDependencyListBeginEventData", sizeof(_LoreFileDependencyListBeginEventData), F__LoreFileDependencyListBeginEventData, 1, K_STRUCT, 0 };
static const Field F__LoreFileDependencyListFileEventData[] = { { "path", K_STR, offsetof(_LoreFileDependencyListFileEventData, path), sizeof(LoreString), 0 }, { "entry_count", K_UINT, offsetof(_LoreFileDependencyListFileEventData, entry_count), sizeof(uint64_t), 0 } };
static const Desc D__LoreFileDependencyListFileEventData = { "_LoreFileDependencyListFileEventData", sizeof(_LoreFileDependencyListFileEventData), F__LoreFileDependencyListFileEventData, 2, K_STRUCT, 0 };
static const Field F__LoreFileDependencyListEntryEventData[] = { { "path", K_STR, offsetof(_LoreFileDependencyListEntryEventData, path), sizeof(LoreString), 0 }, { "tags", K_ARR, offsetof(_LoreFileDependencyListEntryEventData, tags), sizeof(LoreStringArray), &D_LoreStringArray }, { "depth", K_UINT, offsetof(_LoreFileDependencyListEntryEventData, depth), sizeof(uint32_t), 0 } };
static const Desc D__LoreFileDependencyListEntryEventData = { "_LoreFileDependencyListEntryEventData", sizeof(_LoreFileDependencyListEntryEventData), F__LoreFileDependencyListEntryEventData, 3, K_STRUCT, 0 };
static const Field F__LoreFileDependencyListFileEndEventData[] = { { "path", K_STR, offsetof(_LoreFileDependencyListFileEndEventData, path), sizeof(LoreString), 0 } };
static const Desc D__LoreFileDependencyListFileEndEventData = { "_LoreFileDependencyListFileEndEventData", sizeof(_LoreFileDependencyListFileEndEventData), F__LoreFileDependencyListFileEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreFileDependencyListEndEventData[] = { { "total_entry_count", K_UINT, offsetof(_LoreFileDependencyListEndEventData, total_entry_count), sizeof(uint64_t), 0 } };
static const Desc D__LoreFileDependencyListEndEventData = { "_LoreFileDependencyListEndEventData", sizeof(_LoreFileDependencyListEndEventData), F__LoreFileDependencyListEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreFileResetBeginEventData[] = { { "path_count", K_UINT, offsetof(_LoreFileResetBeginEventData, path_count), sizeof(size_t), 0 } };
static const Desc D__LoreFileResetBeginEventData = { "_LoreFileResetBeginEventData", sizeof(_LoreFileResetBeginEventData), F__LoreFileResetBeginEventData, 1, K_STRUCT, 0 };
static const Field F_LoreFileResetCountData[] = { { "directory_reset_count", K_UINT, offsetof(LoreFileResetCountData, directory_reset_count), sizeof(uint64_t), 0 }, { "directory_delete_count", K_UINT, offsetof(LoreFileResetCountData, directory_delete_count), sizeof(uint64_t), 0 }, { "file_reset_count", K_UINT, offsetof(LoreFileResetCountData, file_reset_count), sizeof(uint64_t), 0 }, { "file_delete_count", K_UINT, offsetof(LoreFileResetCountData, file_delete_count), sizeof(uint64_t), 0 } };
static const Desc D_LoreFileResetCountData = { "LoreFileResetCountData", sizeof(LoreFileResetCountData), F_LoreFileResetCountData, 4, K_STRUCT, 0 };
static const Field F__LoreFileResetProgressEventData[] = { { "count", K_STRUCT, offsetof(_LoreFileResetProgressEventData, count), sizeof(LoreFileResetCountData), &D_LoreFileResetCountData } };
static const Desc D__LoreFileResetProgressEventData = { "_LoreFileResetProgressEventData", sizeof(_LoreFileResetProgressEventData), F__LoreFileResetProgressEventData, 1, K_STRUCT, 0 };
static const Field F__LoreFileResetEndEventData[] = { { "count", K_STRUCT, offsetof(_LoreFileResetEndEventData, count), sizeof(LoreFileResetCountData), &D_LoreFileResetCountData } };
static const Desc D__LoreFileResetEndEventData = { "_LoreFileResetEndEventData", sizeof(_LoreFileResetEndEventData), F__LoreFileResetEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreFileResetFileEventData[] = { { "path", K_STR, offsetof(_LoreFileResetFileEventData, path), sizeof(LoreString), 0 }, { "action", K_UINT, offsetof(_LoreFileResetFileEventData, action), sizeof(uint32_t), 0 }, { "from_path", K_STR, offsetof(_LoreFileResetFileEventData, from_path), sizeof(LoreString), 0 } };
static const Desc D__LoreFileResetFileEventData = { "_LoreFileResetFileEventData", sizeof(_LoreFileResetFileEventData), F__LoreFileResetFileEventData, 3, K_STRUCT, 0 };
static const Field F__LoreFilterExcludeEventData[] = { { "reason", K_UINT, offsetof(_LoreFilterExcludeEventData, reason), sizeof(uint8_t), 0 }, { "path", K_STR, offsetof(_LoreFilterExcludeEventData, path), sizeof(LoreString), 0 } };
static const Desc D__LoreFilterExcludeEventData = { "_LoreFilterExcludeEventData", sizeof(_LoreFilterExcludeEventData), F__LoreFilterExcludeEventData, 2, K_STRUCT, 0 };
static const Field F__LoreFileStageBeginEventData[] = { { "path_count", K_UINT, offsetof(_LoreFileStageBeginEventData, path_count), sizeof(size_t), 0 } };
static const Desc D__LoreFileStageBeginEventData = { "_LoreFileStageBeginEventData", sizeof(_LoreFileStageBeginEventData), F__LoreFileStageBeginEventData, 1, K_STRUCT, 0 };
static const Field F_LoreFileStageCountData[] = { { "directory_modify_count", K_UINT, offsetof(LoreFileStageCountData, directory_modify_count), sizeof(uint64_t), 0 }, { "directory_add_count", K_UINT, offsetof(LoreFileStageCountData, directory_add_count), sizeof(uint64_t), 0 }, { "directory_delete_count", K_UINT, offsetof(LoreFileStageCountData, directory_delete_count), sizeof(uint64_t), 0 }, { "directory_move_count", K_UINT, offsetof(LoreFileStageCountData, directory_move_count), sizeof(uint64_t), 0 }, { "file_modify_count", K_UINT, offsetof(LoreFileStageCountData, file_modify_count), sizeof(uint64_t), 0 }, { "file_add_count", K_UINT, offsetof(LoreFileStageCountData, file_add_count), sizeof(uint64_t), 0 }, { "file_delete_count", K_UINT, offsetof(LoreFileStageCountData, file_delete_count), sizeof(uint64_t), 0 }, { "file_move_count", K_UINT, offsetof(LoreFileStageCountData, file_move_count), sizeof(uint64_t), 0 }, { "total_count", K_UINT, offsetof(LoreFileStageCountData, total_count), sizeof(uint64_t), 0 } };
static const Desc D_LoreFileStageCountData = { "LoreFileStageCountData", sizeof(LoreFileStageCountData), F_LoreFileStageCountData, 9, K_STRUCT, 0 };
static const Field F__LoreFileStageProgressEventData[] = { { "count", K_STRUCT, offsetof(_LoreFileStageProgressEventData, count), sizeof(LoreFileStageCountData), &D_LoreFileStageCountData } };
static const Desc D__LoreFileStageProgressEventData = { "_LoreFileStageProgressEventData", sizeof(_LoreFileStageProgressEventData), F__LoreFileStageProgressEventData, 1, K_STRUCT, 0 };
static const Field F__LoreFileStageEndEventData[] = { { "count", K_STRUCT, offsetof(_LoreFileStageEndEventData, count), sizeof(LoreFileStageCountData), &D_LoreFileStageCountData } };
static const Desc D__LoreFileStageEndEventData = { "_LoreFileStageEndEventData", sizeof(_LoreFileStageEndEventData), F__LoreFileStageEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreFileStageRevisionEventData[] = { { "repository", K_FIXED, offsetof(_LoreFileStageRevisionEventData, repository), sizeof(LoreRepositoryId), 0 }, { "revision", K_FIXED, offsetof(_LoreFileStageRevisionEventData, revision), sizeof(LoreHash), 0 } };
static const Desc D__LoreFileStageRevisionEventData = { "_LoreFileStageRevisionEventData", sizeof(_LoreFileStageRevisionEventData), F__LoreFileStageRevisionEventData, 2, K_STRUCT, 0 };
static const Field F__LoreFileStageFileEventData[] = { { "from_path", K_STR, offsetof(_LoreFileStageFileEventData, from_path), sizeof(LoreString), 0 }, { "path", K_STR, offsetof(_LoreFileStageFileEventData, path), sizeof(LoreString), 0 }, { "action", K_UINT, offsetof(_LoreFileStageFileEventData, action), sizeof(uint32_t), 0 } };
static const Desc D__LoreFileStageFileEventData = { "_LoreFileStageFileEventData", sizeof(_LoreFileStageFileEventData), F__LoreFileStageFileEventData, 3, K_STRUCT, 0 };
static const Field F__LoreFileUnstageBeginEventData[] = { { "path_count", K_UINT, offsetof(_LoreFileUnstageBeginEventData, path_count), sizeof(size_t), 0 } };
static const Desc D__LoreFileUnstageBeginEventData = { "_LoreFileUnstageBeginEventData", sizeof(_LoreFileUnstageBeginEventData), F__LoreFileUnstageBeginEventData, 1, K_STRUCT, 0 };
static const Field F_LoreFileUnstageCountData[] = { { "directory_unstaged_count", K_UINT, offsetof(LoreFileUnstageCountData, directory_unstaged_count), sizeof(uint64_t), 0 }, { "directory_discarded_count", K_UINT, offsetof(LoreFileUnstageCountData, directory_discarded_count), sizeof(uint64_t), 0 }, { "file_unstaged_count", K_UINT, offsetof(LoreFileUnstageCountData, file_unstaged_count), sizeof(uint64_t), 0 }, { "file_discarded_count", K_UINT, offsetof(LoreFileUnstageCountData, file_discarded_count), sizeof(uint64_t), 0 }, { "total_count", K_UINT, offsetof(LoreFileUnstageCountData, total_count), sizeof(uint64_t), 0 } };
static const Desc D_LoreFileUnstageCountData = { "LoreFileUnstageCountData", sizeof(LoreFileUnstageCountData), F_LoreFileUnstageCountData, 5, K_STRUCT, 0 };
static const Field F__LoreFileUnstageProgressEventData[] = { { "count", K_STRUCT, offsetof(_LoreFileUnstageProgressEventData, count), sizeof(LoreFileUnstageCountData), &D_LoreFileUnstageCountData } };
static const Desc D__LoreFileUnstageProgressEventData = { "_LoreFileUnstageProgressEventData", sizeof(_LoreFileUnstageProgressEventData), F__LoreFileUnstageProgressEventData, 1, K_STRUCT, 0 };
static const Field F__LoreFileUnstageEndEventData[] = { { "count", K_STRUCT, offsetof(_LoreFileUnstageEndEventData, count), sizeof(LoreFileUnstageCountData), &D_LoreFileUnstageCountData } };
static const Desc D__LoreFileUnstageEndEventData = { "_LoreFileUnstageEndEventData", sizeof(_LoreFileUnstageEndEventData), F__LoreFileUnstageEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreFileUnstageRevisionEventData[] = { { "repository", K_FIXED, offsetof(_LoreFileUnstageRevisionEventData, repository), sizeof(LoreRepositoryId), 0 }, { "revision", K_FIXED, offsetof(_LoreFileUnstageRevisionEventData, revision), sizeof(LoreHash), 0 } };
static const Desc D__LoreFileUnstageRevisionEventData = { "_LoreFileUnstageRevisionEventData", sizeof(_LoreFileUnstageRevisionEventData), F__LoreFileUnstageRevisionEventData, 2, K_STRUCT, 0 };
static const Field F__LoreFileUnstageFileEventData[] = { { "path", K_STR, offsetof(_LoreFileUnstageFileEventData, path), sizeof(LoreString), 0 }, { "action", K_UINT, offsetof(_LoreFileUnstageFileEventData, action), sizeof(uint32_t), 0 } };
static const Desc D__LoreFileUnstageFileEventData = { "_LoreFileUnstageFileEventData", sizeof(_LoreFileUnstageFileEventData), F__LoreFileUnstageFileEventData, 2, K_STRUCT, 0 };
static const Field F_LoreFragment[] = { { "flags", K_UINT, offsetof(LoreFragment, flags), sizeof(uint32_t), 0 }, { "size_payload", K_UINT, offsetof(LoreFragment, size_payload), sizeof(uint32_t), 0 }, { "size_content", K_UINT, offsetof(LoreFragment, size_content), sizeof(uint64_t), 0 } };
static const Desc D_LoreFragment = { "LoreFragment", sizeof(LoreFragment), F_LoreFragment, 3, K_STRUCT, 0 };
static const Field F__LoreFragmentWriteEventData[] = { { "fragment", K_STRUCT, offsetof(_LoreFragmentWriteEventData, fragment), sizeof(LoreFragment), &D_LoreFragment }, { "deduplicated", K_UINT, offsetof(_LoreFragmentWriteEventData, deduplicated), sizeof(uint8_t), 0 } };
static const Desc D__LoreFragmentWriteEventData = { "_LoreFragmentWriteEventData", sizeof(_LoreFragmentWriteEventData), F__LoreFragmentWriteEventData, 2, K_STRUCT, 0 };
static const Field F__LoreLayerAddEventData[] = { { "target_path", K_STR, offsetof(_LoreLayerAddEventData, target_path), sizeof(LoreString), 0 }, { "source_repository", K_FIXED, offsetof(_LoreLayerAddEventData, source_repository), sizeof(LoreRepositoryId), 0 }, { "source_path", K_STR, offsetof(_LoreLayerAddEventData, source_path), sizeof(LoreString), 0 }, { "metadata", K_STR, offsetof(_LoreLayerAddEventData, metadata), sizeof(LoreString), 0 }, { "revision", K_FIXED, offsetof(_LoreLayerAddEventData, revision), sizeof(LoreHash), 0 } };
static const Desc D__LoreLayerAddEventData = { "_LoreLayerAddEventData", sizeof(_LoreLayerAddEventData), F__LoreLayerAddEventData, 5, K_STRUCT, 0 };
static const Field F__LoreLayerEntryEventData[] = { { "target_path", K_STR, offsetof(_LoreLayerEntryEventData, target_path), sizeof(LoreString), 0 }, { "source_repository", K_FIXED, offsetof(_LoreLayerEntryEventData, source_repository), sizeof(LoreRepositoryId), 0 }, { "source_path", K_STR, offsetof(_LoreLayerEntryEventData, source_path), sizeof(LoreString), 0 }, { "metadata", K_STR, offsetof(_LoreLayerEntryEventData, metadata), sizeof(LoreString), 0 }, { "revision", K_FIXED, offsetof(_LoreLayerEntryEventData, revision), sizeof(LoreHash), 0 } };
static const Desc D__LoreLayerEntryEventData = { "_LoreLayerEntryEventData", sizeof(_LoreLayerEntryEventData), F__LoreLayerEntryEventData, 5, K_STRUCT, 0 };
static const Field F__LoreLayerRemoveEventData[] = { { "target_path", K_STR, offsetof(_LoreLayerRemoveEventData, target_path), sizeof(LoreString), 0 }, { "source_repository", K_FIXED, offsetof(_LoreLayerRemoveEventData, source_repository), sizeof(LoreRepositoryId), 0 }, { "source_path", K_STR, offsetof(_LoreLayerRemoveEventData, source_path), sizeof(LoreString), 0 }, { "revision", K_FIXED, offsetof(_LoreLayerRemoveEventData, revision), sizeof(LoreHash), 0 }, { "forced", K_UINT, offsetof(_LoreLayerRemoveEventData, forced), sizeof(uint8_t), 0 }, { "purged", K_UINT, offsetof(_LoreLayerRemoveEventData, purged), sizeof(uint8_t), 0 }, { "file_count", K_UINT, offsetof(_LoreLayerRemoveEventData, file_count), sizeof(uint64_t), 0 }, { "directory_count", K_UINT, offsetof(_LoreLayerRemoveEventData, directory_count), sizeof(uint64_t), 0 }, { "modified_count", K_UINT, offsetof(_LoreLayerRemoveEventData, modified_count), sizeof(uint64_t), 0 } };
static const Desc D__LoreLayerRemoveEventData = { "_LoreLayerRemoveEventData", sizeof(_LoreLayerRemoveEventData), F__LoreLayerRemoveEventData, 9, K_STRUCT, 0 };
static const Field F__LoreLayerStagedEntryEventData[] = { { "target_path", K_STR, offsetof(_LoreLayerStagedEntryEventData, target_path), sizeof(LoreString), 0 }, { "source_repository", K_FIXED, offsetof(_LoreLayerStagedEntryEventData, source_repository), sizeof(LoreRepositoryId), 0 }, { "staged_file_count", K_UINT, offsetof(_LoreLayerStagedEntryEventData, staged_file_count), sizeof(uint64_t), 0 } };
static const Desc D__LoreLayerStagedEntryEventData = { "_LoreLayerStagedEntryEventData", sizeof(_LoreLayerStagedEntryEventData), F__LoreLayerStagedEntryEventData, 3, K_STRUCT, 0 };
static const Field F__LoreLinkChangeEventData[] = { { "link_path", K_STR, offsetof(_LoreLinkChangeEventData, link_path), sizeof(LoreString), 0 }, { "link_repository", K_FIXED, offsetof(_LoreLinkChangeEventData, link_repository), sizeof(LoreRepositoryId), 0 }, { "branch", K_FIXED, offsetof(_LoreLinkChangeEventData, branch), sizeof(LoreBranchId), 0 }, { "revision", K_FIXED, offsetof(_LoreLinkChangeEventData, revision), sizeof(LoreHash), 0 }, { "action", K_UINT, offsetof(_LoreLinkChangeEventData, action), sizeof(uint32_t), 0 } };
static const Desc D__LoreLinkChangeEventData = { "_LoreLinkChangeEventData", sizeof(_LoreLinkChangeEventData), F__LoreLinkChangeEventData, 5, K_STRUCT, 0 };
static const Field F__LoreLinkEntryEventData[] = { { "link", K_FIXED, offsetof(_LoreLinkEntryEventData, link), sizeof(LoreRepositoryId), 0 }, { "link_node", K_UINT, offsetof(_LoreLinkEntryEventData, link_node), sizeof(uint32_t), 0 }, { "link_path", K_STR, offsetof(_LoreLinkEntryEventData, link_path), sizeof(LoreString), 0 }, { "source_node", K_UINT, offsetof(_LoreLinkEntryEventData, source_node), sizeof(uint32_t), 0 }, { "source_path", K_STR, offsetof(_LoreLinkEntryEventData, source_path), sizeof(LoreString), 0 }, { "branch", K_FIXED, offsetof(_LoreLinkEntryEventData, branch), sizeof(LoreBranchId), 0 }, { "branch_name", K_STR, offsetof(_LoreLinkEntryEventData, branch_name), sizeof(LoreString), 0 }, { "revision", K_FIXED, offsetof(_LoreLinkEntryEventData, revision), sizeof(LoreHash), 0 }, { "flags", K_UINT, offsetof(_LoreLinkEntryEventData, flags), sizeof(uint32_t), 0 } };
static const Desc D__LoreLinkEntryEventData = { "_LoreLinkEntryEventData", sizeof(_LoreLinkEntryEventData), F__LoreLinkEntryEventData, 9, K_STRUCT, 0 };
static const Field F__LoreLockFileAcquireEventData[] = { { "path", K_STR, offsetof(_LoreLockFileAcquireEventData, path), sizeof(LoreString), 0 } };
static const Desc D__LoreLockFileAcquireEventData = { "_LoreLockFileAcquireEventData", sizeof(_LoreLockFileAcquireEventData), F__LoreLockFileAcquireEventData, 1, K_STRUCT, 0 };
static const Field F__LoreLockFileAcquireIgnoreEventData[] = { { "path", K_STR, offsetof(_LoreLockFileAcquireIgnoreEventData, path), sizeof(LoreString), 0 } };
static const Desc D__LoreLockFileAcquireIgnoreEventData = { "_LoreLockFileAcquireIgnoreEventData", sizeof(_LoreLockFileAcquireIgnoreEventData), F__LoreLockFileAcquireIgnoreEventData, 1, K_STRUCT, 0 };
static const Field F__LoreLockFileStatusBeginEventData[] = { { "count", K_UINT, offsetof(_LoreLockFileStatusBeginEventData, count), sizeof(uint64_t), 0 } };
static const Desc D__LoreLockFileStatusBeginEventData = { "_LoreLockFileStatusBeginEventData", sizeof(_LoreLockFileStatusBeginEventData), F__LoreLockFileStatusBeginEventData, 1, K_STRUCT, 0 };
static const Field F__LoreLockFileStatusEventData[] = { { "path", K_STR, offsetof(_LoreLockFileStatusEventData, path), sizeof(LoreString), 0 }, { "owner", K_STR, offsetof(_LoreLockFileStatusEventData, owner), sizeof(LoreString), 0 }, { "locked_at", K_UINT, offsetof(_LoreLockFileStatusEventData, locked_at), sizeof(uint64_t), 0 } };
static const Desc D__LoreLockFileStatusEventData = { "_LoreLockFileStatusEventData", sizeof(_LoreLockFileStatusEventData), F__LoreLockFileStatusEventData, 3, K_STRUCT, 0 };
static const Field F__LoreLockFileQueryBeginEventData[] = { { "count", K_UINT, offsetof(_LoreLockFileQueryBeginEventData, count), sizeof(uint64_t), 0 } };
static const Desc D__LoreLockFileQueryBeginEventData = { "_LoreLockFileQueryBeginEventData", sizeof(_LoreLockFileQueryBeginEventData), F__LoreLockFileQueryBeginEventData, 1, K_STRUCT, 0 };
static const Field F__LoreLockFileQueryEventData[] = { { "branch", K_FIXED, offsetof(_LoreLockFileQueryEventData, branch), sizeof(LoreBranchId), 0 }, { "path", K_STR, offsetof(_LoreLockFileQueryEventData, path), sizeof(LoreString), 0 }, { "owner", K_STR, offsetof(_LoreLockFileQueryEventData, owner), sizeof(LoreString), 0 }, { "locked_at", K_UINT, offsetof(_LoreLockFileQueryEventData, locked_at), sizeof(uint64_t), 0 } };
static const Desc D__LoreLockFileQueryEventData = { "_LoreLockFileQueryEventData", sizeof(_LoreLockFileQueryEventData), F__LoreLockFileQueryEventData, 4, K_STRUCT, 0 };
static const Field F__LoreLockFileReleaseEventData[] = { { "path", K_STR, offsetof(_LoreLockFileReleaseEventData, path), sizeof(LoreString), 0 } };
static const Desc D__LoreLockFileReleaseEventData = { "_LoreLockFileReleaseEventData", sizeof(_LoreLockFileReleaseEventData), F__LoreLockFileReleaseEventData, 1, K_STRUCT, 0 };
static const Field F__LoreLockFileReleaseNotFoundEventData[] = { { "_unused", K_UINT, offsetof(_LoreLockFileReleaseNotFoundEventData, _unused), sizeof(uint32_t), 0 } };
static const Desc D__LoreLockFileReleaseNotFoundEventData = { "_LoreLockFileReleaseNotFoundEventData", sizeof(_LoreLockFileReleaseNotFoundEventData), F__LoreLockFileReleaseNotFoundEventData, 1, K_STRUCT, 0 };
static const Field F__LoreMetadataClearFileEventData[] = { { "path", K_STR, offsetof(_LoreMetadataClearFileEventData, path), sizeof(LoreString), 0 } };
static const Desc D__LoreMetadataClearFileEventData = { "_LoreMetadataClearFileEventData", sizeof(_LoreMetadataClearFileEventData), F__LoreMetadataClearFileEventData, 1, K_STRUCT, 0 };
static const Field F__LoreMetadataClearRevisionEventData[] = { { "revision", K_FIXED, offsetof(_LoreMetadataClearRevisionEventData, revision), sizeof(LoreHash), 0 } };
static const Desc D__LoreMetadataClearRevisionEventData = { "_LoreMetadataClearRevisionEventData", sizeof(_LoreMetadataClearRevisionEventData), F__LoreMetadataClearRevisionEventData, 1, K_STRUCT, 0 };
static const Field F__LorePathIgnoreEventData[] = { { "path", K_STR, offsetof(_LorePathIgnoreEventData, path), sizeof(LoreString), 0 } };
static const Desc D__LorePathIgnoreEventData = { "_LorePathIgnoreEventData", sizeof(_LorePathIgnoreEventData), F__LorePathIgnoreEventData, 1, K_STRUCT, 0 };
static const Field F__LoreRepositoryCreateEventData[] = { { "id", K_FIXED, offsetof(_LoreRepositoryCreateEventData, id), sizeof(LoreRepositoryId), 0 }, { "name", K_STR, offsetof(_LoreRepositoryCreateEventData, name), sizeof(LoreString), 0 }, { "path", K_STR, offsetof(_LoreRepositoryCreateEventData, path), sizeof(LoreString), 0 } };
static const Desc D__LoreRepositoryCreateEventData = { "_LoreRepositoryCreateEventData", sizeof(_LoreRepositoryCreateEventData), F__LoreRepositoryCreateEventData, 3, K_STRUCT, 0 };
static const Field F__LoreRepositoryCloneBeginEventData[] = { { "repository", K_FIXED, offsetof(_LoreRepositoryCloneBeginEventData, repository), sizeof(LoreRepositoryId), 0 }, { "branch", K_STR, offsetof(_LoreRepositoryCloneBeginEventData, branch), sizeof(LoreString), 0 }, { "revision", K_FIXED, offsetof(_LoreRepositoryCloneBeginEventData, revision), sizeof(LoreHash), 0 }, { "path", K_STR, offsetof(_LoreRepositoryCloneBeginEventData, path), sizeof(LoreString), 0 } };
static const Desc D__LoreRepositoryCloneBeginEventData = { "_LoreRepositoryCloneBeginEventData", sizeof(_LoreRepositoryCloneBeginEventData), F__LoreRepositoryCloneBeginEventData, 4, K_STRUCT, 0 };
static const Field F_LoreRepositoryCloneCountData[] = { { "file_complete", K_UINT, offsetof(LoreRepositoryCloneCountData, file_complete), sizeof(uint64_t), 0 }, { "file_retain", K_UINT, offsetof(LoreRepositoryCloneCountData, file_retain), sizeof(uint64_t), 0 }, { "file_replace", K_UINT, offsetof(LoreRepositoryCloneCountData, file_replace), sizeof(uint64_t), 0 }, { "file_count", K_UINT, offsetof(LoreRepositoryCloneCountData, file_count), sizeof(uint64_t), 0 }, { "file_inflight", K_UINT, offsetof(LoreRepositoryCloneCountData, file_inflight), sizeof(uint64_t), 0 }, { "fragment_inflight", K_UINT, offsetof(LoreRepositoryCloneCountData, fragment_inflight), sizeof(uint64_t), 0 }, { "bytes_transferred", K_UINT, offsetof(LoreRepositoryCloneCountData, bytes_transferred), sizeof(uint64_t), 0 }, { "bytes_total", K_UINT, offsetof(LoreRepositoryCloneCountData, bytes_total), sizeof(uint64_t), 0 }, { "discovery_complete", K_UINT, offsetof(LoreRepositoryCloneCountData, discovery_complete), sizeof(uint8_t), 0 } };
static const Desc D_LoreRepositoryCloneCountData = { "LoreRepositoryCloneCountData", sizeof(LoreRepositoryCloneCountData), F_LoreRepositoryCloneCountData, 9, K_STRUCT, 0 };
static const Field F__LoreRepositoryCloneProgressEventData[] = { { "count", K_STRUCT, offsetof(_LoreRepositoryCloneProgressEventData, count), sizeof(LoreRepositoryCloneCountData), &D_LoreRepositoryCloneCountData } };
static const Desc D__LoreRepositoryCloneProgressEventData = { "_LoreRepositoryCloneProgressEventData", sizeof(_LoreRepositoryCloneProgressEventData), F__LoreRepositoryCloneProgressEventData, 1, K_STRUCT, 0 };
static const Field F__LoreRepositoryCloneEndEventData[] = { { "branch", K_STR, offsetof(_LoreRepositoryCloneEndEventData, branch), sizeof(LoreString), 0 }, { "revision", K_FIXED, offsetof(_LoreRepositoryCloneEndEventData, revision), sizeof(LoreHash), 0 }, { "count", K_STRUCT, offsetof(_LoreRepositoryCloneEndEventData, count), sizeof(LoreRepositoryCloneCountData), &D_LoreRepositoryCloneCountData } };
static const Desc D__LoreRepositoryCloneEndEventData = { "_LoreRepositoryCloneEndEventData", sizeof(_LoreRepositoryCloneEndEventData), F__LoreRepositoryCloneEndEventData, 3, K_STRUCT, 0 };
static const Field F__LoreDependencyResolveBeginEventData[] = { { "root_count", K_UINT, offsetof(_LoreDependencyResolveBeginEventData, root_count), sizeof(uint64_t), 0 } };
static const Desc D__LoreDependencyResolveBeginEventData = { "_LoreDependencyResolveBeginEventData", sizeof(_LoreDependencyResolveBeginEventData), F__LoreDependencyResolveBeginEventData, 1, K_STRUCT, 0 };
static const Field F__LoreDependencyResolveItemEventData[] = { { "source", K_STR, offsetof(_LoreDependencyResolveItemEventData, source), sizeof(LoreString), 0 }, { "target", K_STR, offsetof(_LoreDependencyResolveItemEventData, target), sizeof(LoreString), 0 }, { "tags", K_ARR, offsetof(_LoreDependencyResolveItemEventData, tags), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D__LoreDependencyResolveItemEventData = { "_LoreDependencyResolveItemEventData", sizeof(_LoreDependencyResolveItemEventData), F__LoreDependencyResolveItemEventData, 3, K_STRUCT, 0 };
static const Field F__LoreDependencyResolveEndEventData[] = { { "resolved_count", K_UINT, offsetof(_LoreDependencyResolveEndEventData, resolved_count), sizeof(uint64_t), 0 } };
static const Desc D__LoreDependencyResolveEndEventData = { "_LoreDependencyResolveEndEventData", sizeof(_LoreDependencyResolveEndEventData), F__LoreDependencyResolveEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreRepositoryDataEventData[] = { { "remote_url", K_STR, offsetof(_LoreRepositoryDataEventData, remote_url), sizeof(LoreString), 0 }, { "id", K_FIXED, offsetof(_LoreRepositoryDataEventData, id), sizeof(LoreRepositoryId), 0 }, { "name", K_STR, offsetof(_LoreRepositoryDataEventData, name), sizeof(LoreString), 0 }, { "description", K_STR, offsetof(_LoreRepositoryDataEventData, description), sizeof(LoreString), 0 }, { "default_branch", K_FIXED, offsetof(_LoreRepositoryDataEventData, default_branch), sizeof(LoreBranchId), 0 }, { "default_branch_name", K_STR, offsetof(_LoreRepositoryDataEventData, default_branch_name), sizeof(LoreString), 0 }, { "creator", K_STR, offsetof(_LoreRepositoryDataEventData, creator), sizeof(LoreString), 0 }, { "created", K_UINT, offsetof(_LoreRepositoryDataEventData, created), sizeof(uint64_t), 0 } };
static const Desc D__LoreRepositoryDataEventData = { "_LoreRepositoryDataEventData", sizeof(_LoreRepositoryDataEventData), F__LoreRepositoryDataEventData, 8, K_STRUCT, 0 };
static const Field F__LoreRepositoryConfigGetEventData[] = { { "key", K_STR, offsetof(_LoreRepositoryConfigGetEventData, key), sizeof(LoreString), 0 }, { "value", K_STR, offsetof(_LoreRepositoryConfigGetEventData, value), sizeof(LoreString), 0 } };
static const Desc D__LoreRepositoryConfigGetEventData = { "_LoreRepositoryConfigGetEventData", sizeof(_LoreRepositoryConfigGetEventData), F__LoreRepositoryConfigGetEventData, 2, K_STRUCT, 0 };
static const Field F__LoreRepositoryDumpBeginEventData[] = { { "repository", K_FIXED, offsetof(_LoreRepositoryDumpBeginEventData, repository), sizeof(LoreRepositoryId), 0 }, { "revision", K_FIXED, offsetof(_LoreRepositoryDumpBeginEventData, revision), sizeof(LoreHash), 0 } };
static const Desc D__LoreRepositoryDumpBeginEventData = { "_LoreRepositoryDumpBeginEventData", sizeof(_LoreRepositoryDumpBeginEventData), F__LoreRepositoryDumpBeginEventData, 2, K_STRUCT, 0 };
static const Field F__LoreRepositoryDumpEndEventData[] = { { "_unused", K_UINT, offsetof(_LoreRepositoryDumpEndEventData, _unused), sizeof(uint32_t), 0 } };
static const Desc D__LoreRepositoryDumpEndEventData = { "_LoreRepositoryDumpEndEventData", sizeof(_LoreRepositoryDumpEndEventData), F__LoreRepositoryDumpEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreRepositoryListEntryEventData[] = { { "id", K_FIXED, offsetof(_LoreRepositoryListEntryEventData, id), sizeof(LoreRepositoryId), 0 }, { "name", K_STR, offsetof(_LoreRepositoryListEntryEventData, name), sizeof(LoreString), 0 } };
static const Desc D__LoreRepositoryListEntryEventData = { "_LoreRepositoryListEntryEventData", sizeof(_LoreRepositoryListEntryEventData), F__LoreRepositoryListEntryEventData, 2, K_STRUCT, 0 };
static const Field F__LoreRepositoryInstanceEventData[] = { { "instance_id", K_FIXED, offsetof(_LoreRepositoryInstanceEventData, instance_id), sizeof(LoreInstanceId), 0 }, { "path", K_STR, offsetof(_LoreRepositoryInstanceEventData, path), sizeof(LoreString), 0 }, { "branch_name", K_STR, offsetof(_LoreRepositoryInstanceEventData, branch_name), sizeof(LoreString), 0 }, { "branch", K_FIXED, offsetof(_LoreRepositoryInstanceEventData, branch), sizeof(LoreBranchId), 0 }, { "revision", K_FIXED, offsetof(_LoreRepositoryInstanceEventData, revision), sizeof(LoreHash), 0 }, { "stale", K_UINT, offsetof(_LoreRepositoryInstanceEventData, stale), sizeof(uint8_t), 0 } };
static const Desc D__LoreRepositoryInstanceEventData = { "_LoreRepositoryInstanceEventData", sizeof(_LoreRepositoryInstanceEventData), F__LoreRepositoryInstanceEventData, 6, K_STRUCT, 0 };
static const Field F__LoreRepositoryVerifyStateBeginEventData[] = { { "_unused", K_UINT, offsetof(_LoreRepositoryVerifyStateBeginEventData, _unused), sizeof(uint32_t), 0 } };
static const Desc D__LoreRepositoryVerifyStateBeginEventData = { "_LoreRepositoryVerifyStateBeginEventData", sizeof(_LoreRepositoryVerifyStateBeginEventData), F__LoreRepositoryVerifyStateBeginEventData, 1, K_STRUCT, 0 };
static const Field F__LoreRepositoryVerifyStateEndEventData[] = { { "healed_staged_state", K_FIXED, offsetof(_LoreRepositoryVerifyStateEndEventData, healed_staged_state), sizeof(LoreHash), 0 } };
static const Desc D__LoreRepositoryVerifyStateEndEventData = { "_LoreRepositoryVerifyStateEndEventData", sizeof(_LoreRepositoryVerifyStateEndEventData), F__LoreRepositoryVerifyStateEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreRepositoryVerifyFragmentMatchEventData[] = { { "slot", K_UINT, offsetof(_LoreRepositoryVerifyFragmentMatchEventData, slot), sizeof(uint32_t), 0 }, { "index", K_UINT, offsetof(_LoreRepositoryVerifyFragmentMatchEventData, index), sizeof(uint32_t), 0 }, { "repository", K_FIXED, offsetof(_LoreRepositoryVerifyFragmentMatchEventData, repository), sizeof(LoreRepositoryId), 0 }, { "address_hash", K_FIXED, offsetof(_LoreRepositoryVerifyFragmentMatchEventData, address_hash), sizeof(LoreHash), 0 }, { "address_context", K_FIXED, offsetof(_LoreRepositoryVerifyFragmentMatchEventData, address_context), sizeof(LoreContext), 0 }, { "flags", K_UINT, offsetof(_LoreRepositoryVerifyFragmentMatchEventData, flags), sizeof(uint32_t), 0 }, { "size_payload", K_UINT, offsetof(_LoreRepositoryVerifyFragmentMatchEventData, size_payload), sizeof(uint32_t), 0 }, { "size_content", K_UINT, offsetof(_LoreRepositoryVerifyFragmentMatchEventData, size_content), sizeof(uint64_t), 0 }, { "pack_offset", K_UINT, offsetof(_LoreRepositoryVerifyFragmentMatchEventData, pack_offset), sizeof(uint32_t), 0 }, { "pack_file", K_UINT, offsetof(_LoreRepositoryVerifyFragmentMatchEventData, pack_file), sizeof(uint32_t), 0 }, { "last_access", K_UINT, offsetof(_LoreRepositoryVerifyFragmentMatchEventData, last_access), sizeof(uint64_t), 0 } };
static const Desc D__LoreRepositoryVerifyFragmentMatchEventData = { "_LoreRepositoryVerifyFragmentMatchEventData", sizeof(_LoreRepositoryVerifyFragmentMatchEventData), F__LoreRepositoryVerifyFragmentMatchEventData, 11, K_STRUCT, 0 };
static const Desc D__LoreRepositoryVerifyFragmentMatchEventDataArray = { "_LoreRepositoryVerifyFragmentMatchEventDataArray", sizeof(_LoreRepositoryVerifyFragmentMatchEventData), 0, 0, K_STRUCT, &D__LoreRepositoryVerifyFragmentMatchEventData };
static const Field F__LoreRepositoryVerifyFragmentEventData[] = { { "hash", K_FIXED, offsetof(_LoreRepositoryVerifyFragmentEventData, hash), sizeof(LoreHash), 0 }, { "group_index", K_UINT, offsetof(_LoreRepositoryVerifyFragmentEventData, group_index), sizeof(uint32_t), 0 }, { "bucket_index", K_UINT, offsetof(_LoreRepositoryVerifyFragmentEventData, bucket_index), sizeof(uint32_t), 0 }, { "index_path", K_STR, offsetof(_LoreRepositoryVerifyFragmentEventData, index_path), sizeof(LoreString), 0 }, { "entry_count", K_UINT, offsetof(_LoreRepositoryVerifyFragmentEventData, entry_count), sizeof(uint32_t), 0 }, { "packfile_entry_count", K_UINT, offsetof(_LoreRepositoryVerifyFragmentEventData, packfile_entry_count), sizeof(uint32_t), 0 }, { "match_count", K_UINT, offsetof(_LoreRepositoryVerifyFragmentEventData, match_count), sizeof(uint32_t), 0 }, { "Matches", K_ARR, offsetof(_LoreRepositoryVerifyFragmentEventData, Matches), sizeof(_LoreRepositoryVerifyFragmentMatchEventDataArray), &D__LoreRepositoryVerifyFragmentMatchEventDataArray }, { "error", K_STR, offsetof(_LoreRepositoryVerifyFragmentEventData, error), sizeof(LoreString), 0 } };
static const Desc D__LoreRepositoryVerifyFragmentEventData = { "_LoreRepositoryVerifyFragmentEventData", sizeof(_LoreRepositoryVerifyFragmentEventData), F__LoreRepositoryVerifyFragmentEventData, 9, K_STRUCT, 0 };
static const Field F__LoreRepositoryVerifyFragmentRemoteEventData[] = { { "address_hash", K_FIXED, offsetof(_LoreRepositoryVerifyFragmentRemoteEventData, address_hash), sizeof(LoreHash), 0 }, { "address_context", K_FIXED, offsetof(_LoreRepositoryVerifyFragmentRemoteEventData, address_context), sizeof(LoreContext), 0 }, { "corrupted", K_UINT, offsetof(_LoreRepositoryVerifyFragmentRemoteEventData, corrupted), sizeof(uint8_t), 0 }, { "healed", K_UINT, offsetof(_LoreRepositoryVerifyFragmentRemoteEventData, healed), sizeof(uint8_t), 0 }, { "error", K_STR, offsetof(_LoreRepositoryVerifyFragmentRemoteEventData, error), sizeof(LoreString), 0 } };
static const Desc D__LoreRepositoryVerifyFragmentRemoteEventData = { "_LoreRepositoryVerifyFragmentRemoteEventData", sizeof(_LoreRepositoryVerifyFragmentRemoteEventData), F__LoreRepositoryVerifyFragmentRemoteEventData, 5, K_STRUCT, 0 };
static const Field F__LoreRepositoryStateDumpEventData[] = { { "revision_number", K_UINT, offsetof(_LoreRepositoryStateDumpEventData, revision_number), sizeof(uint64_t), 0 }, { "revision", K_FIXED, offsetof(_LoreRepositoryStateDumpEventData, revision), sizeof(LoreHash), 0 }, { "tree_hash", K_FIXED, offsetof(_LoreRepositoryStateDumpEventData, tree_hash), sizeof(LoreHash), 0 }, { "tree_size", K_UINT, offsetof(_LoreRepositoryStateDumpEventData, tree_size), sizeof(uint64_t), 0 } };
static const Desc D__LoreRepositoryStateDumpEventData = { "_LoreRepositoryStateDumpEventData", sizeof(_LoreRepositoryStateDumpEventData), F__LoreRepositoryStateDumpEventData, 4, K_STRUCT, 0 };
static const Field F__LoreRepositoryStateDumpNodeEventData[] = { { "name", K_STR, offsetof(_LoreRepositoryStateDumpNodeEventData, name), sizeof(LoreString), 0 }, { "id", K_UINT, offsetof(_LoreRepositoryStateDumpNodeEventData, id), sizeof(uint32_t), 0 }, { "parent", K_UINT, offsetof(_LoreRepositoryStateDumpNodeEventData, parent), sizeof(uint32_t), 0 }, { "sibling", K_UINT, offsetof(_LoreRepositoryStateDumpNodeEventData, sibling), sizeof(uint32_t), 0 }, { "mode", K_INT, offsetof(_LoreRepositoryStateDumpNodeEventData, mode), sizeof(int16_t), 0 }, { "size", K_UINT, offsetof(_LoreRepositoryStateDumpNodeEventData, size), sizeof(uint64_t), 0 }, { "flags", K_INT, offsetof(_LoreRepositoryStateDumpNodeEventData, flags), sizeof(int16_t), 0 }, { "type_data", K_STR, offsetof(_LoreRepositoryStateDumpNodeEventData, type_data), sizeof(LoreString), 0 } };
static const Desc D__LoreRepositoryStateDumpNodeEventData = { "_LoreRepositoryStateDumpNodeEventData", sizeof(_LoreRepositoryStateDumpNodeEventData), F__LoreRepositoryStateDumpNodeEventData, 8, K_STRUCT, 0 };
static const Field F__LoreRepositoryStatusRevisionEventData[] = { { "repository", K_FIXED, offsetof(_LoreRepositoryStatusRevisionEventData, repository), sizeof(LoreRepositoryId), 0 }, { "branch", K_FIXED, offsetof(_LoreRepositoryStatusRevisionEventData, branch), sizeof(LoreBranchId), 0 }, { "branch_name", K_STR, offsetof(_LoreRepositoryStatusRevisionEventData, branch_name), sizeof(LoreString), 0 }, { "revision", K_FIXED, offsetof(_LoreRepositoryStatusRevisionEventData, revision), sizeof(LoreHash), 0 }, { "revision_number", K_UINT, offsetof(_LoreRepositoryStatusRevisionEventData, revision_number), sizeof(uint64_t), 0 }, { "revision_staged", K_FIXED, offsetof(_LoreRepositoryStatusRevisionEventData, revision_staged), sizeof(LoreHash), 0 }, { "revision_merged", K_FIXED, offsetof(_LoreRepositoryStatusRevisionEventData, revision_merged), sizeof(LoreHash), 0 }, { "revision_merged_parent_branch", K_FIXED, offsetof(_LoreRepositoryStatusRevisionEventData, revision_merged_parent_branch), sizeof(LoreHash), 0 }, { "revision_local", K_FIXED, offsetof(_LoreRepositoryStatusRevisionEventData, revision_local), sizeof(LoreHash), 0 }, { "revision_local_number", K_UINT, offsetof(_LoreRepositoryStatusRevisionEventData, revision_local_number), sizeof(uint64_t), 0 }, { "revision_remote", K_FIXED, offsetof(_LoreRepositoryStatusRevisionEventData, revision_remote), sizeof(LoreHash), 0 }, { "revision_remote_number", K_UINT, offsetof(_LoreRepositoryStatusRevisionEventData, revision_remote_number), sizeof(uint64_t), 0 }, { "is_local_ahead", K_UINT, offsetof(_LoreRepositoryStatusRevisionEventData, is_local_ahead), sizeof(uint8_t), 0 }, { "is_remote_ahead", K_UINT, offsetof(_LoreRepositoryStatusRevisionEventData, is_remote_ahead), sizeof(uint8_t), 0 }, { "remote_available", K_UINT, offsetof(_LoreRepositoryStatusRevisionEventData, remote_available), sizeof(uint8_t), 0 }, { "remote_authorized", K_UINT, offsetof(_LoreRepositoryStatusRevisionEventData, remote_authorized), sizeof(uint8_t), 0 }, { "remote_branch_exist", K_UINT, offsetof(_LoreRepositoryStatusRevisionEventData, remote_branch_exist), sizeof(uint8_t), 0 } };
static const Desc D__LoreRepositoryStatusRevisionEventData = { "_LoreRepositoryStatusRevisionEventData", sizeof(_LoreRepositoryStatusRevisionEventData), F__LoreRepositoryStatusRevisionEventData, 17, K_STRUCT, 0 };
static const Field F__LoreRepositoryStatusFileEventData[] = { { "path", K_STR, offsetof(_LoreRepositoryStatusFileEventData, path), sizeof(LoreString), 0 }, { "size", K_UINT, offsetof(_LoreRepositoryStatusFileEventData, size), sizeof(uint64_t), 0 }, { "action", K_UINT, offsetof(_LoreRepositoryStatusFileEventData, action), sizeof(uint32_t), 0 }, { "type", K_UINT, offsetof(_LoreRepositoryStatusFileEventData, type), sizeof(uint32_t), 0 }, { "flag_staged", K_UINT, offsetof(_LoreRepositoryStatusFileEventData, flag_staged), sizeof(uint8_t), 0 }, { "flag_merged", K_UINT, offsetof(_LoreRepositoryStatusFileEventData, flag_merged), sizeof(uint8_t), 0 }, { "flag_conflict", K_UINT, offsetof(_LoreRepositoryStatusFileEventData, flag_conflict), sizeof(uint8_t), 0 }, { "flag_conflict_unresolved", K_UINT, offsetof(_LoreRepositoryStatusFileEventData, flag_conflict_unresolved), sizeof(uint8_t), 0 }, { "flag_conflict_automerged", K_UINT, offsetof(_LoreRepositoryStatusFileEventData, flag_conflict_automerged), sizeof(uint8_t), 0 }, { "flag_conflict_mine", K_UINT, offsetof(_LoreRepositoryStatusFileEventData, flag_conflict_mine), sizeof(uint8_t), 0 }, { "flag_conflict_theirs", K_UINT, offsetof(_LoreRepositoryStatusFileEventData, flag_conflict_theirs), sizeof(uint8_t), 0 }, { "flag_dirty", K_UINT, offsetof(_LoreRepositoryStatusFileEventData, flag_dirty), sizeof(uint8_t), 0 }, { "from_path", K_STR, offsetof(_LoreRepositoryStatusFileEventData, from_path), sizeof(LoreString), 0 } };
static const Desc D__LoreRepositoryStatusFileEventData = { "_LoreRepositoryStatusFileEventData", sizeof(_LoreRepositoryStatusFileEventData), F__LoreRepositoryStatusFileEventData, 13, K_STRUCT, 0 };
static const Field F__LoreRepositoryStatusCountEventData[] = { { "directories", K_UINT, offsetof(_LoreRepositoryStatusCountEventData, directories), sizeof(uint64_t), 0 }, { "files", K_UINT, offsetof(_LoreRepositoryStatusCountEventData, files), sizeof(uint64_t), 0 } };
static const Desc D__LoreRepositoryStatusCountEventData = { "_LoreRepositoryStatusCountEventData", sizeof(_LoreRepositoryStatusCountEventData), F__LoreRepositoryStatusCountEventData, 2, K_STRUCT, 0 };
static const Field F__LoreRepositoryStatusSummaryEventData[] = { { "adds", K_UINT, offsetof(_LoreRepositoryStatusSummaryEventData, adds), sizeof(uint64_t), 0 }, { "deletes", K_UINT, offsetof(_LoreRepositoryStatusSummaryEventData, deletes), sizeof(uint64_t), 0 }, { "modifies", K_UINT, offsetof(_LoreRepositoryStatusSummaryEventData, modifies), sizeof(uint64_t), 0 }, { "moves", K_UINT, offsetof(_LoreRepositoryStatusSummaryEventData, moves), sizeof(uint64_t), 0 }, { "copies", K_UINT, offsetof(_LoreRepositoryStatusSummaryEventData, copies), sizeof(uint64_t), 0 } };
static const Desc D__LoreRepositoryStatusSummaryEventData = { "_LoreRepositoryStatusSummaryEventData", sizeof(_LoreRepositoryStatusSummaryEventData), F__LoreRepositoryStatusSummaryEventData, 5, K_STRUCT, 0 };
static const Field F__LoreRepositoryStoreImmutableQueryEventData[] = { { "address", K_STRUCT, offsetof(_LoreRepositoryStoreImmutableQueryEventData, address), sizeof(LoreAddress), &D_LoreAddress }, { "remote", K_UINT, offsetof(_LoreRepositoryStoreImmutableQueryEventData, remote), sizeof(uint8_t), 0 }, { "status", K_UINT, offsetof(_LoreRepositoryStoreImmutableQueryEventData, status), sizeof(uint32_t), 0 }, { "payload", K_UINT, offsetof(_LoreRepositoryStoreImmutableQueryEventData, payload), sizeof(uint8_t), 0 }, { "subfragment", K_UINT, offsetof(_LoreRepositoryStoreImmutableQueryEventData, subfragment), sizeof(uint8_t), 0 }, { "flags", K_UINT, offsetof(_LoreRepositoryStoreImmutableQueryEventData, flags), sizeof(uint32_t), 0 }, { "payload_size", K_UINT, offsetof(_LoreRepositoryStoreImmutableQueryEventData, payload_size), sizeof(uint32_t), 0 }, { "content_size", K_UINT, offsetof(_LoreRepositoryStoreImmutableQueryEventData, content_size), sizeof(uint64_t), 0 } };
static const Desc D__LoreRepositoryStoreImmutableQueryEventData = { "_LoreRepositoryStoreImmutableQueryEventData", sizeof(_LoreRepositoryStoreImmutableQueryEventData), F__LoreRepositoryStoreImmutableQueryEventData, 8, K_STRUCT, 0 };
static const Field F__LoreRevisionCommitBeginEventData[] = { { "_unused", K_UINT, offsetof(_LoreRevisionCommitBeginEventData, _unused), sizeof(uint32_t), 0 } };
static const Desc D__LoreRevisionCommitBeginEventData = { "_LoreRevisionCommitBeginEventData", sizeof(_LoreRevisionCommitBeginEventData), F__LoreRevisionCommitBeginEventData, 1, K_STRUCT, 0 };
static const Field F_LoreRevisionCommitCountData[] = { { "directory_count", K_UINT, offsetof(LoreRevisionCommitCountData, directory_count), sizeof(uint64_t), 0 }, { "directory_total", K_UINT, offsetof(LoreRevisionCommitCountData, directory_total), sizeof(uint64_t), 0 }, { "file_count", K_UINT, offsetof(LoreRevisionCommitCountData, file_count), sizeof(uint64_t), 0 }, { "file_total", K_UINT, offsetof(LoreRevisionCommitCountData, file_total), sizeof(uint64_t), 0 }, { "directory_delete_count", K_UINT, offsetof(LoreRevisionCommitCountData, directory_delete_count), sizeof(uint64_t), 0 }, { "file_modify_count", K_UINT, offsetof(LoreRevisionCommitCountData, file_modify_count), sizeof(uint64_t), 0 }, { "file_delete_count", K_UINT, offsetof(LoreRevisionCommitCountData, file_delete_count), sizeof(uint64_t), 0 }, { "bytes_transferred", K_UINT, offsetof(LoreRevisionCommitCountData, bytes_transferred), sizeof(uint64_t), 0 }, { "bytes_total", K_UINT, offsetof(LoreRevisionCommitCountData, bytes_total), sizeof(uint64_t), 0 }, { "discovery_complete", K_UINT, offsetof(LoreRevisionCommitCountData, discovery_complete), sizeof(uint8_t), 0 } };
static const Desc D_LoreRevisionCommitCountData = { "LoreRevisionCommitCountData", sizeof(LoreRevisionCommitCountData), F_LoreRevisionCommitCountData, 10, K_STRUCT, 0 };
static const Field F__LoreRevisionCommitProgressEventData[] = { { "count", K_STRUCT, offsetof(_LoreRevisionCommitProgressEventData, count), sizeof(LoreRevisionCommitCountData), &D_LoreRevisionCommitCountData } };
static const Desc D__LoreRevisionCommitProgressEventData = { "_LoreRevisionCommitProgressEventData", sizeof(_LoreRevisionCommitProgressEventData), F__LoreRevisionCommitProgressEventData, 1, K_STRUCT, 0 };
static const Field F__LoreRevisionCommitEndEventData[] = { { "count", K_STRUCT, offsetof(_LoreRevisionCommitEndEventData, count), sizeof(LoreRevisionCommitCountData), &D_LoreRevisionCommitCountData } };
static const Desc D__LoreRevisionCommitEndEventData = { "_LoreRevisionCommitEndEventData", sizeof(_LoreRevisionCommitEndEventData), F__LoreRevisionCommitEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreRevisionCommitRevisionEventData[] = { { "repository", K_FIXED, offsetof(_LoreRevisionCommitRevisionEventData, repository), sizeof(LoreRepositoryId), 0 }, { "branch", K_FIXED, offsetof(_LoreRevisionCommitRevisionEventData, branch), sizeof(LoreBranchId), 0 }, { "revision", K_FIXED, offsetof(_LoreRevisionCommitRevisionEventData, revision), sizeof(LoreHash), 0 }, { "revision_number", K_UINT, offsetof(_LoreRevisionCommitRevisionEventData, revision_number), sizeof(uint64_t), 0 }, { "parent", K_FIXED, offsetof(_LoreRevisionCommitRevisionEventData, parent), sizeof(LoreHash), 0 }, { "parent_other", K_FIXED, offsetof(_LoreRevisionCommitRevisionEventData, parent_other), sizeof(LoreHash), 0 } };
static const Desc D__LoreRevisionCommitRevisionEventData = { "_LoreRevisionCommitRevisionEventData", sizeof(_LoreRevisionCommitRevisionEventData), F__LoreRevisionCommitRevisionEventData, 6, K_STRUCT, 0 };
static const Field F__LoreRevisionInfoEventData[] = { { "repository", K_FIXED, offsetof(_LoreRevisionInfoEventData, repository), sizeof(LoreRepositoryId), 0 }, { "revision", K_FIXED, offsetof(_LoreRevisionInfoEventData, revision), sizeof(LoreHash), 0 }, { "revision_number", K_UINT, offsetof(_LoreRevisionInfoEventData, revision_number), sizeof(uint64_t), 0 }, { "parent", K_FIXED, offsetof(_LoreRevisionInfoEventData, parent), sizeof(LoreHashArray), 0 } };
static const Desc D__LoreRevisionInfoEventData = { "_LoreRevisionInfoEventData", sizeof(_LoreRevisionInfoEventData), F__LoreRevisionInfoEventData, 4, K_STRUCT, 0 };
static const Field F__LoreRevisionInfoDeltaEventData[] = { { "path", K_STR, offsetof(_LoreRevisionInfoDeltaEventData, path), sizeof(LoreString), 0 }, { "size", K_UINT, offsetof(_LoreRevisionInfoDeltaEventData, size), sizeof(uint64_t), 0 }, { "action", K_UINT, offsetof(_LoreRevisionInfoDeltaEventData, action), sizeof(uint32_t), 0 }, { "flag_modify", K_UINT, offsetof(_LoreRevisionInfoDeltaEventData, flag_modify), sizeof(uint8_t), 0 }, { "flag_merged", K_UINT, offsetof(_LoreRevisionInfoDeltaEventData, flag_merged), sizeof(uint8_t), 0 }, { "flag_file", K_UINT, offsetof(_LoreRevisionInfoDeltaEventData, flag_file), sizeof(uint8_t), 0 } };
static const Desc D__LoreRevisionInfoDeltaEventData = { "_LoreRevisionInfoDeltaEventData", sizeof(_LoreRevisionInfoDeltaEventData), F__LoreRevisionInfoDeltaEventData, 6, K_STRUCT, 0 };
static const Field F__LoreRevisionDiffFileEventData[] = { { "path", K_STR, offsetof(_LoreRevisionDiffFileEventData, path), sizeof(LoreString), 0 }, { "action", K_UINT, offsetof(_LoreRevisionDiffFileEventData, action), sizeof(uint32_t), 0 }, { "old_is_file", K_UINT, offsetof(_LoreRevisionDiffFileEventData, old_is_file), sizeof(uint8_t), 0 }, { "new_is_file", K_UINT, offsetof(_LoreRevisionDiffFileEventData, new_is_file), sizeof(uint8_t), 0 }, { "old_address", K_STRUCT, offsetof(_LoreRevisionDiffFileEventData, old_address), sizeof(LoreAddress), &D_LoreAddress }, { "new_address", K_STRUCT, offsetof(_LoreRevisionDiffFileEventData, new_address), sizeof(LoreAddress), &D_LoreAddress } };
static const Desc D__LoreRevisionDiffFileEventData = { "_LoreRevisionDiffFileEventData", sizeof(_LoreRevisionDiffFileEventData), F__LoreRevisionDiffFileEventData, 6, K_STRUCT, 0 };
static const Field F__LoreRevisionFindEventData[] = { { "signature", K_FIXED, offsetof(_LoreRevisionFindEventData, signature), sizeof(LoreHash), 0 } };
static const Desc D__LoreRevisionFindEventData = { "_LoreRevisionFindEventData", sizeof(_LoreRevisionFindEventData), F__LoreRevisionFindEventData, 1, K_STRUCT, 0 };
static const Field F__LoreRevisionHistoryEventData[] = { { "repository", K_FIXED, offsetof(_LoreRevisionHistoryEventData, repository), sizeof(LoreRepositoryId), 0 }, { "branch", K_FIXED, offsetof(_LoreRevisionHistoryEventData, branch), sizeof(LoreBranchId), 0 } };
static const Desc D__LoreRevisionHistoryEventData = { "_LoreRevisionHistoryEventData", sizeof(_LoreRevisionHistoryEventData), F__LoreRevisionHistoryEventData, 2, K_STRUCT, 0 };
static const Field F__LoreRevisionHistoryEntryEventData[] = { { "revision", K_FIXED, offsetof(_LoreRevisionHistoryEntryEventData, revision), sizeof(LoreHash), 0 }, { "revision_number", K_UINT, offsetof(_LoreRevisionHistoryEntryEventData, revision_number), sizeof(uint64_t), 0 }, { "parent", K_FIXED, offsetof(_LoreRevisionHistoryEntryEventData, parent), sizeof(LoreHashArray), 0 } };
static const Desc D__LoreRevisionHistoryEntryEventData = { "_LoreRevisionHistoryEntryEventData", sizeof(_LoreRevisionHistoryEntryEventData), F__LoreRevisionHistoryEntryEventData, 3, K_STRUCT, 0 };
static const Field F__LoreRevisionRestoreFileBeginEventData[] = { { "count", K_UINT, offsetof(_LoreRevisionRestoreFileBeginEventData, count), sizeof(size_t), 0 } };
static const Desc D__LoreRevisionRestoreFileBeginEventData = { "_LoreRevisionRestoreFileBeginEventData", sizeof(_LoreRevisionRestoreFileBeginEventData), F__LoreRevisionRestoreFileBeginEventData, 1, K_STRUCT, 0 };
static const Field F__LoreRevisionRestoreFileEventData[] = { { "path", K_STR, offsetof(_LoreRevisionRestoreFileEventData, path), sizeof(LoreString), 0 }, { "action", K_UINT, offsetof(_LoreRevisionRestoreFileEventData, action), sizeof(uint32_t), 0 }, { "size", K_UINT, offsetof(_LoreRevisionRestoreFileEventData, size), sizeof(uint64_t), 0 }, { "is_file", K_UINT, offsetof(_LoreRevisionRestoreFileEventData, is_file), sizeof(uint8_t), 0 }, { "is_directory", K_UINT, offsetof(_LoreRevisionRestoreFileEventData, is_directory), sizeof(uint8_t), 0 }, { "is_module", K_UINT, offsetof(_LoreRevisionRestoreFileEventData, is_module), sizeof(uint8_t), 0 } };
static const Desc D__LoreRevisionRestoreFileEventData = { "_LoreRevisionRestoreFileEventData", sizeof(_LoreRevisionRestoreFileEventData), F__LoreRevisionRestoreFileEventData, 6, K_STRUCT, 0 };
static const Field F__LoreRevisionRestoreFileEndEventData[] = { { "count", K_UINT, offsetof(_LoreRevisionRestoreFileEndEventData, count), sizeof(size_t), 0 } };
static const Desc D__LoreRevisionRestoreFileEndEventData = { "_LoreRevisionRestoreFileEndEventData", sizeof(_LoreRevisionRestoreFileEndEventData), F__LoreRevisionRestoreFileEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreRevisionRestoreFragmentBeginEventData[] = { { "fragments", K_UINT, offsetof(_LoreRevisionRestoreFragmentBeginEventData, fragments), sizeof(uint64_t), 0 } };
static const Desc D__LoreRevisionRestoreFragmentBeginEventData = { "_LoreRevisionRestoreFragmentBeginEventData", sizeof(_LoreRevisionRestoreFragmentBeginEventData), F__LoreRevisionRestoreFragmentBeginEventData, 1, K_STRUCT, 0 };
static const Field F__LoreRevisionRestoreFragmentProgressEventData[] = { { "complete", K_UINT, offsetof(_LoreRevisionRestoreFragmentProgressEventData, complete), sizeof(uint64_t), 0 }, { "count", K_UINT, offsetof(_LoreRevisionRestoreFragmentProgressEventData, count), sizeof(uint64_t), 0 } };
static const Desc D__LoreRevisionRestoreFragmentProgressEventData = { "_LoreRevisionRestoreFragmentProgressEventData", sizeof(_LoreRevisionRestoreFragmentProgressEventData), F__LoreRevisionRestoreFragmentProgressEventData, 2, K_STRUCT, 0 };
static const Field F__LoreRevisionRestoreFragmentEndEventData[] = { { "fragments", K_UINT, offsetof(_LoreRevisionRestoreFragmentEndEventData, fragments), sizeof(uint64_t), 0 } };
static const Desc D__LoreRevisionRestoreFragmentEndEventData = { "_LoreRevisionRestoreFragmentEndEventData", sizeof(_LoreRevisionRestoreFragmentEndEventData), F__LoreRevisionRestoreFragmentEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreRevisionRestoreRevisionEventData[] = { { "revision", K_FIXED, offsetof(_LoreRevisionRestoreRevisionEventData, revision), sizeof(LoreHash), 0 }, { "revision_number", K_UINT, offsetof(_LoreRevisionRestoreRevisionEventData, revision_number), sizeof(uint64_t), 0 } };
static const Desc D__LoreRevisionRestoreRevisionEventData = { "_LoreRevisionRestoreRevisionEventData", sizeof(_LoreRevisionRestoreRevisionEventData), F__LoreRevisionRestoreRevisionEventData, 2, K_STRUCT, 0 };
static const Field F__LoreRevisionRestoreSyncBeginEventData[] = { { "count", K_UINT, offsetof(_LoreRevisionRestoreSyncBeginEventData, count), sizeof(size_t), 0 } };
static const Desc D__LoreRevisionRestoreSyncBeginEventData = { "_LoreRevisionRestoreSyncBeginEventData", sizeof(_LoreRevisionRestoreSyncBeginEventData), F__LoreRevisionRestoreSyncBeginEventData, 1, K_STRUCT, 0 };
static const Field F__LoreRevisionRestoreSyncEndEventData[] = { { "count", K_UINT, offsetof(_LoreRevisionRestoreSyncEndEventData, count), sizeof(size_t), 0 } };
static const Desc D__LoreRevisionRestoreSyncEndEventData = { "_LoreRevisionRestoreSyncEndEventData", sizeof(_LoreRevisionRestoreSyncEndEventData), F__LoreRevisionRestoreSyncEndEventData, 1, K_STRUCT, 0 };
static const Field F__LoreRevisionResolveEventData[] = { { "repository", K_FIXED, offsetof(_LoreRevisionResolveEventData, repository), sizeof(LoreRepositoryId), 0 }, { "branch", K_FIXED, offsetof(_LoreRevisionResolveEventData, branch), sizeof(LoreBranchId), 0 }, { "revision", K_STR, offsetof(_LoreRevisionResolveEventData, revision), sizeof(LoreString), 0 }, { "revision_number", K_UINT, offsetof(_LoreRevisionResolveEventData, revision_number), sizeof(uint64_t), 0 }, { "remote", K_UINT, offsetof(_LoreRevisionResolveEventData, remote), sizeof(uint8_t), 0 }, { "local", K_UINT, offsetof(_LoreRevisionResolveEventData, local), sizeof(uint8_t), 0 } };
static const Desc D__LoreRevisionResolveEventData = { "_LoreRevisionResolveEventData", sizeof(_LoreRevisionResolveEventData), F__LoreRevisionResolveEventData, 6, K_STRUCT, 0 };
static const Field F__LoreRevisionSyncTargetEventData[] = { { "remote", K_STR, offsetof(_LoreRevisionSyncTargetEventData, remote), sizeof(LoreString), 0 }, { "repository", K_FIXED, offsetof(_LoreRevisionSyncTargetEventData, repository), sizeof(LoreRepositoryId), 0 }, { "branch", K_FIXED, offsetof(_LoreRevisionSyncTargetEventData, branch), sizeof(LoreBranchId), 0 }, { "branch_name", K_STR, offsetof(_LoreRevisionSyncTargetEventData, branch_name), sizeof(LoreString), 0 }, { "source_revision", K_FIXED, offsetof(_LoreRevisionSyncTargetEventData, source_revision), sizeof(LoreHash), 0 }, { "source_revision_number", K_UINT, offsetof(_LoreRevisionSyncTargetEventData, source_revision_number), sizeof(uint64_t), 0 }, { "target_revision", K_FIXED, offsetof(_LoreRevisionSyncTargetEventData, target_revision), sizeof(LoreHash), 0 }, { "target_revision_number", K_UINT, offsetof(_LoreRevisionSyncTargetEventData, target_revision_number), sizeof(uint64_t), 0 }, { "is_latest", K_UINT, offsetof(_LoreRevisionSyncTargetEventData, is_latest), sizeof(uint8_t), 0 }, { "local", K_UINT, offsetof(_LoreRevisionSyncTargetEventData, local), sizeof(uint8_t), 0 } };
static const Desc D__LoreRevisionSyncTargetEventData = { "_LoreRevisionSyncTargetEventData", sizeof(_LoreRevisionSyncTargetEventData), F__LoreRevisionSyncTargetEventData, 10, K_STRUCT, 0 };
static const Field F__LoreRevisionSyncFileEventData[] = { { "path", K_STR, offsetof(_LoreRevisionSyncFileEventData, path), sizeof(LoreString), 0 }, { "size", K_UINT, offsetof(_LoreRevisionSyncFileEventData, size), sizeof(uint64_t), 0 }, { "action", K_UINT, offsetof(_LoreRevisionSyncFileEventData, action), sizeof(uint32_t), 0 }, { "flag_file", K_UINT, offsetof(_LoreRevisionSyncFileEventData, flag_file), sizeof(uint8_t), 0 } };
static const Desc D__LoreRevisionSyncFileEventData = { "_LoreRevisionSyncFileEventData", sizeof(_LoreRevisionSyncFileEventData), F__LoreRevisionSyncFileEventData, 4, K_STRUCT, 0 };
static const Field F__LoreRevisionSyncRevisionEventData[] = { { "branch", K_FIXED, offsetof(_LoreRevisionSyncRevisionEventData, branch), sizeof(LoreBranchId), 0 }, { "revision", K_FIXED, offsetof(_LoreRevisionSyncRevisionEventData, revision), sizeof(LoreHash), 0 }, { "revision_number", K_UINT, offsetof(_LoreRevisionSyncRevisionEventData, revision_number), sizeof(uint64_t), 0 }, { "flag_merge", K_UINT, offsetof(_LoreRevisionSyncRevisionEventData, flag_merge), sizeof(uint8_t), 0 }, { "flag_conflict", K_UINT, offsetof(_LoreRevisionSyncRevisionEventData, flag_conflict), sizeof(uint8_t), 0 } };
static const Desc D__LoreRevisionSyncRevisionEventData = { "_LoreRevisionSyncRevisionEventData", sizeof(_LoreRevisionSyncRevisionEventData), F__LoreRevisionSyncRevisionEventData, 5, K_STRUCT, 0 };
static const Field F__LoreRevisionBisectEventData[] = { { "start_revision_number", K_UINT, offsetof(_LoreRevisionBisectEventData, start_revision_number), sizeof(uint64_t), 0 }, { "target_revision_number", K_UINT, offsetof(_LoreRevisionBisectEventData, target_revision_number), sizeof(uint64_t), 0 }, { "end_revision_number", K_UINT, offsetof(_LoreRevisionBisectEventData, end_revision_number), sizeof(uint64_t), 0 }, { "done", K_UINT, offsetof(_LoreRevisionBisectEventData, done), sizeof(uint8_t), 0 } };
static const Desc D__LoreRevisionBisectEventData = { "_LoreRevisionBisectEventData", sizeof(_LoreRevisionBisectEventData), F__LoreRevisionBisectEventData, 4, K_STRUCT, 0 };
static const Field F__LoreNotificationBranchCreatedEventData[] = { { "branch", K_FIXED, offsetof(_LoreNotificationBranchCreatedEventData, branch), sizeof(LoreBranchId), 0 } };
static const Desc D__LoreNotificationBranchCreatedEventData = { "_LoreNotificationBranchCreatedEventData", sizeof(_LoreNotificationBranchCreatedEventData), F__LoreNotificationBranchCreatedEventData, 1, K_STRUCT, 0 };
static const Field F__LoreNotificationBranchDeletedEventData[] = { { "branch", K_FIXED, offsetof(_LoreNotificationBranchDeletedEventData, branch), sizeof(LoreBranchId), 0 } };
static const Desc D__LoreNotificationBranchDeletedEventData = { "_LoreNotificationBranchDeletedEventData", sizeof(_LoreNotificationBranchDeletedEventData), F__LoreNotificationBranchDeletedEventData, 1, K_STRUCT, 0 };
static const Field F__LoreNotificationBranchPushedEventData[] = { { "revision", K_FIXED, offsetof(_LoreNotificationBranchPushedEventData, revision), sizeof(LoreHash), 0 }, { "revision_number", K_UINT, offsetof(_LoreNotificationBranchPushedEventData, revision_number), sizeof(uint64_t), 0 }, { "branch", K_FIXED, offsetof(_LoreNotificationBranchPushedEventData, branch), sizeof(LoreBranchId), 0 }, { "user_id", K_STR, offsetof(_LoreNotificationBranchPushedEventData, user_id), sizeof(LoreString), 0 } };
static const Desc D__LoreNotificationBranchPushedEventData = { "_LoreNotificationBranchPushedEventData", sizeof(_LoreNotificationBranchPushedEventData), F__LoreNotificationBranchPushedEventData, 4, K_STRUCT, 0 };
static const Field F__LoreNotificationResourceLockedEventData[] = { { "user_id", K_STR, offsetof(_LoreNotificationResourceLockedEventData, user_id), sizeof(LoreString), 0 }, { "branch", K_FIXED, offsetof(_LoreNotificationResourceLockedEventData, branch), sizeof(LoreBranchId), 0 }, { "paths", K_ARR, offsetof(_LoreNotificationResourceLockedEventData, paths), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D__LoreNotificationResourceLockedEventData = { "_LoreNotificationResourceLockedEventData", sizeof(_LoreNotificationResourceLockedEventData), F__LoreNotificationResourceLockedEventData, 3, K_STRUCT, 0 };
static const Field F__LoreNotificationResourceUnlockedEventData[] = { { "user_id", K_STR, offsetof(_LoreNotificationResourceUnlockedEventData, user_id), sizeof(LoreString), 0 }, { "branch", K_FIXED, offsetof(_LoreNotificationResourceUnlockedEventData, branch), sizeof(LoreBranchId), 0 }, { "paths", K_ARR, offsetof(_LoreNotificationResourceUnlockedEventData, paths), sizeof(LoreStringArray), &D_LoreStringArray } };
static const Desc D__LoreNotificationResourceUnlockedEventData = { "_LoreNotificationResourceUnlockedEventData", sizeof(_LoreNotificationResourceUnlockedEventData), F__LoreNotificationResourceUnlockedEventData, 3, K_STRUCT, 0 };
static const Field F__LoreNotificationSubscribedEventData[] = { { "repository", K_FIXED, offsetof(_LoreNotificationSubscribedEventData, repository), sizeof(LoreRepositoryId), 0 } };
static const Desc D__LoreNotificationSubscribedEventData = { "_LoreNotificationSubscribedEventData", sizeof(_LoreNotificationSubscribedEventData), F__LoreNotificationSubscribedEventData, 1, K_STRUCT, 0 };
static const Field F__LoreNotificationUnsubscribedEventData[] = { { "repository", K_FIXED, offsetof(_LoreNotificationUnsubscribedEventData, repository), sizeof(LoreRepositoryId), 0 } };
static const Desc D__LoreNotificationUnsubscribedEventData = { "_LoreNotificationUnsubscribedEventData", sizeof(_LoreNotificationUnsubscribedEventData), F__LoreNotificationUnsubscribedEventData, 1, K_STRUCT, 0 };
static const Field F__LoreSharedStoreCreateEventData[] = { { "path", K_STR, offsetof(_LoreSharedStoreCreateEventData, path), sizeof(LoreString), 0 } };
static const Desc D__LoreSharedStoreCreateEventData = { "_LoreSharedStoreCreateEventData", sizeof(_LoreSharedStoreCreateEventData), F__LoreSharedStoreCreateEventData, 1, K_STRUCT, 0 };
static const Desc D_LoreUint8Array = { "LoreUint8Array", sizeof(uint8_t), 0, 0, K_UINT, 0 };
static const Field F__LoreSharedStoreInfoEventData[] = { { "use_automatically", K_UINT, offsetof(_LoreSharedStoreInfoEventData, use_automatically), sizeof(uint8_t), 0 }, { "remote_urls", K_ARR, offsetof(_LoreSharedStoreInfoEventData, remote_urls), sizeof(LoreStringArray), &D_LoreStringArray }, { "paths", K_ARR, offsetof(_LoreSharedStoreInfoEventData, paths), sizeof(LoreStringArray), &D_LoreStringArray }, { "exists", K_ARR, offsetof(_LoreSharedStoreInfoEventData, exists), sizeof(LoreUint8Array), &D_LoreUint8Array } };
static const Desc D__LoreSharedStoreInfoEventData = { "_LoreSharedStoreInfoEventData", sizeof(_LoreSharedStoreInfoEventData), F__LoreSharedStoreInfoEventData, 4, K_STRUCT, 0 };
static const Field F__LoreLinkStagedEntryEventData[] = { { "path", K_STR, offsetof(_LoreLinkStagedEntryEventData, path), sizeof(LoreString), 0 }, { "repository", K_FIXED, offsetof(_LoreLinkStagedEntryEventData, repository), sizeof(LoreRepositoryId), 0 }, { "staged_file_count", K_UINT, offsetof(_LoreLinkStagedEntryEventData, staged_file_count), sizeof(uint64_t), 0 } };
static const Desc D__LoreLinkStagedEntryEventData = { "_LoreLinkStagedEntryEventData", sizeof(_LoreLinkStagedEntryEventData), F__LoreLinkStagedEntryEventData, 3, K_STRUCT, 0 };
static const Field F__LoreStorageOpenedEventData[] = { { "handle_id", K_UINT, offsetof(_LoreStorageOpenedEventData, handle_id), sizeof(uint64_t), 0 } };
static const Desc D__LoreStorageOpenedEventData = { "_LoreStorageOpenedEventData", sizeof(_LoreStorageOpenedEventData), F__LoreStorageOpenedEventData, 1, K_STRUCT, 0 };
static const Field F__LoreStoragePutItemCompleteEventData[] = { { "id", K_UINT, offsetof(_LoreStoragePutItemCompleteEventData, id), sizeof(uint64_t), 0 }, { "address", K_STRUCT, offsetof(_LoreStoragePutItemCompleteEventData, address), sizeof(LoreAddress), &D_LoreAddress }, { "error_code", K_UINT, offsetof(_LoreStoragePutItemCompleteEventData, error_code), sizeof(uint32_t), 0 } };
static const Desc D__LoreStoragePutItemCompleteEventData = { "_LoreStoragePutItemCompleteEventData", sizeof(_LoreStoragePutItemCompleteEventData), F__LoreStoragePutItemCompleteEventData, 3, K_STRUCT, 0 };
static const Field F__LoreStorageGetHeaderEventData[] = { { "id", K_UINT, offsetof(_LoreStorageGetHeaderEventData, id), sizeof(uint64_t), 0 }, { "address", K_STRUCT, offsetof(_LoreStorageGetHeaderEventData, address), sizeof(LoreAddress), &D_LoreAddress }, { "size_content", K_UINT, offsetof(_LoreStorageGetHeaderEventData, size_content), sizeof(uint64_t), 0 } };
static const Desc D__LoreStorageGetHeaderEventData = { "_LoreStorageGetHeaderEventData", sizeof(_LoreStorageGetHeaderEventData), F__LoreStorageGetHeaderEventData, 3, K_STRUCT, 0 };
static const Field F__LoreStorageGetDataEventData[] = { { "id", K_UINT, offsetof(_LoreStorageGetDataEventData, id), sizeof(uint64_t), 0 }, { "address", K_STRUCT, offsetof(_LoreStorageGetDataEventData, address), sizeof(LoreAddress), &D_LoreAddress }, { "offset", K_UINT, offsetof(_LoreStorageGetDataEventData, offset), sizeof(uint64_t), 0 }, { "bytes", K_BIN, offsetof(_LoreStorageGetDataEventData, bytes), sizeof(LoreBytes), 0 } };
static const Desc D__LoreStorageGetDataEventData = { "_LoreStorageGetDataEventData", sizeof(_LoreStorageGetDataEventData), F__LoreStorageGetDataEventData, 4, K_STRUCT, 0 };
static const Field F__LoreStorageGetItemCompleteEventData[] = { { "id", K_UINT, offsetof(_LoreStorageGetItemCompleteEventData, id), sizeof(uint64_t), 0 }, { "address", K_STRUCT, offsetof(_LoreStorageGetItemCompleteEventData, address), sizeof(LoreAddress), &D_LoreAddress }, { "error_code", K_UINT, offsetof(_LoreStorageGetItemCompleteEventData, error_code), sizeof(uint32_t), 0 } };
static const Desc D__LoreStorageGetItemCompleteEventData = { "_LoreStorageGetItemCompleteEventData", sizeof(_LoreStorageGetItemCompleteEventData), F__LoreStorageGetItemCompleteEventData, 3, K_STRUCT, 0 };
static const Field F__LoreStorageGetMetadataItemCompleteEventData[] = { { "id", K_UINT, offsetof(_LoreStorageGetMetadataItemCompleteEventData, id), sizeof(uint64_t), 0 }, { "address", K_STRUCT, offsetof(_LoreStorageGetMetadataItemCompleteEventData, address), sizeof(LoreAddress), &D_LoreAddress }, { "fragment", K_STRUCT, offsetof(_LoreStorageGetMetadataItemCompleteEventData, fragment), sizeof(LoreFragment), &D_LoreFragment }, { "error_code", K_UINT, offsetof(_LoreStorageGetMetadataItemCompleteEventData, error_code), sizeof(uint32_t), 0 } };
static const Desc D__LoreStorageGetMetadataItemCompleteEventData = { "_LoreStorageGetMetadataItemCompleteEventData", sizeof(_LoreStorageGetMetadataItemCompleteEventData), F__LoreStorageGetMetadataItemCompleteEventData, 4, K_STRUCT, 0 };
static const Field F__LoreStorageCopyItemCompleteEventData[] = { { "id", K_UINT, offsetof(_LoreStorageCopyItemCompleteEventData, id), sizeof(uint64_t), 0 }, { "source_partition", K_FIXED, offsetof(_LoreStorageCopyItemCompleteEventData, source_partition), sizeof(LorePartition), 0 }, { "target_partition", K_FIXED, offsetof(_LoreStorageCopyItemCompleteEventData, target_partition), sizeof(LorePartition), 0 }, { "source_address", K_STRUCT, offsetof(_LoreStorageCopyItemCompleteEventData, source_address), sizeof(LoreAddress), &D_LoreAddress }, { "target_context", K_FIXED, offsetof(_LoreStorageCopyItemCompleteEventData, target_context), sizeof(LoreContext), 0 }, { "error_code", K_UINT, offsetof(_LoreStorageCopyItemCompleteEventData, error_code), sizeof(uint32_t), 0 } };
static const Desc D__LoreStorageCopyItemCompleteEventData = { "_LoreStorageCopyItemCompleteEventData", sizeof(_LoreStorageCopyItemCompleteEventData), F__LoreStorageCopyItemCompleteEventData, 6, K_STRUCT, 0 };
static const Field F__LoreStorageObliterateItemCompleteEventData[] = { { "id", K_UINT, offsetof(_LoreStorageObliterateItemCompleteEventData, id), sizeof(uint64_t), 0 }, { "address", K_STRUCT, offsetof(_LoreStorageObliterateItemCompleteEventData, address), sizeof(LoreAddress), &D_LoreAddress }, { "local_success", K_UINT, offsetof(_LoreStorageObliterateItemCompleteEventData, local_success), sizeof(uint8_t), 0 }, { "remote_success", K_UINT, offsetof(_LoreStorageObliterateItemCompleteEventData, remote_success), sizeof(uint8_t), 0 }, { "local_skipped", K_UINT, offsetof(_LoreStorageObliterateItemCompleteEventData, local_skipped), sizeof(uint8_t), 0 }, { "remote_skipped", K_UINT, offsetof(_LoreStorageObliterateItemCompleteEventData, remote_skipped), sizeof(uint8_t), 0 }, { "error_code", K_UINT, offsetof(_LoreStorageObliterateItemCompleteEventData, error_code), sizeof(uint32_t), 0 } };
static const Desc D__LoreStorageObliterateItemCompleteEventData = { "_LoreStorageObliterateItemCompleteEventData", sizeof(_LoreStorageObliterateItemCompleteEventData), F__LoreStorageObliterateItemCompleteEventData, 7, K_STRUCT, 0 };
static const Field F__LoreStorageUploadItemCompleteEventData[] = { { "id", K_UINT, offsetof(_LoreStorageUploadItemCompleteEventData, id), sizeof(uint64_t), 0 }, { "address", K_STRUCT, offsetof(_LoreStorageUploadItemCompleteEventData, address), sizeof(LoreAddress), &D_LoreAddress }, { "already_durable", K_UINT, offsetof(_LoreStorageUploadItemCompleteEventData, already_durable), sizeof(uint8_t), 0 }, { "error_code", K_UINT, offsetof(_LoreStorageUploadItemCompleteEventData, error_code), sizeof(uint32_t), 0 } };
static const Desc D__LoreStorageUploadItemCompleteEventData = { "_LoreStorageUploadItemCompleteEventData", sizeof(_LoreStorageUploadItemCompleteEventData), F__LoreStorageUploadItemCompleteEventData, 4, K_STRUCT, 0 };
static const Field F__LoreRevisionTreeLoadedEventData[] = { { "handle_id", K_UINT, offsetof(_LoreRevisionTreeLoadedEventData, handle_id), sizeof(uint64_t), 0 } };
static const Desc D__LoreRevisionTreeLoadedEventData = { "_LoreRevisionTreeLoadedEventData", sizeof(_LoreRevisionTreeLoadedEventData), F__LoreRevisionTreeLoadedEventData, 1, K_STRUCT, 0 };
static const Field F__LoreRevisionTreeResolvePathCompleteEventData[] = { { "id", K_UINT, offsetof(_LoreRevisionTreeResolvePathCompleteEventData, id), sizeof(uint64_t), 0 }, { "node_id", K_UINT, offsetof(_LoreRevisionTreeResolvePathCompleteEventData, node_id), sizeof(uint32_t), 0 }, { "error_code", K_UINT, offsetof(_LoreRevisionTreeResolvePathCompleteEventData, error_code), sizeof(uint32_t), 0 } };
static const Desc D__LoreRevisionTreeResolvePathCompleteEventData = { "_LoreRevisionTreeResolvePathCompleteEventData", sizeof(_LoreRevisionTreeResolvePathCompleteEventData), F__LoreRevisionTreeResolvePathCompleteEventData, 3, K_STRUCT, 0 };
static const Field F__LoreRevisionTreeChildEventData[] = { { "id", K_UINT, offsetof(_LoreRevisionTreeChildEventData, id), sizeof(uint64_t), 0 }, { "node_id", K_UINT, offsetof(_LoreRevisionTreeChildEventData, node_id), sizeof(uint32_t), 0 }, { "name", K_STR, offsetof(_LoreRevisionTreeChildEventData, name), sizeof(LoreString), 0 }, { "parent_id", K_UINT, offsetof(_LoreRevisionTreeChildEventData, parent_id), sizeof(uint32_t), 0 }, { "kind", K_UINT, offsetof(_LoreRevisionTreeChildEventData, kind), sizeof(uint32_t), 0 }, { "mode", K_INT, offsetof(_LoreRevisionTreeChildEventData, mode), sizeof(int16_t), 0 }, { "size", K_UINT, offsetof(_LoreRevisionTreeChildEventData, size), sizeof(uint64_t), 0 }, { "address", K_STRUCT, offsetof(_LoreRevisionTreeChildEventData, address), sizeof(LoreAddress), &D_LoreAddress }, { "error_code", K_UINT, offsetof(_LoreRevisionTreeChildEventData, error_code), sizeof(uint32_t), 0 } };
static const Desc D__LoreRevisionTreeChildEventData = { "_LoreRevisionTreeChildEventData", sizeof(_LoreRevisionTreeChildEventData), F__LoreRevisionTreeChildEventData, 9, K_STRUCT, 0 };
static const Field F_LoreRevisionTreeRootInfoData[] = { { "is_root", K_UINT, offsetof(LoreRevisionTreeRootInfoData, is_root), sizeof(uint8_t), 0 }, { "parent", K_FIXED, offsetof(LoreRevisionTreeRootInfoData, parent), sizeof(LoreHashArray), 0 }, { "creation_timestamp", K_INT, offsetof(LoreRevisionTreeRootInfoData, creation_timestamp), sizeof(int64_t), 0 }, { "author_identity", K_STR, offsetof(LoreRevisionTreeRootInfoData, author_identity), sizeof(LoreString), 0 }, { "metadata_key_count", K_UINT, offsetof(LoreRevisionTreeRootInfoData, metadata_key_count), sizeof(uint32_t), 0 } };
static const Desc D_LoreRevisionTreeRootInfoData = { "LoreRevisionTreeRootInfoData", sizeof(LoreRevisionTreeRootInfoData), F_LoreRevisionTreeRootInfoData, 5, K_STRUCT, 0 };
static const Field F__LoreRevisionTreeNodeInfoEventData[] = { { "id", K_UINT, offsetof(_LoreRevisionTreeNodeInfoEventData, id), sizeof(uint64_t), 0 }, { "node_id", K_UINT, offsetof(_LoreRevisionTreeNodeInfoEventData, node_id), sizeof(uint32_t), 0 }, { "name", K_STR, offsetof(_LoreRevisionTreeNodeInfoEventData, name), sizeof(LoreString), 0 }, { "parent_id", K_UINT, offsetof(_LoreRevisionTreeNodeInfoEventData, parent_id), sizeof(uint32_t), 0 }, { "kind", K_UINT, offsetof(_LoreRevisionTreeNodeInfoEventData, kind), sizeof(uint32_t), 0 }, { "mode", K_INT, offsetof(_LoreRevisionTreeNodeInfoEventData, mode), sizeof(int16_t), 0 }, { "size", K_UINT, offsetof(_LoreRevisionTreeNodeInfoEventData, size), sizeof(uint64_t), 0 }, { "address", K_STRUCT, offsetof(_LoreRevisionTreeNodeInfoEventData, address), sizeof(LoreAddress), &D_LoreAddress }, { "file_id", K_FIXED, offsetof(_LoreRevisionTreeNodeInfoEventData, file_id), sizeof(LoreContext), 0 }, { "root_info", K_STRUCT, offsetof(_LoreRevisionTreeNodeInfoEventData, root_info), sizeof(LoreRevisionTreeRootInfoData), &D_LoreRevisionTreeRootInfoData } };
static const Desc D__LoreRevisionTreeNodeInfoEventData = { "_LoreRevisionTreeNodeInfoEventData", sizeof(_LoreRevisionTreeNodeInfoEventData), F__LoreRevisionTreeNodeInfoEventData, 10, K_STRUCT, 0 };
static const Field F__LoreRevisionTreeNodePathEventData[] = { { "id", K_UINT, offsetof(_LoreRevisionTreeNodePathEventData, id), sizeof(uint64_t), 0 }, { "path", K_STR, offsetof(_LoreRevisionTreeNodePathEventData, path), sizeof(LoreString), 0 }, { "error_code", K_UINT, offsetof(_LoreRevisionTreeNodePathEventData, error_code), sizeof(uint32_t), 0 } };
static const Desc D__LoreRevisionTreeNodePathEventData = { "_LoreRevisionTreeNodePathEventData", sizeof(_LoreRevisionTreeNodePathEventData), F__LoreRevisionTreeNodePathEventData, 3, K_STRUCT, 0 };
static const Field F__LoreRevisionTreeAddCompleteEventData[] = { { "id", K_UINT, offsetof(_LoreRevisionTreeAddCompleteEventData, id), sizeof(uint64_t), 0 }, { "node_id", K_UINT, offsetof(_LoreRevisionTreeAddCompleteEventData, node_id), sizeof(uint32_t), 0 }, { "error_code", K_UINT, offsetof(_LoreRevisionTreeAddCompleteEventData, error_code), sizeof(uint32_t), 0 } };
static const Desc D__LoreRevisionTreeAddCompleteEventData = { "_LoreRevisionTreeAddCompleteEventData", sizeof(_LoreRevisionTreeAddCompleteEventData), F__LoreRevisionTreeAddCompleteEventData, 3, K_STRUCT, 0 };
static const Field F__LoreRevisionTreeDeleteCompleteEventData[] = { { "id", K_UINT, offsetof(_LoreRevisionTreeDeleteCompleteEventData, id), sizeof(uint64_t), 0 }, { "error_code", K_UINT, offsetof(_LoreRevisionTreeDeleteCompleteEventData, error_code), sizeof(uint32_t), 0 } };
static const Desc D__LoreRevisionTreeDeleteCompleteEventData = { "_LoreRevisionTreeDeleteCompleteEventData", sizeof(_LoreRevisionTreeDeleteCompleteEventData), F__LoreRevisionTreeDeleteCompleteEventData, 2, K_STRUCT, 0 };
static const Field F__LoreRevisionTreeModifyCompleteEventData[] = { { "id", K_UINT, offsetof(_LoreRevisionTreeModifyCompleteEventData, id), sizeof(uint64_t), 0 }, { "node_id", K_UINT, offsetof(_LoreRevisionTreeModifyCompleteEventData, node_id), sizeof(uint32_t), 0 }, { "error_code", K_UINT, offsetof(_LoreRevisionTreeModifyCompleteEventData, error_code), sizeof(uint32_t), 0 } };
static const Desc D__LoreRevisionTreeModifyCompleteEventData = { "_LoreRevisionTreeModifyCompleteEventData", sizeof(_LoreRevisionTreeModifyCompleteEventData), F__LoreRevisionTreeModifyCompleteEventData, 3, K_STRUCT, 0 };
static const Field F__LoreRevisionTreeMoveCompleteEventData[] = { { "id", K_UINT, offsetof(_LoreRevisionTreeMoveCompleteEventData, id), sizeof(uint64_t), 0 }, { "node_id", K_UINT, offsetof(_LoreRevisionTreeMoveCompleteEventData, node_id), sizeof(uint32_t), 0 }, { "error_code", K_UINT, offsetof(_LoreRevisionTreeMoveCompleteEventData, error_code), sizeof(uint32_t), 0 } };
static const Desc D__LoreRevisionTreeMoveCompleteEventData = { "_LoreRevisionTreeMoveCompleteEventData", sizeof(_LoreRevisionTreeMoveCompleteEventData), F__LoreRevisionTreeMoveCompleteEventData, 3, K_STRUCT, 0 };
static const Field F__LoreRevisionTreeMetadataSetCompleteEventData[] = { { "id", K_UINT, offsetof(_LoreRevisionTreeMetadataSetCompleteEventData, id), sizeof(uint64_t), 0 }, { "error_code", K_UINT, offsetof(_LoreRevisionTreeMetadataSetCompleteEventData, error_code), sizeof(uint32_t), 0 } };
static const Desc D__LoreRevisionTreeMetadataSetCompleteEventData = { "_LoreRevisionTreeMetadataSetCompleteEventData", sizeof(_LoreRevisionTreeMetadataSetCompleteEventData), F__LoreRevisionTreeMetadataSetCompleteEventData, 2, K_STRUCT, 0 };
static const Field F__LoreRevisionTreeMetadataGetCompleteEventData[] = { { "id", K_UINT, offsetof(_LoreRevisionTreeMetadataGetCompleteEventData, id), sizeof(uint64_t), 0 }, { "key", K_STR, offsetof(_LoreRevisionTreeMetadataGetCompleteEventData, key), sizeof(LoreString), 0 }, { "value", K_META, offsetof(_LoreRevisionTreeMetadataGetCompleteEventData, value), sizeof(LoreMetadata), 0 }, { "error_code", K_UINT, offsetof(_LoreRevisionTreeMetadataGetCompleteEventData, error_code), sizeof(uint32_t), 0 } };
static const Desc D__LoreRevisionTreeMetadataGetCompleteEventData = { "_LoreRevisionTreeMetadataGetCompleteEventData", sizeof(_LoreRevisionTreeMetadataGetCompleteEventData), F__LoreRevisionTreeMetadataGetCompleteEventData, 4, K_STRUCT, 0 };
static const Field F__LoreRevisionTreeCommitCompleteEventData[] = { { "id", K_UINT, offsetof(_LoreRevisionTreeCommitCompleteEventData, id), sizeof(uint64_t), 0 }, { "revision_hash", K_FIXED, offsetof(_LoreRevisionTreeCommitCompleteEventData, revision_hash), sizeof(LoreHash), 0 }, { "new_tip_hash", K_FIXED, offsetof(_LoreRevisionTreeCommitCompleteEventData, new_tip_hash), sizeof(LoreHash), 0 }, { "error_code", K_UINT, offsetof(_LoreRevisionTreeCommitCompleteEventData, error_code), sizeof(uint32_t), 0 } };
static const Desc D__LoreRevisionTreeCommitCompleteEventData = { "_LoreRevisionTreeCommitCompleteEventData", sizeof(_LoreRevisionTreeCommitCompleteEventData), F__LoreRevisionTreeCommitCompleteEventData, 4, K_STRUCT, 0 };
static const Field F__LoreRevisionTreeCloseCompleteEventData[] = { { "id", K_UINT, offsetof(_LoreRevisionTreeCloseCompleteEventData, id), sizeof(uint64_t), 0 }, { "error_code", K_UINT, offsetof(_LoreRevisionTreeCloseCompleteEventData, error_code), sizeof(uint32_t), 0 } };
static const Desc D__LoreRevisionTreeCloseCompleteEventData = { "_LoreRevisionTreeCloseCompleteEventData", sizeof(_LoreRevisionTreeCloseCompleteEventData), F__LoreRevisionTreeCloseCompleteEventData, 2, K_STRUCT, 0 };
static const Field F_LoreLogConfig[] = { { "file", K_UINT, offsetof(LoreLogConfig, file), sizeof(uint8_t), 0 }, { "file_rolling", K_UINT, offsetof(LoreLogConfig, file_rolling), sizeof(uint8_t), 0 }, { "file_path", K_STR, offsetof(LoreLogConfig, file_path), sizeof(LoreString), 0 }, { "file_prefix", K_STR, offsetof(LoreLogConfig, file_prefix), sizeof(LoreString), 0 }, { "level", K_UINT, offsetof(LoreLogConfig, level), sizeof(uint32_t), 0 }, { "categories", K_UINT, offsetof(LoreLogConfig, categories), sizeof(uint32_t), 0 }, { "file_max_size", K_UINT, offsetof(LoreLogConfig, file_max_size), sizeof(uint32_t), 0 }, { "file_max_count", K_UINT, offsetof(LoreLogConfig, file_max_count), sizeof(uint32_t), 0 } };
static const Desc D_LoreLogConfig = { "LoreLogConfig", sizeof(LoreLogConfig), F_LoreLogConfig, 8, K_STRUCT, 0 };

static const TagInfo TAGS[] = {
    { "PROGRESS", 0, &D__LoreProgressEventData },
    { "ERROR", 1, &D__LoreErrorEventData },
    { "COMPLETE", 2, &D__LoreCompleteEventData },
    { "METADATA", 3, &D__LoreMetadataEventData },
    { "LOG", 4, &D__LoreLogEventData },
    { "END", 5, &D__LoreEndEventData },
    { "MAINTENANCE", 6, &D__LoreMaintenanceEventData },
    { "AUTH_URL", 7, &D__LoreAuthUrlEventData },
    { "AUTH_USER_INFO", 8, &D__LoreAuthUserInfoEventData },
    { "AUTH_USER_TOKEN", 9, &D__LoreAuthUserTokenEventData },
    { "AUTH_IDENTITY", 10, &D__LoreAuthIdentityEventData },
    { "BRANCH_CREATE", 11, &D__LoreBranchCreateEventData },
    { "BRANCH_MULTIPLE_INSTANCE", 12, &D__LoreBranchMultipleInstanceEventData },
    { "BRANCH_ARCHIVE", 13, &D__LoreBranchArchiveEventData },
    { "BRANCH_LIST_BEGIN", 14, &D__LoreBranchListBeginEventData },
    { "BRANCH_LIST_ENTRY", 15, &D__LoreBranchListEntryEventData },
    { "BRANCH_LIST_END", 16, &D__LoreBranchListEndEventData },
    { "BRANCH_MERGE_ABORT_BEGIN", 17, &D__LoreBranchMergeAbortBeginEventData },
    { "BRANCH_MERGE_ABORT_END", 18, &D__LoreBranchMergeAbortEndEventData },
    { "BRANCH_INFO", 19, &D__LoreBranchInfoEventData },
    { "BRANCH_DIFF_BEGIN", 20, &D__LoreBranchDiffBeginEventData },
    { "BRANCH_DIFF_CHANGE_BEGIN", 21, &D__LoreBranchDiffChangeBeginEventData },
    { "BRANCH_DIFF_CHANGE", 22, &D__LoreBranchDiffChangeEventData },
    { "BRANCH_DIFF_CHANGE_END", 23, &D__LoreBranchDiffChangeEndEventData },
    { "BRANCH_DIFF_CONFLICT_BEGIN", 24, &D__LoreBranchDiffConflictBeginEventData },
    { "BRANCH_DIFF_CONFLICT", 25, &D__LoreBranchDiffConflictEventData },
    { "BRANCH_DIFF_CONFLICT_END", 26, &D__LoreBranchDiffConflictEndEventData },
    { "BRANCH_DIFF_END", 27, &D__LoreBranchDiffEndEventData },
    { "BRANCH_LATEST_LIST_ENTRY", 28, &D__LoreBranchLatestListEntryEventData },
    { "BRANCH_MERGE_CONFLICT_FILE", 29, &D__LoreBranchMergeConflictFileEventData },
    { "BRANCH_MERGE_LINK_SKIPPED", 30, &D__LoreBranchMergeLinkSkippedEventData },
    { "BRANCH_MERGE_UNRESOLVE_FILE", 31, &D__LoreBranchMergeUnresolveFileEventData },
    { "BRANCH_MERGE_UNRESOLVE_REVISION", 32, &D__LoreBranchMergeUnresolveRevisionEventData },
    { "BRANCH_MERGE_INTO_FILE_BEGIN", 33, &D__LoreBranchMergeIntoFileBeginEventData },
    { "BRANCH_MERGE_INTO_FILE", 34, &D__LoreBranchMergeIntoFileEventData },
    { "BRANCH_MERGE_INTO_FILE_END", 35, &D__LoreBranchMergeIntoFileEndEventData },
    { "BRANCH_MERGE_INTO_FRAGMENT_BEGIN", 36, &D__LoreBranchMergeIntoFragmentBeginEventData },
    { "BRANCH_MERGE_INTO_FRAGMENT_PROGRESS", 37, &D__LoreBranchMergeIntoFragmentProgressEventData },
    { "BRANCH_MERGE_INTO_FRAGMENT_END", 38, &D__LoreBranchMergeIntoFragmentEndEventData },
    { "BRANCH_MERGE_INTO_REVISION", 39, &D__LoreBranchMergeIntoRevisionEventData },
    { "BRANCH_MERGE_INTO_SYNC_BEGIN", 40, &D__LoreBranchMergeIntoSyncBeginEventData },
    { "BRANCH_MERGE_INTO_SYNC_END", 41, &D__LoreBranchMergeIntoSyncEndEventData },
    { "BRANCH_MERGE_RESOLVE_FILE", 42, &D__LoreBranchMergeResolveFileEventData },
    { "BRANCH_MERGE_RESOLVE_REVISION", 43, &D__LoreBranchMergeResolveRevisionEventData },
    { "BRANCH_MERGE_START_BEGIN", 44, &D__LoreBranchMergeStartBeginEventData },
    { "BRANCH_MERGE_START_END", 45, &D__LoreBranchMergeStartEndEventData },
    { "CHERRY_PICK_START_BEGIN", 46, &D__LoreCherryPickStartBeginEventData },
    { "CHERRY_PICK_START_END", 47, &D__LoreCherryPickStartEndEventData },
    { "CHERRY_PICK_ABORT_BEGIN", 48, &D__LoreCherryPickAbortBeginEventData },
    { "CHERRY_PICK_ABORT_END", 49, &D__LoreCherryPickAbortEndEventData },
    { "CHERRY_PICK_CONFLICT_FILE", 50, &D__LoreCherryPickConflictFileEventData },
    { "CHERRY_PICK_UNRESOLVE_FILE", 51, &D__LoreCherryPickUnresolveFileEventData },
    { "CHERRY_PICK_UNRESOLVE_REVISION", 52, &D__LoreCherryPickUnresolveRevisionEventData },
    { "CHERRY_PICK_RESOLVE_FILE", 53, &D__LoreCherryPickResolveFileEventData },
    { "CHERRY_PICK_RESOLVE_REVISION", 54, &D__LoreCherryPickResolveRevisionEventData },
    { "REVERT_START_BEGIN", 55, &D__LoreRevertStartBeginEventData },
    { "REVERT_START_END", 56, &D__LoreRevertStartEndEventData },
    { "REVERT_ABORT_BEGIN", 57, &D__LoreRevertAbortBeginEventData },
    { "REVERT_ABORT_END", 58, &D__LoreRevertAbortEndEventData },
    { "REVERT_RESOLVE_FILE", 59, &D__LoreRevertResolveFileEventData },
    { "REVERT_RESOLVE_REVISION", 60, &D__LoreRevertResolveRevisionEventData },
    { "REVERT_CONFLICT_FILE", 61, &D__LoreRevertConflictFileEventData },
    { "REVERT_UNRESOLVE_FILE", 62, &D__LoreRevertUnresolveFileEventData },
    { "REVERT_UNRESOLVE_REVISION", 63, &D__LoreRevertUnresolveRevisionEventData },
    { "BRANCH_PROTECT", 64, &D__LoreBranchProtectEventData },
    { "BRANCH_PUSH", 65, &D__LoreBranchPushEventData },
    { "BRANCH_PUSH_REVISION_UPDATE_BEGIN", 66, &D__LoreBranchPushRevisionUpdateBeginEventData },
    { "BRANCH_PUSH_REVISION_UPDATE_END", 67, &D__LoreBranchPushRevisionUpdateEndEventData },
    { "BRANCH_PUSH_FRAGMENT_BEGIN", 68, &D__LoreBranchPushFragmentBeginEventData },
    { "BRANCH_PUSH_FRAGMENT_PROGRESS", 69, &D__LoreBranchPushFragmentProgressEventData },
    { "BRANCH_PUSH_FRAGMENT_END", 70, &D__LoreBranchPushFragmentEndEventData },
    { "BRANCH_PUSH_BRANCH_CREATE_BEGIN", 71, &D__LoreBranchPushBranchCreateBeginEventData },
    { "BRANCH_PUSH_BRANCH_CREATE_END", 72, &D__LoreBranchPushBranchCreateEndEventData },
    { "BRANCH_PUSH_REVISION_PUSH_BEGIN", 73, &D__LoreBranchPushRevisionPushBeginEventData },
    { "BRANCH_PUSH_REVISION_PUSH_UPDATE", 74, &D__LoreBranchPushRevisionPushUpdateEventData },
    { "BRANCH_PUSH_REVISION_PUSH_END", 75, &D__LoreBranchPushRevisionPushEndEventData },
    { "BRANCH_RESET", 76, &D__LoreBranchResetEventData },
    { "BRANCH_SWITCH_BEGIN", 77, &D__LoreBranchSwitchBeginEventData },
    { "BRANCH_SWITCH_END", 78, &D__LoreBranchSwitchEndEventData },
    { "BRANCH_UNPROTECT", 79, &D__LoreBranchUnprotectEventData },
    { "FILE_INFO", 80, &D__LoreFileInfoEventData },
    { "FILE_DIFF", 81, &D__LoreFileDiffEventData },
    { "FILE_HASH", 82, &D__LoreFileHashEventData },
    { "FILE_HISTORY", 83, &D__LoreFileHistoryEventData },
    { "FILE_WRITE", 84, &D__LoreFileWriteEventData },
    { "FILE_OBLITERATE", 85, &D__LoreFileObliterateEventData },
    { "FILE_DUMP", 86, &D__LoreFileDumpEventData },
    { "FILE_DEPENDENCY_ADD_BEGIN", 87, &D__LoreFileDependencyAddBeginEventData },
    { "FILE_DEPENDENCY_ADD_ENTRY", 88, &D__LoreFileDependencyAddEntryEventData },
    { "FILE_DEPENDENCY_ADD_END", 89, &D__LoreFileDependencyAddEndEventData },
    { "FILE_DEPENDENCY_REMOVE_BEGIN", 90, &D__LoreFileDependencyRemoveBeginEventData },
    { "FILE_DEPENDENCY_REMOVE_ENTRY", 91, &D__LoreFileDependencyRemoveEntryEventData },
    { "FILE_DEPENDENCY_REMOVE_END", 92, &D__LoreFileDependencyRemoveEndEventData },
    { "FILE_DEPENDENCY_LIST_BEGIN", 93, &D__LoreFileDependencyListBeginEventData },
    { "FILE_DEPENDENCY_LIST_FILE", 94, &D__LoreFileDependencyListFileEventData },
    { "FILE_DEPENDENCY_LIST_ENTRY", 95, &D__LoreFileDependencyListEntryEventData },
    { "FILE_DEPENDENCY_LIST_FILE_END", 96, &D__LoreFileDependencyListFileEndEventData },
    { "FILE_DEPENDENCY_LIST_END", 97, &D__LoreFileDependencyListEndEventData },
    { "FILE_RESET_BEGIN", 98, &D__LoreFileResetBeginEventData },
    { "FILE_RESET_PROGRESS", 99, &D__LoreFileResetProgressEventData },
    { "FILE_RESET_END", 100, &D__LoreFileResetEndEventData },
    { "FILE_RESET_FILE", 101, &D__LoreFileResetFileEventData },
    { "FILTER_EXCLUDE", 102, &D__LoreFilterExcludeEventData },
    { "FILE_STAGE_BEGIN", 103, &D__LoreFileStageBeginEventData },
    { "FILE_STAGE_PROGRESS", 104, &D__LoreFileStageProgressEventData },
    { "FILE_STAGE_END", 105, &D__LoreFileStageEndEventData },
    { "FILE_STAGE_REVISION", 106, &D__LoreFileStageRevisionEventData },
    { "FILE_STAGE_FILE", 107, &D__LoreFileStageFileEventData },
    { "FILE_UNSTAGE_BEGIN", 108, &D__LoreFileUnstageBeginEventData },
    { "FILE_UNSTAGE_PROGRESS", 109, &D__LoreFileUnstageProgressEventData },
    { "FILE_UNSTAGE_END", 110, &D__LoreFileUnstageEndEventData },
    { "FILE_UNSTAGE_REVISION", 111, &D__LoreFileUnstageRevisionEventData },
    { "FILE_UNSTAGE_FILE", 112, &D__LoreFileUnstageFileEventData },
    { "FRAGMENT_WRITE", 113, &D__LoreFragmentWriteEventData },
    { "LAYER_ADD", 114, &D__LoreLayerAddEventData },
    { "LAYER_ENTRY", 115, &D__LoreLayerEntryEventData },
    { "LAYER_REMOVE", 116, &D__LoreLayerRemoveEventData },
    { "LAYER_STAGED_ENTRY", 117, &D__LoreLayerStagedEntryEventData },
    { "LINK_CHANGE", 118, &D__LoreLinkChangeEventData },
    { "LINK_ENTRY", 119, &D__LoreLinkEntryEventData },
    { "LOCK_FILE_ACQUIRE", 120, &D__LoreLockFileAcquireEventData },
    { "LOCK_FILE_ACQUIRE_IGNORE", 121, &D__LoreLockFileAcquireIgnoreEventData },
    { "LOCK_FILE_STATUS_BEGIN", 122, &D__LoreLockFileStatusBeginEventData },
    { "LOCK_FILE_STATUS", 123, &D__LoreLockFileStatusEventData },
    { "LOCK_FILE_QUERY_BEGIN", 124, &D__LoreLockFileQueryBeginEventData },
    { "LOCK_FILE_QUERY", 125, &D__LoreLockFileQueryEventData },
    { "LOCK_FILE_RELEASE", 126, &D__LoreLockFileReleaseEventData },
    { "LOCK_FILE_RELEASE_NOT_FOUND", 127, &D__LoreLockFileReleaseNotFoundEventData },
    { "METADATA_CLEAR_FILE", 128, &D__LoreMetadataClearFileEventData },
    { "METADATA_CLEAR_REVISION", 129, &D__LoreMetadataClearRevisionEventData },
    { "PATH_IGNORE", 130, &D__LorePathIgnoreEventData },
    { "REPOSITORY_CREATE", 131, &D__LoreRepositoryCreateEventData },
    { "REPOSITORY_CLONE_BEGIN", 132, &D__LoreRepositoryCloneBeginEventData },
    { "REPOSITORY_CLONE_PROGRESS", 133, &D__LoreRepositoryCloneProgressEventData },
    { "REPOSITORY_CLONE_END", 134, &D__LoreRepositoryCloneEndEventData },
    { "DEPENDENCY_RESOLVE_BEGIN", 135, &D__LoreDependencyResolveBeginEventData },
    { "DEPENDENCY_RESOLVE_ITEM", 136, &D__LoreDependencyResolveItemEventData },
    { "DEPENDENCY_RESOLVE_END", 137, &D__LoreDependencyResolveEndEventData },
    { "REPOSITORY_DATA", 138, &D__LoreRepositoryDataEventData },
    { "REPOSITORY_CONFIG_GET", 139, &D__LoreRepositoryConfigGetEventData },
    { "REPOSITORY_DUMP_BEGIN", 140, &D__LoreRepositoryDumpBeginEventData },
    { "REPOSITORY_DUMP_END", 141, &D__LoreRepositoryDumpEndEventData },
    { "REPOSITORY_LIST_ENTRY", 142, &D__LoreRepositoryListEntryEventData },
    { "REPOSITORY_INSTANCE", 143, &D__LoreRepositoryInstanceEventData },
    { "REPOSITORY_VERIFY_STATE_BEGIN", 144, &D__LoreRepositoryVerifyStateBeginEventData },
    { "REPOSITORY_VERIFY_STATE_END", 145, &D__LoreRepositoryVerifyStateEndEventData },
    { "REPOSITORY_VERIFY_FRAGMENT", 146, &D__LoreRepositoryVerifyFragmentEventData },
    { "REPOSITORY_VERIFY_FRAGMENT_MATCH", 147, &D__LoreRepositoryVerifyFragmentMatchEventData },
    { "REPOSITORY_VERIFY_FRAGMENT_REMOTE", 148, &D__LoreRepositoryVerifyFragmentRemoteEventData },
    { "REPOSITORY_STATE_DUMP", 149, &D__LoreRepositoryStateDumpEventData },
    { "REPOSITORY_STATE_DUMP_NODE", 150, &D__LoreRepositoryStateDumpNodeEventData },
    { "REPOSITORY_STATUS_REVISION", 151, &D__LoreRepositoryStatusRevisionEventData },
    { "REPOSITORY_STATUS_FILE", 152, &D__LoreRepositoryStatusFileEventData },
    { "REPOSITORY_STATUS_COUNT", 153, &D__LoreRepositoryStatusCountEventData },
    { "REPOSITORY_STATUS_SUMMARY", 154, &D__LoreRepositoryStatusSummaryEventData },
    { "REPOSITORY_STORE_IMMUTABLE_QUERY", 155, &D__LoreRepositoryStoreImmutableQueryEventData },
    { "REVISION_COMMIT_BEGIN", 156, &D__LoreRevisionCommitBeginEventData },
    { "REVISION_COMMIT_PROGRESS", 157, &D__LoreRevisionCommitProgressEventData },
    { "REVISION_COMMIT_END", 158, &D__LoreRevisionCommitEndEventData },
    { "REVISION_COMMIT_REVISION", 159, &D__LoreRevisionCommitRevisionEventData },
    { "REVISION_INFO", 160, &D__LoreRevisionInfoEventData },
    { "REVISION_INFO_DELTA", 161, &D__LoreRevisionInfoDeltaEventData },
    { "REVISION_DIFF_FILE", 162, &D__LoreRevisionDiffFileEventData },
    { "REVISION_FIND", 163, &D__LoreRevisionFindEventData },
    { "REVISION_HISTORY", 164, &D__LoreRevisionHistoryEventData },
    { "REVISION_HISTORY_ENTRY", 165, &D__LoreRevisionHistoryEntryEventData },
    { "REVISION_RESTORE_FILE_BEGIN", 166, &D__LoreRevisionRestoreFileBeginEventData },
    { "REVISION_RESTORE_FILE", 167, &D__LoreRevisionRestoreFileEventData },
    { "REVISION_RESTORE_FILE_END", 168, &D__LoreRevisionRestoreFileEndEventData },
    { "REVISION_RESTORE_FRAGMENT_BEGIN", 169, &D__LoreRevisionRestoreFragmentBeginEventData },
    { "REVISION_RESTORE_FRAGMENT_PROGRESS", 170, &D__LoreRevisionRestoreFragmentProgressEventData },
    { "REVISION_RESTORE_FRAGMENT_END", 171, &D__LoreRevisionRestoreFragmentEndEventData },
    { "REVISION_RESTORE_REVISION", 172, &D__LoreRevisionRestoreRevisionEventData },
    { "REVISION_RESTORE_SYNC_BEGIN", 173, &D__LoreRevisionRestoreSyncBeginEventData },
    { "REVISION_RESTORE_SYNC_END", 174, &D__LoreRevisionRestoreSyncEndEventData },
    { "REVISION_RESOLVE", 175, &D__LoreRevisionResolveEventData },
    { "REVISION_SYNC_TARGET", 176, &D__LoreRevisionSyncTargetEventData },
    { "REVISION_SYNC_FILE", 177, &D__LoreRevisionSyncFileEventData },
    { "REVISION_SYNC_PROGRESS", 178, &D__LoreRevisionSyncProgressEventData },
    { "REVISION_SYNC_REVISION", 179, &D__LoreRevisionSyncRevisionEventData },
    { "REVISION_BISECT", 180, &D__LoreRevisionBisectEventData },
    { "NOTIFICATION_BRANCH_CREATED", 181, &D__LoreNotificationBranchCreatedEventData },
    { "NOTIFICATION_BRANCH_DELETED", 182, &D__LoreNotificationBranchDeletedEventData },
    { "NOTIFICATION_BRANCH_PUSHED", 183, &D__LoreNotificationBranchPushedEventData },
    { "NOTIFICATION_RESOURCE_LOCKED", 184, &D__LoreNotificationResourceLockedEventData },
    { "NOTIFICATION_RESOURCE_UNLOCKED", 185, &D__LoreNotificationResourceUnlockedEventData },
    { "NOTIFICATION_SUBSCRIBED", 186, &D__LoreNotificationSubscribedEventData },
    { "NOTIFICATION_UNSUBSCRIBED", 187, &D__LoreNotificationUnsubscribedEventData },
    { "SHARED_STORE_CREATE", 188, &D__LoreSharedStoreCreateEventData },
    { "SHARED_STORE_INFO", 189, &D__LoreSharedStoreInfoEventData },
    { "LINK_STAGED_ENTRY", 190, &D__LoreLinkStagedEntryEventData },
    { "STORAGE_OPENED", 191, &D__LoreStorageOpenedEventData },
    { "STORAGE_PUT_ITEM_COMPLETE", 192, &D__LoreStoragePutItemCompleteEventData },
    { "STORAGE_GET_HEADER", 193, &D__LoreStorageGetHeaderEventData },
    { "STORAGE_GET_DATA", 194, &D__LoreStorageGetDataEventData },
    { "STORAGE_GET_ITEM_COMPLETE", 195, &D__LoreStorageGetItemCompleteEventData },
    { "STORAGE_GET_METADATA_ITEM_COMPLETE", 196, &D__LoreStorageGetMetadataItemCompleteEventData },
    { "STORAGE_COPY_ITEM_COMPLETE", 197, &D__LoreStorageCopyItemCompleteEventData },
    { "STORAGE_OBLITERATE_ITEM_COMPLETE", 198, &D__LoreStorageObliterateItemCompleteEventData },
    { "STORAGE_UPLOAD_ITEM_COMPLETE", 199, &D__LoreStorageUploadItemCompleteEventData },
    { "REVISION_TREE_LOADED", 200, &D__LoreRevisionTreeLoadedEventData },
    { "REVISION_TREE_RESOLVE_PATH_COMPLETE", 201, &D__LoreRevisionTreeResolvePathCompleteEventData },
    { "REVISION_TREE_CHILD", 202, &D__LoreRevisionTreeChildEventData },
    { "REVISION_TREE_NODE_INFO", 203, &D__LoreRevisionTreeNodeInfoEventData },
    { "REVISION_TREE_NODE_PATH", 204, &D__LoreRevisionTreeNodePathEventData },
    { "REVISION_TREE_ADD_COMPLETE", 205, &D__LoreRevisionTreeAddCompleteEventData },
    { "REVISION_TREE_DELETE_COMPLETE", 206, &D__LoreRevisionTreeDeleteCompleteEventData },
    { "REVISION_TREE_MODIFY_COMPLETE", 207, &D__LoreRevisionTreeModifyCompleteEventData },
    { "REVISION_TREE_MOVE_COMPLETE", 208, &D__LoreRevisionTreeMoveCompleteEventData },
    { "REVISION_TREE_METADATA_SET_COMPLETE", 209, &D__LoreRevisionTreeMetadataSetCompleteEventData },
    { "REVISION_TREE_METADATA_GET_COMPLETE", 210, &D__LoreRevisionTreeMetadataGetCompleteEventData },
    { "REVISION_TREE_COMMIT_COMPLETE", 211, &D__LoreRevisionTreeCommitCompleteEventData },
    { "REVISION_TREE_CLOSE_COMPLETE", 212, &D__LoreRevisionTreeCloseCompleteEventData },
};
#define LORE_EVENT_SIZE 280
