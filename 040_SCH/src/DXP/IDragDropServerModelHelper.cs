/*
 * Exposes the server model's revision typed as IULB_ItemRevision, or null when the cast fails.
 */
namespace DXP;

public static class IDragDropServerModelHelper
{
    extension(IDragDropServerModel dragdropservermodelIntf)
    {
        public IULB_ItemRevision? GetRevision()
        {
            return dragdropservermodelIntf.Internal_GetRevision() as IULB_ItemRevision;
        }
    }
}
