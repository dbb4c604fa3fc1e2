/*
 * Carries the inputs of a file dependency remove call, with the same five array fields as the add
 * arguments but no force flag. Every getter converts the stored value to a managed array on each
 * read. Every setter disposes the old value before storing the new one, so a replaced value is
 * released at once.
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
  /// Sequential layout makes field order part of the contract with native code; keep the five
  /// fields in this order.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct LoreFileDependencyRemoveArgs : IDisposable
  {
    private LoreStringArray paths;
    private LoreStringArray dependencies;
    private LoreStringArray tags;
    private LoreUint32Array dep_counts;
    private LoreUint32Array tag_counts;

    public string[] Paths
    {
      get => LoreStringArray.ToNative(paths);
      set
      {
        paths.Dispose();
        paths = value;
      }
    }
    public string[] Dependencies
    {
      get => LoreStringArray.ToNative(dependencies);
      set
      {
        dependencies.Dispose();
        dependencies = value;
      }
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
    public uint[] DepCounts
    {
      get => LoreUint32Array.ToNative(dep_counts);
      set
      {
        dep_counts.Dispose();
        dep_counts = value;
      }
    }
    public uint[] TagCounts
    {
      get => LoreUint32Array.ToNative(tag_counts);
      set
      {
        tag_counts.Dispose();
        tag_counts = value;
      }
    }
    /// <summary>
    /// Releases all five arrays; call it after the struct's last use.
    /// </summary>
    public void Dispose()
    {
      paths.Dispose();
      dependencies.Dispose();
      tags.Dispose();
      dep_counts.Dispose();
      tag_counts.Dispose();
    }
  }
}
