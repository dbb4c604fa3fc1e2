using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

// Maps a Rust struct that is passed inside event, field by field, in the same order. They are also blittable types!s
[StructLayout(LayoutKind.Sequential)]
internal struct _LoreRevisionTreeNodePathEventData
{
    /// <summary>
    /// Sequential layout: id, path, error_code, matching the native struct.
    /// </summary>
    private ulong id;
    private LoreString path;
    private LoreErrorCode error_code;
    
    public ulong Id => id;

    /// <summary>
    /// Converted to a managed string on each access.
    /// </summary>
    public string Path => LoreString.ToNative(path);

    public LoreErrorCode ErrorCode => error_code;
}

// A wrapper class that exposes the properties of the LoreRevisionTreeNodePathEventData struct
// using properties that manually marshal the data when it is accessed. It is a readonly wrapper.
public sealed class LoreRevisionTreeNodePathEventDataFFI : IDisposable
{
    // pointer to the native memory this object wraps: no need to free it, since it has already
    // been allocated by the Rust library, and will be de allocated right after this object is
    // not needed anymore.
    private unsafe _LoreRevisionTreeNodePathEventData* loreEvent;
    private bool disposed;
    
    // Construct the wrapper directly from the native memory pointer
    private unsafe LoreRevisionTreeNodePathEventDataFFI(_LoreRevisionTreeNodePathEventData* input)
    {
        loreEvent = input;
    }
    
    // We are using the special C# support 'unsafe' that allow us to use raw pointers: it is ok
    // for us to create a wrapper starting from the raw pointer, because it has already been checked
    // by the Rust code, and it is a valid pointer to our data
    internal static unsafe LoreRevisionTreeNodePathEventDataFFI From(_LoreRevisionTreeNodePathEventData* input)
        => new LoreRevisionTreeNodePathEventDataFFI(input);

    /// <summary>
    /// Guards the Path decode, which reads native memory.
    /// </summary>
    private unsafe void VerifyPropertyAccess()
    {
        // If we try to access the wrapped properties, the memory is not valid, so we throw a
        // custom exception to indicate that the wrapper has not been correctly handled
        if (disposed || loreEvent == null)
        {
            throw new ObjectDisposedException(
                $"LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public unsafe ulong Id
    {
        get
        {
            // Calling this method will verify that the requested property is accessible
            VerifyPropertyAccess();
            
            return loreEvent->Id;
        }
    }

    public unsafe string Path
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->Path;
        }
    }

    public unsafe LoreErrorCode ErrorCode
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->ErrorCode;
        }
    }

    // The Clone method is useful to create a copy of all the internal data
    // in a different object that can live outside of the native callback.
    // This object will not be invalid after it has been used.
    public LoreRevisionTreeNodePathEventData Clone()
    {
        // Path is decoded once here into a managed string that outlives the callback.
        VerifyPropertyAccess();
        
        return new LoreRevisionTreeNodePathEventData
        {
            Id = Id,
            Path = Path,
            ErrorCode = ErrorCode
        };
    }

    public void Dispose()
    {
        disposed = true;
        // loreEvent is still a valid pointer, but points to memory that will go out of scope
        // right after the callback, so the object cannot be used afterwards
    }
}

// Events that are not passed directly from C/C++/Rust functions have a custom object representation
public sealed class LoreRevisionTreeNodePathEventData : LoreEvent
{
    public ulong Id { get; set; }

    /// <summary>
    /// Defaults to an empty string, never null.
    /// </summary>
    public string Path { get; set; } = string.Empty;

    public LoreErrorCode ErrorCode { get; set; }

    public LoreRevisionTreeNodePathEventData()
        : base(LoreEventTag.REVISION_TREE_NODE_PATH)
    {
    }
}
