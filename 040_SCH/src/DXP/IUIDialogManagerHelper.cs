/*
 * Casts the integer answer of the no/yes/cancel confirmation to TDialogResult without checking its
 * range.
 */
namespace DXP;

public static class IUIDialogManagerHelper
{
    extension(IUIDialogManager uidialogmanagerIntf)
    {
        public TDialogResult ConfirmNoYesCancel(string argText, string argCaption)
        {
            return (TDialogResult)uidialogmanagerIntf.Internal_ConfirmNoYesCancel(argText, argCaption);
        }
    }
}
