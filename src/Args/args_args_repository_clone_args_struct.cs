/*
 * Holds the inputs of a repository clone call in sequential layout. These are the URL, revision
 * and view strings; four mode flags; layer, layer metadata and prefetch strings; shared store
 * settings; a no-tracking flag; root file and dependency tag arrays; and dependency recursion
 * settings. String and array properties convert the stored value on each read and dispose the
 * replaced value on each write. Byte flags are exposed as bool. Dispose releases the nine owning
 * fields.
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
  /// <summary>
  /// Seventeen fields in an order native code depends on. Bytes are interleaved with strings, so
  /// moving any field shifts the offsets of those after it.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct LoreRepositoryCloneArgs : IDisposable
  {
    private LoreString repository_url;
    private LoreString revision;
    private LoreString view;
    /// <summary>
    /// Four consecutive one-byte flags; each property maps true to 1 and false to 0, and reads any
    /// nonzero byte as true.
    /// </summary>
    private byte bare;
    private byte virtually;
    private byte direct_file_write;
    private byte direct_file_io;
    private LoreString layer;
    private LoreString layer_metadata;
    private LoreString prefetch;
    /// <summary>
    /// UseSharedStore and SharedStorePath are set independently; this struct does not require a
    /// path when the flag is set.
    /// </summary>
    private byte use_shared_store;
    private LoreString shared_store_path;
    private byte no_tracking;
    private LoreStringArray root_files;
    private LoreStringArray dependency_tags;
    private byte dependency_recursive;
    /// <summary>
    /// Passed through as a raw uint with no range check in this struct.
    /// </summary>
    private uint dependency_depth_limit;

    public string RepositoryUrl
    {
      get => LoreString.ToNative(repository_url);
      set
      {
        repository_url.Dispose();
        repository_url = value;
      }
    }
    public string Revision
    {
      get => LoreString.ToNative(revision);
      set
      {
        revision.Dispose();
        revision = value;
      }
    }
    public string View
    {
      get => LoreString.ToNative(view);
      set
      {
        view.Dispose();
        view = value;
      }
    }
    public bool Bare
    {
      get => Convert.ToBoolean(bare);
      set => bare = Convert.ToByte(value);
    }
    public bool Virtually
    {
      get => Convert.ToBoolean(virtually);
      set => virtually = Convert.ToByte(value);
    }
    public bool DirectFileWrite
    {
      get => Convert.ToBoolean(direct_file_write);
      set => direct_file_write = Convert.ToByte(value);
    }
    public bool DirectFileIo
    {
      get => Convert.ToBoolean(direct_file_io);
      set => direct_file_io = Convert.ToByte(value);
    }
    public string Layer
    {
      get => LoreString.ToNative(layer);
      set
      {
        layer.Dispose();
        layer = value;
      }
    }
    public string LayerMetadata
    {
      get => LoreString.ToNative(layer_metadata);
      set
      {
        layer_metadata.Dispose();
        layer_metadata = value;
      }
    }
    public string Prefetch
    {
      get => LoreString.ToNative(prefetch);
      set
      {
        prefetch.Dispose();
        prefetch = value;
      }
    }
    public bool UseSharedStore
    {
      get => Convert.ToBoolean(use_shared_store);
      set => use_shared_store = Convert.ToByte(value);
    }
    public string SharedStorePath
    {
      get => LoreString.ToNative(shared_store_path);
      set
      {
        shared_store_path.Dispose();
        shared_store_path = value;
      }
    }
    public bool NoTracking
    {
      get => Convert.ToBoolean(no_tracking);
      set => no_tracking = Convert.ToByte(value);
    }
    /// <summary>
    /// ToNative is called on every read of RootFiles; nothing is cached in this struct.
    /// </summary>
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
    /// Releases the seven strings and two arrays; the seven bytes and the uint own nothing. Call it
    /// after the struct's last use.
    /// </summary>
    public void Dispose()
    {
      repository_url.Dispose();
      revision.Dispose();
      view.Dispose();
      layer.Dispose();
      layer_metadata.Dispose();
      prefetch.Dispose();
      shared_store_path.Dispose();
      root_files.Dispose();
      dependency_tags.Dispose();
    }
  }
}
