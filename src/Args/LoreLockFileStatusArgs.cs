/*
 * Holds a path array and a branch string for a lock status call in sequential layout. Assigning
 * either property disposes the value it replaces, reading converts the stored value each time, and
 * Dispose releases both.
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
  public struct LoreLockFileStatusArgs : IDisposable
  {
    private LoreStringArray paths;
    private LoreString branch;

    public string[] Paths
    {
      get => LoreStringArray.ToNative(paths);
      set
      {
        paths.Dispose();
        paths = value;
      }
    }
    public string Branch
    {
      get => LoreString.ToNative(branch);
      set
      {
        branch.Dispose();
        branch = value;
      }
    }
    public void Dispose()
    {
      paths.Dispose();
      branch.Dispose();
    }
  }
}
