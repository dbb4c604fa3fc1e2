/*
 * Holds a revision string and two flags, delta and metadata, for a revision info call. Revision
 * converts on read and disposes the replaced string on write. The flags are bytes mapped to bool,
 * reading any nonzero value as true, and Dispose releases only the string.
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
  public struct LoreRevisionInfoArgs : IDisposable
  {
    private LoreString revision;
    private byte delta;
    private byte metadata;

    public string Revision
    {
      get => LoreString.ToNative(revision);
      set
      {
        revision.Dispose();
        revision = value;
      }
    }
    public bool Delta
    {
      get => Convert.ToBoolean(delta);
      set => delta = Convert.ToByte(value);
    }
    public bool Metadata
    {
      get => Convert.ToBoolean(metadata);
      set => metadata = Convert.ToByte(value);
    }
    public void Dispose()
    {
      revision.Dispose();
    }
  }
}
