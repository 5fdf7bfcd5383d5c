/*
 * Separator subclass whose only change is to use a default style keyed by its own type.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melnotro.Controls.Wpf
{
    public class GroupSeparator : Separator
    {
        static GroupSeparator()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(GroupSeparator), new FrameworkPropertyMetadata(typeof(GroupSeparator)));
        }
    }
}
