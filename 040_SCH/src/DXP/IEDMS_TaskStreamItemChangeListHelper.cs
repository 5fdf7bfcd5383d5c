/*
 * Casts the change fetched by index from Internal_GetStreamItemChange to
 * IEDMS_TaskStreamItemChange with as, so another type reads as null.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IEDMS_TaskStreamItemChangeListHelper
{
    public static IEDMS_TaskStreamItemChange GetStreamItemChange(this IEDMS_TaskStreamItemChangeList edms_taskstreamitemchangelistIntf, int argi)
    {
        return edms_taskstreamitemchangelistIntf.Internal_GetStreamItemChange(argi) as IEDMS_TaskStreamItemChange;
    }
}
}
