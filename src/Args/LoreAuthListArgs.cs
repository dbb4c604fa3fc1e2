/*
 * Holds a single byte flag in a sequential-layout struct; WithToken stores true as 1 and false as
 * 0, and Dispose has nothing to release.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreAuthListArgs : IDisposable
{
    private byte with_token;
    public bool WithToken { get => Convert.ToBoolean(with_token); set => with_token = Convert.ToByte(value); }
    public void Dispose()
    {
    }
}
