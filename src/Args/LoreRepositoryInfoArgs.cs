/*
 * Wraps the repository URL for a repository info call in one Lore string. Writing the property
 * disposes the old string first, reading converts it each time, and Dispose releases it.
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
  public struct LoreRepositoryInfoArgs : IDisposable
  {
    private LoreString repository_url;

    public string RepositoryUrl
    {
      get => LoreString.ToNative(repository_url);
      set
      {
        repository_url.Dispose();
        repository_url = value;
      }
    }
    public void Dispose()
    {
      repository_url.Dispose();
    }
  }
}
