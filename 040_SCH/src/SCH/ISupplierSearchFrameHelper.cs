/*
 * Collects supplier source relationships from a search frame as a DXP IInterfaceList, either only
 * the selected ones or all of them. A null or differently typed internal result is returned as
 * null.
 */
using DXP;

namespace SCH;

public static class ISupplierSearchFrameHelper
{
	public static IInterfaceList CollectSelectedSourceRelationships(this ISupplierSearchFrame suppliersearchframeIntf)
	{
		return suppliersearchframeIntf.Internal_CollectSelectedSourceRelationships() as IInterfaceList;
	}

	public static IInterfaceList CollectAllSourceRelationships(this ISupplierSearchFrame suppliersearchframeIntf)
	{
		return suppliersearchframeIntf.Internal_CollectAllSourceRelationships() as IInterfaceList;
	}
}
