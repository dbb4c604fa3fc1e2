/*
 * Decodes storage-layer callbacks from native records into managed events: an opened handle,
 * completion of put and get operations, a fetched header, and a chunk of fetched data. Each record
 * has a private sequential struct read through a pointer, a disposable wrapper whose getters
 * refuse access after Dispose or on a null pointer, and a LoreEvent subclass that the wrapper's
 * Clone fills for use after the callback. The struct at the end mirrors the put and get
 * completions with an added fragment field.
 */
using System;
using System.Runtime.InteropServices;

using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events
{
    //Equivalent to LoreStorageOpenedEventData in Rust
    [StructLayout(LayoutKind.Sequential)]
    internal struct _LoreStorageOpenedEventData
    {
        /// <summary>
        /// This single 64-bit field is the whole record; it is passed through unchanged to the
        /// managed HandleId.
        /// </summary>
        ulong handle_id;
        
        public ulong HandleId => handle_id;
    }

    //for read-only operations, backed by unsafe pointers
    //only as `ref` parameter, never accepted directly
    public sealed unsafe class LoreStorageOpenedEventDataFFI: IDisposable
    {
        /// <summary>
        /// Borrowed pointer into native memory; validity is tracked only by the disposed flag and a
        /// null check, never by freeing.
        /// </summary>
        internal _LoreStorageOpenedEventData* loreEvent;
        bool disposed = false;
        
        LoreStorageOpenedEventDataFFI(_LoreStorageOpenedEventData* input)
        {
            loreEvent = input;
        }
        
        internal static LoreStorageOpenedEventDataFFI From(_LoreStorageOpenedEventData* input)
        {
            return new LoreStorageOpenedEventDataFFI(input);
        }
        
        /// <summary>
        /// Every getter and Clone call this first, so after Dispose no field is read through the
        /// pointer.
        /// </summary>
        void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
            }
        }
        
        public ulong HandleId
        {
            get
            {
                VerifyPropertyAccess();
                
                return loreEvent->HandleId;
            }
        }

        /// <summary>
        /// HandleId is a plain ulong, so the copy is a direct value copy with no conversion.
        /// </summary>
        public LoreStorageOpenedEventData Clone()
        {
            VerifyPropertyAccess();
            var clone = new LoreStorageOpenedEventData()
            {
                HandleId = HandleId,
            };
            return clone;
        }
        
        /// <summary>
        /// Only flips the flag; any later read or Clone throws ObjectDisposedException.
        /// </summary>
        public void Dispose()
        {
            disposed = true;
        }
    }
    
    //Equivalent to LoreStorageOpenedEventDataRust
    public sealed class LoreStorageOpenedEventData : LoreEvent
    {
        public ulong HandleId { get; set; } = 0;
        
        public LoreStorageOpenedEventData() : base(LoreEventTag.STORAGE_OPENED) { }
    }
    
    //Equivalent to LoreStoragePutItemCompleteEventData in Rust
    [StructLayout(LayoutKind.Sequential)]
    internal struct _LoreStoragePutItemCompleteEventData
    {
        /// <summary>
        /// Sequential layout fixes the order id, address, error_code to match the native record;
        /// reordering these would misread every field after the change.
        /// </summary>
        ulong id;
        LoreAddress address;
        LoreErrorCode error_code;
        
        public ulong Id => id;
        public LoreAddress Address => address;
        public LoreErrorCode ErrorCode => error_code;
    }
    
    //for read-only operations, backed by unsafe pointers
    //only as `ref` parameter, never accepted directly
    public sealed unsafe class LoreStoragePutItemCompleteEventDataFFI : IDisposable
    {
        /// <summary>
        /// Each access dereferences this pointer anew, so values reflect the native memory at the
        /// moment of the read.
        /// </summary>
        internal _LoreStoragePutItemCompleteEventData* loreEvent;
        bool disposed = false;
        
        LoreStoragePutItemCompleteEventDataFFI(_LoreStoragePutItemCompleteEventData* input)
        {
            loreEvent = input;
        }
        
        internal static LoreStoragePutItemCompleteEventDataFFI From(_LoreStoragePutItemCompleteEventData* input)
        {
            return new LoreStoragePutItemCompleteEventDataFFI(input);
        }
        
        void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
            }
        }

        public ulong Id
        {
            get
            {
                VerifyPropertyAccess();
                
                return loreEvent->Id;
            }
        }
        
        /// <summary>
        /// Returns the LoreAddress read from native memory as is; Clone goes further and calls
        /// Address.Clone() on it.
        /// </summary>
        public LoreAddress Address
        {
            get
            {
                VerifyPropertyAccess();
                
                return loreEvent->Address;
                
            }
        }
        
        public LoreErrorCode ErrorCode
        {
            get
            {
                VerifyPropertyAccess();
                return loreEvent->ErrorCode;
            }
        }

        public LoreStoragePutItemCompleteEventData Clone()
        {
            VerifyPropertyAccess();
            // Address is passed through its own Clone, while Id and ErrorCode are assigned
            // directly. Each getter repeats the disposal check.
            var clone = new LoreStoragePutItemCompleteEventData()
            {
                Id = Id,
                Address = Address.Clone(),
                ErrorCode = ErrorCode,
            };
            return clone;
        }
        
        public void Dispose()
        {
            disposed = true;
        }
    }
    
    //Equivalent to LoreStoragePutItemCompleteEventDataRust
    public sealed class LoreStoragePutItemCompleteEventData : LoreEvent
    {
        public ulong Id { get; set; } = 0;
        /// <summary>
        /// Unlike Id, Address and ErrorCode have no initializer, so they hold their type defaults
        /// until Clone assigns them.
        /// </summary>
        public LoreAddress Address { get; set; }
        public LoreErrorCode ErrorCode { get; set; }
        
        public LoreStoragePutItemCompleteEventData() : base(LoreEventTag.STORAGE_PUT_ITEM_COMPLETE) { }
    }
    
    //Equivalent to LoreStorageGetHeaderEventData in Rust
    [StructLayout(LayoutKind.Sequential)]
    internal struct _LoreStorageGetHeaderEventData
    {
        /// <summary>
        /// Field order id, address, size_content defines the native layout under sequential
        /// packing.
        /// </summary>
        ulong id;
        LoreAddress address;
        ulong size_content;
        
        public ulong Id => id;
        public LoreAddress Address => address;
        public ulong SizeContent => size_content;
    }
    
    //for read-only operations, backed by unsafe pointers
    //only as `ref` parameter, never accepted directly
    public sealed unsafe class LoreStorageGetHeaderEventDataFFI : IDisposable
    {
        internal _LoreStorageGetHeaderEventData* loreEvent;
        bool disposed = false;
        
        LoreStorageGetHeaderEventDataFFI(_LoreStorageGetHeaderEventData* input)
        {
            loreEvent = input;
        }
        
        internal static LoreStorageGetHeaderEventDataFFI From(_LoreStorageGetHeaderEventData* input)
        {
            return new LoreStorageGetHeaderEventDataFFI(input);
        }
        
        void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
            }
        }
        
        public ulong Id
        {
            get
            {
                VerifyPropertyAccess();
                
                return loreEvent->Id;
                
            }
        }
        
        public LoreAddress Address
        {
            get
            {
                VerifyPropertyAccess();
                
                return loreEvent->Address;
                
            }
        }
        
        /// <summary>
        /// Read as a raw ulong and copied unchanged, so the full 64-bit range carries over without
        /// narrowing.
        /// </summary>
        public ulong SizeContent
        {
            get
            {
                VerifyPropertyAccess();
                
                return loreEvent->SizeContent;
                
            }
        }
        
        /// <summary>
        /// Reads Id, Address and SizeContent through checked getters and stores a cloned Address in
        /// the managed event.
        /// </summary>
        public LoreStorageGetHeaderEventData Clone()
        {
            VerifyPropertyAccess();
            var clone = new LoreStorageGetHeaderEventData()
            {
                Id = Id,
                Address = Address.Clone(),
                SizeContent = SizeContent,
            };
            return clone;
        }
        
        public void Dispose()
        {
            disposed = true;
        }
    }
    
    //Equivalent to LoreStorageGetHeaderEventDataRust
    public sealed class LoreStorageGetHeaderEventData : LoreEvent
    {
        /// <summary>
        /// Id and SizeContent default to zero and Address to its type default, so an event not
        /// produced by Clone holds no header data.
        /// </summary>
        public ulong Id { get; set; } = 0;
        public LoreAddress Address { get; set; }
        public ulong SizeContent { get; set; } = 0;
        
        public LoreStorageGetHeaderEventData() : base(LoreEventTag.STORAGE_GET_HEADER) { }
    }
    
    //Equivalent to LoreStorageGetDataEventData in Rust
    [StructLayout(LayoutKind.Sequential)]
    internal struct _LoreStorageGetDataEventData
    {
        /// <summary>
        /// The payload follows id, address and offset in this order; bytes is a native buffer that
        /// is decoded only when Bytes is read.
        /// </summary>
        ulong id;
        LoreAddress address;
        ulong offset;
        LoreBytes bytes;

        public ulong Id => id;
        public LoreAddress Address => address;
        public ulong Offset => offset;
        /// <summary>
        /// LoreBytes.ToNative runs on every read, so each access to Bytes converts the native
        /// buffer again.
        /// </summary>
        public byte[] Bytes => LoreBytes.ToNative(bytes);
    }
    
    //for read-only operations, backed by unsafe pointers
    //only as `ref` parameter, never accepted directly
    public sealed unsafe class LoreStorageGetDataEventDataFFI : IDisposable
    {
        internal _LoreStorageGetDataEventData* loreEvent;
        bool disposed = false;
        
        LoreStorageGetDataEventDataFFI(_LoreStorageGetDataEventData* input)
        {
            loreEvent = input;
        }
        
        internal static LoreStorageGetDataEventDataFFI From(_LoreStorageGetDataEventData* input)
        {
            return new LoreStorageGetDataEventDataFFI(input);
        }
        
        void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
            }
        }
        
        public ulong Id
        {
            get
            {
                VerifyPropertyAccess();
                
                return loreEvent->Id;
                
            }
        }
        
        public LoreAddress Address
        {
            get
            {
                VerifyPropertyAccess();
                
                return loreEvent->Address;
                
            }
        }
        
        public ulong Offset
        {
            get
            {
                VerifyPropertyAccess();
                
                return loreEvent->Offset;
                
            }
        }
        
        /// <summary>
        /// Exposes the decoded payload under the same disposal check as the scalar fields, so the
        /// buffer cannot be read after Dispose.
        /// </summary>
        public byte[] Bytes
        {
            get
            {
                VerifyPropertyAccess();
                
                return loreEvent->Bytes;
            }
        }
        
        public LoreStorageGetDataEventData Clone()
        {
            VerifyPropertyAccess();
            // Reading Bytes here performs one more conversion of the native buffer; the resulting
            // array is what the managed event keeps.
            var clone = new LoreStorageGetDataEventData()
            {
                Id = Id,
                Address = Address.Clone(),
                Offset = Offset,
                Bytes = Bytes,
            };
            return clone;
        }
        
        public void Dispose()
        {
            disposed = true;
        }
    }
    
    //Equivalent to LoreStorageGetDataEventDataRust
    public sealed class LoreStorageGetDataEventData : LoreEvent
    {
        public ulong Id { get; set; } = 0;
        public LoreAddress Address { get; set; }
        public ulong Offset { get; set; } = 0;
        /// <summary>
        /// Defaults to an empty array, so a default-constructed event has a non-null Bytes of
        /// length zero.
        /// </summary>
        public byte[] Bytes { get; set; } = Array.Empty<byte>();
        
        public LoreStorageGetDataEventData() : base(LoreEventTag.STORAGE_GET_DATA) { }
    }
    
    //Equivalent to LoreStorageGetItemCompleteEventData in Rust
    [StructLayout(LayoutKind.Sequential)]
    internal struct _LoreStorageGetItemCompleteEventData
    {
        /// <summary>
        /// Same layout as the put-complete record: id, address, then error code, in this sequential
        /// order.
        /// </summary>
        ulong id;
        LoreAddress address;
        LoreErrorCode error_code;
        
        public ulong Id => id;
        public LoreAddress Address => address;
        
        public LoreErrorCode ErrorCode => error_code;
    }
    
    //for read-only operations, backed by unsafe pointers
    //only as `ref` parameter, never accepted directly
    public sealed unsafe class LoreStorageGetItemCompleteEventDataFFI : IDisposable
    {
        internal _LoreStorageGetItemCompleteEventData* loreEvent;
        bool disposed = false;
        
        LoreStorageGetItemCompleteEventDataFFI(_LoreStorageGetItemCompleteEventData* input)
        {
            loreEvent = input;
        }
        
        internal static LoreStorageGetItemCompleteEventDataFFI From(_LoreStorageGetItemCompleteEventData* input)
        {
            return new LoreStorageGetItemCompleteEventDataFFI(input);
        }
        
        void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
            }
        }
        
        public ulong Id
        {
            get
            {
                VerifyPropertyAccess();
                
                return loreEvent->Id;
            }
        }
        
        public LoreAddress Address
        {
            get
            {
                VerifyPropertyAccess();
                
                return loreEvent->Address;
            }
        }
        
        public LoreErrorCode ErrorCode
        {
            get
            {
                VerifyPropertyAccess();
                return loreEvent->ErrorCode;
            }
        }
        
        /// <summary>
        /// Copies Id and ErrorCode by value and Address through its Clone method; each getter
        /// rechecks disposal.
        /// </summary>
        public LoreStorageGetItemCompleteEventData Clone()
        {
            VerifyPropertyAccess();
            var clone = new LoreStorageGetItemCompleteEventData()
            {
                Id = Id,
                Address = Address.Clone(),
                ErrorCode = ErrorCode,
            };
            return clone;
        }
        
        public void Dispose()
        {
            disposed = true;
        }
    }
    
    //Equivalent to LoreStorageGetItemCompleteEventDataRust
    public sealed class LoreStorageGetItemCompleteEventData : LoreEvent
    {
        public ulong Id { get; set; } = 0;
        public LoreAddress Address { get; set; }
        /// <summary>
        /// Has no initializer, so it keeps the type default until Clone assigns the decoded error
        /// code.
        /// </summary>
        public LoreErrorCode ErrorCode { get; set; }
        
        public LoreStorageGetItemCompleteEventData() : base(LoreEventTag.STORAGE_GET_ITEM_COMPLETE) { }
    }
    
    //Equivalent to LoreStorageGetMetadataItemCompleteEventData in Rust
    [StructLayout(LayoutKind.Sequential)]
    internal struct _LoreStorageGetMetadataItemCompleteEventData
    {
        /// <summary>
        /// Fragment sits between address and error_code, so this layout differs from the get-item
        /// completion even though three fields share names.
        /// </summary>
        ulong id;
        LoreAddress address;
        LoreFragment fragment;
        LoreErrorCode error_code;
        
        public ulong Id => id;
        public LoreAddress Address => address;
        
        /// <summary>
        /// Returns the LoreFragment value read from the struct without any conversion.
        /// </summary>
        public LoreFragment Fragment => fragment;
        
        public LoreErrorCode ErrorCode => error_code;
    }
}
