/*
 * Check box with three bullet contents, a corner radius, a checked-background switch and hover and
 * pressed brushes, all dependency properties that a style or template can set or bind. It derives
 * from this library's CheckBox, not the WPF one, so it also carries ContentMargin.
 */
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Controls.Wpf
{
    public class BulletCheckBox : CheckBox
    {
        static BulletCheckBox()
        {
            // Makes default-style lookup use the style keyed by BulletCheckBox rather than the one
            // for its base class.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BulletCheckBox),
                new FrameworkPropertyMetadata(typeof(BulletCheckBox))
            );
        }

        #region ActiveBullet
        /// <summary>
        /// The bullet is typed as object so that any content, such as an element, a string or a
        /// drawing, can serve as a bullet. It is null by default, as are InactiveBullet and
        /// UndefinedBullet.
        /// </summary>
        public static readonly DependencyProperty ActiveBulletProperty = DependencyProperty.Register(
            nameof(ActiveBullet), typeof(object), typeof(BulletCheckBox), new PropertyMetadata(null));

        public object ActiveBullet
        {
            get => GetValue(ActiveBulletProperty);
            set => SetValue(ActiveBulletProperty, value);
        }
        #endregion

        #region InactiveBullet
        public static readonly DependencyProperty InactiveBulletProperty = DependencyProperty.Register(
            nameof(InactiveBullet), typeof(object), typeof(BulletCheckBox), new PropertyMetadata(null));

        public object InactiveBullet
        {
            get => GetValue(InactiveBulletProperty);
            set => SetValue(InactiveBulletProperty, value);
        }
        #endregion

        #region UndefinedBullet
        public static readonly DependencyProperty UndefinedBulletProperty = DependencyProperty.Register(
            nameof(UndefinedBullet), typeof(object), typeof(BulletCheckBox), new PropertyMetadata(null));

        public object UndefinedBullet
        {
            get => GetValue(UndefinedBulletProperty);
            set => SetValue(UndefinedBulletProperty, value);
        }
        #endregion

        #region CornerRadius
        /// <summary>
        /// The default of 4 applies to all four corners, one more than the Button default of 3.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(
            nameof(CornerRadius), typeof(CornerRadius), typeof(BulletCheckBox), new PropertyMetadata(new CornerRadius(4)));

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
        #endregion

        #region UseBackgroundForChecked
        /// <summary>
        /// This flag defaults to false, and as a dependency property it can be set per instance,
        /// from a style or through a binding.
        /// </summary>
        public static readonly DependencyProperty UseBackgroundForCheckedProperty = DependencyProperty.Register(
            nameof(UseBackgroundForChecked), typeof(bool), typeof(BulletCheckBox), new PropertyMetadata(false));

        public bool UseBackgroundForChecked
        {
            get => (bool)GetValue(UseBackgroundForCheckedProperty);
            set => SetValue(UseBackgroundForCheckedProperty, value);
        }
        #endregion

        #region BackgroundMouseOver
        /// <summary>
        /// Brushes.Transparent is a frozen, shared brush. That matters because a metadata default
        /// is one object shared by every instance, so a mutable brush here would be one object
        /// changeable across all check boxes. BackgroundPressed uses the same default.
        /// </summary>
        public static readonly DependencyProperty BackgroundMouseOverProperty = DependencyProperty.Register(
            nameof(BackgroundMouseOver), typeof(Brush), typeof(BulletCheckBox),
            new PropertyMetadata(Brushes.Transparent));

        public Brush BackgroundMouseOver
        {
            get => (Brush)GetValue(BackgroundMouseOverProperty);
            set => SetValue(BackgroundMouseOverProperty, value);
        }
        #endregion

        #region BackgroundPressed
        public static readonly DependencyProperty BackgroundPressedProperty = DependencyProperty.Register(
            nameof(BackgroundPressed), typeof(Brush), typeof(BulletCheckBox),
            new PropertyMetadata(Brushes.Transparent));

        public Brush BackgroundPressed
        {
            get => (Brush)GetValue(BackgroundPressedProperty);
            set => SetValue(BackgroundPressedProperty, value);
        }
        #endregion
    }
}
