/*
 * Holds the source revision, target revision and path list for a revision diff call, laid out
 * sequentially. String and array properties convert on each read and release the old value on each
 * write, and Dispose releases all three.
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
  public struct LoreRevisionDiffArgs : IDisposable
  {
    /// <summary>
    /// Source comes before target in the layout, so swapping these two fields would swap the
    /// revisions as native code sees them.
    /// </summary>
    private LoreString revision_source;
    private LoreString revision_target;
    private LoreStringArray paths;

    public string RevisionSource
    {
      get => LoreString.ToNative(revision_source);
      set
      {
        revision_source.Dispose();
        revision_source = value;
      }
    }
    public string RevisionTarget
    {
      get => LoreString.ToNative(revision_target);
      set
      {
        revision_target.Dispose();
        revision_target = value;
      }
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
    public void Dispose()
    {
      revision_source.Dispose();
      revision_target.Dispose();
      paths.Dispose();
    }
  }
}
