/*
 * Holds a path and a heal flag for a verify state call in sequential layout. The path string is
 * disposed when replaced or when Dispose runs, while the flag is a byte that reads as true when
 * nonzero.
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
  public struct LoreRepositoryVerifyStateArgs : IDisposable
  {
    private LoreString path;
    private byte heal;

    public string Path
    {
      get => LoreString.ToNative(path);
      set
      {
        path.Dispose();
        path = value;
      }
    }
    public bool Heal
    {
      get => Convert.ToBoolean(heal);
      set => heal = Convert.ToByte(value);
    }
    public void Dispose()
    {
      path.Dispose();
    }
  }
}
