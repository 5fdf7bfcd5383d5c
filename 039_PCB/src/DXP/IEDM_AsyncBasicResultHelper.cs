/*
 * Typed access to an IEDM_AsyncBasicResult's untyped result slot: GetResult narrows it to
 * IEDM_RecordResultList, and SetResult widens a list to Object before storing it.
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
    public static class IEDM_AsyncBasicResultHelper
    {
        public static IEDM_RecordResultList GetResult(this IEDM_AsyncBasicResult edm_asyncbasicresultIntf)
        {
            Object dummyresult = edm_asyncbasicresultIntf.@Internal_GetResult();
            // A stored value that is null or of another type comes back as null, not as an
            // exception.
            return dummyresult as IEDM_RecordResultList;
        }
        
        public static void SetResult(this IEDM_AsyncBasicResult edm_asyncbasicresultIntf,
            IEDM_RecordResultList argValue)
        {
            Object arg1 =  argValue;
            edm_asyncbasicresultIntf.SetResult(arg1);
        }
        
    }
}
