/*
 * Holds the inputs of a revision history call in sequential layout: revision and branch strings, a
 * ulong date, a uint length and an only_branch flag. The strings are disposed when replaced and by
 * Dispose; the numbers and the flag own nothing.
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
  public struct LoreRevisionHistoryArgs : IDisposable
  {
    private LoreString revision;
    private LoreString branch;
    private ulong date;
    private uint length;
    private byte only_branch;

    public string Revision
    {
      get => LoreString.ToNative(revision);
      set
      {
        revision.Dispose();
        revision = value;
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
    public ulong Date
    {
      get => date;
      set => date = value;
    }
    public uint Length
    {
      get => length;
      set => length = value;
    }
    /// <summary>
    /// Stored as a byte; true writes 1 and false writes 0.
    /// </summary>
    public bool OnlyBranch
    {
      get => Convert.ToBoolean(only_branch);
      set => only_branch = Convert.ToByte(value);
    }
    public void Dispose()
    {
      revision.Dispose();
      branch.Dispose();
    }
  }
}
