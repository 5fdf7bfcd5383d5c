/*
 * Extension wrappers that give the active BOM manager and its options typed access. Enum arguments
 * are cast to int before the interface call, integer results are cast back to enums, and object
 * results are narrowed with as, so a result of the wrong type becomes null. Callers get the
 * options or catalog from the manager, then work with columns, grouping and suppliers on the
 * options.
 */
using System;
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IActiveBomManagerOptionsHelper
	{
		public static System.String GetVisibleColumns(this EDP.IActiveBomManagerOptions activebommanageroptionsIntf, EDP.TActiveBomViewMode argViewMode)
		{
			int i=(int)argViewMode;
			return activebommanageroptionsIntf.GetVisibleColumns(i);
		}
		public static EDP.TDesignatorGroupingType GetDesignatorGrouping(this EDP.IActiveBomManagerOptions activebommanageroptionsIntf)
		{
			// The cast has no range check, so an integer outside TDesignatorGroupingType's defined
			// members still becomes an undefined enum value.
			return (EDP.TDesignatorGroupingType)(activebommanageroptionsIntf.Internal_GetDesignatorGrouping());
		}
		public static void SetDesignatorGrouping(this EDP.IActiveBomManagerOptions activebommanageroptionsIntf, EDP.TDesignatorGroupingType argValue)
		{
			int i=(int)argValue;
			activebommanageroptionsIntf.SetDesignatorGrouping(i);
		}
		public static EDP.IActiveBomFavoriteSuppliersOption GetFavoriteSuppliers(this EDP.IActiveBomManagerOptions activebommanageroptionsIntf)
		{
			return activebommanageroptionsIntf.Internal_GetFavoriteSuppliers() as EDP.IActiveBomFavoriteSuppliersOption;
		}
	}
	public static class IActiveBomManagerHelper
	{
		public static EDP.IActiveBomManagerOptions GetOptions(this EDP.IActiveBomManager activebommanagerIntf)
		{
			return activebommanagerIntf.Internal_GetOptions() as EDP.IActiveBomManagerOptions;
		}
		public static EDP.IActiveBomCatalog GetCatalog(this EDP.IActiveBomManager activebommanagerIntf)
		{
			return activebommanagerIntf.Internal_GetCatalog() as EDP.IActiveBomCatalog;
		}
	}
}
