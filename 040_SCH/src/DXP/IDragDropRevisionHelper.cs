/*
 * Gets the dragged revision as IULB_ItemRevision; the as cast returns null if the object has
 * another type.
 */
namespace DXP;

public static class IDragDropRevisionHelper
{
    extension(IDragDropRevision dragdroprevisionIntf)
    {
        public IULB_ItemRevision GetRevision()
        {
            return dragdroprevisionIntf.Internal_GetRevision() as IULB_ItemRevision;
        }
    }
}
