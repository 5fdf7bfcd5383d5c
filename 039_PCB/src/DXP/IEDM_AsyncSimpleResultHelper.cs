/*
 * Typed access to an IEDM_AsyncSimpleResult's untyped result slot, following the same pattern as
 * the basic-result helper but with IEDM_Result in place of a record list.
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
    public static class IEDM_AsyncSimpleResultHelper
    {
        public static IEDM_Result GetResult(this IEDM_AsyncSimpleResult edm_asyncsimpleresultIntf)
        {
            Object dummyresult = edm_asyncsimpleresultIntf.@Internal_GetResult();
            return dummyresult as IEDM_Result;
        }
        
        public static void SetResult(this IEDM_AsyncSimpleResult edm_asyncsimpleresultIntf, IEDM_Result argValue)
        {
            Object arg1 =  argValue;
            // The Object-typed argument binds to the interface's own untyped SetResult, not back
            // to this extension.
            edm_asyncsimpleresultIntf.SetResult(arg1);
        }
        
    }
}
