/*
 * Holds four string wrappers in this layout order: address, path, revision and output. Each setter
 * disposes the wrapper it replaces before storing the cast of the new value, and Dispose disposes
 * all four.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreFileWriteArgs : IDisposable
{
    private LoreString address;
    private LoreString path;
    private LoreString revision;
    private LoreString output;
    
    public string? Address { get => LoreString.ToNative(address); set { address.Dispose(); address = (LoreString)value!; } }
    public string? Path { get => LoreString.ToNative(path); set { path.Dispose(); path = (LoreString)value!; } }
    public string? Revision { get => LoreString.ToNative(revision); set { revision.Dispose(); revision = (LoreString)value!; } }
    public string? Output { get => LoreString.ToNative(output); set { output.Dispose(); output = (LoreString)value!; } }

    public void Dispose()
    {
        address.Dispose();
        path.Dispose();
        revision.Dispose();
        output.Dispose();
    }
}
