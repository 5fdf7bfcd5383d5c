/*
 * Typed parameter and revision access for an item, mirroring the parameterized record wrappers.
 * CopyParametersTo accepts any IEDM_ParameterizedRecord as its target. GetRevisions casts the
 * untyped list to IInterfaceList, giving null if it is another type.
 */
namespace DXP;

public static class IULB_ItemHelper
{
	public static void AddParameter(this IULB_Item ulb_itemIntf, IEDM_Parameter argParameter)
	{
		object i = argParameter;
		ulb_itemIntf.AddParameter(i);
	}

	public static void CopyParametersTo(this IULB_Item ulb_itemIntf, IEDM_ParameterizedRecord argRecord)
	{
		object i = argRecord;
		ulb_itemIntf.CopyParametersTo(i);
	}

	public static IEDM_Parameter GetParameterByGUID(this IULB_Item ulb_itemIntf, string argGUID)
	{
		return ulb_itemIntf.Internal_GetParameterByGUID(argGUID) as IEDM_Parameter;
	}

	public static IEDM_Parameter GetParameter(this IULB_Item ulb_itemIntf, int argIndex)
	{
		return ulb_itemIntf.Internal_GetParameter(argIndex) as IEDM_Parameter;
	}

	public static IInterfaceList GetRevisions(this IULB_Item ulb_itemIntf)
	{
		return ulb_itemIntf.Internal_GetRevisions() as IInterfaceList;
	}
}
