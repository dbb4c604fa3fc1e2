/*
 * Exposes the path of a native cherry-pick-resolve-file event. The internal struct keeps the
 * native LoreString, and the FFI wrapper converts it on demand through LoreString.ToNative while
 * it is still undisposed. Clone places the resulting string into a
 * LoreCherryPickResolveFileEventData tagged CHERRY_PICK_RESOLVE_FILE.
 */
using LoreVcs.Types.Enums;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _LoreCherryPickResolveFileEventData
    {
        private LoreString path;

        /// <summary>
        /// Conversion happens on each read, not when the struct is created, so Path depends on the
        /// native string still being valid.
        /// </summary>
        public string Path => LoreString.ToNative(path);
    }

    public sealed class LoreCherryPickResolveFileEventDataFFI : IDisposable
    {
        unsafe private _LoreCherryPickResolveFileEventData* loreEvent;

        private bool disposed = false;

        unsafe private LoreCherryPickResolveFileEventDataFFI(_LoreCherryPickResolveFileEventData* input)
        {
            loreEvent = input;
        }

        internal static unsafe LoreCherryPickResolveFileEventDataFFI From(_LoreCherryPickResolveFileEventData* input)
        {
            return new LoreCherryPickResolveFileEventDataFFI(input);
        }

        /// <summary>
        /// Throws for both a disposed wrapper and a null pointer, so neither case reaches the
        /// dereference in Path.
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
        public LoreCherryPickResolveFileEventData Clone()
        {
            VerifyPropertyAccess();
            return new LoreCherryPickResolveFileEventData()
            {
                Path = this.Path,
            };
        }

        public void Dispose()
        {
            disposed = true;
        }
    }

    public sealed class LoreCherryPickResolveFileEventData : LoreEvent
    {
        /// <summary>
        /// Defaults to an empty string instead of null when the event is built without Clone.
        /// </summary>
        public string Path { get; set; } = string.Empty;
        public LoreCherryPickResolveFileEventData() : base(Enums.LoreEventTag.CHERRY_PICK_RESOLVE_FILE)
        {
        }
    }
}
