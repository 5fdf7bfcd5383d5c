/*
 * Button subclass that carries per-state brushes for focus, press, hover and disabled looks, a
 * corner radius and a hover switch, all as dependency properties. These give its style and
 * template values to bind, and let one instance be restyled without a new template. Its default
 * style is looked up by this type.
 */
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Controls.Wpf
{
    /// <summary>
    /// The class has the same name as the WPF button it extends, so inside this namespace Button
    /// means this class and the base must be written with its full name.
    /// </summary>
    public class Button : System.Windows.Controls.Button
    {
        static Button()
        {
            // Makes WPF look up the style keyed by this type instead of the base button's theme
            // style, so removing it would change which template renders the control.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Button),
                new FrameworkPropertyMetadata(typeof(Button))
            );
        }

        #region FocusedBackground
        /// <summary>
        /// Defaults to DodgerBlue, the same default as MouseOverBackground, so one of them must be
        /// set to give the focus and hover states different fills.
        /// </summary>
        public static readonly DependencyProperty FocusedBackgroundProperty = DependencyProperty.Register(
            nameof(FocusedBackground), typeof(Brush), typeof(Button), new PropertyMetadata(Brushes.DodgerBlue));

        public Brush FocusedBackground
        {
            // GetValue returns object, so each wrapper casts to the registered type. The wrappers
            // hold no logic because XAML and bindings call GetValue and SetValue directly and
            // bypass them, so any check placed here would be skipped.
            get => (Brush)GetValue(FocusedBackgroundProperty);
            set => SetValue(FocusedBackgroundProperty, value);
        }
        #endregion

        #region FocusedBorder
        /// <summary>
        /// Defaults to CornflowerBlue, the same default as MouseOverBorder.
        /// </summary>
        public static readonly DependencyProperty FocusedBorderProperty = DependencyProperty.Register(
            nameof(FocusedBorder), typeof(Brush), typeof(Button), new PropertyMetadata(Brushes.CornflowerBlue));

        public Brush FocusedBorder
        {
            get => (Brush)GetValue(FocusedBorderProperty);
            set => SetValue(FocusedBorderProperty, value);
        }
        #endregion

        #region PresedBorder
        /// <summary>
        /// The name comes from nameof, so the registered name and the CLR wrapper always share the
        /// spelling PresedBorder that XAML setters must use. The default is Black.
        /// </summary>
        public static readonly DependencyProperty PresedBorderProperty = DependencyProperty.Register(
            nameof(PresedBorder), typeof(Brush), typeof(Button), new PropertyMetadata(Brushes.Black));
        public Brush PresedBorder
        {
            get => (Brush)GetValue(PresedBorderProperty);
            set => SetValue(PresedBorderProperty, value);
        }
        #endregion

        #region PresedBackground
        /// <summary>
        /// Defaults to DarkBlue, darker than the DodgerBlue focus and hover defaults.
        /// </summary>
        public static readonly DependencyProperty PresedBackgroundProperty = DependencyProperty.Register(
            nameof(PresedBackground), typeof(Brush), typeof(Button), new PropertyMetadata(Brushes.DarkBlue));

        public Brush PresedBackground
        {
            get => (Brush)GetValue(PresedBackgroundProperty);
            set => SetValue(PresedBackgroundProperty, value);
        }
        #endregion

        #region MouseOverBorder
        /// <summary>
        /// Defaults to CornflowerBlue, pairing with MouseOverBackground below in the same way
        /// FocusedBorder pairs with FocusedBackground.
        /// </summary>
        public static readonly DependencyProperty MouseOverBorderProperty = DependencyProperty.Register(
            nameof(MouseOverBorder), typeof(Brush), typeof(Button), new PropertyMetadata(Brushes.CornflowerBlue));

        public Brush MouseOverBorder
        {
            get => (Brush)GetValue(MouseOverBorderProperty);
            set => SetValue(MouseOverBorderProperty, value);
        }
        #endregion

        #region MouseOverBackground
        /// <summary>
        /// Defaults to DodgerBlue, the same default as FocusedBackground.
        /// </summary>
        public static readonly DependencyProperty MouseOverBackgroundProperty = DependencyProperty.Register(
            nameof(MouseOverBackground), typeof(Brush), typeof(Button), new PropertyMetadata(Brushes.DodgerBlue));

        public Brush MouseOverBackground
        {
            get => (Brush)GetValue(MouseOverBackgroundProperty);
            set => SetValue(MouseOverBackgroundProperty, value);
        }
        #endregion

        #region DisabledBackground
        /// <summary>
        /// Defaults to Gray, the same default as DisabledForeground, so with both defaults kept the
        /// disabled background and foreground brushes are the same color.
        /// </summary>
        public static readonly DependencyProperty DisabledBackgroundProperty = DependencyProperty.Register(
            nameof(DisabledBackground), typeof(Brush), typeof(Button), new PropertyMetadata(Brushes.Gray));

        public Brush DisabledBackground
        {
            get => (Brush)GetValue(DisabledBackgroundProperty);
            set => SetValue(DisabledBackgroundProperty, value);
        }
        #endregion

        #region DisabledBorder
        /// <summary>
        /// Defaults to DimGray, a darker gray than the disabled background default.
        /// </summary>
        public static readonly DependencyProperty DisabledBorderProperty = DependencyProperty.Register(
            nameof(DisabledBorder), typeof(Brush), typeof(Button), new PropertyMetadata(Brushes.DimGray));

        public Brush DisabledBorder
        {
            get => (Brush)GetValue(DisabledBorderProperty);
            set => SetValue(DisabledBorderProperty, value);
        }
        #endregion

        #region DisabledForeground
        /// <summary>
        /// This brush is separate from the inherited Foreground so disabled text can take its own
        /// color, and it defaults to Gray.
        /// </summary>
        public static readonly DependencyProperty DisabledForegroundProperty = DependencyProperty.Register(
            nameof(DisabledForeground), typeof(Brush), typeof(Button), new PropertyMetadata(Brushes.Gray));

        public Brush DisabledForeground
        {
            get => (Brush)GetValue(DisabledForegroundProperty);
            set => SetValue(DisabledForegroundProperty, value);
        }
        #endregion

        #region CornerRadius
        /// <summary>
        /// The default of 3 applies to every corner. CornerRadius is a value type, so the default
        /// is boxed once in metadata, and each read unboxes a copy through the cast in the getter.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(
            nameof(CornerRadius), typeof(CornerRadius), typeof(Button), new PropertyMetadata(new CornerRadius(3)));

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
        #endregion

        #region IsMouseOverEnabled
        /// <summary>
        /// Defaults to true, and as a dependency property it can be turned off per instance, by a
        /// style or through a binding.
        /// </summary>
        public static readonly DependencyProperty IsMouseOverEnabledProperty = DependencyProperty.Register(
            nameof(IsMouseOverEnabled), typeof(bool), typeof(Button), new PropertyMetadata(true));

        public bool IsMouseOverEnabled
        {
            get => (bool)GetValue(IsMouseOverEnabledProperty);
            set => SetValue(IsMouseOverEnabledProperty, value);
        }
        #endregion

        #region InnerBorderThickness
        [System.Obsolete("The property do not use anymore")]
        public static readonly DependencyProperty InnerBorderThicknessProperty = DependencyProperty.Register(
            nameof(InnerBorderThickness), typeof(Thickness), typeof(Button), new PropertyMetadata(new Thickness(0d, 1d, 0d, 0d)));

        [System.Obsolete("The property do not use anymore")]
        public Thickness InnerBorderThickness
        {
            get => (Thickness)GetValue(InnerBorderThicknessProperty);
            set => SetValue(InnerBorderThicknessProperty, value);
        }
        #endregion

        #region InnerBorderPadding
        [System.Obsolete("The property do not use anymore")]
        public static readonly DependencyProperty InnerBorderPaddingProperty = DependencyProperty.Register(
            nameof(InnerBorderPadding), typeof(Thickness), typeof(Button), new PropertyMetadata(new Thickness(0d, 0d, 0d, 1d)));

        [System.Obsolete("The property do not use anymore")]
        public Thickness InnerBorderPadding
        {
            get => (Thickness)GetValue(InnerBorderPaddingProperty);
            set => SetValue(InnerBorderPaddingProperty, value);
        }
        #endregion



        #region DisabledInnerBorder
        [System.Obsolete("The property do not use anymore")]
        public static readonly DependencyProperty DisabledInnerBorderProperty = DependencyProperty.Register(
            nameof(DisabledInnerBorder), typeof(Brush), typeof(Button), new PropertyMetadata(Brushes.Transparent));

        [System.Obsolete("The property do not use anymore")]
        public Brush DisabledInnerBorder
        {
            get => (Brush)GetValue(DisabledInnerBorderProperty);
            set => SetValue(DisabledInnerBorderProperty, value);
        }
        #endregion



        #region MouseOverInnerBorder
        [System.Obsolete("The property do not use anymore")]
        public static readonly DependencyProperty MouseOverInnerBorderProperty = DependencyProperty.Register(
            nameof(MouseOverInnerBorder), typeof(Brush), typeof(Button), new PropertyMetadata(Brushes.Transparent));

        [System.Obsolete("The property do not use anymore")]
        public Brush MouseOverInnerBorder
        {
            get => (Brush)GetValue(MouseOverInnerBorderProperty);
            set => SetValue(MouseOverInnerBorderProperty, value);
        }
        #endregion



        #region PresedInnerBorder
        [System.Obsolete("The property do not use anymore")]
        public static readonly DependencyProperty PresedInnerBorderProperty = DependencyProperty.Register(
            nameof(PresedInnerBorder), typeof(Brush), typeof(Button), new PropertyMetadata(Brushes.Transparent));
        [System.Obsolete("The property do not use anymore")]
        public Brush PresedInnerBorder
        {
            get => (Brush)GetValue(PresedInnerBorderProperty);
            set => SetValue(PresedInnerBorderProperty, value);
        }
        #endregion



        #region FocusedInnerBorder
        [System.Obsolete("The property do not use anymore")]
        public static readonly DependencyProperty FocusedInnerBorderProperty = DependencyProperty.Register(
            nameof(FocusedInnerBorder), typeof(Brush), typeof(Button), new PropertyMetadata(Brushes.Transparent));

        [System.Obsolete("The property do not use anymore")]
        public Brush FocusedInnerBorder
        {
            get => (Brush)GetValue(FocusedInnerBorderProperty);
            set => SetValue(FocusedInnerBorderProperty, value);
        }
        #endregion
    }
}
