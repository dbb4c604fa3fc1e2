/*
 * Holds the inputs of a lock release call: a path array followed by branch, owner and owner id
 * strings, laid out sequentially so field order matches the native struct. Array and string
 * properties convert on each read and dispose the replaced value on each write.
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
  public struct LoreLockFileReleaseArgs : IDisposable
  {
    private LoreStringArray paths;
    private LoreString branch;
    private LoreString owner;
    private LoreString owner_id;

    public string[] Paths
    {
      get => LoreStringArray.ToNative(paths);
      set
      {
        paths.Dispose();
        paths = value;
      }
    }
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
    public string OwnerId
    {
      get => LoreString.ToNative(owner_id);
      set
      {
        owner_id.Dispose();
        owner_id = value;
      }
    }
    /// <summary>
    /// All four fields own memory, so each is released here.
    /// </summary>
    public void Dispose()
    {
      paths.Dispose();
      branch.Dispose();
      owner.Dispose();
      owner_id.Dispose();
    }
  }
}
