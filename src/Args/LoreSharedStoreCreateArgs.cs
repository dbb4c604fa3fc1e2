/*
 * Holds a remote URL, a local path and a make-default flag. Both strings are LoreStrings, which
 * each setter releases before replacing and which Dispose releases. MakeDefault is stored as a
 * byte: true is written as 1, false as 0, and any nonzero byte reads back as true.
 */
namespace LoreVcs.Types.Args;

public struct LoreSharedStoreCreateArgs : IDisposable
{
    private LoreString remote_url;
    private LoreString path;
    private byte make_default;

    public string RemoteUrl
    {
        get => LoreString.ToNative(remote_url);
        set
        {
            remote_url.Dispose();
            remote_url = (LoreString)value;
        }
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

    public bool MakeDefault
    {
        get => Convert.ToBoolean(make_default);
        set => make_default = Convert.ToByte(value);
    }

    public void Dispose()
    {
        remote_url.Dispose();
        path.Dispose();
    }
}
