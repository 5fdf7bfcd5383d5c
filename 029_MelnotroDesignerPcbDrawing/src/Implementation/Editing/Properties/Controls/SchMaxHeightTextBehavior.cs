/*
 * Keeps a TextBox's MaxHeight tied to the current height of a host PanelProperties, minus a
 * margin. The HostPanel and Delta attached properties both route changes to OnHostPanelChanged.
 * Once the target is a TextBox with a panel set, it forces a layout pass on the panel, applies the
 * height limit once, and then reapplies it whenever the panel raises SizeChanged.
 */
using System.Windows;
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using DevExpress.Xpf.Core;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.Controls
{
    public static class SchMaxHeightTextBehavior
    {
        /// <summary>
        /// Attached to the TextBox; the panel whose ActualHeight caps the TextBox's height.
        /// </summary>
        public static readonly DependencyProperty HostPanelProperty = DependencyProperty.RegisterAttached("HostPanel",
            typeof(PanelProperties), typeof(SchMaxHeightTextBehavior), new UIPropertyMetadata(null, OnHostPanelChanged));

        public static PanelProperties GetHostPanel(DependencyObject obj)
        {
            return (PanelProperties)obj.GetValue(HostPanelProperty);
        }

        public static void SetHostPanel(DependencyObject obj, PanelProperties value)
        {
            obj.SetValue(HostPanelProperty, value);
        }

        /// <summary>
        /// Margin subtracted from the panel height, defaulting to 100. It shares the same change
        /// callback as HostPanel, so changing either one reapplies the limit.
        /// </summary>
        public static readonly DependencyProperty DeltaProperty =
            DependencyProperty.RegisterAttached("Delta", typeof(int), typeof(SchMaxHeightTextBehavior),
                new UIPropertyMetadata(100, OnHostPanelChanged));

        public static int GetDelta(DependencyObject obj)
        {
            return (int)obj.GetValue(DeltaProperty);
        }

        public static void SetDelta(DependencyObject obj, int value)
        {
            obj.SetValue(DeltaProperty, value);
        }

        #region Current Implementation

        /// <summary>
        /// Does nothing until both a TextBox target and a panel are present. The delta read here is
        /// captured by the SizeChanged lambda, so later resizes use this value. Passing true for
        /// handledEventsToo means the handler still runs when another element has marked
        /// SizeChanged as handled.
        /// </summary>
        private static void OnHostPanelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var textbox = d as TextBox;
            var panel = GetHostPanel(d);
            int delta = GetDelta(d);
            if (textbox != null && panel != null)
            {
                UpdatePanelLayout(panel, textbox);
                panel.AddHandler(FrameworkElement.SizeChangedEvent,
                    new RoutedEventHandler((sender, args) => UpdateTextBoxMeasure(panel, delta, textbox)), true);
            }
        }

        /// <summary>
        /// With a panel 500 high and a delta of 100, MaxHeight is 400. With a panel 150 high, a
        /// delta of 100 and a MinHeight of 80, the result of 50 is raised to 80, so MaxHeight never
        /// falls below MinHeight.
        /// </summary>
        private static void UpdateTextBoxMeasure(PanelProperties panel, int delta, TextBox textbox)
        {
            var maxHeight = panel.ActualHeight - delta;
            textbox.MaxHeight = maxHeight < textbox.MinHeight ? textbox.MinHeight : maxHeight;
            textbox.InvalidateArrange();
            textbox.InvalidateMeasureEx();
        }

        /// <summary>
        /// UpdateLayout runs synchronously so that ActualHeight reflects the current size before it
        /// is read; otherwise the first limit could be based on a height from before layout.
        /// </summary>
        private static void UpdatePanelLayout(PanelProperties panel, TextBox textbox)
        {
            panel.InvalidateMeasure();
            panel.InvalidateArrange();
            panel.UpdateLayout();
            int delta = GetDelta(textbox);
            UpdateTextBoxMeasure(panel, delta, textbox);
        }
        #endregion
    }
}
