/*
 * Holds Enabled as a byte, writing true as 1 and reading any nonzero byte as true.
 */
namespace LoreVcs.Types.Args;

public struct LoreSharedStoreSetUseAutomaticallyArgs : IDisposable
{
    private byte enabled;

    public bool Enabled
    {
        get => Convert.ToBoolean(enabled);
        set => enabled = Convert.ToByte(value);
    }

    public void Dispose()
    {

    }
}
