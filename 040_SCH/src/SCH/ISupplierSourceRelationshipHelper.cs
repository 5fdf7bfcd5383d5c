/*
 * Reads the parameters of a supplier source relationship, by position or by name. Each result is
 * cast to EDP.IItemParameter with as, so a null or differently typed result is null.
 */
namespace SCH;

public static class ISupplierSourceRelationshipHelper
{
	public static EDP.IItemParameter GetState_ParameterAt(this ISupplierSourceRelationship suppliersourcerelationshipIntf, int argI)
	{
		return suppliersourcerelationshipIntf.Internal_GetState_ParameterAt(argI) as EDP.IItemParameter;
	}

	public static EDP.IItemParameter GetState_ParameterByName(this ISupplierSourceRelationship suppliersourcerelationshipIntf, string argName)
	{
		return suppliersourcerelationshipIntf.Internal_GetState_ParameterByName(argName) as EDP.IItemParameter;
	}
}
