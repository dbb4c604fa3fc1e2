/*
 * Holds a single int, Unused, and no owned resources, so Dispose does nothing; sequential layout
 * gives the struct a four-byte native size.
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
  public struct LoreLayerListArgs : IDisposable
  {
    private int _unused;

    public int Unused
    {
      get => _unused;
      set => _unused = value;
    }
    public void Dispose()
    {
    }
  }
}
