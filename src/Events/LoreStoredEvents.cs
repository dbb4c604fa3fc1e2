/*
 * Decodes events from shared-store and staging operations: a store creation path, shared-store
 * information with remote URLs, paths and existence flags, and a linked staged entry with its
 * repository and file count. Each native struct is read through a disposable pointer wrapper that
 * converts strings and arrays on access, and Clone copies the converted values into a LoreEvent
 * subclass that remains valid after the callback returns.
 */
using System;
using System.Runtime.InteropServices;

using LoreVcs.Types.Enums;

//Stored events related

namespace LoreVcs.Types.Events
{
    //Equivalent to LoreSharedStoreCreateEventData in Rust
    [StructLayout(LayoutKind.Sequential)]
    internal struct _LoreSharedStoreCreateEventData
    {
        /// <summary>
        /// The only field; it is decoded by LoreString.ToNative each time Path is read.
        /// </summary>
        LoreString path;
        
        public string Path => LoreString.ToNative(path);
    }
    
    
    //for read-only operations, backed by unsafe pointers
    //only as `ref` parameter, never accepted directly
    public sealed unsafe class LoreSharedStoreCreateEventDataFFI: IDisposable
    {
        /// <summary>
        /// Not owned by the wrapper. Dispose only sets the flag and leaves this pointer as it is.
        /// </summary>
        internal _LoreSharedStoreCreateEventData* loreEvent;
        bool disposed = false;
        
        LoreSharedStoreCreateEventDataFFI(_LoreSharedStoreCreateEventData* input)
        {
            loreEvent = input;
        }
        
        internal static LoreSharedStoreCreateEventDataFFI From(_LoreSharedStoreCreateEventData* input)
        {
            return new LoreSharedStoreCreateEventDataFFI(input);
        }
        
        /// <summary>
        /// Throws for a disposed wrapper or a null pointer, before the getter or Clone dereferences
        /// anything.
        /// </summary>
        void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
            }
        }
        
        public string Path
        {
            get
            {
                VerifyPropertyAccess();
                
                return loreEvent->Path;
            }
        }

        public LoreSharedStoreCreateEventData Clone()
        {
            VerifyPropertyAccess();
            var clone = new LoreSharedStoreCreateEventData()
            {
                Path = Path,
            };
            return clone;
        }
        
        public void Dispose()
        {
            disposed = true;
        }
    }
    
    //Equivalent to SharedStoreCreateEventDataRust
    public sealed class LoreSharedStoreCreateEventData : LoreEvent
    {
        public string Path { get; set; } = string.Empty;
        
        public LoreSharedStoreCreateEventData() : base(LoreEventTag.SHARED_STORE_CREATE) { }
    }
    
    //Equivalent to LoreSharedStoreInfoEventData in Rust
    [StructLayout(LayoutKind.Sequential)]
    internal struct _LoreSharedStoreInfoEventData
    {
        /// <summary>
        /// Stored as one byte to match the native record; UseAutomatically turns it into a bool.
        /// </summary>
        byte use_automatically;
        //array of LoreStrings pointer
        LoreStringArray remote_urls;
        //array of LoreStrings pointer
        LoreStringArray paths;
        //array of uint_8 pointer
        LoreUint8Array exists;
        
        /// <summary>
        /// Convert.ToBoolean treats any non-zero byte as true: 0 gives false, while 1 or 255 both
        /// give true.
        /// </summary>
        public bool UseAutomatically => Convert.ToBoolean(use_automatically);
        
        public string[] RemoteUrls => LoreStringArray.ToNative(remote_urls);
        
        public string[] Paths => LoreStringArray.ToNative(paths);
        
        /// <summary>
        /// LoreUint8Array.ToNative turns the native byte array into bool[] each time Exists is
        /// read.
        /// </summary>
        public bool[] Exists => LoreUint8Array.ToNative(exists);
    }
    
    //for read-only operations, backed by unsafe pointers
    //only as `ref` parameter, never accepted directly
    public sealed unsafe class LoreSharedStoreInfoEventDataFFI: IDisposable
    {
        internal _LoreSharedStoreInfoEventData* loreEvent;
        bool disposed = false;
        
        LoreSharedStoreInfoEventDataFFI(_LoreSharedStoreInfoEventData* input)
        {
            loreEvent = input;
        }
        
        internal static LoreSharedStoreInfoEventDataFFI From(_LoreSharedStoreInfoEventData* input)
        {
            return new LoreSharedStoreInfoEventDataFFI(input);
        }
        
        /// <summary>
        /// Shared by all four getters and Clone, so no field can be read after Dispose or through a
        /// null pointer.
        /// </summary>
        void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
            }
        }
        public bool UseAutomatically
        {
            get
            {
                VerifyPropertyAccess();
                
                return loreEvent->UseAutomatically;
            }
        }
        
        public string[] RemoteUrls
        {
            get
            {
                VerifyPropertyAccess();
                
                return loreEvent->RemoteUrls;
            }
        }
        
        public string[] Paths
        {
            get
            {
                VerifyPropertyAccess();
                
                return loreEvent->Paths;
            }
        }
        
        public bool[] Exists
        {
            get
            {
                VerifyPropertyAccess();
                
                return loreEvent->Exists;
            }
        }
        
        public LoreSharedStoreInfoEventData Clone()
        {
            VerifyPropertyAccess();
            // Each of the three array getters decodes its native array again here, and the managed
            // event keeps those arrays.
            var clone = new LoreSharedStoreInfoEventData()
            {
                UseAutomatically = UseAutomatically,
                RemoteUrls = RemoteUrls,
                Paths = Paths,
                Exists = Exists,
            };
            return clone;
        }
        
        public void Dispose()
        {
            disposed = true;
        }
    }
    
    //Equivalent to LoreSharedStoreInfoEventDataRust
    public sealed class LoreSharedStoreInfoEventData : LoreEvent
    {
        /// <summary>
        /// Starts false with empty arrays, so a default-constructed event has no null members.
        /// </summary>
        public bool UseAutomatically { get; set; } = false;
        public string[] RemoteUrls { get; set; } = Array.Empty<string>();
        public string[] Paths { get; set; } = Array.Empty<string>();
        public bool[] Exists { get; set; } = Array.Empty<bool>();
        
        public LoreSharedStoreInfoEventData() : base(LoreEventTag.SHARED_STORE_INFO) { }
    }
    
    //Equivalent to LoreLinkStagedEntryEventData in Rust
    [StructLayout(LayoutKind.Sequential)]
    internal struct _LoreLinkStagedEntryEventData
    {
        /// <summary>
        /// Sequential order path, repository, staged_file_count fixes how the native record is
        /// read.
        /// </summary>
        LoreString path;
        LoreRepositoryId repository;
        /// <summary>
        /// A 64-bit count copied unchanged to the managed StagedFileCount, so no value is
        /// truncated.
        /// </summary>
        ulong staged_file_count;
        
        public string Path => LoreString.ToNative(path);
        public LoreRepositoryId Repository => repository;
        public ulong StagedFileCount => staged_file_count;
    }

    //for read-only operations, backed by unsafe pointers
    //only as `ref` parameter, never accepted directly
    public sealed unsafe class LoreLinkStagedEntryEventDataFFI: IDisposable
    {
        internal _LoreLinkStagedEntryEventData* loreEvent;
        bool disposed = false;
        
        LoreLinkStagedEntryEventDataFFI(_LoreLinkStagedEntryEventData* input)
        {
            loreEvent = input;
        }
        
        internal static LoreLinkStagedEntryEventDataFFI From(_LoreLinkStagedEntryEventData* input)
        {
            return new LoreLinkStagedEntryEventDataFFI(input);
        }
        
        void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
            }
        }
        
        public string Path
        {
            get
            {
                VerifyPropertyAccess();
                
                return loreEvent->Path;
                
            }
        }
        public LoreRepositoryId Repository
        {
            get
            {
                VerifyPropertyAccess();
                
                return loreEvent->Repository;
                
            }
        }
        public ulong StagedFileCount
        {
            get
            {
                VerifyPropertyAccess();
                
                return loreEvent->StagedFileCount;
                
            }
        }     
        
        /// <summary>
        /// Path is decoded through LoreString, Repository becomes bytes via Data, and
        /// StagedFileCount is copied as a ulong; every getter repeats the disposal check.
        /// </summary>
        public LoreLinkStagedEntryEventData Clone()
        {
            VerifyPropertyAccess();
            var clone = new LoreLinkStagedEntryEventData()
            {
                Path = Path,
                Repository = Repository.Data,
                StagedFileCount = StagedFileCount,
            };
            return clone;
        }
        
        public void Dispose()
        {
            disposed = true;
        }
    }
    
    //Equivalent to LoreLinkStagedEntryEventDataRust
    public sealed class LoreLinkStagedEntryEventData : LoreEvent
    {
        /// <summary>
        /// Zero, empty-string and empty-array defaults keep a default-constructed event free of
        /// nulls.
        /// </summary>
        public ulong StagedFileCount { get; set; } = 0;
        public string Path { get; set; } = string.Empty;
        public byte[] Repository { get; set; } = Array.Empty<byte>();
        
        public LoreLinkStagedEntryEventData() : base(LoreEventTag.LINK_STAGED_ENTRY) { }
    }
}
