/*
 * Copies a native count-and-pointer array of verify-fragment-match events into managed records.
 * From wraps the pointer. Clone checks the wrapper is still live, views the native buffer as a
 * span, and converts each element through the single-item wrapper's Clone. After Dispose, any read
 * throws.
 */
using System;

namespace LoreVcs.Types.Events;

public sealed class LoreRepositoryVerifyFragmentMatchEventDataArrayFFI : IDisposable
{
    unsafe _LoreRepositoryVerifyFragmentMatchEventDataArray* loreEvent;
    bool disposed;
    unsafe LoreRepositoryVerifyFragmentMatchEventDataArrayFFI(_LoreRepositoryVerifyFragmentMatchEventDataArray* input)
    {
        loreEvent = input;
    }

    internal static unsafe LoreRepositoryVerifyFragmentMatchEventDataArrayFFI From(_LoreRepositoryVerifyFragmentMatchEventDataArray* input)
    {
        return new LoreRepositoryVerifyFragmentMatchEventDataArrayFFI(input);
    }

    private unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public unsafe LoreRepositoryVerifyFragmentMatchEventData[] Clone()
    {
        VerifyPropertyAccess();
        // A null buffer or a zero count returns an empty array, so no span is built over invalid
        // memory.
        if ((*loreEvent).ptr == IntPtr.Zero)
        {
            return [];
        }
        if ((*loreEvent).count == 0)
        {
            return [];
        }
        var values = new ReadOnlySpan<_LoreRepositoryVerifyFragmentMatchEventData>((void*)(*loreEvent).ptr, (int)(*loreEvent).count);
        LoreRepositoryVerifyFragmentMatchEventData[] result = new LoreRepositoryVerifyFragmentMatchEventData[values.Length];
        for (int i = 0; i < values.Length; i++)
        {
            // The element is pinned so its address can be handed to the single-item wrapper, whose
            // Clone copies it out.
            fixed (_LoreRepositoryVerifyFragmentMatchEventData* ptr = &values[i])
            {
                result[i] = LoreRepositoryVerifyFragmentMatchEventDataFFI.From(ptr).Clone();
            }
        }
        return result;
    }

    public void Dispose()
    {
        // No native memory is released; this only blocks later reads.
        disposed = true;
    }
}
