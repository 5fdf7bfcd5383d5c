/*
 * Maps a range query's field type between the TEDM_SearchConditionFieldType enum and the int the
 * interface uses, in both directions by plain casts.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IEDM_SearchConditionRangeQueryHelper
{
    /// <summary>
    /// The enum cast does no range check, so an int with no named member still comes back as that
    /// numeric value.
    /// </summary>
    public static TEDM_SearchConditionFieldType GetFieldType(this IEDM_SearchConditionRangeQuery edm_searchconditionrangequeryIntf)
    {
        return (TEDM_SearchConditionFieldType)(edm_searchconditionrangequeryIntf.Internal_GetFieldType());
    }

    public static void SetFieldType(this IEDM_SearchConditionRangeQuery edm_searchconditionrangequeryIntf, TEDM_SearchConditionFieldType argValue)
    {
        int
            inArgValue = (int)(argValue);
        edm_searchconditionrangequeryIntf.SetFieldType(inArgValue);
    }
}
}
