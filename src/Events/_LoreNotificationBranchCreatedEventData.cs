/*
 * Mirrors a native branch-created notification record holding one branch id, read through Branch.
 */
namespace LoreVcs.Types.Events;

internal struct _LoreNotificationBranchCreatedEventData
{
    private LoreBranchId branch;
    
    public LoreBranchId Branch 
    {
        get 
        {
            return branch;
        }
    }
}
