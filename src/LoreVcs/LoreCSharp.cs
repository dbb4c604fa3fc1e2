using System.Runtime.CompilerServices;
using LoreVcs.Types.Args;
using LoreVcs.Types;
using System.Runtime.InteropServices;
using LoreVcs.Interop;
using System.Threading.Tasks;

namespace LoreVcs {
	// Return TaskCompletionSource<int> since the caller creates the TCS inside the function but should only await it on the calling thread.
	public delegate TaskCompletionSource<int> LoreFunctionAsync<LoreArgs>(in LoreGlobalArgs globalArgs, in LoreArgs args, LoreEventCallbackConfig callback);
	/// <summary>
	/// The synchronous form returns the native status code directly; events still flow through the
	/// callback during the call.
	/// </summary>
	public delegate int LoreFunction<LoreArgs>(in LoreGlobalArgs globalArgs, in LoreArgs args, LoreEventCallbackConfig callback);
}

namespace LoreVcs.Types {
	/// <summary>
	/// Public callback form: receives the translated event plus the caller's own context, not the
	/// handle key passed to native code.
	/// </summary>
	public delegate void LoreCallback(LoreVcs.Types.Events.LoreEventFFI loreEvent, ulong userContext);

	/// <summary>
	/// Cdecl must match the native side's calling convention; a mismatch corrupts the stack when
	/// the callback is invoked.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void LoreInternalCallback(LoreVcs.Types.Events._LoreEvent* loreEvent, ulong userContext);

	/// <summary>
	/// Field order and types must match the native struct layout exactly, since this struct is
	/// passed by value across the boundary.
	/// </summary>
	internal unsafe struct _LoreEventCallbackConfig { public ulong userContext; public LoreInternalCallback func; };

}

namespace LoreVcs.Types.Enums {
    // Branch criteria location
	public enum LoreBranchLocation : uint {
		LOCAL = 0,
		REMOTE = 1,
	};

	// Status codes returned on Lore functions.
	public enum LoreErrorCode : uint {
		/// No Error
		NONE = 0,
		/// An invalid argument was passed.
		INVALID_ARGUMENTS = 1,
		/// A specified remote address (repository name, workspace name, Lore URI) was not found in the target service.
		ADDRESS_NOT_FOUND = 2,
		/// An internal error occurred.
		INTERNAL = 3,
		/// The service has signalled the client that it is overloaded and should be shut down.
		SLOW_DOWN = 4,
	};
}
