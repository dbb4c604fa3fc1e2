/*
 * Wraps one string array in sequential layout; setting UserIds disposes the previous array
 * wrapper, and Dispose disposes the current one.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreAuthUserInfoArgs : IDisposable
{
    private LoreStringArray user_ids;
    
    public string[]? UserIds { get => LoreStringArray.ToNative(user_ids); set { user_ids.Dispose(); user_ids = (LoreStringArray)value; } }

    public void Dispose()
    {
        user_ids.Dispose();
    }
}
