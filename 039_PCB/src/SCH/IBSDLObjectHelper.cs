/*
 * Returns an IBSDLObject's entity typed as IBSDLEntity, or null when the cast fails.
 */
using EDP;
using SCH;

namespace SCH
{
    public static class IBSDLObjectHelper
    {
        public static IBSDLEntity GetEntity(this IBSDLObject bsdlobjectIntf)
        {
            return bsdlobjectIntf.Internal_GetEntity() as IBSDLEntity;
        }// GetEntity()
    }
}
