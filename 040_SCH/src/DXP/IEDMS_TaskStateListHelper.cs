/*
 * Typed lookups in a task state list by position, by HRID string or by integer ID; each casts the
 * result to IEDMS_TaskState with as.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IEDMS_TaskStateListHelper
{
    public static IEDMS_TaskState GetTaskState(this IEDMS_TaskStateList edms_taskstatelistIntf, int argi)
    {
        return edms_taskstatelistIntf.Internal_GetTaskState(argi) as IEDMS_TaskState;
    }

    /// <summary>
    /// Both Find methods also pass back argIndex from the interface, which is assigned even if the
    /// cast yields null.
    /// </summary>
    public static IEDMS_TaskState FindTaskStateByHRID(this IEDMS_TaskStateList edms_taskstatelistIntf, string argHRID, out int argIndex)
    {
        return edms_taskstatelistIntf.Internal_FindTaskStateByHRID(argHRID, out argIndex) as IEDMS_TaskState;
    }

    public static IEDMS_TaskState FindTaskStateByID(this IEDMS_TaskStateList edms_taskstatelistIntf, int argID, out int argIndex)
    {
        return edms_taskstatelistIntf.Internal_FindTaskStateByID(argID, out argIndex) as IEDMS_TaskState;
    }
}
}
