/*
 * Wraps the message for a revision amend call as one Lore string. Assigning Message releases the
 * previous string first, and Dispose releases the current one.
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
  public struct LoreRevisionAmendArgs : IDisposable
  {
    private LoreString message;

    public string Message
    {
      get => LoreString.ToNative(message);
      set
      {
        message.Dispose();
        message = value;
      }
    }
    public void Dispose()
    {
      message.Dispose();
    }
  }
}
