/*
 * SetListener widens a typed ISupplierLinksListener to object for ISupplierLinksFrame's own
 * SetListener.
 */
namespace SCH
{
    public static class ISupplierLinksFrameHelper
    {
        public static void SetListener(this ISupplierLinksFrame supplierlinksframeIntf, ISupplierLinksListener argListener)
        {
            object TempObj0 = argListener;
            supplierlinksframeIntf.SetListener(TempObj0);
        }
    }
}
