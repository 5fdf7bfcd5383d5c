/*
 * Typed wrappers over an IEDM_ParameterizedRecord's untyped parameter members. Typed parameters
 * and records are widened to Object before they are passed in, and parameters fetched by index or
 * GUID are narrowed back to IEDM_Parameter with an as-cast.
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
    public static class IEDM_ParameterizedRecordHelper
    {
        public static void AddParameter(this IEDM_ParameterizedRecord edm_parameterizedrecordIntf,
            IEDM_Parameter argParameter)
        {
            Object arg1 =  argParameter;
            // Passing an Object binds to the interface's own AddParameter rather than recursing
            // into this extension.
            edm_parameterizedrecordIntf.AddParameter(arg1);
        }
        
        public static void CopyParametersTo(this IEDM_ParameterizedRecord edm_parameterizedrecordIntf,
            IEDM_ParameterizedRecord argRecord)
        {
            Object arg1 =  argRecord;
            edm_parameterizedrecordIntf.CopyParametersTo(arg1);
        }
        
        public static IEDM_Parameter GetParameterByGUID(this IEDM_ParameterizedRecord edm_parameterizedrecordIntf,
            String argGUID)
        {
            Object dummyresult = edm_parameterizedrecordIntf.@Internal_GetParameterByGUID(argGUID);
            // Null if the GUID lookup yields nothing or an object that is not a parameter.
            return dummyresult as IEDM_Parameter;
        }
        
        public static IEDM_Parameter GetParameter(this IEDM_ParameterizedRecord edm_parameterizedrecordIntf,
            Int32 argIndex)
        {
            // The index reaches Internal_GetParameter unchecked.
            Object dummyresult = edm_parameterizedrecordIntf.@Internal_GetParameter(argIndex);
            return dummyresult as IEDM_Parameter;
        }
        
    }
}
