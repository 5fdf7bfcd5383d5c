/*
 * Typed lookups of supplier part parameters, either by position or by name, each returning an
 * EDP.IItemParameter.
 */
using EDP;

namespace SCH
{
	public interface ISupplierPartPameters
	{
		object Internal_GetState_ParameterAt(int argIndex);
		object Internal_GetState_ParameterByName(string argName);
	}
	public static class ISupplierPartPametersHelper
	{
		/// <summary>
		/// The as cast yields null when the raw result is null or not an IItemParameter, so callers
		/// must check the result before use.
		/// </summary>
		public static EDP.IItemParameter GetState_ParameterAt(this ISupplierPartPameters supplierpartpametersIntf, int argIndex)
		{
			object retObj = supplierpartpametersIntf.Internal_GetState_ParameterAt(argIndex);
			return retObj as EDP.IItemParameter;
		}

		public static EDP.IItemParameter GetState_ParameterByName(this ISupplierPartPameters supplierpartpametersIntf, string argName)
		{
			object retObj = supplierpartpametersIntf.Internal_GetState_ParameterByName(argName);
			return retObj as EDP.IItemParameter;
		}
	}
}
