/*
 * Drives revision tree handles through their whole life: load from a storage handle, then add,
 * modify, move and delete nodes, query them by id or by path, set and read metadata, commit, and
 * close. Load opens an in-memory store, loads a tree from it, and wraps the returned handle id.
 * Each test then passes that same tree value to every call, so later calls see the changes made by
 * earlier ones. Node id 0, the default, is the root: node info with no NodeId reports IsRoot, and
 * Add and Children use 0 as the parent for top-level nodes. Add returns the new node's id, which
 * later calls take as input. After Close, calls on the handle are refused.
 */
using LoreVcs.Interop;
using LoreVcs.Types;
using LoreVcs.Types.Args;
using LoreVcs.Types.Enums;
using LoreVcs.Types.Events;
using Xunit;
using static LoreVcs.Tests.Lorelib;

namespace LoreVcs.Tests;

public class RevisionTreeTests
{
    /// <summary>
    /// Each call opens a new in-memory store and loads a tree from a one-byte revision hash. Every
    /// tree returned therefore starts separate from the others, which the commit and metadata tests
    /// depend on.
    /// </summary>
    private static LoreRevisionTree Load()
    {
        var store = One<LoreStorageOpenedEventData>(Collect(new LoreStorageOpenArgs { InMemory = true }, Native.LoreStorageOpen, Native.LoreStorageOpenAsync)).HandleId;
        var loaded = One<LoreRevisionTreeLoadedEventData>(Collect(new LoreRevisionTreeLoadArgs { Store = store, RevisionHash = new byte[] { 1 } }, Native.LoreRevisionTreeLoad, Native.LoreRevisionTreeLoadAsync));
        return new LoreRevisionTree { HandleId = loaded.HandleId };
    }

    /// <summary>
    /// Id 5 is a request id that the completion event must echo back; it is separate from the
    /// NodeId that is returned. Every node gets Size 3, which the node-info test expects. The async
    /// flag chooses between CollectAsync and Collect.
    /// </summary>
    private static uint Add(LoreRevisionTree tree, uint parent, string name, LoreNodeType kind = LoreNodeType.FILE, bool async = false)
    {
        var args = new LoreRevisionTreeAddArgs { Id = 5, Handle = tree, ParentNodeId = parent, Name = name, Kind = (uint)kind, Size = 3 };
        var added = One<LoreRevisionTreeAddCompleteEventData>(async ? CollectAsync(args, Native.LoreRevisionTreeAdd, Native.LoreRevisionTreeAddAsync) : Collect(args, Native.LoreRevisionTreeAdd, Native.LoreRevisionTreeAddAsync));
        Assert.Equal(5UL, added.Id);
        return added.NodeId;
    }

    /// <summary>
    /// Returns only the child events for the given parent, in the order they were sent.
    /// </summary>
    private static List<LoreRevisionTreeChildEventData> Children(LoreRevisionTree tree, uint parent) =>
        CollectAsync(new LoreRevisionTreeListChildrenArgs { Handle = tree, ParentNodeId = parent }, Native.LoreRevisionTreeListChildren, Native.LoreRevisionTreeListChildrenAsync)
            .OfType<LoreRevisionTreeChildEventData>().ToList();

    private static string PathOf(LoreRevisionTree tree, uint node) =>
        One<LoreRevisionTreeNodePathEventData>(Collect(new LoreRevisionTreeNodePathArgs { Handle = tree, NodeId = node }, Native.LoreRevisionTreeNodePath, Native.LoreRevisionTreeNodePathAsync)).Path;

    [Fact]
    public void LoadGivesANewTreeWithItsRootNode()
    {
        // This load uses a non-in-memory store and no revision hash. The root it yields must still
        // report IsRoot.
        var store = One<LoreStorageOpenedEventData>(Collect(new LoreStorageOpenArgs(), Native.LoreStorageOpen, Native.LoreStorageOpenAsync)).HandleId;
        var loaded = One<LoreRevisionTreeLoadedEventData>(CollectAsync(new LoreRevisionTreeLoadArgs { Store = store }, Native.LoreRevisionTreeLoad, Native.LoreRevisionTreeLoadAsync));
        var root = One<LoreRevisionTreeNodeInfoEventData>(Collect(new LoreRevisionTreeNodeInfoArgs { Handle = new LoreRevisionTree { HandleId = loaded.HandleId } }, Native.LoreRevisionTreeNodeInfo, Native.LoreRevisionTreeNodeInfoAsync));
        Assert.True(root.RootInfo.IsRoot);
        // A second load must give a handle id different from this one.
        Assert.NotEqual(Load().HandleId, loaded.HandleId);
    }

    [Fact]
    public void AddReturnsEachNewNodesId()
    {
        var tree = Load();
        var dir = Add(tree, 0, "src", LoreNodeType.DIRECTORY);
        // The file is added under the directory's id and through the async path, so the
        // directory's children must be exactly this one file with the directory as its parent.
        var file = Add(tree, dir, "main.c", async: true);
        Assert.NotEqual(dir, file);
        Assert.Equal(new[] { ("main.c", dir) }, Children(tree, dir).Select(c => (c.Name, c.ParentId)));
    }

    [Fact]
    public void ModifyChangesTheNodesSizeAndAddress()
    {
        var tree = Load();
        var file = Add(tree, 0, "a.txt");
        var address = new LoreAddress { Hash = new byte[] { 9 } };
        // Mode 420 and an address hash starting with byte 9 are set here. The next read expects
        // the size, the mode (as a short) and the first hash byte to match.
        var done = One<LoreRevisionTreeModifyCompleteEventData>(CollectAsync(new LoreRevisionTreeModifyArgs { Handle = tree, NodeId = file, Size = 99, Mode = 420, Address = address },
            Native.LoreRevisionTreeModify, Native.LoreRevisionTreeModifyAsync));
        Assert.Equal(file, done.NodeId);
        var child = Children(tree, 0).Single();
        Assert.Equal((99UL, (short)420, (byte)9), (child.Size, child.Mode, child.Address.Hash.Data[0]));
        // This second modify sets only Size. The next check reads back only the size, which must
        // now be 7.
        Collect(new LoreRevisionTreeModifyArgs { Handle = tree, NodeId = file, Size = 7 }, Native.LoreRevisionTreeModify, Native.LoreRevisionTreeModifyAsync);
        Assert.Equal(7UL, Children(tree, 0).Single().Size);
    }

    [Fact]
    public void MoveGivesTheNodeItsNewParentAndName()
    {
        var tree = Load();
        var dir = Add(tree, 0, "docs", LoreNodeType.DIRECTORY);
        var file = Add(tree, 0, "readme");
        // The move must report the same node id and give the node both its new parent and its new
        // name.
        Assert.Equal(file, One<LoreRevisionTreeMoveCompleteEventData>(Collect(new LoreRevisionTreeMoveArgs { Handle = tree, NodeId = file, DestinationParentId = dir, DstName = "README.md" },
            Native.LoreRevisionTreeMove, Native.LoreRevisionTreeMoveAsync)).NodeId);
        Assert.Equal("docs/README.md", PathOf(tree, file));
        // This move back to the root gives no DstName. The node keeps the name it had, so its path
        // becomes "README.md".
        CollectAsync(new LoreRevisionTreeMoveArgs { Handle = tree, NodeId = file, DestinationParentId = 0 }, Native.LoreRevisionTreeMove, Native.LoreRevisionTreeMoveAsync);
        Assert.Equal("README.md", PathOf(tree, file));
    }

    [Fact]
    public void DeleteRemovesTheNodeAndWhatItHolds()
    {
        var tree = Load();
        var dir = Add(tree, 0, "tmp", LoreNodeType.DIRECTORY);
        var file = Add(tree, dir, "x");
        // The node "y" is added under the root inline and deleted right away; the delete must give
        // status 0.
        Assert.Equal(0, Status(Collect(new LoreRevisionTreeDeleteArgs { Handle = tree, NodeId = Add(tree, 0, "y") }, Native.LoreRevisionTreeDelete, Native.LoreRevisionTreeDeleteAsync)));
        // Deleting the directory must send one completion event and leave the root with no
        // children. The following path lookup of "x", which lived inside the directory, must be
        // refused, so a delete also removes what the directory held.
        Assert.Single(CollectAsync(new LoreRevisionTreeDeleteArgs { Handle = tree, NodeId = dir }, Native.LoreRevisionTreeDelete, Native.LoreRevisionTreeDeleteAsync).OfType<LoreRevisionTreeDeleteCompleteEventData>());
        Assert.Empty(Children(tree, 0));
        Refused(Collect(new LoreRevisionTreeNodePathArgs { Handle = tree, NodeId = file }, Native.LoreRevisionTreeNodePath, Native.LoreRevisionTreeNodePathAsync), LoreErrorCode.ADDRESS_NOT_FOUND);
    }

    [Fact]
    public void ListChildrenSendsEachChild()
    {
        var tree = Load();
        Add(tree, 0, "a");
        Add(tree, 0, "b");
        var children = Both(new LoreRevisionTreeListChildrenArgs { Handle = tree }, Native.LoreRevisionTreeListChildren, Native.LoreRevisionTreeListChildrenAsync);
        // Children must come back in the order they were added.
        Assert.Equal(new[] { "a", "b" }, children.OfType<LoreRevisionTreeChildEventData>().Select(c => c.Name));
    }

    [Fact]
    public void NodeInfoDescribesTheNode()
    {
        var tree = Load();
        var file = Add(tree, Add(tree, 0, "src", LoreNodeType.DIRECTORY), "main.c");
        var info = One<LoreRevisionTreeNodeInfoEventData>(CollectAsync(new LoreRevisionTreeNodeInfoArgs { Handle = tree, NodeId = file }, Native.LoreRevisionTreeNodeInfo, Native.LoreRevisionTreeNodeInfoAsync));
        // The size of 3 comes from the Add helper, and a file node must not report IsRoot.
        Assert.Equal((file, "main.c", (uint)LoreNodeType.FILE, 3UL, false), (info.NodeId, info.Name, info.Kind, info.Size, info.RootInfo.IsRoot));
        // The node's FileId must be 16 bytes long.
        Assert.Equal(16, info.FileId.Length);
    }

    [Fact]
    public void NodePathJoinsTheNamesFromTheRoot()
    {
        var tree = Load();
        var file = Add(tree, Add(tree, 0, "src", LoreNodeType.DIRECTORY), "main.c");
        var path = Both(new LoreRevisionTreeNodePathArgs { Handle = tree, NodeId = file }, Native.LoreRevisionTreeNodePath, Native.LoreRevisionTreeNodePathAsync);
        // The path joins the names from the root down with "/", for example "src" and "main.c"
        // give "src/main.c".
        Assert.Equal("src/main.c", One<LoreRevisionTreeNodePathEventData>(path).Path);
    }

    [Fact]
    public void ResolvePathFindsTheNodeAtAPath()
    {
        var tree = Load();
        var file = Add(tree, Add(tree, 0, "src", LoreNodeType.DIRECTORY), "main.c");
        // Resolving "src/main.c" must return the node id Add gave the file. The same lookup with a
        // name that does not exist must be refused with ADDRESS_NOT_FOUND.
        var resolved = One<LoreRevisionTreeResolvePathCompleteEventData>(CollectAsync(new LoreRevisionTreeResolvePathArgs { Handle = tree, Path = "src/main.c" }, Native.LoreRevisionTreeResolvePath, Native.LoreRevisionTreeResolvePathAsync));
        Assert.Equal(file, resolved.NodeId);
        Refused(Collect(new LoreRevisionTreeResolvePathArgs { Handle = tree, Path = "src/absent.c" }, Native.LoreRevisionTreeResolvePath, Native.LoreRevisionTreeResolvePathAsync), LoreErrorCode.ADDRESS_NOT_FOUND);
    }

    [Fact]
    public void MetadataSetStoresAValue() =>
        Assert.Equal(8UL, One<LoreRevisionTreeMetadataSetCompleteEventData>(Collect(new LoreRevisionTreeMetadataSetArgs { Id = 8, Handle = Load(), Key = "k", Value = "v", Format = (uint)LoreMetadataType.STRING },
            Native.LoreRevisionTreeMetadataSet, Native.LoreRevisionTreeMetadataSetAsync)).Id);

    [Fact]
    public void MetadataGetReadsBackWhatSetWrote()
    {
        var tree = Load();
        // A NUMERIC value is sent as the text "12", and the next read expects it back as the
        // number 12.
        CollectAsync(new LoreRevisionTreeMetadataSetArgs { Handle = tree, Key = "count", Value = "12", Format = (uint)LoreMetadataType.NUMERIC }, Native.LoreRevisionTreeMetadataSet, Native.LoreRevisionTreeMetadataSetAsync);
        var got = One<LoreRevisionTreeMetadataGetCompleteEventData>(CollectAsync(new LoreRevisionTreeMetadataGetArgs { Handle = tree, Key = "count" }, Native.LoreRevisionTreeMetadataGet, Native.LoreRevisionTreeMetadataGetAsync));
        Assert.Equal(("count", LoreMetadataTag.NUMERIC, 12UL), (got.Key, got.Value.Tag, got.Value.Numeric));
        // A freshly loaded tree must not see the key set on the other tree, so metadata belongs to
        // each tree separately.
        Refused(Collect(new LoreRevisionTreeMetadataGetArgs { Handle = Load(), Key = "count" }, Native.LoreRevisionTreeMetadataGet, Native.LoreRevisionTreeMetadataGetAsync), LoreErrorCode.ADDRESS_NOT_FOUND);
    }

    [Fact]
    public void CommitGivesARevisionOfTheTreesNodes()
    {
        // A local helper that commits through CollectAsync and returns the revision hash from the
        // completion event.
        byte[] Commit(LoreRevisionTree tree) => One<LoreRevisionTreeCommitCompleteEventData>(CollectAsync(new LoreRevisionTreeCommitArgs { Handle = tree }, Native.LoreRevisionTreeCommit, Native.LoreRevisionTreeCommitAsync)).RevisionHash;
        var (first, second) = (Load(), Load());
        Add(first, 0, "a");
        Add(second, 0, "a");
        // Two separate trees, each holding one node "a" of the same size, must commit to the same
        // hash: the first tree's RevisionHash must equal the second tree's NewTipHash.
        Assert.Equal(Commit(first), One<LoreRevisionTreeCommitCompleteEventData>(Collect(new LoreRevisionTreeCommitArgs { Handle = second }, Native.LoreRevisionTreeCommit, Native.LoreRevisionTreeCommitAsync)).NewTipHash);
        Add(second, 0, "b");
        // After "b" is added to the second tree only, the two trees must commit to different
        // hashes.
        Assert.NotEqual(Commit(first), Commit(second));
    }

    [Fact]
    public void CloseReleasesTheHandle()
    {
        var tree = Load();
        // The first close must send one completion event. Afterwards, listing the tree's children
        // and closing it a second time must both be refused with ADDRESS_NOT_FOUND.
        Assert.Single(Collect(new LoreRevisionTreeCloseArgs { Handle = tree }, Native.LoreRevisionTreeClose, Native.LoreRevisionTreeCloseAsync).OfType<LoreRevisionTreeCloseCompleteEventData>());
        Refused(CollectAsync(new LoreRevisionTreeListChildrenArgs { Handle = tree }, Native.LoreRevisionTreeListChildren, Native.LoreRevisionTreeListChildrenAsync), LoreErrorCode.ADDRESS_NOT_FOUND);
        Refused(CollectAsync(new LoreRevisionTreeCloseArgs { Handle = tree }, Native.LoreRevisionTreeClose, Native.LoreRevisionTreeCloseAsync), LoreErrorCode.ADDRESS_NOT_FOUND);
    }

    [Fact]
    public void AnEmptyHandleOrNameIsRefused()
    {
        // Default args carry no handle, which must be refused with the inner text "handle is
        // empty". An add on a valid tree without a name must be refused with "name is empty".
        Assert.Equal("handle is empty", Refused(Collect(new LoreRevisionTreeCloseArgs(), Native.LoreRevisionTreeClose, Native.LoreRevisionTreeCloseAsync), LoreErrorCode.INVALID_ARGUMENTS).ErrorInner);
        Assert.Equal("name is empty", Refused(Collect(new LoreRevisionTreeAddArgs { Handle = Load() }, Native.LoreRevisionTreeAdd, Native.LoreRevisionTreeAddAsync), LoreErrorCode.INVALID_ARGUMENTS).ErrorInner);
    }
}
