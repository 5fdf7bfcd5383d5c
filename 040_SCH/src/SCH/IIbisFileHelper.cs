/*
 * Gives IIbisFile typed access to its parsed content: errors, headers, components, models, package
 * and board models, selectors and test data. Each extension method calls the matching Internal_
 * getter and converts its untyped result with an as-cast to the interface named in its return
 * type. The getters share no state and can be called in any order.
 */
using DXP = DXP;

namespace SCH
{
	public static class IIbisFileHelper
	{
		/// <summary>
		/// The as-cast yields null rather than throwing when the returned object does not implement
		/// IIbisStrings, and each getter below behaves the same way. A null ibisfileIntf throws
		/// NullReferenceException at the Internal_ call.
		/// </summary>
		public static IIbisStrings GetErrors (this SCH.IIbisFile ibisfileIntf) => ibisfileIntf.Internal_GetErrors() as IIbisStrings;
		public static IIbisHeaderList GetHeaderList (this SCH.IIbisFile ibisfileIntf) => ibisfileIntf.Internal_GetHeaderList() as IIbisHeaderList;
		public static IIbisComponentList GetComponentList (this SCH.IIbisFile ibisfileIntf) => ibisfileIntf.Internal_GetComponentList() as IIbisComponentList;
		public static IIbisModelList GetModelList (this SCH.IIbisFile ibisfileIntf) => ibisfileIntf.Internal_GetModelList() as IIbisModelList;
		public static IIbisExternalCircuitList GetExternalCircuitList (this SCH.IIbisFile ibisfileIntf) => ibisfileIntf.Internal_GetExternalCircuitList() as IIbisExternalCircuitList;
		public static IIbisSubModelList GetSubModelList (this SCH.IIbisFile ibisfileIntf) => ibisfileIntf.Internal_GetSubModelList() as IIbisSubModelList;
		public static IIbisPackageModelList GetPackageModelList (this SCH.IIbisFile ibisfileIntf) => ibisfileIntf.Internal_GetPackageModelList() as IIbisPackageModelList;
		public static IIbisEbdModelList GetEbdModelList (this SCH.IIbisFile ibisfileIntf) => ibisfileIntf.Internal_GetEbdModelList() as IIbisEbdModelList;
		public static IIbisModelSelectorModelList GetModelSelectorModelList (this SCH.IIbisFile ibisfileIntf) => ibisfileIntf.Internal_GetModelSelectorModelList() as IIbisModelSelectorModelList;
		public static IIbisModelSelectorList GetModelSelectorList (this SCH.IIbisFile ibisfileIntf) => ibisfileIntf.Internal_GetModelSelectorList() as IIbisModelSelectorList;
		public static IIbisTestDataList GetTestDataList (this SCH.IIbisFile ibisfileIntf) => ibisfileIntf.Internal_GetTestDataList() as IIbisTestDataList;
		public static IIbisTestLoadList GetTestLoadList (this SCH.IIbisFile ibisfileIntf) => ibisfileIntf.Internal_GetTestLoadList() as IIbisTestLoadList;
	}
}
