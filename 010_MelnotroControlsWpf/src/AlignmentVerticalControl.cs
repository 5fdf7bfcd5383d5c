/*
 * Vertical alignment editor whose Alignment defaults to Center. As in the horizontal editor, value
 * changes raise the base AlignmentChanged event, and PreviewValue returns "Top", "Center" or
 * "Bottom".
 */
using System.Windows;

namespace Melnotro.Controls.Wpf
{
    /// <inheritdoc cref="AlignmentBaseControl"/>
    public class AlignmentVerticalControl : AlignmentBaseControl
    {
        static AlignmentVerticalControl()
        {
            AlignmentProperty = DependencyProperty.Register(nameof(Alignment), typeof(AlignmentVertical), typeof(AlignmentVerticalControl), new PropertyMetadata(AlignmentVertical.Center, AlignmentChangedCallback));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AlignmentVerticalControl), new FrameworkPropertyMetadata(typeof(AlignmentVerticalControl)));
        }

        public static readonly DependencyProperty AlignmentProperty;

        /// <inheritdoc cref="AlignmentVertical"/>
        public AlignmentVertical Alignment
        {
            get => (AlignmentVertical)GetValue(AlignmentProperty);
            set => SetValue(AlignmentProperty, value);
        }

        /// <summary>
        /// The default Center previews as "Center", and any value without an arm, such as an
        /// out-of-range cast, previews as an empty string.
        /// </summary>
        public override string PreviewValue() =>
            Alignment switch
            {
                AlignmentVertical.Top => "Top",
                AlignmentVertical.Center => "Center",
                AlignmentVertical.Bottom => "Bottom",
                _ => string.Empty
            };
    }
}
