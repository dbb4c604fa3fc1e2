/*
 * Carries the inputs of a file dependency add call in a struct whose sequential layout fixes the
 * field order for native interop. Each array property converts between a managed array and the
 * stored Lore array type. Reads convert on every access, and writes dispose the old value before
 * storing the new one. Force is kept as a byte. Dispose releases the five array fields; call it
 * once the struct is no longer needed.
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
  /// Sequential layout keeps these fields in declaration order, so reordering, adding or removing a
  /// field changes what the native side reads.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct LoreFileDependencyAddArgs : IDisposable
  {
    private LoreStringArray paths;
    private LoreStringArray dependencies;
    private LoreStringArray tags;
    private LoreUint32Array dep_counts;
    private LoreUint32Array tag_counts;
    private byte force;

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
    /// Any nonzero stored byte reads as true; the setter writes only 1 or 0.
    /// </summary>
    public bool Force
    {
      get => Convert.ToBoolean(force);
      set => force = Convert.ToByte(value);
    }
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
