/*
 * Forwards an IDeviceLink to an IFlashMemoryUtilityDialog's ShowFlashMemoryUtilityDialog as a
 * plain object reference; the wrapper returns nothing, so any outcome of the dialog stays with it.
 */
namespace SCH
{
    /// <summary>
    /// GLOBALHELPERSTART
    /// </summary>
    public static class IFlashMemoryUtilityDialogHelper
    {
        public static void ShowFlashMemoryUtilityDialog(this IFlashMemoryUtilityDialog flashmemoryutilitydialogIntf, IDeviceLink argdeviceLink)
        {
            object _argdeviceLink = (object)argdeviceLink;
            flashmemoryutilitydialogIntf.ShowFlashMemoryUtilityDialog(_argdeviceLink);
        }
    }
    /// <summary>
    /// GLOBALHELPEREND
    /// </summary>
}
