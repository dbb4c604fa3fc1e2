/*
 * Holds the inputs of a link add call in the order native code reads them: four Lore strings for
 * link, link path, source path and pin, plus a disable_branching byte. String setters dispose the
 * previous value before storing, getters convert on every read, and Dispose frees the four
 * strings.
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
  public struct LoreLinkAddArgs : IDisposable
  {
    private LoreString link;
    private LoreString link_path;
    private LoreString source_path;
    private LoreString pin;
    private byte disable_branching;

    public string Link
    {
      get => LoreString.ToNative(link);
      set
      {
        link.Dispose();
        link = value;
      }
    }
    public string LinkPath
    {
      get => LoreString.ToNative(link_path);
      set
      {
        link_path.Dispose();
        link_path = value;
      }
    }
    public string SourcePath
    {
      get => LoreString.ToNative(source_path);
      set
      {
        source_path.Dispose();
        source_path = value;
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
    /// <summary>
    /// Writes 1 for true and 0 for false; any nonzero stored byte reads back as true.
    /// </summary>
    public bool DisableBranching
    {
      get => Convert.ToBoolean(disable_branching);
      set => disable_branching = Convert.ToByte(value);
    }
    public void Dispose()
    {
      link.Dispose();
      link_path.Dispose();
      source_path.Dispose();
      pin.Dispose();
    }
  }
}
