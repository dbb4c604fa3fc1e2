/*
 * Gathers the options for opening storage: a repository path, an in-memory flag, an optional
 * remote configuration with a byte that says whether it is present, and cache targets given in
 * bytes and in fragments. Sequential layout keeps the fields in declaration order. Dispose
 * releases only the path string, and RemoteConfig is stored as given.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreStorageOpenArgs : IDisposable
{
    private LoreString repository_path;
    private byte in_memory;
    private LoreStorageRemoteConfig remote_config;
    /// <summary>
    /// Marks whether remote_config holds a value. Bools pass through Convert.ToByte, so true is
    /// stored as 1 and false as 0, and any nonzero byte reads back as true.
    /// </summary>
    private byte has_remote_config;
    private ulong cache_target_bytes;
    private ulong cache_target_fragments;

    public string RepositoryPath
    {
        get => LoreString.ToNative(repository_path);
        set
        {
            repository_path.Dispose();
            repository_path = (LoreString)value;
        }
    }

    public bool InMemory
    {
        get => Convert.ToBoolean(in_memory);
        set => in_memory = Convert.ToByte(value);
    }

    public LoreStorageRemoteConfig RemoteConfig
    {
        get => remote_config;
        set => remote_config = value;
    }

    public bool HasRemoteConfig
    {
        get => Convert.ToBoolean(has_remote_config);
        set => has_remote_config = Convert.ToByte(value);
    }

    public ulong CacheTargetBytes
    {
        get => cache_target_bytes;
        set => cache_target_bytes = value;
    }

    public ulong CacheTargetFragments
    {
        get => cache_target_fragments;
        set => cache_target_fragments = value;
    }

    public void Dispose()
    {
        repository_path.Dispose();
    }
}
