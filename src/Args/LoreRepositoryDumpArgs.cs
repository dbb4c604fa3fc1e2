/*
 * Holds a revision, a path and a maximum depth for a repository dump call in sequential layout.
 * The two strings convert on read, are disposed when replaced, and are released by Dispose.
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
  public struct LoreRepositoryDumpArgs : IDisposable
  {
    private LoreString revision;
    private LoreString path;
    /// <summary>
    /// nuint is pointer-sized, 4 bytes in a 32-bit process and 8 in a 64-bit one.
    /// </summary>
    private nuint max_depth;

    public string Revision
    {
      get => LoreString.ToNative(revision);
      set
      {
        revision.Dispose();
        revision = value;
      }
    }
    public string Path
    {
      get => LoreString.ToNative(path);
      set
      {
        path.Dispose();
        path = value;
      }
    }
    public nuint MaxDepth
    {
      get => max_depth;
      set => max_depth = value;
    }
    public void Dispose()
    {
      revision.Dispose();
      path.Dispose();
    }
  }
}
