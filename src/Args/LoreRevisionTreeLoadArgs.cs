/*
 * Names the store, the repository partition and the revision hash from which a revision tree is
 * loaded. Dispose releases Repository and RevisionHash but does not touch Store.
 */
namespace LoreVcs.Types.Args;

public struct LoreRevisionTreeLoadArgs : IDisposable
{
    private LoreStore store;
    private LorePartition repository;
    private LoreHash revision_hash;

    public LoreStore Store
    {
        get => store;
        set => store = value;
    }

    public LorePartition Repository
    {
        get => repository;
        set => repository = value;
    }

    public LoreHash RevisionHash
    {
        get => revision_hash;
        set => revision_hash = value;
    }

    public void Dispose()
    {
        repository.Dispose();
        revision_hash.Dispose();
    }
}
