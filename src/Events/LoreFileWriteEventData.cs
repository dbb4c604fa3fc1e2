/*
 * Carries the path of a written file. The wrapper decodes Path from the struct's LoreString on
 * each read, after checking that it is undisposed and the pointer nonzero. Clone stores that
 * string in a record tagged FILE_WRITE that needs no pointer.
 */
namespace LoreVcs.Types.Events
{
    using System;
    using System.Runtime.InteropServices;
    using LoreVcs.Types.Enums;

    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreFileWriteEventData
    {
        /** Path */
        private LoreString path;

        public string Path => LoreString.ToNative(this.path);
    }

    public sealed unsafe class LoreFileWriteEventDataFFI : IDisposable
    {
        private _LoreFileWriteEventData* loreEvent;
        private bool disposed;

        private LoreFileWriteEventDataFFI(_LoreFileWriteEventData* input)
        {
            this.loreEvent = input;
        }

        internal static LoreFileWriteEventDataFFI From(_LoreFileWriteEventData* input)
        {
            return new LoreFileWriteEventDataFFI(input);
        }
        /// <summary>
        /// Shared guard: throws ObjectDisposedException after Dispose or when the pointer is zero.
        /// </summary>
        private void VerifyPropertyAccess()
        {
            if (this.disposed || (nint)this.loreEvent == 0)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
            }
        }
        public string Path
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).Path;
            }
        }

        /// <summary>
        /// Fails after Dispose, since it reads Path through the guarded getter.
        /// </summary>
        public LoreFileWriteEventData Clone()
        {
            this.VerifyPropertyAccess();
            return new LoreFileWriteEventData
            {
                Path = this.Path,
            };
        }

        public void Dispose()
        {
            this.disposed = true;
        }
    }

    public sealed class LoreFileWriteEventData : LoreEvent
    {
        /// <summary>
        /// Empty by default, so the property is never null on a new record.
        /// </summary>
        public string Path { get; set; } = string.Empty;

        public LoreFileWriteEventData()
            : base(LoreEventTag.FILE_WRITE)
        {
        }
    }
}
