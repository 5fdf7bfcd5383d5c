/*
 * Hands the device link to the dialog as object; the typed overload adds nothing else.
 */
namespace SCH;

public static class IFlashMemoryUtilityDialogHelper
{
	public static void ShowFlashMemoryUtilityDialog(this IFlashMemoryUtilityDialog flashmemoryutilitydialogIntf, IDeviceLink argdeviceLink)
	{
		object i = argdeviceLink;
		flashmemoryutilitydialogIntf.ShowFlashMemoryUtilityDialog(i);
	}
}
