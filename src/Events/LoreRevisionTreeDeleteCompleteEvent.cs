using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

// Maps a Rust struct that is passed inside event, field by field, in the same order. They are also blittable types!s
[StructLayout(LayoutKind.Sequential)]
internal struct _LoreRevisionTreeDeleteCompleteEventData
{
    /// <summary>
    /// Native struct with only id and error code; order must stay as declared.
    /// </summary>
    private ulong id;
    private LoreErrorCode error_code;
    
    public ulong Id => id;

    public LoreErrorCode ErrorCode => error_code;
}

// A wrapper class that exposes the properties of the LoreRevisionTreeDeleteCompleteEventData struct
// using properties that manually marshal the data when it is accessed. It is a readonly wrapper.
public sealed class LoreRevisionTreeDeleteCompleteEventDataFFI : IDisposable
{
    // pointer to the native memory this object wraps: no need to free it, since it has already
    // been allocated by the Rust library, and will be de allocated right after this object is
    // not needed anymore.
    private unsafe _LoreRevisionTreeDeleteCompleteEventData* loreEvent;
    private bool disposed;
    
    // Construct the wrapper directly from the native memory pointer
    private unsafe LoreRevisionTreeDeleteCompleteEventDataFFI(_LoreRevisionTreeDeleteCompleteEventData* input)
    {
        loreEvent = input;
    }
    
    // We are using the special C# support 'unsafe' that allow us to use raw pointers: it is ok
    // for us to create a wrapper starting from the raw pointer, because it has already been checked
    // by the Rust code, and it is a valid pointer to our data
    internal static unsafe LoreRevisionTreeDeleteCompleteEventDataFFI From(_LoreRevisionTreeDeleteCompleteEventData* input)
        => new LoreRevisionTreeDeleteCompleteEventDataFFI(input);

    /// <summary>
    /// Throws ObjectDisposedException once the callback's memory may be gone.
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
    public LoreRevisionTreeDeleteCompleteEventData Clone()
    {
        // Both fields are plain values, so the copy is complete without nested clones.
        VerifyPropertyAccess();
        
        return new LoreRevisionTreeDeleteCompleteEventData
        {
            Id = Id,
            ErrorCode = ErrorCode
        };
    }

    /// <summary>
    /// Marks the wrapper disposed; the pointer stays set but is never read again.
    /// </summary>
    public void Dispose()
    {
        disposed = true;
        // loreEvent is still a valid pointer, but points to memory that will go out of scope
        // right after the callback, so the object cannot be used afterwards
    }
}
