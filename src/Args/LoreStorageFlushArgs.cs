/*
 * Wraps the store handle to flush; Dispose leaves that handle alone.
 */
namespace LoreVcs.Types.Args;

public struct LoreStorageFlushArgs : IDisposable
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
