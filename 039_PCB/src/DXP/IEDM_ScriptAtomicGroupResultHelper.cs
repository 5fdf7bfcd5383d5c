/*
 * Typed wrappers over an IEDM_ScriptAtomicGroupResult's indexed list of command results.
 * GetCommand narrows the untyped item with an as-cast, and SetCommand and AddCommand widen the
 * IEDM_ScriptCommandResult argument to Object before calling the interface's own members.
 */
using System;

using DesignExplorer.Public.Interface;
using System.Reflection.Emit;
using Transport;
using PPM.Interface;
using PPM.Shared;
using PPM.DBO;
using Melnotro.DM.Indexing;
using Melnotro.DM;

namespace DXP
{
    public static class IEDM_ScriptAtomicGroupResultHelper
    {
        public static IEDM_ScriptCommandResult GetCommand(this IEDM_ScriptAtomicGroupResult edm_scriptatomicgroupresultIntf,
            Int32 argIndex)
        {
            Object dummyresult = edm_scriptatomicgroupresultIntf.@Internal_GetCommand(argIndex);
            // Null when the slot is empty or holds something other than an
            // IEDM_ScriptCommandResult.
            return dummyresult as IEDM_ScriptCommandResult;
        }
        
        public static void SetCommand(this IEDM_ScriptAtomicGroupResult edm_scriptatomicgroupresultIntf,
            Int32 argIndex, IEDM_ScriptCommandResult argRecord)
        {
            Object dummy2 =  argRecord;
            // The index passes through unchanged; only the record is widened.
            edm_scriptatomicgroupresultIntf.SetCommand(argIndex, dummy2);
        }
        
        public static void AddCommand(this IEDM_ScriptAtomicGroupResult edm_scriptatomicgroupresultIntf,
            IEDM_ScriptCommandResult argRecord)
        {
            Object arg1 =  argRecord;
            edm_scriptatomicgroupresultIntf.AddCommand(arg1);
        }
        
    }
}
