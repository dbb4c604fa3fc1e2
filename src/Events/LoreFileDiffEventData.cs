/*
 * Reports a file diff: the path, the patch text and the file action. Memory filled outside the
 * managed code is read through a sequential struct. The wrapper checks that it is undisposed and
 * the pointer nonzero before each read, and it decodes Path and Patch from LoreString on every
 * access. Clone gathers all three into a managed record tagged FILE_DIFF, which holds only strings
 * and an enum value.
 */
namespace LoreVcs.Types.Events
{
    using System;
    using System.Runtime.InteropServices;
    using LoreVcs.Types.Enums;

    /// <summary>
    /// Field order is the memory order: two LoreStrings, then the LoreFileAction value; reordering
    /// them misreads every later field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreFileDiffEventData
    {
        /** Path */
        private LoreString path;
        /** Diff patch */
        private LoreString patch;
        /** Diff patch action */
        private LoreFileAction action;

        public string Path => LoreString.ToNative(this.path);
        public string Patch => LoreString.ToNative(this.patch);
        public LoreFileAction Action => this.action;
    }

    public sealed unsafe class LoreFileDiffEventDataFFI : IDisposable
    {
        private _LoreFileDiffEventData* loreEvent;
        private bool disposed;

        private LoreFileDiffEventDataFFI(_LoreFileDiffEventData* input)
        {
            this.loreEvent = input;
        }

        internal static LoreFileDiffEventDataFFI From(_LoreFileDiffEventData* input)
        {
            return new LoreFileDiffEventDataFFI(input);
        }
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
        /// The patch is decoded anew on each read, so a caller that needs it more than once should
        /// keep the returned string.
        /// </summary>
        public string Patch
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).Patch;
            }
        }
        public LoreFileAction Action
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).Action;
            }
        }

        public LoreFileDiffEventData Clone()
        {
            this.VerifyPropertyAccess();
            return new LoreFileDiffEventData
            {
                Path = this.Path,
                Patch = this.Patch,
                Action = this.Action,
            };
        }

        public void Dispose()
        {
            this.disposed = true;
        }
    }

    public sealed class LoreFileDiffEventData : LoreEvent
    {
        public LoreFileAction Action { get; set; }

        public string Path { get; set; } = string.Empty;
        /// <summary>
        /// Both strings default to empty rather than null for records built outside Clone.
        /// </summary>
        public string Patch { get; set; } = string.Empty;

        public LoreFileDiffEventData()
            : base(LoreEventTag.FILE_DIFF)
        {
        }
    }
}
