/*
 * Blittable pointer-and-count pair, laid out in declaration order for native interop.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
internal struct _LoreRepositoryVerifyFragmentMatchEventDataArray
{
    public nint ptr;
    public nuint count;
}
