/*
 * Tests the file query, metadata and dependency operations of the native library. Most tests go
 * through Both, which receives each operation's blocking and non-blocking entry points, and the
 * rest use Collect or CollectAsync alone. Read-only queries use the fixed paths in Paths, while
 * metadata and dependency tests take names from Unique and read back what a set or add stored.
 * Metadata and dependency arguments are flat parallel arrays cut into per-path slices by count
 * arrays, and the tests check that slicing event by event.
 */
using LoreVcs.Interop;
using LoreVcs.Types.Args;
using LoreVcs.Types.Enums;
using LoreVcs.Types.Events;
using Xunit;
using static LoreVcs.Tests.Lorelib;

namespace LoreVcs.Tests;

public class FileQueryTests
{
    /// <summary>
    /// Events must come back in the order of this array.
    /// </summary>
    private static readonly string[] Paths = { "src/a.txt", "docs/b.md" };

    [Fact]
    public void InfoSendsEachPathWithTheHashThatHashGives()
    {
        // File info must list both paths in order, each with the same hash that the hash operation
        // gives for that path. The two paths' hashes differ.
        var infos = Both(new LoreFileInfoArgs { Paths = Paths, Revision = "r1" }, Native.LoreFileInfo, Native.LoreFileInfoAsync).OfType<LoreFileInfoEventData>().ToList();
        Assert.Equal(Paths, infos.Select(i => i.Path));
        var hashes = Collect(new LoreFileHashArgs { Paths = Paths }, Native.LoreFileHash, Native.LoreFileHashAsync).OfType<LoreFileHashEventData>().ToList();
        Assert.Equal(infos.Select(i => i.Hash), hashes.Select(h => h.Hash));
        Assert.NotEqual(infos[0].Hash, infos[1].Hash);
    }

    [Fact]
    public void HashSendsEachPath()
    {
        var events = Both(new LoreFileHashArgs { Paths = Paths }, Native.LoreFileHash, Native.LoreFileHashAsync);
        Assert.Equal(Paths, events.OfType<LoreFileHashEventData>().Select(h => h.Path));
        // Every hash is 32 bytes long.
        Assert.All(events.OfType<LoreFileHashEventData>(), h => Assert.Equal(32, h.Hash.Length));
    }

    [Fact]
    public void HistoryCarriesThePathAndTheRevisionDigest()
    {
        // The history event keeps the path, and its revision digest depends on the revision: r1
        // and r2 give different digests.
        var history = One<LoreFileHistoryEventData>(Both(new LoreFileHistoryArgs { Path = "src/a.txt", Revision = "r1", Length = 5 }, Native.LoreFileHistory, Native.LoreFileHistoryAsync));
        var other = One<LoreFileHistoryEventData>(Collect(new LoreFileHistoryArgs { Path = "src/a.txt", Revision = "r2" }, Native.LoreFileHistory, Native.LoreFileHistoryAsync));
        Assert.Equal("src/a.txt", history.Path);
        Assert.NotEqual(other.Revision, history.Revision);
    }

    [Fact]
    public void DiffSendsEachPath() =>
        Assert.Equal(Paths, Both(new LoreFileDiffArgs { Paths = Paths, SourceRevision = "r1", TargetRevision = "r2" }, Native.LoreFileDiff, Native.LoreFileDiffAsync).OfType<LoreFileDiffEventData>().Select(d => d.Path));

    [Fact]
    public void DumpAndObliterateCarryTheAddressDigest()
    {
        // Dump and obliterate of the same address string must report the same address digest
        // bytes.
        var dump = One<LoreFileDumpEventData>(Both(new LoreFileDumpArgs { Address = "abc", Path = "src/a.txt" }, Native.LoreFileDump, Native.LoreFileDumpAsync));
        var obliterated = One<LoreFileObliterateEventData>(Both(new LoreFileObliterateArgs { Address = "abc", Path = "src/a.txt" }, Native.LoreFileObliterate, Native.LoreFileObliterateAsync));
        Assert.Equal(dump.Address.Hash.Data, obliterated.Address.Hash.Data);
        Assert.NotEqual(new byte[32], dump.Address.Hash.Data);
    }

    [Fact]
    public void WriteSendsThePath() =>
        Assert.Equal("out/a.txt", One<LoreFileWriteEventData>(Both(new LoreFileWriteArgs { Path = "out/a.txt", Revision = "r1" }, Native.LoreFileWrite, Native.LoreFileWriteAsync)).Path);

    /// <summary>
    /// Lists one path's metadata through the non-blocking form and returns the raw events for
    /// callers to filter.
    /// </summary>
    private static List<LoreEvent> MetadataOf(string path) =>
        CollectAsync(new LoreFileMetadataListArgs { Path = path }, Native.LoreFileMetadataList, Native.LoreFileMetadataListAsync);

    [Fact]
    public void MetadataSetGivesEachPathItsEntriesOfKeys()
    {
        // Entries {1, 2} cuts the three keys into slices in order: the first path gets 1 entry
        // (size) and the second gets the next 2 (owner, kind).
        var paths = new[] { Unique("a"), Unique("b") };
        var set = Collect(new LoreFileMetadataSetArgs
        {
            Paths = paths, Keys = new[] { "size", "owner", "kind" }, Values = new[] { "7", "ada", "text" },
            Formats = new[] { LoreMetadataType.NUMERIC, LoreMetadataType.STRING, LoreMetadataType.STRING }, Entries = new uint[] { 1, 2 },
        }, Native.LoreFileMetadataSet, Native.LoreFileMetadataSetAsync);
        // The set run echoes every key across all paths in order, while listing each path shows
        // only its own slice.
        Assert.Equal(new[] { "size", "owner", "kind" }, set.OfType<LoreMetadataEventData>().Select(m => m.Key));
        Assert.Equal(new[] { "size" }, MetadataOf(paths[0]).OfType<LoreMetadataEventData>().Select(m => m.Key));
        Assert.Equal(new[] { "owner", "kind" }, MetadataOf(paths[1]).OfType<LoreMetadataEventData>().Select(m => m.Key));
    }

    [Fact]
    public void MetadataGetReadsBackTheValueWithItsType()
    {
        var path = Unique("get");
        // With one path and no Entries, both keys go to that path. Because size is set as NUMERIC,
        // it reads back as the ulong 12.
        CollectAsync(new LoreFileMetadataSetArgs { Paths = new[] { path }, Keys = new[] { "size", "label" }, Values = new[] { "12", "x" }, Formats = new[] { LoreMetadataType.NUMERIC, LoreMetadataType.STRING } },
            Native.LoreFileMetadataSet, Native.LoreFileMetadataSetAsync);
        var size = One<LoreMetadataEventData>(Collect(new LoreFileMetadataGetArgs { Path = path, Key = "size" }, Native.LoreFileMetadataGet, Native.LoreFileMetadataGetAsync)).Value;
        Assert.Equal((LoreMetadataTag.NUMERIC, 12UL), (size.Tag, size.Numeric));
        // A key that was never set is refused with ADDRESS_NOT_FOUND.
        Refused(CollectAsync(new LoreFileMetadataGetArgs { Path = path, Key = "absent" }, Native.LoreFileMetadataGet, Native.LoreFileMetadataGetAsync), LoreErrorCode.ADDRESS_NOT_FOUND);
    }

    [Fact]
    public void MetadataListShowsEachHeldKey()
    {
        var path = Unique("list");
        // No Formats are given here. The values read back through Value.String, in the order the
        // keys were set.
        Collect(new LoreFileMetadataSetArgs { Paths = new[] { path }, Keys = new[] { "k1", "k2" }, Values = new[] { "v1", "v2" } }, Native.LoreFileMetadataSet, Native.LoreFileMetadataSetAsync);
        var listed = Collect(new LoreFileMetadataListArgs { Path = path }, Native.LoreFileMetadataList, Native.LoreFileMetadataListAsync).OfType<LoreMetadataEventData>();
        Assert.Equal(new[] { ("k1", "v1"), ("k2", "v2") }, listed.Select(m => (m.Key, m.Value.String)));
    }

    [Fact]
    public void MetadataClearRemovesEveryKeyOfThePath()
    {
        var path = Unique("clear");
        Collect(new LoreFileMetadataSetArgs { Paths = new[] { path }, Keys = new[] { "k1", "k2" }, Values = new[] { "v1", "v2" } }, Native.LoreFileMetadataSet, Native.LoreFileMetadataSetAsync);
        // Clear sends one event naming the path, and the list is empty afterwards. Clearing again,
        // with nothing held, still sends that event rather than refusing.
        var cleared = CollectAsync(new LoreFileMetadataClearArgs { Path = path }, Native.LoreFileMetadataClear, Native.LoreFileMetadataClearAsync);
        Assert.Equal(path, One<LoreMetadataClearFileEventData>(cleared).Path);
        Assert.Empty(MetadataOf(path).OfType<LoreMetadataEventData>());
        Assert.Equal(path, One<LoreMetadataClearFileEventData>(Collect(new LoreFileMetadataClearArgs { Path = path }, Native.LoreFileMetadataClear, Native.LoreFileMetadataClearAsync)).Path);
    }

    /// <summary>
    /// Each entry's Path is compared with dependency names such as d2 in the tests below.
    /// </summary>
    private static List<LoreFileDependencyListEntryEventData> DependenciesOf(string path) =>
        Collect(new LoreFileDependencyListArgs { Paths = new[] { path } }, Native.LoreFileDependencyList, Native.LoreFileDependencyListAsync).OfType<LoreFileDependencyListEntryEventData>().ToList();

    /// <summary>
    /// DepCounts {1, 2} gives the first path d1 and the second d2 and d3. TagCounts {2, 1} gives
    /// the first path t1 and t2 and the second t3, and each dependency of a path carries that
    /// path's whole tag slice.
    /// </summary>
    private static string[] AddDependencies(bool async = false)
    {
        var paths = new[] { Unique("p"), Unique("q") };
        var args = new LoreFileDependencyAddArgs
        {
            Paths = paths, Dependencies = new[] { "d1", "d2", "d3" }, DepCounts = new uint[] { 1, 2 },
            Tags = new[] { "t1", "t2", "t3" }, TagCounts = new uint[] { 2, 1 },
        };
        // The async flag chooses the non-blocking form, so the two callers cover both forms.
        var events = async ? CollectAsync(args, Native.LoreFileDependencyAdd, Native.LoreFileDependencyAddAsync) : Collect(args, Native.LoreFileDependencyAdd, Native.LoreFileDependencyAddAsync);
        var begin = One<LoreFileDependencyAddBeginEventData>(events);
        // Begin counts 2 paths and 3 dependencies, and end reports 3 added.
        Assert.Equal((2UL, 3UL), (begin.PathCount, begin.DependencyCount));
        Assert.Equal(new[] { (paths[0], "d1", "t1,t2"), (paths[1], "d2", "t3"), (paths[1], "d3", "t3") },
            events.OfType<LoreFileDependencyAddEntryEventData>().Select(e => (e.Path, e.Dependency, string.Join(",", e.Tags))));
        Assert.Equal(3UL, One<LoreFileDependencyAddEndEventData>(events).AddedCount);
        return paths;
    }

    [Fact]
    public void DependencyAddPairsEachPathWithItsSliceOfDependenciesAndTags() => AddDependencies(async: true);

    [Fact]
    public void DependencyListShowsWhatAddAdded()
    {
        var paths = AddDependencies();
        var events = CollectAsync(new LoreFileDependencyListArgs { Paths = paths }, Native.LoreFileDependencyList, Native.LoreFileDependencyListAsync);
        // There are 2 files, their per-file entry counts of 1 and 2 match the DepCounts slices,
        // and the total is 3.
        Assert.Equal(2UL, One<LoreFileDependencyListBeginEventData>(events).FileCount);
        Assert.Equal(new[] { 1UL, 2UL }, events.OfType<LoreFileDependencyListFileEventData>().Select(f => f.EntryCount));
        Assert.Equal(new[] { ("d2", "t3"), ("d3", "t3") }, DependenciesOf(paths[1]).Select(e => (e.Path, string.Join(",", e.Tags))));
        Assert.Equal(3UL, One<LoreFileDependencyListEndEventData>(events).TotalEntryCount);
    }

    [Fact]
    public void DependencyRemoveTakesAwayOnlyItsSlice()
    {
        var paths = AddDependencies();
        // DepCounts {0, 1} gives the first path nothing to remove and the second d2. So only
        // paths[1] loses d2: it keeps d3, and paths[0] keeps d1.
        var events = CollectAsync(new LoreFileDependencyRemoveArgs { Paths = paths, Dependencies = new[] { "d2" }, DepCounts = new uint[] { 0, 1 } },
            Native.LoreFileDependencyRemove, Native.LoreFileDependencyRemoveAsync);
        Assert.Equal((paths[1], "d2"), (One<LoreFileDependencyRemoveEntryEventData>(events).Path, One<LoreFileDependencyRemoveEntryEventData>(events).Dependency));
        Assert.Equal(1UL, One<LoreFileDependencyRemoveEndEventData>(events).RemovedCount);
        Assert.Equal(new[] { "d3" }, DependenciesOf(paths[1]).Select(e => e.Path));
        Assert.Equal(new[] { "d1" }, DependenciesOf(paths[0]).Select(e => e.Path));
    }

    [Fact]
    public void AnEmptyListOfPathsIsRefusedAndADependencyNotHeldGivesStatusTwo()
    {
        // An empty Paths array is refused with INVALID_ARGUMENTS and "paths is empty". Removing a
        // dependency from a path that holds none is refused with ADDRESS_NOT_FOUND.
        Assert.Equal("paths is empty", Refused(Collect(new LoreFileInfoArgs { Paths = Array.Empty<string>() }, Native.LoreFileInfo, Native.LoreFileInfoAsync), LoreErrorCode.INVALID_ARGUMENTS).ErrorInner);
        Refused(Collect(new LoreFileDependencyRemoveArgs { Paths = new[] { Unique("none") }, Dependencies = new[] { "d1" } }, Native.LoreFileDependencyRemove, Native.LoreFileDependencyRemoveAsync), LoreErrorCode.ADDRESS_NOT_FOUND);
    }
}
