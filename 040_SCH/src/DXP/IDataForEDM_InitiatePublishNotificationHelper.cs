/*
 * Reads and adds item revisions on publish notification data, converting between IULB_ItemRevision
 * and the object type the interface uses.
 */
namespace DXP;

public static class IDataForEDM_InitiatePublishNotificationHelper
{
    extension(IDataForEDM_InitiatePublishNotification dataforedm_initiatepublishnotificationIntf)
    {
        public IULB_ItemRevision? GetRevisions(int argIndex)
        {
            // Returns null when the object at argIndex is null or is not an IULB_ItemRevision.
            return dataforedm_initiatepublishnotificationIntf.Internal_GetRevisions(argIndex) as IULB_ItemRevision;
        }

        public void AddRevision(IULB_ItemRevision argRevision)
        {
            object i = argRevision;
            dataforedm_initiatepublishnotificationIntf.AddRevision(i);
        }
    }
}
