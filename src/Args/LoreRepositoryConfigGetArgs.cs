/*
 * Holds one configuration key as a LoreString, converted to and from string by Key; Dispose
 * releases it.
 */
namespace LoreVcs.Types.Args;

public struct LoreRepositoryConfigGetArgs : IDisposable
{
    private LoreString key;

    public string Key
    {
        get => LoreString.ToNative(key);
        set
        {
            key.Dispose();
            key = (LoreString)value;
        }
    }

    public void Dispose()
    {
        key.Dispose();
    }
}
