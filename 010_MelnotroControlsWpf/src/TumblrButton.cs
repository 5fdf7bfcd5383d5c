/*
 * A ToggleButton subclass that adds no behaviour of its own.
 */
using System.Windows.Controls.Primitives;

namespace Melnotro.Controls.Wpf
{
    public class TumblrButton : ToggleButton
    {
    }
}
