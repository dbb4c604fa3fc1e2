/*
 * Wraps the store handle to close; Dispose leaves that handle alone.
 */
namespace LoreVcs.Types.Args;

public struct LoreStorageCloseArgs : IDisposable
{
    private LoreStore handle;

    public LoreStore Handle
    {
        get => handle;
        set => handle = value;
    }

    public void Dispose()
    {

    }
}
