/*
 * Casts the indexed Internal_GetWideStrings result to IWideStrings with as.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IEDMS_WideStringsListHelper
{
    public static IWideStrings GetWideStrings(this IEDMS_WideStringsList edms_widestringslistIntf, int argi)
    {
        return edms_widestringslistIntf.Internal_GetWideStrings(argi) as IWideStrings;
    }
}
}
