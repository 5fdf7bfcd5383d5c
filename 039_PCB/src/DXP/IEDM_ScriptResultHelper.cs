/*
 * Typed wrappers over an IEDM_ScriptResult's list of atomic groups, reached by index or by HRID
 * string. Getters narrow the interface's untyped result to IEDM_ScriptAtomicGroupResult with an
 * as-cast, and setters widen the group to Object.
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
    public static class IEDM_ScriptResultHelper
    {
        public static IEDM_ScriptAtomicGroupResult GetAtomicGroup(this IEDM_ScriptResult edm_scriptresultIntf,
            Int32 argIndex)
        {
            Object dummyresult = edm_scriptresultIntf.@Internal_GetAtomicGroup(argIndex);
            return dummyresult as IEDM_ScriptAtomicGroupResult;
        }
        
        public static void SetAtomicGroup(this IEDM_ScriptResult edm_scriptresultIntf, Int32 argIndex,
            IEDM_ScriptAtomicGroupResult argRecord)
        {
            Object dummy2 =  argRecord;
            edm_scriptresultIntf.SetAtomicGroup(argIndex, dummy2);
        }
        
        public static void AddAtomicGroup(this IEDM_ScriptResult edm_scriptresultIntf,
            IEDM_ScriptAtomicGroupResult argRecord)
        {
            Object arg1 =  argRecord;
            // The Object-typed argument binds to the interface's own AddAtomicGroup instead of
            // this extension.
            edm_scriptresultIntf.AddAtomicGroup(arg1);
        }
        
        public static IEDM_ScriptAtomicGroupResult GetAtomicGroupByHRID(this IEDM_ScriptResult edm_scriptresultIntf,
            String argHRID)
        {
            Object dummyresult = edm_scriptresultIntf.@Internal_GetAtomicGroupByHRID(argHRID);
            // The HRID string goes through unchanged; a lookup that yields nothing or a non-group
            // object returns null.
            return dummyresult as IEDM_ScriptAtomicGroupResult;
        }
        
    }
}
