/*
 * Holds the paths to resolve as a LoreStringArray behind a string[] property; the setter releases
 * the old array before storing the new one, and Dispose releases it.
 */
namespace LoreVcs.Types.Args;

public struct LoreRevisionRevertResolveArgs : IDisposable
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
