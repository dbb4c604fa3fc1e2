/*
 * Decodes a dependency-resolve-item record whose source, target and tags are native strings. Every
 * getter on the FFI wrapper checks the pointer first. It then converts the native field through
 * LoreString.ToNative or LoreStringArray.ToNative, so repeated reads repeat the conversion. Clone
 * gathers the three converted values into a managed event object.
 */
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

internal unsafe struct _LoreDependencyResolveItemEventData
{
	/// <summary>
	/// The struct is dereferenced as laid out, so field order and types fix the offsets read
	/// through the pointer. Reordering these fields shifts every later one.
	/// </summary>
	private LoreString source;
	private LoreString target;
	private LoreStringArray tags;

	public readonly string Source => LoreString.ToNative(source);
	public readonly string Target => LoreString.ToNative(target);
	public readonly string[] Tags => LoreStringArray.ToNative(tags);
}

public sealed unsafe class LoreDependencyResolveItemEventDataFFI : IDisposable
{
	private _LoreDependencyResolveItemEventData* loreEvent;
	private bool disposed = false;

	private LoreDependencyResolveItemEventDataFFI(_LoreDependencyResolveItemEventData* input)
		=> loreEvent = input;

	internal static LoreDependencyResolveItemEventDataFFI From(_LoreDependencyResolveItemEventData* input) => new(input);

	private void VerifyPropertyAccess()
	{
		if (disposed || (nuint)loreEvent == 0)
			throw new ObjectDisposedException(nameof(LoreEvent) + "FFI can be decoded only inside the event callback handler.");
	}

	public string Source
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).Source;
		}
	}

	public string Target
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).Target;
		}
	}

	public string[] Tags
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).Tags;
		}
	}

	public LoreDependencyResolveItemEventData Clone()
	{
		VerifyPropertyAccess();

		// The upfront check makes Clone fail before any conversion. Each initializer entry then
		// calls its checked getter, which checks again.
		return new()
		{
			Source = Source,
			Target = Target,
			Tags = Tags,
		};
	}

	public void Dispose() => disposed = true;
}

public sealed class LoreDependencyResolveItemEventData : LoreEvent
{
	public string Source { get; set; } = string.Empty;

	public string Target { get; set; } = string.Empty;

	/// <summary>
	/// Defaults to an empty array, so a freshly constructed event reports no tags rather than null.
	/// </summary>
	public string[] Tags { get; set; } = [];

    public LoreDependencyResolveItemEventData()
		: base(LoreEventTag.DEPENDENCY_RESOLVE_ITEM)
	{ }
}
