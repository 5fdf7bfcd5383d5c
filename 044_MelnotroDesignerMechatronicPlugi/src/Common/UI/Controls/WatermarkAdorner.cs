/*
 * Draws watermark content over a control as an adorner with a single ContentPresenter. The adorner
 * ignores the mouse, follows the control's IsVisible through a binding and remeasures on each
 * resize of the control. Measure and arrange size the presenter to the control's rendered size.
 * Dispose must be called to drop the SizeChanged handler attached in the constructor.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;


namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.Controls
{

    class WatermarkAdorner : Adorner, IDisposable
    {
        private readonly ContentPresenter contentPresenter;

        public WatermarkAdorner(UIElement adornedElement, object watermark, bool ignorMargin)
            : base(adornedElement)
        {
            // Clicks and typing pass through to the control underneath.
            IsHitTestVisible = false;

            contentPresenter = new ContentPresenter();
            contentPresenter.Content = watermark;

            if (!ignorMargin)
                contentPresenter.Margin = new Thickness(Control.Margin.Left + Control.Padding.Left, Control.Margin.Top + Control.Padding.Top, 0, 0);

            // Other items controls show the watermark centered in their area; ComboBox keeps the
            // top-left placement.
            if (Control is ItemsControl && !(Control is ComboBox))
            {
                contentPresenter.VerticalAlignment = VerticalAlignment.Center;
                contentPresenter.HorizontalAlignment = HorizontalAlignment.Center;
            }

            // Hide the control adorner when the adorned element is hidden
            var binding = new Binding("IsVisible");
            // When the control is hidden, IsVisible false converts to Collapsed, so the watermark
            // is hidden too.
            binding.Source = adornedElement;
            binding.Converter = new BooleanToVisibilityConverter();
            SetBinding(VisibilityProperty, binding);

            Control.SizeChanged += AdornedElementSizeChanged;
        }

        protected override int VisualChildrenCount => 1;
        /// <summary>
        /// The adorned element must be a Control; any other UIElement fails this cast in the
        /// constructor.
        /// </summary>
        private Control Control => (Control)AdornedElement;

        private void AdornedElementSizeChanged(object sender, SizeChangedEventArgs e)
        {
            InvalidateMeasure();
        }

        protected override Visual GetVisualChild(int index)
        {
            return contentPresenter;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            // Uses the control's rendered size rather than the given constraint, so the adorner
            // always covers the whole control.
            contentPresenter.Measure(Control.RenderSize);
            return Control.RenderSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            contentPresenter.Arrange(new Rect(finalSize));
            return finalSize;
        }

        public void Dispose()
        {
            // Without this, the control's SizeChanged handler would keep this adorner alive.
            Control.SizeChanged -= AdornedElementSizeChanged;
        }
    }
}
