/*
 * Holds the inputs of a revision commit call as Lore strings and string arrays in sequential
 * layout: a message, a link with its paths and messages, and a layer with its paths and messages.
 * Every property converts the stored value to a managed string or array on each read and disposes
 * the replaced value on each write.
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
  /// <summary>
  /// Native code reads these fields in this exact sequence, so any change to their order or count
  /// alters the layout it sees.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct LoreRevisionCommitArgs : IDisposable
  {
    private LoreString message;
    private LoreString link;
    private LoreStringArray link_paths;
    private LoreStringArray link_messages;
    private LoreString layer;
    private LoreStringArray layer_paths;
    private LoreStringArray layer_messages;

    public string Message
    {
      get => LoreString.ToNative(message);
      set
      {
        message.Dispose();
        message = value;
      }
    }
    public string Link
    {
      get => LoreString.ToNative(link);
      set
      {
        link.Dispose();
        link = value;
      }
    }
    public string[] LinkPaths
    {
      get => LoreStringArray.ToNative(link_paths);
      set
      {
        link_paths.Dispose();
        link_paths = value;
      }
    }
    public string[] LinkMessages
    {
      get => LoreStringArray.ToNative(link_messages);
      set
      {
        link_messages.Dispose();
        link_messages = value;
      }
    }
    public string Layer
    {
      get => LoreString.ToNative(layer);
      set
      {
        layer.Dispose();
        layer = value;
      }
    }
    public string[] LayerPaths
    {
      get => LoreStringArray.ToNative(layer_paths);
      set
      {
        layer_paths.Dispose();
        layer_paths = value;
      }
    }
    public string[] LayerMessages
    {
      get => LoreStringArray.ToNative(layer_messages);
      set
      {
        layer_messages.Dispose();
        layer_messages = value;
      }
    }
    /// <summary>
    /// All seven fields own memory, so each is released; call this once the struct is no longer
    /// needed.
    /// </summary>
    public void Dispose()
    {
      message.Dispose();
      link.Dispose();
      link_paths.Dispose();
      link_messages.Dispose();
      layer.Dispose();
      layer_paths.Dispose();
      layer_messages.Dispose();
    }
  }
}
