/*
 * Wraps a single URL as a Lore string for a repository list call. The setter disposes the replaced
 * string, and Dispose releases the current one.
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
  public struct LoreRepositoryListArgs : IDisposable
  {
    private LoreString url;

    public string Url
    {
      get => LoreString.ToNative(url);
      set
      {
        url.Dispose();
        url = value;
      }
    }
    public void Dispose()
    {
      url.Dispose();
    }
  }
}
