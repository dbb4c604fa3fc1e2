/*
 * Carries a single int, read and written through Unused, as update-path arguments; Dispose has
 * nothing to release.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreRepositoryUpdatePathArgs : IDisposable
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
