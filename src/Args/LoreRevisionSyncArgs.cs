/*
 * Holds the inputs of a revision sync call in sequential layout: a revision, two flags, root file
 * and dependency tag arrays, a recursive flag and a depth limit. String and array properties
 * convert on each read and dispose replaced values on write. Flags map bool to 0 or 1 and back.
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
  public struct LoreRevisionSyncArgs : IDisposable
  {
    private LoreString revision;
    private byte forward_changes;
    private byte reset;
    private LoreStringArray root_files;
    private LoreStringArray dependency_tags;
    private byte dependency_recursive;
    /// <summary>
    /// A plain uint stored as is; no range check is applied here, so 0 and uint.MaxValue both pass
    /// through unchanged.
    /// </summary>
    private uint dependency_depth_limit;

    public string Revision
    {
      get => LoreString.ToNative(revision);
      set
      {
        revision.Dispose();
        revision = value;
      }
    }
    public bool ForwardChanges
    {
      get => Convert.ToBoolean(forward_changes);
      set => forward_changes = Convert.ToByte(value);
    }
    public bool Reset
    {
      get => Convert.ToBoolean(reset);
      set => reset = Convert.ToByte(value);
    }
    public string[] RootFiles
    {
      get => LoreStringArray.ToNative(root_files);
      set
      {
        root_files.Dispose();
        root_files = value;
      }
    }
    public string[] DependencyTags
    {
      get => LoreStringArray.ToNative(dependency_tags);
      set
      {
        dependency_tags.Dispose();
        dependency_tags = value;
      }
    }
    public bool DependencyRecursive
    {
      get => Convert.ToBoolean(dependency_recursive);
      set => dependency_recursive = Convert.ToByte(value);
    }
    public uint DependencyDepthLimit
    {
      get => dependency_depth_limit;
      set => dependency_depth_limit = value;
    }
    /// <summary>
    /// Releases the three owning fields; the bytes and the uint need no cleanup.
    /// </summary>
    public void Dispose()
    {
      revision.Dispose();
      root_files.Dispose();
      dependency_tags.Dispose();
    }
  }
}
