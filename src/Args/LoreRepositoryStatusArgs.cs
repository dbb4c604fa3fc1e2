/*
 * Holds the inputs of a repository status call: seven one-byte flags followed by a path array, in
 * sequential layout. Each flag property maps bool to a byte and back. The Paths property converts
 * on each read and disposes the old array on each write.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection.Metadata;
using System.Reflection.Metadata.Ecma335;

using LoreVcs.Types.Enums;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Args
{
  [StructLayout(LayoutKind.Sequential)]
  public struct LoreRepositoryStatusArgs : IDisposable
  {
    /// <summary>
    /// Changing the number or order of these seven bytes shifts the offset of paths that native
    /// code reads.
    /// </summary>
    private byte staged;
    private byte scan;
    private byte check_dirty;
    private byte reset;
    private byte sync_point;
    private byte revision_only;
    private byte count;
    private LoreStringArray paths;

    public bool Staged
    {
      get => Convert.ToBoolean(staged);
      set => staged = Convert.ToByte(value);
    }
    public bool Scan
    {
      get => Convert.ToBoolean(scan);
      set => scan = Convert.ToByte(value);
    }
    public bool CheckDirty
    {
      get => Convert.ToBoolean(check_dirty);
      set => check_dirty = Convert.ToByte(value);
    }
    public bool Reset
    {
      get => Convert.ToBoolean(reset);
      set => reset = Convert.ToByte(value);
    }
    public bool SyncPoint
    {
      get => Convert.ToBoolean(sync_point);
      set => sync_point = Convert.ToByte(value);
    }
    public bool RevisionOnly
    {
      get => Convert.ToBoolean(revision_only);
      set => revision_only = Convert.ToByte(value);
    }
    public bool Count
    {
      get => Convert.ToBoolean(count);
      set => count = Convert.ToByte(value);
    }
    public string[] Paths
    {
      get => LoreStringArray.ToNative(paths);
      set
      {
        paths.Dispose();
        paths = value;
      }
    }
    /// <summary>
    /// Only paths owns memory; the flags are plain bytes.
    /// </summary>
    public void Dispose()
    {
      paths.Dispose();
    }
  }
}
