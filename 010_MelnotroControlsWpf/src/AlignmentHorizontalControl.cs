/*
 * Horizontal alignment editor whose Alignment dependency property defaults to Left, reports each
 * change through the base AlignmentChanged event, and is turned into display text by PreviewValue.
 */
using System.Windows;

namespace Melnotro.Controls.Wpf
{
    /// <inheritdoc cref="AlignmentBaseControl"/>
    public class AlignmentHorizontalControl : AlignmentBaseControl // modify this class corresponding AlignmentHorizontal property list
    {
        static AlignmentHorizontalControl()
        {
            // The static constructor sets this field before any instance exists, and passing
            // AlignmentChangedCallback is what links value changes to the base event.
            AlignmentProperty = DependencyProperty.Register(nameof(Alignment), typeof(AlignmentHorizontal), typeof(AlignmentHorizontalControl), new PropertyMetadata(AlignmentHorizontal.Left, AlignmentChangedCallback));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AlignmentHorizontalControl), new FrameworkPropertyMetadata(typeof(AlignmentHorizontalControl)));
        }

        public static readonly DependencyProperty AlignmentProperty;

        /// <inheritdoc cref="AlignmentHorizontal"/>
        public AlignmentHorizontal Alignment
        {
            get => (AlignmentHorizontal)GetValue(AlignmentProperty);
            set => SetValue(AlignmentProperty, value);
        }

        /// <summary>
        /// A value without an arm, such as an integer cast to the enum, reaches the discard and
        /// yields an empty string.
        /// </summary>
        public override string PreviewValue() =>
            Alignment switch
            {
                AlignmentHorizontal.Left => "Left",
                AlignmentHorizontal.Center => "Center",
                AlignmentHorizontal.Right => "Right",
                _ => string.Empty
            };
    }
}
