/*
 * Content control that declares Active and Inactive visual states, stays out of focus and tab
 * order, and enters Active each time a template is applied.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation;

namespace Melnotro.Controls.Wpf
{
    [TemplateVisualState(Name = @"Active", GroupName = @"VisualStates")]
    [TemplateVisualState(Name = @"Inactive", GroupName = @"VisualStates")]
    public class BusyIndicator : ContentControl
    {
        static BusyIndicator()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BusyIndicator), new FrameworkPropertyMetadata(typeof(BusyIndicator)));
            FocusableProperty.OverrideMetadata(typeof(BusyIndicator), new FrameworkPropertyMetadata(false));
            IsTabStopProperty.OverrideMetadata(typeof(BusyIndicator), new FrameworkPropertyMetadata(false));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // This runs after base.OnApplyTemplate, and the true argument plays any defined
            // transitions. Nothing in this class moves the control to Inactive.
            VisualStateManager.GoToState(this, @"Active", true);
        }
    }
}
