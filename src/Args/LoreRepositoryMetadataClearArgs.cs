/*
 * Holds the metadata keys to clear as a LoreStringArray behind a string[] property; the setter
 * releases the old array first and Dispose releases the current one.
 */
namespace LoreVcs.Types.Args;

public struct LoreRepositoryMetadataClearArgs : IDisposable
{
    private LoreStringArray keys;

    public string[] Keys
    {
        get => LoreStringArray.ToNative(keys);
        set
        {
            keys.Dispose();
            keys = (LoreStringArray)value;
        }
    }

    public void Dispose()
    {
        keys.Dispose();
    }
}
