/*
 * Scrolls the attached element into view when a bound boolean changes to a chosen value. WPF calls
 * the change callback only when TriggerBoolProperty actually changes. The callback compares the
 * new value with TargetValue and calls BringIntoView on the associated element only when they
 * match.
 */
using System.Windows;
using System.Windows.Interactivity;


namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.Behaviors
{
    public class BringIntoViewOnValueTriggerBehavior : Behavior<FrameworkElement>
    {
        /// <summary>
        /// Registered under the name TriggerBoolProperty, default false; because the callback runs
        /// only on real changes, setting the same value twice scrolls at most once.
        /// </summary>
        public static readonly DependencyProperty TriggerBoolPropertyProperty = DependencyProperty.Register(
            "TriggerBoolProperty",
            typeof(bool),
            typeof(BringIntoViewOnValueTriggerBehavior),
            new PropertyMetadata(false, TriggerPropertyChangedCallback));

        /// <summary>
        /// Picks which of the two values causes the scroll; with the default false, only a change
        /// to false scrolls.
        /// </summary>
        public static readonly DependencyProperty TargetValueProperty = DependencyProperty.Register(
            "TargetValue",
            typeof(bool),
            typeof(BringIntoViewOnValueTriggerBehavior),
            new PropertyMetadata(false));

        private static void TriggerPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            bool value;
            var newValue = e.NewValue;
            // A value that is not a bool, such as null, does nothing.
            if (newValue is bool)
            {
                value = (bool)newValue;
            }
            else
            {
                return;
            }

            var schmegmaBehavior = d as BringIntoViewOnValueTriggerBehavior;
            if (schmegmaBehavior is null)
            {
                return;
            }

            // Example: with TargetValue true, a change from false to true scrolls, and a change
            // from true to false returns here.
            if (value != schmegmaBehavior.TargetValue)
            {
                return; // ignore this change
            }

            schmegmaBehavior.AssociatedObject.BringIntoView();
        }

        public bool TriggerBoolProperty
        {
            get { return (bool)GetValue(TriggerBoolPropertyProperty); }
            set { SetValue(TriggerBoolPropertyProperty, value); }
        }

        public bool TargetValue
        {
            get { return (bool)GetValue(TargetValueProperty); }
            set { SetValue(TargetValueProperty, value); }
        }
    }
}
