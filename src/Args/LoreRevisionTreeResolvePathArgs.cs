/*
 * Carries a path to resolve inside the revision tree given by Id and Handle. Path is held as a
 * LoreString; its setter releases the old value before replacing it, and Dispose releases the
 * current one.
 */
namespace LoreVcs.Types.Args;

public struct LoreRevisionTreeResolvePathArgs : IDisposable
{
    private ulong id;
    private LoreRevisionTree handle;
    private LoreString path;

    public ulong Id
    {
        get => id;
        set => id = value;
    }

    public LoreRevisionTree Handle
    {
        get => handle;
        set => handle = value;
    }

    public string Path
    {
        get => LoreString.ToNative(path);
        set
        {
            path.Dispose();
            path = (LoreString)value;
        }
    }

    public void Dispose()
    {
        path.Dispose();
    }
}
