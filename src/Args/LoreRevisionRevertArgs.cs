/*
 * Holds the revision, message and no_commit flag for a revision revert call. The two strings are
 * converted on read and disposed when replaced. NoCommit writes 1 or 0 and reads any nonzero byte
 * as true. Dispose releases only the two strings.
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
  public struct LoreRevisionRevertArgs : IDisposable
  {
    private LoreString revision;
    private LoreString message;
    private byte no_commit;

    public string Revision
    {
      get => LoreString.ToNative(revision);
      set
      {
        revision.Dispose();
        revision = value;
      }
    }
    public string Message
    {
      get => LoreString.ToNative(message);
      set
      {
        message.Dispose();
        message = value;
      }
    }
    public bool NoCommit
    {
      get => Convert.ToBoolean(no_commit);
      set => no_commit = Convert.ToByte(value);
    }
    public void Dispose()
    {
      revision.Dispose();
      message.Dispose();
    }
  }
}
