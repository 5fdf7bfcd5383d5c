/*
 * Extension methods on ISupplierSearchFrame gather source relationships, either only the selected
 * ones or all of them. Each returns the frame's DXP.IInterfaceList narrowed with as, so a null or
 * mismatched result comes back as null.
 */
namespace SCH
{
    public static class ISupplierSearchFrameHelper
    {
        public static DXP.IInterfaceList CollectSelectedSourceRelationships(this ISupplierSearchFrame suppliersearchframeIntf)
        {
            object TempObj0 = suppliersearchframeIntf.Internal_CollectSelectedSourceRelationships();
            return TempObj0 as DXP.IInterfaceList;
        }
        public static DXP.IInterfaceList CollectAllSourceRelationships(this ISupplierSearchFrame suppliersearchframeIntf)
        {
            object TempObj1 = suppliersearchframeIntf.Internal_CollectAllSourceRelationships();
            return TempObj1 as DXP.IInterfaceList;
        }
    }
}
