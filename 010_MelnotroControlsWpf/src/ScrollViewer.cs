/*
 * A ScrollViewer subclass with its own default style and a boolean flag for that style. It also
 * gives public access to the protected ScrollInfo.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Melnotro.Controls.Wpf
{
    public class ScrollViewer : System.Windows.Controls.ScrollViewer
    {
        /// <summary>
        /// Defaults to false; nothing in this class sets it.
        /// </summary>
        public static readonly DependencyProperty IsVerticalScrollBarVisibleProperty =
            DependencyProperty.Register(nameof(IsVerticalScrollBarVisible), typeof(bool), typeof(ScrollViewer), new PropertyMetadata(false));

        public bool IsVerticalScrollBarVisible
        {
            get => (bool)GetValue(IsVerticalScrollBarVisibleProperty);
            set => SetValue(IsVerticalScrollBarVisibleProperty, value);
        }

        static ScrollViewer()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ScrollViewer),
                new FrameworkPropertyMetadata(typeof(ScrollViewer)));
        }

        /// <summary>
        /// Exposes the protected ScrollInfo so outside code can read scroll offsets and extents
        /// directly.
        /// </summary>
        public IScrollInfo GetScrollInfo()
        {
            return ScrollInfo;
        }
    }
}
