/*
 * Typed index accessors for a parsed BOM: each passes the index to an Internal_ getter and casts
 * the result with as, giving null on a wrong type.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IDXPFileBOMHelper
{
    public static IULB_ItemRevision GetRevision(this IDXPFileBOM dxpfilebomIntf, int argi)
    {
        return dxpfilebomIntf.Internal_GetRevision(argi) as IULB_ItemRevision;
    }

    public static IEDM_ParameterizedRecord GetItemUnmanagedByIndex(this IDXPFileBOM dxpfilebomIntf, int argi)
    {
        return dxpfilebomIntf.Internal_GetItemUnmanagedByIndex(argi) as IEDM_ParameterizedRecord;
    }
}
}
