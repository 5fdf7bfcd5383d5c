/*
 * Typed getters for an IEDM_AsyncResult: each calls the interface's untyped Internal_ accessor and
 * narrows the returned object with an as-cast, GetContext to IEDM_AsyncContext and GetOutput to
 * IEDM_Result.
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
    public static class IEDM_AsyncResultHelper
    {
        public static IEDM_AsyncContext GetContext(this IEDM_AsyncResult edm_asyncresultIntf)
        {
            Object dummyresult = edm_asyncresultIntf.@Internal_GetContext();
            return dummyresult as IEDM_AsyncContext;
        }
        
        public static IEDM_Result GetOutput(this IEDM_AsyncResult edm_asyncresultIntf)
        {
            Object dummyresult = edm_asyncresultIntf.@Internal_GetOutput();
            // Null whenever the output is absent or is not an IEDM_Result.
            return dummyresult as IEDM_Result;
        }
        
    }
}
