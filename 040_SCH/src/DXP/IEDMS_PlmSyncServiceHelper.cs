/*
 * Typed wrappers for mapping between inner and external ID lists: SetIds forwards both IStrings
 * lists as object, and each lookup forwards one list and casts the returned object back to
 * IStrings.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IEDMS_PlmSyncServiceHelper
{
    public static void SetIds(this IEDMS_PlmSyncService edms_plmsyncserviceIntf, IStrings argInnerIds, IStrings argExternalIds)
    {
        object
            inArgInnerIds = argInnerIds;
        object
            inArgExternalIds = argExternalIds;
        edms_plmsyncserviceIntf.SetIds(inArgInnerIds, inArgExternalIds);
    }

    /// <summary>
    /// A null return covers both a null result and an object that is not IStrings.
    /// </summary>
    public static IStrings GetByInnerIds(this IEDMS_PlmSyncService edms_plmsyncserviceIntf, IStrings argInnerIds)
    {
        object
            inArgInnerIds = argInnerIds;
        return edms_plmsyncserviceIntf.Internal_GetByInnerIds(inArgInnerIds) as IStrings;
    }

    public static IStrings GetByExternalIds(this IEDMS_PlmSyncService edms_plmsyncserviceIntf, IStrings argExternalIds)
    {
        object
            inArgExternalIds = argExternalIds;
        return edms_plmsyncserviceIntf.Internal_GetByExternalIds(inArgExternalIds) as IStrings;
    }
}
}
