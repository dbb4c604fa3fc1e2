/*
 * Holds the inputs of a repository create call: URL, description and id strings, a
 * use_shared_store byte, and a shared store path, in sequential layout. Strings convert on read
 * and are disposed when replaced. The flag maps true and false to 1 and 0.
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
  public struct LoreRepositoryCreateArgs : IDisposable
  {
    private LoreString repository_url;
    private LoreString description;
    private LoreString id;
    /// <summary>
    /// This byte sits between two Lore strings, so moving it changes the offsets native code uses
    /// for the fields after it.
    /// </summary>
    private byte use_shared_store;
    private LoreString shared_store_path;

    public string RepositoryUrl
    {
      get => LoreString.ToNative(repository_url);
      set
      {
        repository_url.Dispose();
        repository_url = value;
      }
    }
    public string Description
    {
      get => LoreString.ToNative(description);
      set
      {
        description.Dispose();
        description = value;
      }
    }
    public string Id
    {
      get => LoreString.ToNative(id);
      set
      {
        id.Dispose();
        id = value;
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
    /// <summary>
    /// Releases the four strings; the flag byte owns nothing.
    /// </summary>
    public void Dispose()
    {
      repository_url.Dispose();
      description.Dispose();
      id.Dispose();
      shared_store_path.Dispose();
    }
  }
}
