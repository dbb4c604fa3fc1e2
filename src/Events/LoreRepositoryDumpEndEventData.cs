/*
 * Carries the single uint of a dump-end record across the native boundary. The wrapper reads it
 * after the usual pointer and disposal check. Clone copies it into a
 * LoreRepositoryDumpEndEventData that can be kept after the callback.
 */
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

internal unsafe struct _LoreRepositoryDumpEndEventData
{
	private uint _unused;

	public readonly uint Unused => _unused;
}

public sealed unsafe class LoreRepositoryDumpEndEventDataFFI : IDisposable
{
	private _LoreRepositoryDumpEndEventData* loreEvent;
	private bool disposed = false;

	private LoreRepositoryDumpEndEventDataFFI(_LoreRepositoryDumpEndEventData* input)
		=> loreEvent = input;

	internal static LoreRepositoryDumpEndEventDataFFI From(_LoreRepositoryDumpEndEventData* input) => new(input);

	private void VerifyPropertyAccess()
	{
		// A zero pointer is treated the same as disposal, so a wrapper made by From with a null
		// pointer throws on its first read.
		if (disposed || (nuint)loreEvent == 0)
			throw new ObjectDisposedException(nameof(LoreEvent) + "FFI can be decoded only inside the event callback handler.");
	}

	public uint Unused
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).Unused;
		}
	}

	public LoreRepositoryDumpEndEventData Clone()
	{
		VerifyPropertyAccess();

		return new()
		{
			Unused = Unused,
		};
	}

	public void Dispose() => disposed = true;
}

public sealed class LoreRepositoryDumpEndEventData : LoreEvent
{
	public uint Unused { get; set; }

    public LoreRepositoryDumpEndEventData()
		: base(LoreEventTag.REPOSITORY_DUMP_END)
	{ }
}
