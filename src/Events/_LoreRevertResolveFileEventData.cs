/*
 * Native layout of a revert-resolve-file event: a single LoreString path, read as a .NET string
 * through LoreString.ToNative.
 */
using LoreVcs.Types.Enums;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _LoreRevertResolveFileEventData
    {
        private LoreString path;

        public string Path => LoreString.ToNative(path);
    }
}
