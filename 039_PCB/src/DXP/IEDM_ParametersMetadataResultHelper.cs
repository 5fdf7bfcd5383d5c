/*
 * Typed wrappers over an IEDM_ParametersMetadataResult's indexed list of parameter metadata. Reads
 * narrow the untyped item with an as-cast, while set, add and remove widen the
 * IEDM_ParameterMetadata argument to Object before calling the interface.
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
    public static class IEDM_ParametersMetadataResultHelper
    {
        public static IEDM_ParameterMetadata GetParameterMetadata(this IEDM_ParametersMetadataResult edm_parametersmetadataresultIntf,
            Int32 argIndex)
        {
            Object dummyresult = edm_parametersmetadataresultIntf.@Internal_GetParameterMetadata(argIndex);
            // Null when the slot holds nothing or holds an object that is not
            // IEDM_ParameterMetadata.
            return dummyresult as IEDM_ParameterMetadata;
        }
        
        public static void SetParameterMetadata(this IEDM_ParametersMetadataResult edm_parametersmetadataresultIntf,
            Int32 argIndex, IEDM_ParameterMetadata argParam)
        {
            Object dummy2 =  argParam;
            // The index is forwarded unchanged; only the metadata argument is widened, so the call
            // binds to the interface's untyped SetParameterMetadata.
            edm_parametersmetadataresultIntf.SetParameterMetadata(argIndex, dummy2);
        }
        
        public static void ParameterMetadataAdd(this IEDM_ParametersMetadataResult edm_parametersmetadataresultIntf,
            IEDM_ParameterMetadata argRecord)
        {
            Object arg1 =  argRecord;
            edm_parametersmetadataresultIntf.ParameterMetadataAdd(arg1);
        }
        
        public static void ParameterMetadataRemove(this IEDM_ParametersMetadataResult edm_parametersmetadataresultIntf,
            IEDM_ParameterMetadata argRecord)
        {
            Object arg1 =  argRecord;
            edm_parametersmetadataresultIntf.ParameterMetadataRemove(arg1);
        }
        
    }
}
