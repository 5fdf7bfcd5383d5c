/*
 * A two-thumb slider that picks a sub-range between MinimumValue and MaximumValue and holds it in
 * StartValue and EndValue. OnApplyTemplate finds the named template parts, hooks their events and
 * binds each thumb's Value two-way to its range value. Thumb drags reach the slider through a
 * class-level DragDelta handler. That handler turns pixel movement into a value change and sets
 * isDragThumb so the coerce callbacks clamp the result, while clicks on the empty track can move a
 * thumb to the pointer. ArrangeOverride maps the values to pixels to size and place the range bar,
 * and each value change restacks the thumbs so an overlapped one stays reachable.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace Melnotro.Controls.Wpf
{
    public class RangeSlider : Control
    {
        /// <summary>
        /// Gap in pixels kept between the bottom of the arranged area and the bottom edge of the
        /// scale and range bars.
        /// </summary>
        private const double BottomOffset = 2;
        private FrameworkElement sliderContainer;
        private SliderThumbWithText startThumb;
        private SliderThumbWithText endThumb;
        private FrameworkElement rangePanel;
        private Border scaleBorder;

        /// <summary>
        /// Each of these is replaced by a new binding every time the template is applied.
        /// </summary>
        private Binding startValueBinding;
        private Binding endValueBinding;

        /// <summary>
        /// True only while OnThumbDragDelta runs; the coerce callbacks clamp values only while it
        /// is set, so values from code or bindings pass through unchanged.
        /// </summary>
        private bool isDragThumb;

        /// <summary>
        /// Direct routing: raised on the slider only, once a start-thumb drag ends with some
        /// horizontal movement.
        /// </summary>
        public static readonly RoutedEvent StartThumbDragCompletedEvent = EventManager.RegisterRoutedEvent("StartThumbDragCompleted", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(RangeSlider));

        public event RoutedEventHandler StartThumbDragCompleted
        {
            add => AddHandler(StartThumbDragCompletedEvent, value);
            remove => RemoveHandler(StartThumbDragCompletedEvent, value);
        }

        public static readonly RoutedEvent EndThumbDragCompletedEvent = EventManager.RegisterRoutedEvent("EndThumbDragCompleted", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(RangeSlider));

        public event RoutedEventHandler EndThumbDragCompleted
        {
            add => AddHandler(EndThumbDragCompletedEvent, value);
            remove => RemoveHandler(EndThumbDragCompletedEvent, value);
        }

        /// <summary>
        /// AffectsMeasure makes a new bound start a fresh layout pass, which reaches
        /// ArrangeOverride and places the range bar again.
        /// </summary>
        public static readonly DependencyProperty MaximumValueProperty = DependencyProperty.Register("MaximumValue", typeof(double), typeof(RangeSlider), new FrameworkPropertyMetadata(100.0, FrameworkPropertyMetadataOptions.AffectsMeasure));
        public double MaximumValue
        {
            get => (double)GetValue(MaximumValueProperty);
            set => SetValue(MaximumValueProperty, value);
        }

        public static readonly DependencyProperty MinimumValueProperty = DependencyProperty.Register("MinimumValue", typeof(double), typeof(RangeSlider), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsMeasure));
        public double MinimumValue
        {
            get => (double)GetValue(MinimumValueProperty);
            set => SetValue(MinimumValueProperty, value);
        }

        /// <summary>
        /// Clamps a start value to the minimum, then to the current EndValue, then to the maximum,
        /// in that order. Example with range 0 to 100 and EndValue 60: 75 becomes 60 and -5 becomes
        /// 0.
        /// </summary>
        private static object StartValueCoerceValueCallback(DependencyObject dependencyObject, object basevalue)
        {
            if (basevalue is double startValue &&
                dependencyObject is RangeSlider rangeSlider &&
                rangeSlider.isDragThumb)
            {
                if (startValue < rangeSlider.MinimumValue)
                {
                    return rangeSlider.MinimumValue;
                }

                if (startValue > rangeSlider.EndValue)
                {
                    return rangeSlider.EndValue;
                }

                if (startValue > rangeSlider.MaximumValue)
                {
                    return rangeSlider.MaximumValue;
                }
            }

            return basevalue;
        }

        /// <summary>
        /// Every change of StartValue, clamped or not, rechecks which thumb should lie on top.
        /// </summary>
        private static void StartValueChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            if (dependencyObject is RangeSlider rangeSlider)
            {
                rangeSlider.ReorderedThumbs();
            }
        }

        /// <summary>
        /// Two-way by default, so a plain binding in markup receives drag results without setting
        /// Mode.
        /// </summary>
        public static readonly DependencyProperty StartValueProperty = DependencyProperty.Register("StartValue", typeof(double), typeof(RangeSlider), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, StartValueChanged, StartValueCoerceValueCallback));
        public double StartValue
        {
            get => (double)GetValue(StartValueProperty);
            set => SetValue(StartValueProperty, value);
        }

        /// <summary>
        /// Mirrors the start clamp: below the minimum goes to the minimum, below StartValue goes to
        /// StartValue, above the maximum goes to the maximum. With StartValue 30, 10 becomes 30.
        /// </summary>
        private static object EndValueCoerceValueCallback(DependencyObject dependencyObject, object basevalue)
        {
            if (basevalue is double endValue &&
                dependencyObject is RangeSlider rangeSlider &&
                rangeSlider.isDragThumb)
            {
                if (endValue < rangeSlider.MinimumValue)
                {
                    return rangeSlider.MinimumValue;
                }

                if (endValue < rangeSlider.StartValue)
                {
                    return rangeSlider.StartValue;
                }

                if (endValue > rangeSlider.MaximumValue)
                {
                    return rangeSlider.MaximumValue;
                }
            }

            return basevalue;
        }

        private static void EndValueChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            if (dependencyObject is RangeSlider rangeSlider)
            {
                rangeSlider.ReorderedThumbs();
            }
        }

        public static readonly DependencyProperty EndValueProperty = DependencyProperty.Register("EndValue", typeof(double), typeof(RangeSlider), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, EndValueChangedCallback, EndValueCoerceValueCallback));
        public double EndValue
        {
            get => (double)GetValue(EndValueProperty);
            set => SetValue(EndValueProperty, value);
        }

        /// <summary>
        /// When true, a click on the track away from both thumbs moves a thumb to the click point;
        /// off by default.
        /// </summary>
        public static readonly DependencyProperty IsMoveToPointEnabledProperty = DependencyProperty.Register("IsMoveToPointEnabled", typeof(bool), typeof(RangeSlider), new FrameworkPropertyMetadata(false));
        public bool IsMoveToPointEnabled
        {
            get => (bool)GetValue(IsMoveToPointEnabledProperty);
            set => SetValue(IsMoveToPointEnabledProperty, value);
        }

        public static readonly DependencyProperty RangeBorderStyleProperty = DependencyProperty.Register("RangeBorderStyle", typeof(Style), typeof(RangeSlider));
        public Style RangeBorderStyle
        {
            get => (Style)GetValue(RangeBorderStyleProperty);
            set => SetValue(RangeBorderStyleProperty, value);
        }

        public static readonly DependencyProperty ThumbTextBackgroundProperty = DependencyProperty.Register("ThumbTextBackground", typeof(Brush), typeof(RangeSlider));
        public Brush ThumbTextBackground
        {
            get => (Brush)GetValue(ThumbTextBackgroundProperty);
            set => SetValue(ThumbTextBackgroundProperty, value);
        }

        /// <summary>
        /// Blocks both thumb drags and click-to-point moves; the values can still be set from code
        /// or bindings.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(RangeSlider));
        public bool IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }

        /// <summary>
        /// Number of decimal places that drag results are rounded to; null leaves them unrounded.
        /// Click-to-point moves are never rounded.
        /// </summary>
        public static readonly DependencyProperty ValuePrecisionProperty = DependencyProperty.Register("ValuePrecision", typeof(int?), typeof(RangeSlider), new PropertyMetadata(null));
        public int? ValuePrecision
        {
            get => (int?)GetValue(ValuePrecisionProperty);
            set => SetValue(ValuePrecisionProperty, value);
        }

        public static readonly DependencyProperty ViewValuePrecisionProperty = DependencyProperty.Register("ViewValuePrecision", typeof(int?), typeof(RangeSlider), new PropertyMetadata(null, ViewValuePrecisionChanged));

        /// <summary>
        /// Pushes the display precision to both thumbs, but only once both exist and only when a
        /// value is set, so setting it back to null leaves the thumbs with their last precision.
        /// </summary>
        private static void ViewValuePrecisionChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            if (dependencyObject is RangeSlider rangeSlider)
            {
                if (rangeSlider.ViewValuePrecision.HasValue && rangeSlider.startThumb != null && rangeSlider.endThumb != null)
                {
                    var precision = rangeSlider.ViewValuePrecision.Value;
                    rangeSlider.startThumb.ViewValuePrecision = precision;
                    rangeSlider.endThumb.ViewValuePrecision = precision;
                }
            }
        }

        public int? ViewValuePrecision
        {
            get => (int?)GetValue(ViewValuePrecisionProperty);
            set => SetValue(ViewValuePrecisionProperty, value);
        }

        static RangeSlider()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RangeSlider), new FrameworkPropertyMetadata(typeof(RangeSlider)));
            // A DragDelta from any Thumb inside the template bubbles up to the slider and arrives
            // here; the instance method then works out which thumb moved.
            EventManager.RegisterClassHandler(typeof(RangeSlider), Thumb.DragDeltaEvent, new DragDeltaEventHandler(OnThumbDragDelta));
        }

        private static void OnThumbDragDelta(object sender, DragDeltaEventArgs eventArgs)
        {
            (sender as RangeSlider)?.OnThumbDragDelta(eventArgs);
        }

        /// <summary>
        /// A template part that is not found gives null here, and the hookups below are skipped for
        /// it.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            sliderContainer = GetTemplateChild("PART_SliderContainer") as FrameworkElement;

            if (sliderContainer != null)
            {
                sliderContainer.PreviewMouseDown += Container_PreviewMouseDown;
            }

            rangePanel = GetTemplateChild("PART_RangePanel") as FrameworkElement;
            scaleBorder = GetTemplateChild("PART_ScaleBorder") as Border;
            startThumb = GetTemplateChild("PART_StartThumb") as SliderThumbWithText;
            endThumb = GetTemplateChild("PART_EndThumb") as SliderThumbWithText;

            if (startThumb != null && endThumb != null)
            {
                startThumb.DragCompleted += StartThumbOnDragCompleted;
                endThumb.DragCompleted += EndThumbOnDragCompleted;
                // Called with default event args only to copy an already set ViewValuePrecision
                // onto the thumbs just found.
                ViewValuePrecisionChanged(this, default);
            }

            // Runs last so the thumbs found above receive their initial values and bindings.
            SetBindings();
        }

        /// <summary>
        /// A drag that ends with no horizontal change, such as a plain click on the thumb, raises
        /// nothing.
        /// </summary>
        private void StartThumbOnDragCompleted(object sender, DragCompletedEventArgs e)
        {
            if (e.HorizontalChange == 0)
            {
                return;
            }

            RaiseEvent(new RoutedEventArgs(StartThumbDragCompletedEvent));
        }

        private void EndThumbOnDragCompleted(object sender, DragCompletedEventArgs e)
        {
            if (e.HorizontalChange == 0)
            {
                return;
            }

            RaiseEvent(new RoutedEventArgs(EndThumbDragCompletedEvent));
        }

        /// <summary>
        /// Places the scale and range bar after the base arrangement. Canvas.SetLeft and SetTop
        /// only take effect if these parts sit inside a Canvas.
        /// </summary>
        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            var result = base.ArrangeOverride(arrangeBounds);
            if (rangePanel == null)
            {
                return result;
            }

            // Values are clamped here for drawing only; the stored StartValue and EndValue stay as
            // they are.
            var validStartValue = Math.Max(MinimumValue, Math.Min(MaximumValue, StartValue));
            var validEndValue = Math.Max(MinimumValue, Math.Min(MaximumValue, EndValue));
            // Falls back to the arranged width when there is no slider container part.
            var sliderWidth = sliderContainer?.ActualWidth ?? result.Width;
            // Linear value-to-pixel map. Example: range 0 to 100, StartValue 20, EndValue 70 and
            // width 200 give positions 40 and 140, so the range bar is 100 wide at left 40.
            var startPosition = (validStartValue - MinimumValue) / (MaximumValue - MinimumValue) * sliderWidth;
            var endPosition = (validEndValue - MinimumValue) / (MaximumValue - MinimumValue) * sliderWidth;

            if (scaleBorder != null)
            {
                scaleBorder.Width = sliderWidth;
                // Both bars are aligned to the bottom, BottomOffset pixels above the arranged
                // height.
                Canvas.SetTop(scaleBorder, result.Height - (scaleBorder.Height + BottomOffset));
            }
            // Math.Max with 0 keeps the width valid if EndValue sits below StartValue.
            rangePanel.Width = Math.Max(0, endPosition - startPosition);
            Canvas.SetLeft(rangePanel, startPosition);
            Canvas.SetTop(rangePanel, result.Height - (rangePanel.Height + BottomOffset));

            return result;
        }

        /// <summary>
        /// After a resize, each thumb is asked to work out its own position again.
        /// </summary>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            UpdateThumbsPosition();
        }

        /// <summary>
        /// A preview event, so the press is seen before child elements handle it.
        /// </summary>
        private void Container_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (IsReadOnly || !IsMoveToPointEnabled)
            {
                return;
            }

            var startMouseOver = startThumb != null && startThumb.IsMouseOver;
            var endMouseOver = endThumb != null && endThumb.IsMouseOver;
            // A press on a thumb is left alone so the thumb's own drag can start.
            if (startMouseOver || endMouseOver)
            {
                return;
            }

            var position = e.GetPosition(sliderContainer);
            // The left button moves the start thumb and the right button the end thumb; other
            // buttons move nothing, but the event is still marked handled.
            if (e.ChangedButton == MouseButton.Left)
            {
                MoveBlockTo(position, RangeSliderThumbType.Start);
            }
            else if (e.ChangedButton == MouseButton.Right)
            {
                MoveBlockTo(position, RangeSliderThumbType.End);
            }

            e.Handled = true;
        }

        private void MoveBlockTo(Point point, RangeSliderThumbType rangeSliderThumbType)
        {
            var x = point.X;
            var sliderWidth = sliderContainer.ActualWidth;
            // Skips the move until the container has a usable width, since the width is the
            // divisor below.
            if (double.IsNaN(sliderWidth) || sliderWidth <= 0)
            {
                return;
            }

            // Example: range 0 to 100, width 200 and x 50 give 25. The result is capped at
            // MaximumValue, then at EndValue for the start thumb or raised to StartValue for the
            // end thumb, so the thumbs never cross.
            var result = Math.Min(MaximumValue, MinimumValue + (x / sliderWidth) * (MaximumValue - MinimumValue));
            if (rangeSliderThumbType == RangeSliderThumbType.Start)
            {
                SetStartValue(Math.Min(EndValue, result));
            }
            else if (rangeSliderThumbType == RangeSliderThumbType.End)
            {
                SetEndValue(Math.Max(StartValue, result));
            }
        }

        /// <summary>
        /// Acts only on drags of the two template thumbs; any other Thumb fails both comparisons
        /// and changes nothing.
        /// </summary>
        private void OnThumbDragDelta(DragDeltaEventArgs e)
        {
            if (!(e.OriginalSource is Thumb thumb) || sliderContainer == null || IsReadOnly)
            {
                return;
            }

            // Set around the writes so the coerce callbacks clamp them; the finally block clears
            // it even if a write throws.
            isDragThumb = true;
            try
            {
                // Pixel delta scaled to value units: 10 pixels on a 200-pixel track with range 0
                // to 100 gives 5.
                double changeValue = e.HorizontalChange / sliderContainer.ActualWidth * (MaximumValue - MinimumValue);
                if (thumb == startThumb)
                {
                    // Kept between MinimumValue and EndValue before rounding. If rounding steps
                    // past EndValue, the coerce callback pulls the value back because isDragThumb
                    // is set.
                    double newStartValue = Math.Max(MinimumValue, Math.Min(EndValue, StartValue + changeValue));
                    if (ValuePrecision.HasValue)
                    {
                        newStartValue = Math.Round(newStartValue, ValuePrecision.Value);
                    }

                    SetStartValue(newStartValue);
                }
                else if (thumb == endThumb)
                {
                    double newEndValue = Math.Min(MaximumValue, Math.Max(StartValue, EndValue + changeValue));
                    if (ValuePrecision.HasValue)
                    {
                        newEndValue = Math.Round(newEndValue, ValuePrecision.Value);
                    }

                    SetEndValue(newEndValue);
                }
            }
            finally
            {
                isDragThumb = false;
            }
        }

        /// <summary>
        /// Writes the property first, then copies the value it holds after coercion onto the end
        /// thumb, so the thumb shows the clamped value.
        /// </summary>
        private void SetEndValue(double value)
        {
            EndValue = value;
            endThumb.Value = EndValue;
        }

        /// <summary>
        /// Same as SetEndValue, for the start thumb.
        /// </summary>
        private void SetStartValue(double value)
        {
            StartValue = value;
            startThumb.Value = StartValue;
        }

        /// <summary>
        /// Restacks the thumbs when they can overlap at one end of the track. The end thumb goes on
        /// top when EndValue is at the minimum, and the start thumb when StartValue is at the
        /// maximum, so the thumb that can still move lies under the pointer. If both hold, the
        /// second check wins; otherwise the stacking stays unchanged.
        /// </summary>
        private void ReorderedThumbs()
        {
            if (startThumb == null || endThumb == null)
            {
                return;
            }

            var epsilon = 0.01; // Tolerance for floating-point comparison
            if (Math.Abs(EndValue - MinimumValue) < epsilon)
            {
                Panel.SetZIndex(startThumb, 0);
                Panel.SetZIndex(endThumb, 1);
            }
            if (Math.Abs(StartValue - MaximumValue) < epsilon)
            {
                Panel.SetZIndex(startThumb, 1);
                Panel.SetZIndex(endThumb, 0);
            }
        }

        private void SetBindings()
        {
            if (startThumb != null)
            {
                // The thumb gets the current value first, then a two-way binding keeps it and
                // StartValue in step.
                startThumb.Value = StartValue;
                startValueBinding = new Binding { Source = this, Path = new PropertyPath("StartValue"), Mode = BindingMode.TwoWay };
                startThumb.SetBinding(SliderThumbWithText.ValueProperty, startValueBinding);
            }

            if (endThumb != null)
            {
                endThumb.Value = EndValue;
                endValueBinding = new Binding { Source = this, Path = new PropertyPath("EndValue"), Mode = BindingMode.TwoWay };
                endThumb.SetBinding(SliderThumbWithText.ValueProperty, endValueBinding);
            }
        }

        private void UpdateThumbsPosition()
        {
            startThumb?.UpdatePosition();
            endThumb?.UpdatePosition();
        }
    }
}
