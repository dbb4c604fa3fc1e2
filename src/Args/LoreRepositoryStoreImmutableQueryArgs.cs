/*
 * Holds an address string and a recurse flag for an immutable store query call. Address converts
 * on read and disposes the replaced string on write, Recurse stores 1 or 0, and Dispose releases
 * only the address.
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
  public struct LoreRepositoryStoreImmutableQueryArgs : IDisposable
  {
    private LoreString address;
    private byte recurse;

    public string Address
    {
      get => LoreString.ToNative(address);
      set
      {
        address.Dispose();
        address = value;
      }
    }
    public bool Recurse
    {
      get => Convert.ToBoolean(recurse);
      set => recurse = Convert.ToByte(value);
    }
    public void Dispose()
    {
      address.Dispose();
    }
  }
}
