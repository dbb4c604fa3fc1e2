/*
 * Passes the file path of a native cherry-pick-conflict-file event to managed code. The struct
 * holds a LoreString. The FFI wrapper converts it to a .NET string through LoreString.ToNative on
 * each Path read. Clone stores that string in a LoreCherryPickConflictFileEventData, which stays
 * usable after the wrapper is disposed.
 */
using LoreVcs.Types.Enums;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _LoreCherryPickConflictFileEventData
    {
        private LoreString path;

        /// <summary>
        /// ToNative runs on every access, so each read of Path converts the native string again
        /// rather than caching a result.
        /// </summary>
        public string Path => LoreString.ToNative(path);
    }

    public sealed class LoreCherryPickConflictFileEventDataFFI : IDisposable
    {
        unsafe private _LoreCherryPickConflictFileEventData* loreEvent;

        private bool disposed = false;

        unsafe private LoreCherryPickConflictFileEventDataFFI(_LoreCherryPickConflictFileEventData* input)
        {
            loreEvent = input;
        }

        internal static unsafe LoreCherryPickConflictFileEventDataFFI From(_LoreCherryPickConflictFileEventData* input)
        {
            return new LoreCherryPickConflictFileEventDataFFI(input);
        }

        unsafe private void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
            }
        }

        public unsafe string Path
        {
            get
            {
                VerifyPropertyAccess();
                return loreEvent->Path;
            }
        }

        // Creates a deep copy of the LoreEventFFI data.
        // This MUST be called if you want to keep the event data alive past this call.
        public LoreCherryPickConflictFileEventData Clone()
        {
            // The check precedes the Path getter, which repeats it; a disposed or null-pointer
            // wrapper throws before any native data is converted.
            VerifyPropertyAccess();
            return new LoreCherryPickConflictFileEventData()
            {
                Path = this.Path,
            };
        }

        public void Dispose()
        {
            disposed = true;
        }
    }

    public sealed class LoreCherryPickConflictFileEventData : LoreEvent
    {
        /// <summary>
        /// Starts as an empty string, so a directly constructed event never has a null Path.
        /// </summary>
        public string Path { get; set; } = string.Empty;
        public LoreCherryPickConflictFileEventData() : base(Enums.LoreEventTag.CHERRY_PICK_CONFLICT_FILE)
        {
        }
    }
}
