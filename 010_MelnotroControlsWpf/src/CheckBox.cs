/*
 * Check box subclass with its own default style key and a ContentMargin dependency property, zero
 * on all sides by default, which BulletCheckBox inherits.
 */
using System.Windows;

namespace Melnotro.Controls.Wpf
{
    public class CheckBox : System.Windows.Controls.CheckBox
    {
        static CheckBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CheckBox),
                new FrameworkPropertyMetadata(typeof(CheckBox))
            );
        }

        #region Margins

        /// <summary>
        /// new Thickness(0) sets all four sides, and because Thickness is a value type each read
        /// returns a copy rather than a shared object.
        /// </summary>
        public static readonly DependencyProperty ContentMarginProperty = DependencyProperty.Register(
            nameof(ContentMargin), typeof(Thickness), typeof(CheckBox), new PropertyMetadata(new Thickness(0)));

        public Thickness ContentMargin
        {
            get => (Thickness)GetValue(ContentMarginProperty);
            set => SetValue(ContentMarginProperty, value);
        }

        #endregion
    }
}
