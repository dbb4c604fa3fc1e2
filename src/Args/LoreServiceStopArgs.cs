/*
 * Stores All as a byte, so true becomes 1 and any nonzero byte reads back as true.
 */
namespace LoreVcs.Types.Args;

public struct LoreServiceStopArgs : IDisposable
{
    private byte all;

    public bool All
    {
        get => Convert.ToBoolean(all);
        set => all = Convert.ToByte(value);
    }

    public void Dispose()
    {

    }
}
