/*
 * Holds keys, values and formats for a revision metadata set call as two Lore string arrays and a
 * LoreMetadataType array in sequential layout. Each property converts on read and disposes the
 * replaced array on write, and Dispose releases all three.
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
  public struct LoreRevisionMetadataSetArgs : IDisposable
  {
    private LoreStringArray keys;
    private LoreStringArray values;
    private LoreMetadataTypeArray formats;

    public string[] Keys
    {
      get => LoreStringArray.ToNative(keys);
      set
      {
        keys.Dispose();
        keys = value;
      }
    }
    public string[] Values
    {
      get => LoreStringArray.ToNative(values);
      set
      {
        values.Dispose();
        values = value;
      }
    }
    /// <summary>
    /// Fully qualified with its namespace; the element type is the LoreMetadataType enum.
    /// </summary>
    public LoreVcs.Types.Enums.LoreMetadataType[] Formats
    {
      get => LoreMetadataTypeArray.ToNative(formats);
      set
      {
        formats.Dispose();
        formats = value;
      }
    }
    public void Dispose()
    {
      keys.Dispose();
      values.Dispose();
      formats.Dispose();
    }
  }
}
