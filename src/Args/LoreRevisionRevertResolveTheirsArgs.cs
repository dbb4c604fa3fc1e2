/*
 * Holds the paths to resolve with the other side as a LoreStringArray; the setter releases the old
 * array before replacing it, and Dispose releases the current one.
 */
namespace LoreVcs.Types.Args;

public struct LoreRevisionRevertResolveTheirsArgs : IDisposable
{
    private LoreStringArray paths;

    public string[] Paths
    {
        get => LoreStringArray.ToNative(paths);
        set
        {
            paths.Dispose();
            paths = (LoreStringArray)value;
        }
    }

    public void Dispose()
    {
        paths.Dispose();
    }
}
