/*
 * Two add modes; an unset value defaults to InGrid, the first member.
 */
namespace Melnotro.Controls.Wpf
{
    public enum AddMode
    {
        InGrid,
        Form
    }
}
