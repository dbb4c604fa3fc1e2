/*
 * Holds the key and revision for a revision metadata get call as two Lore strings in native field
 * order. Each setter disposes the replaced string, each getter converts on every read, and Dispose
 * releases both.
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
  public struct LoreRevisionMetadataGetArgs : IDisposable
  {
    private LoreString key;
    private LoreString revision;

    public string Key
    {
      get => LoreString.ToNative(key);
      set
      {
        key.Dispose();
        key = value;
      }
    }
    public string Revision
    {
      get => LoreString.ToNative(revision);
      set
      {
        revision.Dispose();
        revision = value;
      }
    }
    public void Dispose()
    {
      key.Dispose();
      revision.Dispose();
    }
  }
}
