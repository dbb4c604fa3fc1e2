/*
 * Holds the inputs of a file dependency list call: paths, a revision, two flags, tags and a depth
 * limit, laid out sequentially for native interop. String and array properties convert on each
 * read and dispose the previous value on each write. The flags are bytes and the limit is a plain
 * uint.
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
  public struct LoreFileDependencyListArgs : IDisposable
  {
    private LoreStringArray paths;
    private LoreString revision;
    /// <summary>
    /// A byte field takes exactly one byte in the layout. Recursive and Reverse map it to bool,
    /// writing 0 or 1 and reading any nonzero value as true.
    /// </summary>
    private byte recursive;
    private byte reverse;
    private LoreStringArray tags;
    private uint depth_limit;

    public string[] Paths
    {
      get => LoreStringArray.ToNative(paths);
      set
      {
        paths.Dispose();
        paths = value;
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
    public bool Recursive
    {
      get => Convert.ToBoolean(recursive);
      set => recursive = Convert.ToByte(value);
    }
    public bool Reverse
    {
      get => Convert.ToBoolean(reverse);
      set => reverse = Convert.ToByte(value);
    }
    public string[] Tags
    {
      get => LoreStringArray.ToNative(tags);
      set
      {
        tags.Dispose();
        tags = value;
      }
    }
    public uint DepthLimit
    {
      get => depth_limit;
      set => depth_limit = value;
    }
    /// <summary>
    /// Only the three string-holding fields are released; the bytes and the uint own nothing.
    /// </summary>
    public void Dispose()
    {
      paths.Dispose();
      revision.Dispose();
      tags.Dispose();
    }
  }
}
