/*
 * Holds the link path and pin for a link update call as two sequentially ordered Lore strings.
 * Each setter disposes the old string before keeping the new one, and Dispose releases both when
 * the call is done.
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
  public struct LoreLinkUpdateArgs : IDisposable
  {
    private LoreString link_path;
    private LoreString pin;

    public string LinkPath
    {
      get => LoreString.ToNative(link_path);
      set
      {
        link_path.Dispose();
        link_path = value;
      }
    }
    public string Pin
    {
      get => LoreString.ToNative(pin);
      set
      {
        pin.Dispose();
        pin = value;
      }
    }
    public void Dispose()
    {
      link_path.Dispose();
      pin.Dispose();
    }
  }
}
