/*
 * Wraps the revision for a revision metadata list call as one Lore string, which is converted on
 * each read, disposed when replaced and released by Dispose.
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
  public struct LoreRevisionMetadataListArgs : IDisposable
  {
    private LoreString revision;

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
      revision.Dispose();
    }
  }
}
