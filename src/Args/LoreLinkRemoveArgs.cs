/*
 * Wraps one Lore string, the link path for a link remove call. Setting it releases the previous
 * string, reading converts it on each access, and Dispose releases it.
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
  public struct LoreLinkRemoveArgs : IDisposable
  {
    private LoreString link_path;

    public string LinkPath
    {
      get => LoreString.ToNative(link_path);
      set
      {
        link_path.Dispose();
        link_path = value;
      }
    }
    public void Dispose()
    {
      link_path.Dispose();
    }
  }
}
