/*
 * Wraps the path array for a revert restart call as one Lore string array. It is converted on each
 * read, disposed before a new array is stored, and released by Dispose.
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
  public struct LoreRevisionRevertRestartArgs : IDisposable
  {
    private LoreStringArray paths;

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
      paths.Dispose();
    }
  }
}
