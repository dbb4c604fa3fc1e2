/*
 * Exposes the path of a native cherry-pick-unresolve-file event. The internal struct holds a
 * LoreString. The FFI wrapper turns it into a .NET string through LoreString.ToNative on every
 * Path read, once it has checked that it is not disposed. Clone keeps that string in a
 * LoreCherryPickUnresolveFileEventData.
 */
using LoreVcs.Types.Enums;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _LoreCherryPickUnresolveFileEventData
    {
        private LoreString path;

        /// <summary>
        /// No result is cached: each call converts the native string again, so it must still be
        /// readable at that moment.
        /// </summary>
        public string Path => LoreString.ToNative(path);
    }

    public sealed class LoreCherryPickUnresolveFileEventDataFFI : IDisposable
    {
        unsafe private _LoreCherryPickUnresolveFileEventData* loreEvent;

        private bool disposed = false;

        unsafe private LoreCherryPickUnresolveFileEventDataFFI(_LoreCherryPickUnresolveFileEventData* input)
        {
            loreEvent = input;
        }

        internal static unsafe LoreCherryPickUnresolveFileEventDataFFI From(_LoreCherryPickUnresolveFileEventData* input)
        {
            return new LoreCherryPickUnresolveFileEventDataFFI(input);
        }

        /// <summary>
        /// A null pointer is reported with the same ObjectDisposedException as a disposed wrapper.
        /// </summary>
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
        public LoreCherryPickUnresolveFileEventData Clone()
        {
            // The first check stops a disposed wrapper before Path converts anything; Path then
            // checks again.
            VerifyPropertyAccess();
            return new LoreCherryPickUnresolveFileEventData()
            {
                Path = this.Path,
            };
        }

        public void Dispose()
        {
            disposed = true;
        }
    }

    public sealed class LoreCherryPickUnresolveFileEventData : LoreEvent
    {
        /// <summary>
        /// Empty by default, so Path is never null on a directly created event.
        /// </summary>
        public string Path { get; set; } = string.Empty;
        public LoreCherryPickUnresolveFileEventData() : base(Enums.LoreEventTag.CHERRY_PICK_UNRESOLVE_FILE)
        {
        }
    }
}
