/*
 * Dialog outcomes; each value is one higher than the same-named DialogButtons member, with None at
 * zero.
 */
namespace Melnotro.Controls.Wpf.Dialogs
{
    public enum DialogResult 
    {
        None = 0,
        Cancel = 1,
        OK = 2,
        Yes = 3,
        No = 4,
        Ignore = 5,
        Accept = 6,
        Delete = 7
    }
}
