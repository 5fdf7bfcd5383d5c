/*
 * A UserControl that exposes a CornerRadius dependency property with a default of zero. It
 * registers its own default style key, so a theme style keyed by UIPanel can bind a border's
 * rounding to that value.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melnotro.Controls.Wpf
{
    public class UIPanel : UserControl
    {
        #region Dependency properties
        public static readonly DependencyProperty CornerRadiusProperty =
            DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(UIPanel), new PropertyMetadata(new CornerRadius(0)));

        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }
        #endregion

        #region Dependency property implementation
        static UIPanel()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(UIPanel), new FrameworkPropertyMetadata(typeof(UIPanel)));
        }
        #endregion
    }
}
