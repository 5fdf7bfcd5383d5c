/*
 * A RepeatButton subclass that adds a corner radius, a switch for the hover look, and brushes for
 * the disabled, mouse-over and pressed states, each with a default. The class reads none of these
 * values itself. They are dependency properties, so styles and bindings can set them, and they
 * take effect only through the default style that the static constructor points this type at.
 */
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Controls.Wpf
{
    public class RepeatButton : System.Windows.Controls.Primitives.RepeatButton
    {
        /// <summary>
        /// The default corner radius is 3 on every corner.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(RepeatButton), new PropertyMetadata(new CornerRadius(3)));
        /// <summary>
        /// Defaults to true; this class only stores the flag.
        /// </summary>
        public static readonly DependencyProperty IsMouseOverEnabledProperty = DependencyProperty.Register("IsMouseOverEnabled", typeof(bool), typeof(RepeatButton), new PropertyMetadata(true));
        public static readonly DependencyProperty DisabledBackgroundProperty = DependencyProperty.Register("DisabledBackground", typeof(Brush), typeof(RepeatButton), new PropertyMetadata(Brushes.Gray));
        public static readonly DependencyProperty DisabledBorderProperty = DependencyProperty.Register("DisabledBorder", typeof(Brush), typeof(RepeatButton), new PropertyMetadata(Brushes.DimGray));
        public static readonly DependencyProperty DisabledForegroundProperty = DependencyProperty.Register("DisabledForeground", typeof(Brush), typeof(RepeatButton), new PropertyMetadata(Brushes.Gray));
        public static readonly DependencyProperty MouseOverBackgroundProperty = DependencyProperty.Register("MouseOverBackground", typeof(Brush), typeof(RepeatButton), new PropertyMetadata(Brushes.DodgerBlue));
        public static readonly DependencyProperty MouseOverBorderProperty = DependencyProperty.Register("MouseOverBorder", typeof(Brush), typeof(RepeatButton), new PropertyMetadata(Brushes.CornflowerBlue));
        /// <summary>
        /// Pressed-state brushes, registered under the Presed spelling, which markup must use as it
        /// stands.
        /// </summary>
        public static readonly DependencyProperty PresedBackgroundProperty = DependencyProperty.Register("PresedBackground", typeof(Brush), typeof(RepeatButton), new PropertyMetadata(Brushes.DarkBlue));
        public static readonly DependencyProperty PresedBorderProperty = DependencyProperty.Register("PresedBorder", typeof(Brush), typeof(RepeatButton), new PropertyMetadata(Brushes.Black));

        public Brush PresedBorder
        {
            get => (Brush)GetValue(PresedBorderProperty);
            set => SetValue(PresedBorderProperty, value);
        }

        public Brush PresedBackground
        {
            get => (Brush)GetValue(PresedBackgroundProperty);
            set => SetValue(PresedBackgroundProperty, value);
        }

        public Brush MouseOverBorder
        {
            get => (Brush)GetValue(MouseOverBorderProperty);
            set => SetValue(MouseOverBorderProperty, value);
        }

        public Brush MouseOverBackground
        {
            get => (Brush)GetValue(MouseOverBackgroundProperty);
            set => SetValue(MouseOverBackgroundProperty, value);
        }

        public Brush DisabledBackground
        {
            get => (Brush)GetValue(DisabledBackgroundProperty);
            set => SetValue(DisabledBackgroundProperty, value);
        }

        public Brush DisabledBorder
        {
            get => (Brush)GetValue(DisabledBorderProperty);
            set => SetValue(DisabledBorderProperty, value);
        }

        public Brush DisabledForeground
        {
            get => (Brush)GetValue(DisabledForegroundProperty);
            set => SetValue(DisabledForegroundProperty, value);
        }

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        public bool IsMouseOverEnabled
        {
            get => (bool)GetValue(IsMouseOverEnabledProperty);
            set => SetValue(IsMouseOverEnabledProperty, value);
        }

        /// <summary>
        /// Makes WPF look up a style keyed by this type instead of the base RepeatButton style.
        /// </summary>
        static RepeatButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RepeatButton), new FrameworkPropertyMetadata(typeof(RepeatButton)));
        }
    }
}
