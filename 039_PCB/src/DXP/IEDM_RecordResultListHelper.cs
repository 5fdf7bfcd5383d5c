/*
 * Typed wrappers over an IEDM_RecordResultList: GetRecord fetches a record by index and AddRecord
 * appends one, and both narrow the untyped object the interface returns to IEDM_RecordResult with
 * an as-cast.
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
    public static class IEDM_RecordResultListHelper
    {
        public static IEDM_RecordResult GetRecord(this IEDM_RecordResultList edm_recordresultlistIntf,
            Int32 argIndex)
        {
            Object dummyresult = edm_recordresultlistIntf.@Internal_GetRecord(argIndex);
            return dummyresult as IEDM_RecordResult;
        }
        
        public static IEDM_RecordResult AddRecord(this IEDM_RecordResultList edm_recordresultlistIntf)
        {
            Object dummyresult = edm_recordresultlistIntf.@Internal_AddRecord();
            // The new record is created by Internal_AddRecord, not passed in.
            return dummyresult as IEDM_RecordResult;
        }
        
    }
}
