/*
 * Button kinds a dialog can show; here Cancel is zero, whereas in DialogResult None is zero.
 */
namespace Melnotro.Controls.Wpf.Dialogs
{
    public enum DialogButtons
    {
        Cancel = 0,
        OK = 1,
        Yes = 2,
        No = 3,
        Ignore = 4,
        Accept = 5,
        Delete = 6
    }
}
