/*
 * Holds an address and a path for a file dump call as two sequentially laid out Lore strings. Each
 * property converts on read and disposes the previous value on write, and Dispose releases both.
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
  public struct LoreFileDumpArgs : IDisposable
  {
    private LoreString address;
    private LoreString path;

    public string Address
    {
      get => LoreString.ToNative(address);
      set
      {
        address.Dispose();
        address = value;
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
    public void Dispose()
    {
      address.Dispose();
      path.Dispose();
    }
  }
}
