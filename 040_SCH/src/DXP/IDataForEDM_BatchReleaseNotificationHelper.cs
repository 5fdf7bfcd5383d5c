/*
 * Typed access to a batch release notification's revisions: reads cast the indexed object to
 * IULB_ItemRevision with as, and AddRevision widens the revision to object before handing it on.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IDataForEDM_BatchReleaseNotificationHelper
{
    public static IULB_ItemRevision GetRevisions(this IDataForEDM_BatchReleaseNotification dataforedm_batchreleasenotificationIntf, int argIndex)
    {
        return dataforedm_batchreleasenotificationIntf.Internal_GetRevisions(argIndex) as IULB_ItemRevision;
    }

    public static void AddRevision(this IDataForEDM_BatchReleaseNotification dataforedm_batchreleasenotificationIntf, IULB_ItemRevision argRevision)
    {
        // Typed as object, the argument cannot match this extension's IULB_ItemRevision parameter,
        // so the call below cannot resolve back to this method.
        object
            inArgRevision = argRevision;
        dataforedm_batchreleasenotificationIntf.AddRevision(inArgRevision);
    }
}
}
