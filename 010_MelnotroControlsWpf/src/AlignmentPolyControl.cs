/*
 * Nine-position alignment editor whose Alignment defaults to None. Changes reach the base
 * AlignmentChanged event through the registered callback, and PreviewValue gives a hyphenated
 * label such as "Top-Left".
 */
using System.Windows;

namespace Melnotro.Controls.Wpf
{
    /// <inheritdoc cref="AlignmentBaseControl"/>
    public class AlignmentPolyControl : AlignmentBaseControl // modify this class corresponding AlignmentPoly property list
    {
        static AlignmentPolyControl()
        {
            AlignmentProperty = DependencyProperty.Register(nameof(Alignment), typeof(AlignmentPoly), typeof(AlignmentPolyControl), new PropertyMetadata(AlignmentPoly.None, AlignmentChangedCallback));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AlignmentPolyControl), new FrameworkPropertyMetadata(typeof(AlignmentPolyControl)));
            // These two overrides set layout defaults for this type only: unless a style or local
            // value replaces them, the control sits at the left of its slot and is vertically
            // centered.
            HorizontalAlignmentProperty.OverrideMetadata(typeof(AlignmentPolyControl), new FrameworkPropertyMetadata(HorizontalAlignment.Left));
            VerticalAlignmentProperty.OverrideMetadata(typeof(AlignmentPolyControl), new FrameworkPropertyMetadata(VerticalAlignment.Center));
        }

        public static readonly DependencyProperty AlignmentProperty;

        /// <inheritdoc cref="AlignmentPoly"/>
        public AlignmentPoly Alignment
        {
            get => (AlignmentPoly)GetValue(AlignmentProperty);
            set => SetValue(AlignmentProperty, value);
        }

        /// <summary>
        /// None, the registered default, has no arm and falls to the discard, so a new control
        /// previews as an empty string until an alignment is chosen; TopLeft yields "Top-Left" and
        /// Center yields "Center".
        /// </summary>
        public override string PreviewValue() =>
            Alignment switch
            {
                AlignmentPoly.TopLeft => "Top-Left",
                AlignmentPoly.TopCenter => "Top-Center",
                AlignmentPoly.TopRight => "Top-Right",
                AlignmentPoly.CenterLeft => "Center-Left",
                AlignmentPoly.Center => "Center",
                AlignmentPoly.CenterRight => "Center-Right",
                AlignmentPoly.BottomLeft => "Bottom-Left",
                AlignmentPoly.BottomCenter => "Bottom-Center",
                AlignmentPoly.BottomRight => "Bottom-Right",
                _ => string.Empty
            };
    }
}
