/*
 * Holds the address and path for a file obliterate call in sequential layout, matching the field
 * order native code reads. Setters release the previous string before storing the new one, and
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
  public struct LoreFileObliterateArgs : IDisposable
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
