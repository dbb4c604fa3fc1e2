/*
 * Collects the four string inputs of a layer add call: target path, source repository, source path
 * and metadata. Each is stored as a Lore string in sequential layout. Reads convert back to a
 * managed string every time, and writes dispose the old value first.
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
  /// Declaration order is the order native code reads, so the four strings must stay in this
  /// sequence.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct LoreLayerAddArgs : IDisposable
  {
    private LoreString target_path;
    private LoreString source_repository;
    private LoreString source_path;
    private LoreString metadata;

    public string TargetPath
    {
      get => LoreString.ToNative(target_path);
      set
      {
        target_path.Dispose();
        target_path = value;
      }
    }
    public string SourceRepository
    {
      get => LoreString.ToNative(source_repository);
      set
      {
        source_repository.Dispose();
        source_repository = value;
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
    public string Metadata
    {
      get => LoreString.ToNative(metadata);
      set
      {
        metadata.Dispose();
        metadata = value;
      }
    }
    /// <summary>
    /// Every field here owns a string, so all four are released.
    /// </summary>
    public void Dispose()
    {
      target_path.Dispose();
      source_repository.Dispose();
      source_path.Dispose();
      metadata.Dispose();
    }
  }
}
