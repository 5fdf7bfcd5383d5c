/*
 * Typed access to a result's list of parameter metadata, by index or by adding and removing
 * records. Getters cast with as, so a null or differently typed entry gives null. Setters pass the
 * record as object, together with the unchanged index.
 */
namespace DXP;

public static class IEDM_ParametersMetadataResultHelper
{
	public static IEDM_ParameterMetadata GetParameterMetadata(this IEDM_ParametersMetadataResult edm_parametersmetadataresultIntf, int argIndex)
	{
		return edm_parametersmetadataresultIntf.Internal_GetParameterMetadata(argIndex) as IEDM_ParameterMetadata;
	}

	public static void SetParameterMetadata(this IEDM_ParametersMetadataResult edm_parametersmetadataresultIntf, int argIndex, IEDM_ParameterMetadata argParam)
	{
		// Typing the record as object means this call cannot bind back to this extension, because
		// object does not convert to IEDM_ParameterMetadata.
		object i = argParam;
		edm_parametersmetadataresultIntf.SetParameterMetadata(argIndex, i);
	}

	public static void ParameterMetadataAdd(this IEDM_ParametersMetadataResult edm_parametersmetadataresultIntf, IEDM_ParameterMetadata argRecord)
	{
		object i = argRecord;
		edm_parametersmetadataresultIntf.ParameterMetadataAdd(i);
	}

	public static void ParameterMetadataRemove(this IEDM_ParametersMetadataResult edm_parametersmetadataresultIntf, IEDM_ParameterMetadata argRecord)
	{
		object i = argRecord;
		edm_parametersmetadataresultIntf.ParameterMetadataRemove(i);
	}
}
