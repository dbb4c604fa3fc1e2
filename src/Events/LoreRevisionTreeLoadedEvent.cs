using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

// Maps a Rust struct that is passed inside event, field by field, in the same order. They are also blittable types!s
[StructLayout(LayoutKind.Sequential)]
internal struct _LoreRevisionTreeLoadedEventData
{
    /// <summary>
    /// Only field of the native struct; layout must still match it exactly.
    /// </summary>
    private ulong handle_id;
    
    public ulong HandleId => handle_id;
}

// A wrapper class that exposes the properties of the LoreRevisionTreeLoadedEventData struct
// using properties that manually marshal the data when it is accessed. It is a readonly wrapper.
public sealed class LoreRevisionTreeLoadedEventDataFFI : IDisposable
{
    // pointer to the native memory this object wraps: no need to free it, since it has already
    // been allocated by the Rust library, and will be de allocated right after this object is
    // not needed anymore.
    private unsafe _LoreRevisionTreeLoadedEventData* loreEvent;
    private bool disposed;
    
    // Construct the wrapper directly from the native memory pointer
    private unsafe LoreRevisionTreeLoadedEventDataFFI(_LoreRevisionTreeLoadedEventData* input)
    {
        loreEvent = input;
    }
    
    // We are using the special C# support 'unsafe' that allow us to use raw pointers: it is ok
    // for us to create a wrapper starting from the raw pointer, because it has already been checked
    // by the Rust code, and it is a valid pointer to our data
    internal static unsafe LoreRevisionTreeLoadedEventDataFFI From(_LoreRevisionTreeLoadedEventData* input)
        => new LoreRevisionTreeLoadedEventDataFFI(input);

    /// <summary>
    /// Throws ObjectDisposedException after Dispose or for a null pointer rather than reading freed
    /// memory.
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

    public unsafe ulong HandleId
    {
        get
        {
            // Calling this method will verify that the requested property is accessible
            VerifyPropertyAccess();
            
            return loreEvent->HandleId;
        }
    }

    // The Clone method is useful to create a copy of all the internal data
    // in a different object that can live outside of the native callback.
    // This object will not be invalid after it has been used.
    public LoreRevisionTreeLoadedEventData Clone()
    {
        // Checked before copying so the snapshot is never taken from released memory.
        VerifyPropertyAccess();
        
        return new LoreRevisionTreeLoadedEventData
        {
            HandleId = HandleId,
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
public sealed class LoreRevisionTreeLoadedEventData : LoreEvent
{
    /// <summary>
    /// Plain copy of the native handle id, safe to keep after the callback.
    /// </summary>
    public ulong HandleId { get; set; }

    public LoreRevisionTreeLoadedEventData()
        : base(LoreEventTag.REVISION_TREE_LOADED)
    {
    }
}
