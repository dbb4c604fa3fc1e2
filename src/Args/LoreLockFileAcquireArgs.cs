/*
 * Holds the paths and branch for a lock acquire call: a Lore string array followed by a Lore
 * string, in the order native code reads them. Setters release replaced values, getters convert on
 * each read, and Dispose releases both fields.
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
  public struct LoreLockFileAcquireArgs : IDisposable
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
