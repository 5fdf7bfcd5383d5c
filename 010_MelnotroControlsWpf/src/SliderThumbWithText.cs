/*
 * Turns a value into thumb text and a horizontal offset: changes to Value or ViewValuePrecision
 * both rebuild the read-only Text and then reposition the thumb. The offset comes from the nearest
 * RangeSlider above it, by visual or else logical parent, and is applied as a render transform, so
 * layout is unaffected.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Melnotro.Controls.Wpf
{
    /// <summary>
    /// A RangeSlider thumb that shows its value as text, rounded to ViewValuePrecision digits, and
    /// places itself along the slider by that value.
    /// </summary>
    public class SliderThumbWithText : Thumb
    {
        /// <summary>
        /// A binding on Value with no mode given writes changes back to its source.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(nameof(Value), typeof(double), typeof(SliderThumbWithText),
                new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public static readonly DependencyProperty ViewValuePrecisionProperty =
            DependencyProperty.Register(nameof(ViewValuePrecision), typeof(int), typeof(SliderThumbWithText),
                new PropertyMetadata(0, OnValueChanged));

        /// <summary>
        /// Only this class can set Text; its default "0" matches Value 0 at precision 0 until the
        /// first change.
        /// </summary>
        private static readonly DependencyPropertyKey TextPropertyKey =
            DependencyProperty.RegisterReadOnly(nameof(Text), typeof(string), typeof(SliderThumbWithText), new PropertyMetadata("0"));

        public static readonly DependencyProperty TextProperty = TextPropertyKey.DependencyProperty;

        static SliderThumbWithText()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SliderThumbWithText), new FrameworkPropertyMetadata(typeof(SliderThumbWithText)));
        }

        public double Value
        {
            get => (double)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public int ViewValuePrecision
        {
            get => (int)GetValue(ViewValuePrecisionProperty);
            set => SetValue(ViewValuePrecisionProperty, value);
        }

        public string Text => (string)GetValue(TextProperty);

        /// <summary>
        /// Moves the thumb to the share of the owning RangeSlider's width that its value takes of
        /// the slider's range.
        /// </summary>
        public void UpdatePosition()
        {
            var slider = FindSlider();
            if (slider == null) return;
            var range = slider.MaximumValue - slider.MinimumValue;
            // Example: minimum 0, maximum 200, Value 50 gives share 0.25; slider 300 wide and
            // thumb 20 gives track 280 and offset 70. An empty or reversed range gives share 0,
            // and values outside the range are held to the ends.
            var share = range > 0 ? (Value - slider.MinimumValue) / range : 0;
            // Leaving out the thumb's own width keeps its right edge inside the slider at share 1.
            var track = Math.Max(0, slider.ActualWidth - ActualWidth);
            RenderTransform = new TranslateTransform(Math.Max(0, Math.Min(1, share)) * track, 0);
        }

        private RangeSlider FindSlider()
        {
            DependencyObject current = this;
            while (current != null && current is not RangeSlider)
                current = VisualTreeHelper.GetParent(current) ?? (current as FrameworkElement)?.Parent;
            return current as RangeSlider;
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var thumb = (SliderThumbWithText)d;
            // Math.Round accepts only 0 to 15 digits, hence the clamp; precision 2 turns 3.14159
            // into 3.14, with the current culture's decimal separator.
            var precision = Math.Max(0, Math.Min(15, thumb.ViewValuePrecision));
            thumb.SetValue(TextPropertyKey, Math.Round(thumb.Value, precision).ToString("F" + precision, CultureInfo.CurrentCulture));
            thumb.UpdatePosition();
        }
    }
}
