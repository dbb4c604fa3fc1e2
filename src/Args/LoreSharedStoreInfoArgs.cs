/*
 * Carries a single int, read and written through Unused, as shared-store-info arguments; Dispose
 * is empty.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreSharedStoreInfoArgs : IDisposable
{
    private int _unused;

    public int Unused
    {
        get => _unused;

        set => _unused = value;
    }

    public void Dispose()
    {

    }
}
