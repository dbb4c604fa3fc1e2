/*
 * Holds the branch, owner and path for a lock query call as three Lore strings in sequential
 * layout. Each property converts to a managed string when read and disposes the previous string
 * when written, so reassigning a property releases the earlier value. Dispose releases all three.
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
  public struct LoreLockFileQueryArgs : IDisposable
  {
    private LoreString branch;
    private LoreString owner;
    private LoreString path;

    public string Branch
    {
      get => LoreString.ToNative(branch);
      set
      {
        branch.Dispose();
        branch = value;
      }
    }
    public string Owner
    {
      get => LoreString.ToNative(owner);
      set
      {
        owner.Dispose();
        owner = value;
      }
    }
    public string Path
    {
      get => LoreString.ToNative(path);
      set
      {
        path.Dispose();
        path = value;
      }
    }
    public void Dispose()
    {
      branch.Dispose();
      owner.Dispose();
      path.Dispose();
    }
  }
}
