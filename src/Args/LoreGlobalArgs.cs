/*
 * Holds three string wrappers followed by byte flags and uint and ulong values, all in sequential
 * layout. Bool properties store true as 1 and false as 0 in single bytes, any nonzero byte reads
 * back as true, and numeric properties copy their fields straight through. The string setters
 * dispose the previous wrapper before storing the cast of the new value. Dispose disposes only the
 * three string wrappers, since the other fields own nothing. Field order and field types fix the
 * layout, so reordering or retyping a field changes it.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreGlobalArgs : IDisposable
{
    private LoreString repository_path;
    private LoreString correlation_id;
    private LoreString identity;
    /// <summary>
    /// Flags are byte fields, not bool fields, which the marshaller turns into four-byte values by
    /// default.
    /// </summary>
    private byte force;
    private byte offline;
    private byte local;
    private byte remote;
    private byte dry_run;
    private byte no_atime;
    /// <summary>
    /// After the six byte flags, sequential layout pads as needed so this uint starts on a
    /// four-byte boundary.
    /// </summary>
    private uint max_connections;
    private uint search_limit;
    private byte search_nearest;
    private byte gc;
    private byte in_memory;
    /// <summary>
    /// Unsigned 64-bit limit; padding may follow the two byte flags before it so this field gets
    /// the alignment the platform requires.
    /// </summary>
    private ulong file_count_limit;
    private ulong file_size_limit;
    private ulong compress_task_limit;
    private byte store_keep_alive;
    private ulong store_keep_alive_seconds;
    private byte sync_data;
    private byte cache;
    
    public string RepositoryPath { get => LoreString.ToNative(repository_path); set { repository_path.Dispose(); repository_path = (LoreString)value; } }
    public string CorrelationId { get => LoreString.ToNative(correlation_id); set { correlation_id.Dispose(); correlation_id = (LoreString)value; } }
    public string Identity { get => LoreString.ToNative(identity); set { identity.Dispose(); identity = (LoreString)value; } }
    public bool Force { get => Convert.ToBoolean(force); set => force = Convert.ToByte(value); }
    public bool Offline { get => Convert.ToBoolean(offline); set => offline = Convert.ToByte(value); }
    public bool Local { get => Convert.ToBoolean(local); set => local = Convert.ToByte(value); }
    public bool Remote { get => Convert.ToBoolean(remote); set => remote = Convert.ToByte(value); }
    public bool DryRun { get => Convert.ToBoolean(dry_run); set => dry_run = Convert.ToByte(value); }
    public bool NoAtime { get => Convert.ToBoolean(no_atime); set => no_atime = Convert.ToByte(value); }
    public uint MaxConnections { get => max_connections; set => max_connections = value; }
    public uint SearchLimit { get => search_limit; set => search_limit = value; }
    public bool SearchNearest { get => Convert.ToBoolean(search_nearest); set => search_nearest = Convert.ToByte(value); }
    public bool Gc { get => Convert.ToBoolean(gc); set => gc = Convert.ToByte(value); }
    public bool InMemory { get => Convert.ToBoolean(in_memory); set => in_memory = Convert.ToByte(value); }
    public ulong FileCountLimit { get => file_count_limit; set => file_count_limit = value; }
    public ulong FileSizeLimit { get => file_size_limit; set => file_size_limit = value; }
    public ulong CompressTaskLimit { get => compress_task_limit; set => compress_task_limit = value; }
    public bool StoreKeepAlive { get => Convert.ToBoolean(store_keep_alive); set => store_keep_alive = Convert.ToByte(value); }
    /// <summary>
    /// Plain copy of the field with no range check, so any ulong value passes through unchanged.
    /// </summary>
    public ulong StoreKeepAliveSeconds { get => store_keep_alive_seconds; set => store_keep_alive_seconds = value; }
    public bool SyncData { get => Convert.ToBoolean(sync_data); set => sync_data = Convert.ToByte(value); }
    public bool Cache { get => Convert.ToBoolean(cache); set => cache = Convert.ToByte(value); }

    public void Dispose()
    {
        repository_path.Dispose();
        correlation_id.Dispose();
        identity.Dispose();
    }
}
