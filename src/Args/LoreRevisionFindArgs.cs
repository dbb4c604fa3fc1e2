/*
 * Holds a key, a value and a number for a revision find call. The two strings convert on read and
 * are disposed when replaced or by Dispose, while number is a plain ulong.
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
  public struct LoreRevisionFindArgs : IDisposable
  {
    private LoreString key;
    /// <summary>
    /// Named _value because a field called value would be hidden inside a property setter by the
    /// setter's implicit parameter.
    /// </summary>
    private LoreString _value;
    private ulong number;

    public string Key
    {
      get => LoreString.ToNative(key);
      set
      {
        key.Dispose();
        key = value;
      }
    }
    public string Value
    {
      get => LoreString.ToNative(_value);
      set
      {
        _value.Dispose();
        _value = value;
      }
    }
    public ulong Number
    {
      get => number;
      set => number = value;
    }
    public void Dispose()
    {
      key.Dispose();
      _value.Dispose();
    }
  }
}
