/*
 * Binds the entry points of one native library for direct calls from C#, and holds no logic or
 * state of its own. Every operation before the last four comes as a pair: a form that returns an
 * int, and a form with an _async suffix that returns nothing. Both forms take three arguments in
 * this order: a read-only reference to a LoreGlobalArgs value, a read-only reference to an args
 * struct used by that operation alone, and a callback config passed by value. Callers fill the
 * structs and pick a form, and the runtime finds each native symbol by the method's own name on
 * first use. The trailing four take one argument or none.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types;
using LoreVcs.Types.Args;

namespace LoreVcs.Interop;

public static partial class Native
{
    /// <summary>
    /// One library name serves every import in the class, so changing it redirects all of them at
    /// once. It has no file extension or prefix, because the .NET runtime probes platform variants
    /// such as a .dll, .so or .dylib file and tries a lib prefix where the platform uses one. The
    /// library is loaded on the first call to any of these methods, not when the class is first
    /// touched, and if it cannot be found that call throws DllNotFoundException.
    /// </summary>
    private const string LORELIB = "lorelib";

    /// <summary>
    /// With no EntryPoint given, the runtime binds this method to the native export of the same
    /// name, so renaming the method changes which symbol it looks for. A missing export throws
    /// EntryPointNotFoundException on the first call of this method only, and the other imports
    /// still work. Cdecl must match how the native function was built. It matters most in 32-bit
    /// x86 processes, where the caller removes the arguments from the stack. The int result is
    /// handed back as is, and nothing in this class interprets it.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_auth_user_info(
        in LoreGlobalArgs globals,
        in LoreAuthUserInfoArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// The _async form takes the same three arguments but returns void, so the call itself yields
    /// no result and anything it reports has to arrive some other way than a return value. Both in
    /// parameters reach native code as pointers to the structs, and those addresses are only
    /// guaranteed valid while the call is running. If the callback config holds a managed delegate,
    /// the runtime keeps that delegate reachable only until the call returns, so the caller must
    /// keep it alive for as long as the native side may invoke it.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_auth_user_info_async(
        in LoreGlobalArgs globals,
        in LoreAuthUserInfoArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// Each args type belongs to exactly one operation: only lore_auth_login_with_token and its
    /// _async twin take LoreAuthLoginWithTokenArgs. The field order, sizes and packing of that
    /// struct must match the native declaration, because native code reads memory laid out from the
    /// C# definition and nothing compares the two at build time.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_auth_login_with_token(
        in LoreGlobalArgs globals,
        in LoreAuthLoginWithTokenArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// Same args type as the synchronous form, so one filled struct can go to either entry point,
    /// and the only choice left to the caller is which return behaviour it wants.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_auth_login_with_token_async(
        in LoreGlobalArgs globals,
        in LoreAuthLoginWithTokenArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// Every paired entry point keeps one parameter order: globals first, operation args second,
    /// callback config third. Under Cdecl the arguments are positional, so the native function must
    /// declare them in the same order. Swapping the two pointer parameters would still compile and
    /// load, yet hand native code the wrong struct.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_auth_list(
        in LoreGlobalArgs globals,
        in LoreAuthListArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// An in parameter on an extern method is marshalled like ref with an In attribute, so native
    /// code receives an address rather than a copy of the struct on its stack, and the native
    /// declaration must take a pointer here, not the struct by value.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_auth_list_async(
        in LoreGlobalArgs globals,
        in LoreAuthListArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// lore_auth_logout and lore_auth_clear below are separate native symbols with separate args
    /// types, so choosing between them also means choosing which struct to fill. The compiler
    /// rejects passing one operation's args to the other.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_auth_logout(
        in LoreGlobalArgs globals,
        in LoreAuthLogoutArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// With a void return, the only failure this call site can observe directly is an exception
    /// raised before or during the transition into native code, such as a missing library or
    /// export.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_auth_logout_async(
        in LoreGlobalArgs globals,
        in LoreAuthLogoutArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_auth_clear(
        in LoreGlobalArgs globals,
        in LoreAuthClearArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_auth_clear_async(
        in LoreGlobalArgs globals,
        in LoreAuthClearArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// lore_auth_local_user_info binds a different symbol from lore_auth_user_info at the top of
    /// this group, and its args type is different too, even if the fields of the two structs were
    /// to match.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_auth_local_user_info(
        in LoreGlobalArgs globals,
        in LoreAuthLocalUserInfoArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_auth_local_user_info_async(
        in LoreGlobalArgs globals,
        in LoreAuthLocalUserInfoArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// No import in this class sets SetLastError, so the runtime does not capture an operating
    /// system error code after these calls. Marshal.GetLastPInvokeError afterwards reports whatever
    /// an earlier import with that flag left behind.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_auth_login_interactive(
        in LoreGlobalArgs globals,
        in LoreAuthLoginInteractiveArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_auth_login_interactive_async(
        in LoreGlobalArgs globals,
        in LoreAuthLoginInteractiveArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// The branch entry points run from here through the branch metadata trio, each pair with its
    /// own LoreBranch args struct next to the shared LoreGlobalArgs. Because the parameters are
    /// declared in, a C# caller can pass a local by reference without copying it at the call site.
    /// It can also pass a plain value, in which case the compiler makes a temporary that lasts only
    /// until the call returns.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_branch_create(
        in LoreGlobalArgs globals,
        in LoreBranchCreateArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// The branch _async forms mirror the synchronous ones argument for argument, so moving a
    /// caller from one form to the other changes only how it handles the outcome, not which structs
    /// it fills.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_branch_create_async(
        in LoreGlobalArgs globals,
        in LoreBranchCreateArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// An internal method cannot expose a less accessible type in its signature. LoreGlobalArgs,
    /// _LoreEventCallbackConfig and every args struct used here must therefore stay at least
    /// internal, and narrowing any of them breaks these declarations at compile time.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_branch_info(
        in LoreGlobalArgs globals,
        in LoreBranchInfoArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_branch_info_async(
        in LoreGlobalArgs globals,
        in LoreBranchInfoArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// These are DllImport declarations, so the runtime builds each marshalling stub and resolves
    /// each symbol when the method is first called. The first lore_branch_diff call bears that
    /// one-time cost, and later calls reuse the result.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_branch_diff(
        in LoreGlobalArgs globals,
        in LoreBranchDiffArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_branch_diff_async(
        in LoreGlobalArgs globals,
        in LoreBranchDiffArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// Protect and unprotect are two exports taking two args types rather than one export with a
    /// flag, and the compiler ties each method to its own struct.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_branch_protect(
        in LoreGlobalArgs globals,
        in LoreBranchProtectArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_branch_protect_async(
        in LoreGlobalArgs globals,
        in LoreBranchProtectArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_branch_unprotect(
        in LoreGlobalArgs globals,
        in LoreBranchUnprotectArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_branch_unprotect_async(
        in LoreGlobalArgs globals,
        in LoreBranchUnprotectArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_branch_archive(
        in LoreGlobalArgs globals,
        in LoreBranchArchiveArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_branch_archive_async(
        in LoreGlobalArgs globals,
        in LoreBranchArchiveArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// Declaring a parameter in makes the struct read-only to C# through that parameter, but the
    /// declaration alone says nothing about whether native code writes to the memory it is given.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_branch_list(
        in LoreGlobalArgs globals,
        in LoreBranchListArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_branch_list_async(
        in LoreGlobalArgs globals,
        in LoreBranchListArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// Eight branch_merge entry points follow: abort, unresolve, into, resolve, resolve_mine,
    /// resolve_theirs, restart and start, each with its own args struct and an _async twin. Their
    /// order in the class has no effect on the native side, since each import is bound
    /// independently by name.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_branch_merge_abort(
        in LoreGlobalArgs globals,
        in LoreBranchMergeAbortArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_branch_merge_abort_async(
        in LoreGlobalArgs globals,
        in LoreBranchMergeAbortArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_branch_merge_unresolve(
        in LoreGlobalArgs globals,
        in LoreBranchMergeUnresolveArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_branch_merge_unresolve_async(
        in LoreGlobalArgs globals,
        in LoreBranchMergeUnresolveArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// Nothing in these declarations enforces an order among the merge calls, so any sequence the
    /// native library expects has to be kept by the code that calls them.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_branch_merge_into(
        in LoreGlobalArgs globals,
        in LoreBranchMergeIntoArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_branch_merge_into_async(
        in LoreGlobalArgs globals,
        in LoreBranchMergeIntoArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// lore_branch_merge_resolve and its _mine and _theirs variants take three different args
    /// types, so switching variant means building a different struct, not just calling a different
    /// function. The suffixes are part of the exported names, and a spelling mismatch on either
    /// side surfaces only when that particular method is first called.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_branch_merge_resolve(
        in LoreGlobalArgs globals,
        in LoreBranchMergeResolveArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_branch_merge_resolve_async(
        in LoreGlobalArgs globals,
        in LoreBranchMergeResolveArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_branch_merge_resolve_mine(
        in LoreGlobalArgs globals,
        in LoreBranchMergeResolveMineArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_branch_merge_resolve_mine_async(
        in LoreGlobalArgs globals,
        in LoreBranchMergeResolveMineArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_branch_merge_resolve_theirs(
        in LoreGlobalArgs globals,
        in LoreBranchMergeResolveTheirsArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_branch_merge_resolve_theirs_async(
        in LoreGlobalArgs globals,
        in LoreBranchMergeResolveTheirsArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_branch_merge_restart(
        in LoreGlobalArgs globals,
        in LoreBranchMergeRestartArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_branch_merge_restart_async(
        in LoreGlobalArgs globals,
        in LoreBranchMergeRestartArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_branch_merge_start(
        in LoreGlobalArgs globals,
        in LoreBranchMergeStartArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_branch_merge_start_async(
        in LoreGlobalArgs globals,
        in LoreBranchMergeStartArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// Switch, reset and push keep the uniform shape. The callback config is passed by value, so
    /// the native function must take that struct by value rather than through a pointer. Its size
    /// and field layout must also agree with the C# definition of _LoreEventCallbackConfig.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_branch_switch(
        in LoreGlobalArgs globals,
        in LoreBranchSwitchArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_branch_switch_async(
        in LoreGlobalArgs globals,
        in LoreBranchSwitchArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// lore_branch_reset, and later lore_file_reset and lore_file_reset_to_last_merged, are three
    /// separate exports with three args types. To the runtime, none of them is a variant of
    /// another.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_branch_reset(
        in LoreGlobalArgs globals,
        in LoreBranchResetArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_branch_reset_async(
        in LoreGlobalArgs globals,
        in LoreBranchResetArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_branch_push(
        in LoreGlobalArgs globals,
        in LoreBranchPushArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_branch_push_async(
        in LoreGlobalArgs globals,
        in LoreBranchPushArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// Metadata get and set pairs recur under the file, revision, repository and revision tree
    /// prefixes, always with args types of their own. For example, LoreBranchMetadataGetArgs cannot
    /// be passed to lore_file_metadata_get.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_branch_metadata_get(
        in LoreGlobalArgs globals,
        in LoreBranchMetadataGetArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_branch_metadata_get_async(
        in LoreGlobalArgs globals,
        in LoreBranchMetadataGetArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_branch_metadata_set(
        in LoreGlobalArgs globals,
        in LoreBranchMetadataSetArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// Because the callback config is copied into each call, changes native code makes to its own
    /// copy are never seen in the caller's struct.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_branch_metadata_set_async(
        in LoreGlobalArgs globals,
        in LoreBranchMetadataSetArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_branch_metadata_clear(
        in LoreGlobalArgs globals,
        in LoreBranchMetadataClearArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_branch_metadata_clear_async(
        in LoreGlobalArgs globals,
        in LoreBranchMetadataClearArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// The file entry points start here and run through the dependency trio. That makes
    /// twenty-three operations, each with a synchronous form and an _async form, all sharing the
    /// globals and callback parameters with the rest of the class.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_file_info(
        in LoreGlobalArgs globals,
        in LoreFileInfoArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_file_info_async(
        in LoreGlobalArgs globals,
        in LoreFileInfoArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// lore_file_diff is a separate export from lore_branch_diff and lore_revision_diff, and
    /// lore_file_history is separate from lore_revision_history. Each has its own args struct.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_file_diff(
        in LoreGlobalArgs globals,
        in LoreFileDiffArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_file_diff_async(
        in LoreGlobalArgs globals,
        in LoreFileDiffArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_file_hash(
        in LoreGlobalArgs globals,
        in LoreFileHashArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_file_hash_async(
        in LoreGlobalArgs globals,
        in LoreFileHashArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_file_history(
        in LoreGlobalArgs globals,
        in LoreFileHistoryArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_file_history_async(
        in LoreGlobalArgs globals,
        in LoreFileHistoryArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// File metadata has four operations, clear, get, list and set, one more than the branch
    /// metadata trio, which has no list entry point.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_file_metadata_clear(
        in LoreGlobalArgs globals,
        in LoreFileMetadataClearArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_file_metadata_clear_async(
        in LoreGlobalArgs globals,
        in LoreFileMetadataClearArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_file_metadata_get(
        in LoreGlobalArgs globals,
        in LoreFileMetadataGetArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_file_metadata_get_async(
        in LoreGlobalArgs globals,
        in LoreFileMetadataGetArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_file_metadata_list(
        in LoreGlobalArgs globals,
        in LoreFileMetadataListArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_file_metadata_list_async(
        in LoreGlobalArgs globals,
        in LoreFileMetadataListArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_file_metadata_set(
        in LoreGlobalArgs globals,
        in LoreFileMetadataSetArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_file_metadata_set_async(
        in LoreGlobalArgs globals,
        in LoreFileMetadataSetArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// lore_file_reset and lore_file_reset_to_last_merged below are separate exports with separate
    /// args types, and the longer name is not an option on the shorter call.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_file_reset(
        in LoreGlobalArgs globals,
        in LoreFileResetArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_file_reset_async(
        in LoreGlobalArgs globals,
        in LoreFileResetArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_file_reset_to_last_merged(
        in LoreGlobalArgs globals,
        in LoreFileResetToLastMergedArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_file_reset_to_last_merged_async(
        in LoreGlobalArgs globals,
        in LoreFileResetToLastMergedArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// The stage and dirty operations each come as a base name plus suffixed variants: stage,
    /// stage_merge and stage_move, then dirty, dirty_move and dirty_copy. Every variant is its own
    /// export with its own args struct.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_file_stage(
        in LoreGlobalArgs globals,
        in LoreFileStageArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_file_stage_async(
        in LoreGlobalArgs globals,
        in LoreFileStageArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_file_stage_merge(
        in LoreGlobalArgs globals,
        in LoreFileStageMergeArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_file_stage_merge_async(
        in LoreGlobalArgs globals,
        in LoreFileStageMergeArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_file_stage_move(
        in LoreGlobalArgs globals,
        in LoreFileStageMoveArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_file_stage_move_async(
        in LoreGlobalArgs globals,
        in LoreFileStageMoveArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// If any args struct holds a field that is not blittable, such as a bool or a string, the
    /// runtime builds a temporary native copy in the converted layout for the call. Native code
    /// sees that converted layout, and the copy lasts only for the call.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_file_dirty(
        in LoreGlobalArgs globals,
        in LoreFileDirtyArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_file_dirty_async(
        in LoreGlobalArgs globals,
        in LoreFileDirtyArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_file_dirty_move(
        in LoreGlobalArgs globals,
        in LoreFileDirtyMoveArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_file_dirty_move_async(
        in LoreGlobalArgs globals,
        in LoreFileDirtyMoveArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_file_dirty_copy(
        in LoreGlobalArgs globals,
        in LoreFileDirtyCopyArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_file_dirty_copy_async(
        in LoreGlobalArgs globals,
        in LoreFileDirtyCopyArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_file_unstage(
        in LoreGlobalArgs globals,
        in LoreFileUnstageArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_file_unstage_async(
        in LoreGlobalArgs globals,
        in LoreFileUnstageArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// If these args structs hold raw pointer fields, the marshaller passes those addresses along
    /// as plain numbers without pinning or copying what they point to. That memory has to stay
    /// valid for as long as native code reads it.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_file_write(
        in LoreGlobalArgs globals,
        in LoreFileWriteArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_file_write_async(
        in LoreGlobalArgs globals,
        in LoreFileWriteArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_file_obliterate(
        in LoreGlobalArgs globals,
        in LoreFileObliterateArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_file_obliterate_async(
        in LoreGlobalArgs globals,
        in LoreFileObliterateArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// lore_file_dump and lore_repository_dump, like lore_file_obliterate and
    /// lore_storage_obliterate, are pairs of distinct exports with distinct args types.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_file_dump(
        in LoreGlobalArgs globals,
        in LoreFileDumpArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_file_dump_async(
        in LoreGlobalArgs globals,
        in LoreFileDumpArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// Dependency add, remove and list close the file group, and add and remove are separate
    /// exports, not one call with a direction flag.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_file_dependency_add(
        in LoreGlobalArgs globals,
        in LoreFileDependencyAddArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_file_dependency_add_async(
        in LoreGlobalArgs globals,
        in LoreFileDependencyAddArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_file_dependency_remove(
        in LoreGlobalArgs globals,
        in LoreFileDependencyRemoveArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_file_dependency_remove_async(
        in LoreGlobalArgs globals,
        in LoreFileDependencyRemoveArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// In ordinary C# an in argument refers to a variable or a compiler temporary, so every call
    /// through these signatures hands native code a real address for both globals and args, not a
    /// null pointer.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_file_dependency_list(
        in LoreGlobalArgs globals,
        in LoreFileDependencyListArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_file_dependency_list_async(
        in LoreGlobalArgs globals,
        in LoreFileDependencyListArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// The lock_file group has four operations, acquire, status, query and release, each with an
    /// _async form. Nothing here ties an acquire to a later release, so matching them up is left to
    /// the callers.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_lock_file_acquire(
        in LoreGlobalArgs globals,
        in LoreLockFileAcquireArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_lock_file_acquire_async(
        in LoreGlobalArgs globals,
        in LoreLockFileAcquireArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// status and query are two separate lock_file exports, and this class neither caches nor
    /// combines what they produce.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_lock_file_status(
        in LoreGlobalArgs globals,
        in LoreLockFileStatusArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_lock_file_status_async(
        in LoreGlobalArgs globals,
        in LoreLockFileStatusArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_lock_file_query(
        in LoreGlobalArgs globals,
        in LoreLockFileQueryArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_lock_file_query_async(
        in LoreGlobalArgs globals,
        in LoreLockFileQueryArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// lore_lock_file_release and lore_repository_release are distinct exports with distinct args
    /// types.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_lock_file_release(
        in LoreGlobalArgs globals,
        in LoreLockFileReleaseArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_lock_file_release_async(
        in LoreGlobalArgs globals,
        in LoreLockFileReleaseArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// The link group has four operations, add, remove, list and update, each with a LoreLink args
    /// struct of its own and an _async form.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_link_add(
        in LoreGlobalArgs globals,
        in LoreLinkAddArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_link_add_async(
        in LoreGlobalArgs globals,
        in LoreLinkAddArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_link_remove(
        in LoreGlobalArgs globals,
        in LoreLinkRemoveArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_link_remove_async(
        in LoreGlobalArgs globals,
        in LoreLinkRemoveArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_link_list(
        in LoreGlobalArgs globals,
        in LoreLinkListArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_link_list_async(
        in LoreGlobalArgs globals,
        in LoreLinkListArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_link_update(
        in LoreGlobalArgs globals,
        in LoreLinkUpdateArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_link_update_async(
        in LoreGlobalArgs globals,
        in LoreLinkUpdateArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// The repository entry points are split across the class. Clone through release come here and
    /// the layer group next, followed by list, status, store_immutable_query and verify_state.
    /// Metadata, instance, update_path and config_get come after the notification pair. Placement
    /// in the class has no effect on binding.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_repository_clone(
        in LoreGlobalArgs globals,
        in LoreRepositoryCloneArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_repository_clone_async(
        in LoreGlobalArgs globals,
        in LoreRepositoryCloneArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_repository_info(
        in LoreGlobalArgs globals,
        in LoreRepositoryInfoArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_repository_info_async(
        in LoreGlobalArgs globals,
        in LoreRepositoryInfoArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_repository_dump(
        in LoreGlobalArgs globals,
        in LoreRepositoryDumpArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_repository_dump_async(
        in LoreGlobalArgs globals,
        in LoreRepositoryDumpArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// Create entry points exist under the repository, branch and shared_store prefixes, each with
    /// its own args struct.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_repository_create(
        in LoreGlobalArgs globals,
        in LoreRepositoryCreateArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_repository_create_async(
        in LoreGlobalArgs globals,
        in LoreRepositoryCreateArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// lore_repository_flush here and lore_storage_flush further down are different exports, taking
    /// LoreRepositoryFlushArgs and LoreStorageFlushArgs respectively.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_repository_flush(
        in LoreGlobalArgs globals,
        in LoreRepositoryFlushArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_repository_flush_async(
        in LoreGlobalArgs globals,
        in LoreRepositoryFlushArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_repository_gc(
        in LoreGlobalArgs globals,
        in LoreRepositoryGcArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_repository_gc_async(
        in LoreGlobalArgs globals,
        in LoreRepositoryGcArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_repository_release(
        in LoreGlobalArgs globals,
        in LoreRepositoryReleaseArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_repository_release_async(
        in LoreGlobalArgs globals,
        in LoreRepositoryReleaseArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// The layer group has three operations, add, remove and list, each with its own LoreLayer args
    /// struct, placed between two runs of repository entry points.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_layer_add(
        in LoreGlobalArgs globals,
        in LoreLayerAddArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_layer_add_async(
        in LoreGlobalArgs globals,
        in LoreLayerAddArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_layer_remove(
        in LoreGlobalArgs globals,
        in LoreLayerRemoveArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_layer_remove_async(
        in LoreGlobalArgs globals,
        in LoreLayerRemoveArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_layer_list(
        in LoreGlobalArgs globals,
        in LoreLayerListArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_layer_list_async(
        in LoreGlobalArgs globals,
        in LoreLayerListArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_repository_list(
        in LoreGlobalArgs globals,
        in LoreRepositoryListArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_repository_list_async(
        in LoreGlobalArgs globals,
        in LoreRepositoryListArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_repository_status(
        in LoreGlobalArgs globals,
        in LoreRepositoryStatusArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_repository_status_async(
        in LoreGlobalArgs globals,
        in LoreRepositoryStatusArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// store_immutable_query and verify_state are matched by name like every other import. A change
    /// in the native export name has to be mirrored in the method name, since no EntryPoint
    /// override separates the two.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_repository_store_immutable_query(
        in LoreGlobalArgs globals,
        in LoreRepositoryStoreImmutableQueryArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_repository_store_immutable_query_async(
        in LoreGlobalArgs globals,
        in LoreRepositoryStoreImmutableQueryArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// Nothing in this class locks or serialises calls, so two threads calling these imports at
    /// once reach the native functions concurrently.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_repository_verify_state(
        in LoreGlobalArgs globals,
        in LoreRepositoryVerifyStateArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_repository_verify_state_async(
        in LoreGlobalArgs globals,
        in LoreRepositoryVerifyStateArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// The revision group starts with commit, amend, info, diff, find, history and restore. It
    /// continues with metadata clear, get, list and set, then sync, and ends with the revert
    /// family. Revision metadata, like file metadata, has a list operation.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_commit(
        in LoreGlobalArgs globals,
        in LoreRevisionCommitArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_commit_async(
        in LoreGlobalArgs globals,
        in LoreRevisionCommitArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_amend(
        in LoreGlobalArgs globals,
        in LoreRevisionAmendArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_amend_async(
        in LoreGlobalArgs globals,
        in LoreRevisionAmendArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_info(
        in LoreGlobalArgs globals,
        in LoreRevisionInfoArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_info_async(
        in LoreGlobalArgs globals,
        in LoreRevisionInfoArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_diff(
        in LoreGlobalArgs globals,
        in LoreRevisionDiffArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_diff_async(
        in LoreGlobalArgs globals,
        in LoreRevisionDiffArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_find(
        in LoreGlobalArgs globals,
        in LoreRevisionFindArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_find_async(
        in LoreGlobalArgs globals,
        in LoreRevisionFindArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_history(
        in LoreGlobalArgs globals,
        in LoreRevisionHistoryArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// While a call is in native code, the runtime lets the garbage collector run on other threads,
    /// but arguments marshalled for the call stay in place until it returns.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_history_async(
        in LoreGlobalArgs globals,
        in LoreRevisionHistoryArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_restore(
        in LoreGlobalArgs globals,
        in LoreRevisionRestoreArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_restore_async(
        in LoreGlobalArgs globals,
        in LoreRevisionRestoreArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_metadata_clear(
        in LoreGlobalArgs globals,
        in LoreRevisionMetadataClearArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_metadata_clear_async(
        in LoreGlobalArgs globals,
        in LoreRevisionMetadataClearArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_metadata_get(
        in LoreGlobalArgs globals,
        in LoreRevisionMetadataGetArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_metadata_get_async(
        in LoreGlobalArgs globals,
        in LoreRevisionMetadataGetArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_metadata_list(
        in LoreGlobalArgs globals,
        in LoreRevisionMetadataListArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_metadata_list_async(
        in LoreGlobalArgs globals,
        in LoreRevisionMetadataListArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_metadata_set(
        in LoreGlobalArgs globals,
        in LoreRevisionMetadataSetArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_metadata_set_async(
        in LoreGlobalArgs globals,
        in LoreRevisionMetadataSetArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_sync(
        in LoreGlobalArgs globals,
        in LoreRevisionSyncArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_sync_async(
        in LoreGlobalArgs globals,
        in LoreRevisionSyncArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// The revert family has seven entry points: revert, abort, unresolve, restart, resolve,
    /// resolve_mine and resolve_theirs. It shares six suffixes with the branch merge entry points.
    /// It has no into or start entry point, only the plain revert call.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_revert(
        in LoreGlobalArgs globals,
        in LoreRevisionRevertArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_revert_async(
        in LoreGlobalArgs globals,
        in LoreRevisionRevertArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_revert_abort(
        in LoreGlobalArgs globals,
        in LoreRevisionRevertAbortArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_revert_abort_async(
        in LoreGlobalArgs globals,
        in LoreRevisionRevertAbortArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_revert_unresolve(
        in LoreGlobalArgs globals,
        in LoreRevisionRevertUnresolveArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_revert_unresolve_async(
        in LoreGlobalArgs globals,
        in LoreRevisionRevertUnresolveArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_revert_restart(
        in LoreGlobalArgs globals,
        in LoreRevisionRevertRestartArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_revert_restart_async(
        in LoreGlobalArgs globals,
        in LoreRevisionRevertRestartArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// As with the merge group, the revert resolve variants take three different args types, and
    /// nothing here enforces an order among the revert calls.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_revert_resolve(
        in LoreGlobalArgs globals,
        in LoreRevisionRevertResolveArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_revert_resolve_async(
        in LoreGlobalArgs globals,
        in LoreRevisionRevertResolveArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_revert_resolve_mine(
        in LoreGlobalArgs globals,
        in LoreRevisionRevertResolveMineArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_revert_resolve_mine_async(
        in LoreGlobalArgs globals,
        in LoreRevisionRevertResolveMineArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_revert_resolve_theirs(
        in LoreGlobalArgs globals,
        in LoreRevisionRevertResolveTheirsArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_revert_resolve_theirs_async(
        in LoreGlobalArgs globals,
        in LoreRevisionRevertResolveTheirsArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// The shared_store group has three operations, create, info and set_use_automatically, each
    /// with a LoreSharedStore args struct.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_shared_store_create(
        in LoreGlobalArgs globals,
        in LoreSharedStoreCreateArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_shared_store_create_async(
        in LoreGlobalArgs globals,
        in LoreSharedStoreCreateArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_shared_store_info(
        in LoreGlobalArgs globals,
        in LoreSharedStoreInfoArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_shared_store_info_async(
        in LoreGlobalArgs globals,
        in LoreSharedStoreInfoArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_shared_store_set_use_automatically(
        in LoreGlobalArgs globals,
        in LoreSharedStoreSetUseAutomaticallyArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_shared_store_set_use_automatically_async(
        in LoreGlobalArgs globals,
        in LoreSharedStoreSetUseAutomaticallyArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// The storage group holds eleven operations: open, put, get, close, flush, get_metadata,
    /// obliterate, copy, put_file, get_file and upload. put and get each have a _file variant with
    /// a separate args type, so choosing the file form means filling a different struct.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_storage_open(
        in LoreGlobalArgs globals,
        in LoreStorageOpenArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_storage_open_async(
        in LoreGlobalArgs globals,
        in LoreStorageOpenArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_storage_put(
        in LoreGlobalArgs globals,
        in LoreStoragePutArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_storage_put_async(
        in LoreGlobalArgs globals,
        in LoreStoragePutArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_storage_get(
        in LoreGlobalArgs globals,
        in LoreStorageGetArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_storage_get_async(
        in LoreGlobalArgs globals,
        in LoreStorageGetArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// Nothing in these declarations links lore_storage_open to lore_storage_close, so pairing them
    /// is up to the callers.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_storage_close(
        in LoreGlobalArgs globals,
        in LoreStorageCloseArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_storage_close_async(
        in LoreGlobalArgs globals,
        in LoreStorageCloseArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_storage_flush(
        in LoreGlobalArgs globals,
        in LoreStorageFlushArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_storage_flush_async(
        in LoreGlobalArgs globals,
        in LoreStorageFlushArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// get_metadata puts the verb first, unlike the metadata_get names under the branch, file,
    /// revision, repository and revision tree prefixes. Method names must follow the exported
    /// symbols exactly as they are.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_storage_get_metadata(
        in LoreGlobalArgs globals,
        in LoreStorageGetMetadataArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_storage_get_metadata_async(
        in LoreGlobalArgs globals,
        in LoreStorageGetMetadataArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_storage_obliterate(
        in LoreGlobalArgs globals,
        in LoreStorageObliterateArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_storage_obliterate_async(
        in LoreGlobalArgs globals,
        in LoreStorageObliterateArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// lore_storage_copy and lore_file_dirty_copy are separate exports with separate args types,
    /// despite the shared word in their names.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_storage_copy(
        in LoreGlobalArgs globals,
        in LoreStorageCopyArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_storage_copy_async(
        in LoreGlobalArgs globals,
        in LoreStorageCopyArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_storage_put_file(
        in LoreGlobalArgs globals,
        in LoreStoragePutFileArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_storage_put_file_async(
        in LoreGlobalArgs globals,
        in LoreStoragePutFileArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_storage_get_file(
        in LoreGlobalArgs globals,
        in LoreStorageGetFileArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_storage_get_file_async(
        in LoreGlobalArgs globals,
        in LoreStorageGetFileArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_storage_upload(
        in LoreGlobalArgs globals,
        in LoreStorageUploadArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_storage_upload_async(
        in LoreGlobalArgs globals,
        in LoreStorageUploadArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// The service pair, start and stop, and the notification pair below, subscribe and
    /// unsubscribe, are two operations each. As with storage open and close, nothing here pairs a
    /// start with a stop or a subscribe with an unsubscribe.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_service_start(
        in LoreGlobalArgs globals,
        in LoreServiceStartArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_service_start_async(
        in LoreGlobalArgs globals,
        in LoreServiceStartArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_service_stop(
        in LoreGlobalArgs globals,
        in LoreServiceStopArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_service_stop_async(
        in LoreGlobalArgs globals,
        in LoreServiceStopArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_notification_subscribe(
        in LoreGlobalArgs globals,
        in LoreNotificationSubscribeArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_notification_subscribe_async(
        in LoreGlobalArgs globals,
        in LoreNotificationSubscribeArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_notification_unsubscribe(
        in LoreGlobalArgs globals,
        in LoreNotificationUnsubscribeArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_notification_unsubscribe_async(
        in LoreGlobalArgs globals,
        in LoreNotificationUnsubscribeArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// Repository metadata has get, set and clear with no list entry point, matching branch
    /// metadata rather than file or revision metadata.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_repository_metadata_get(
        in LoreGlobalArgs globals,
        in LoreRepositoryMetadataGetArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_repository_metadata_get_async(
        in LoreGlobalArgs globals,
        in LoreRepositoryMetadataGetArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_repository_metadata_set(
        in LoreGlobalArgs globals,
        in LoreRepositoryMetadataSetArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_repository_metadata_set_async(
        in LoreGlobalArgs globals,
        in LoreRepositoryMetadataSetArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_repository_metadata_clear(
        in LoreGlobalArgs globals,
        in LoreRepositoryMetadataClearArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_repository_metadata_clear_async(
        in LoreGlobalArgs globals,
        in LoreRepositoryMetadataClearArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// instance_list and instance_prune, then update_path and config_get, finish the repository
    /// entry points, and config_get has no set counterpart among these imports.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_repository_instance_list(
        in LoreGlobalArgs globals,
        in LoreRepositoryInstanceListArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_repository_instance_list_async(
        in LoreGlobalArgs globals,
        in LoreRepositoryInstanceListArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_repository_instance_prune(
        in LoreGlobalArgs globals,
        in LoreRepositoryInstancePruneArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_repository_instance_prune_async(
        in LoreGlobalArgs globals,
        in LoreRepositoryInstancePruneArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_repository_update_path(
        in LoreGlobalArgs globals,
        in LoreRepositoryUpdatePathArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_repository_update_path_async(
        in LoreGlobalArgs globals,
        in LoreRepositoryUpdatePathArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_repository_config_get(
        in LoreGlobalArgs globals,
        in LoreRepositoryConfigGetArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_repository_config_get_async(
        in LoreGlobalArgs globals,
        in LoreRepositoryConfigGetArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// The revision tree group: each call acts on a tree that load opened, named by its handle.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_tree_load(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeLoadArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// The _async load takes the same LoreRevisionTreeLoadArgs as the synchronous form. With a void
    /// return, the handle that later tree calls use cannot come back as this call's return value.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_tree_load_async(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeLoadArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// After load, the tree group offers twelve operations, each with a synchronous and an _async
    /// form: add, modify, move, delete, list_children, node_info, node_path, resolve_path,
    /// metadata_set, metadata_get, commit and close.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_tree_add(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeAddArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_tree_add_async(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeAddArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_tree_modify(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeModifyArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_tree_modify_async(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeModifyArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_tree_move(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeMoveArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_tree_move_async(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeMoveArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_tree_delete(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeDeleteArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_tree_delete_async(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeDeleteArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_tree_list_children(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeListChildrenArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_tree_list_children_async(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeListChildrenArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_tree_node_info(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeNodeInfoArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_tree_node_info_async(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeNodeInfoArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_tree_node_path(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeNodePathArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_tree_node_path_async(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeNodePathArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_tree_resolve_path(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeResolvePathArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_tree_resolve_path_async(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeResolvePathArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// Tree metadata has set and get only, with no clear or list entry point.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_tree_metadata_set(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeMetadataSetArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_tree_metadata_set_async(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeMetadataSetArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_tree_metadata_get(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeMetadataGetArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_tree_metadata_get_async(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeMetadataGetArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// commit here is a separate export from lore_revision_commit, taking
    /// LoreRevisionTreeCommitArgs rather than LoreRevisionCommitArgs.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_tree_commit(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeCommitArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_tree_commit_async(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeCommitArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// Nothing in these declarations ties close to an earlier load, and nothing in this class
    /// closes a tree on its own.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_revision_tree_close(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeCloseArgs args,
        _LoreEventCallbackConfig callback);

    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lore_revision_tree_close_async(
        in LoreGlobalArgs globals,
        in LoreRevisionTreeCloseArgs args,
        _LoreEventCallbackConfig callback);

    /// <summary>
    /// lore_log_configure takes only a read-only reference to a LoreLogConfig, with no globals and
    /// no callback config. It has no _async form and returns an int that nothing here interprets.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_log_configure(in LoreLogConfig logConfig);

    /// <summary>
    /// nuint has the width of the native size_t, 32 bits in a 32-bit process and 64 in a 64-bit
    /// one, so the range of counts a caller can pass depends on the process architecture.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_set_thread_limit(nuint count);

    /// <summary>
    /// lore_shutdown takes no arguments at all, not even globals, and returns an int. Nothing in
    /// this class records whether it has been called, so its order relative to the other entry
    /// points is left to callers.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lore_shutdown();

    /// <summary>
    /// The result is a raw nint, so the marshaller does no conversion and frees nothing. The caller
    /// decides how to read the pointer-sized value, and the runtime never takes over any memory it
    /// may refer to.
    /// </summary>
    [DllImport(LORELIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern nint lore_version();
}
