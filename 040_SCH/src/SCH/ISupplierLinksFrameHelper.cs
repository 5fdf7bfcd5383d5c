/*
 * Registers a listener with the frame by handing it on as object.
 */
namespace SCH;

public static class ISupplierLinksFrameHelper
{
	public static void SetListener(this ISupplierLinksFrame supplierlinksframeIntf, ISupplierLinksListener argListener)
	{
		object i = argListener;
		supplierlinksframeIntf.SetListener(i);
	}
}
