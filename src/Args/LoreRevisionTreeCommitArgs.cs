/*
 * Carries a revision tree's Id and Handle together with the branch to commit to and the commit
 * options. Branch is stored as given and is the only field that Dispose releases; Handle and
 * Options are left as they are.
 */
namespace LoreVcs.Types.Args;

public struct LoreRevisionTreeCommitArgs : IDisposable
{
    private ulong id;
    private LoreRevisionTree handle;
    private LoreBranchId branch;
    private LoreRevisionTreeCommitOptions options;

    public ulong Id
    {
        get => id;
        set => id = value;
    }

    public LoreRevisionTree Handle
    {
        get => handle;
        set => handle = value;
    }

    public LoreBranchId Branch
    {
        get => branch;
        set => branch = value;
    }

    public LoreRevisionTreeCommitOptions Options
    {
        get => options;
        set => options = value;
    }

    public void Dispose()
    {
        branch.Dispose();
    }
}
