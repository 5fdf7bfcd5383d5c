/*
 * Typed wrappers for a supplier aggregator whose raw members pass supplier name lists as object.
 */
using DXP;

namespace SCH
{
	public interface ISupplierAggregator
	{
		object Internal_GetSubSupplierNameList();
		void SetActiveNativeSuppliers(object argSupplierNames);
	}
	public static class ISupplierAggregatorHelper
	{
		/// <summary>
		/// The as cast returns null, not an exception, when the raw result is not a DXP.IStrings.
		/// </summary>
		public static DXP.IStrings GetSubSupplierNameList(this ISupplierAggregator supplieraggregatorIntf)
		{
			object retObj = supplieraggregatorIntf.Internal_GetSubSupplierNameList();
			return retObj as DXP.IStrings;
		}

		public static void SetActiveNativeSuppliers(this ISupplierAggregator supplieraggregatorIntf, DXP.IStrings argSupplierNames)
		{
			object argSupplierNamesObj = argSupplierNames;
			supplieraggregatorIntf.SetActiveNativeSuppliers(argSupplierNamesObj);
		}
	}
}
