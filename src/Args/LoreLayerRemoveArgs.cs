/*
 * Holds the target path, source repository and purge flag for a layer remove call in sequential
 * layout. The two string properties convert on read and release the old value on write. Purge is a
 * byte mapped to bool, and Dispose releases only the strings.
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
  public struct LoreLayerRemoveArgs : IDisposable
  {
    private LoreString target_path;
    private LoreString source_repository;
    private byte purge;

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
    public bool Purge
    {
      get => Convert.ToBoolean(purge);
      set => purge = Convert.ToByte(value);
    }
    public void Dispose()
    {
      target_path.Dispose();
      source_repository.Dispose();
    }
  }
}
