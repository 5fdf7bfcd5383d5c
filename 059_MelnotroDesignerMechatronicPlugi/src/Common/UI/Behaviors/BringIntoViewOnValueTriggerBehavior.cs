/*
 * Scrolls the attached element into view when the bound boolean changes to the value set in
 * TargetValue. The change callback on TriggerBoolProperty compares the new value with TargetValue
 * and calls BringIntoView only on a match. Changing TargetValue itself triggers nothing.
 */
namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.Behaviors
{
    using System.Windows;
    using System.Windows.Interactivity;

    public class BringIntoViewOnValueTriggerBehavior : Behavior<FrameworkElement>
    {
        /// <summary>
        /// The callback runs only on an actual change, so the element scrolls once per transition
        /// and not again while the value stays the same.
        /// </summary>
        public static readonly DependencyProperty TriggerBoolPropertyProperty =
            DependencyProperty.Register(nameof(TriggerBoolProperty), typeof(bool), typeof(BringIntoViewOnValueTriggerBehavior),
                new PropertyMetadata(false, TriggerPropertyChangedCallback));

        public static readonly DependencyProperty TargetValueProperty =
            DependencyProperty.Register(nameof(TargetValue), typeof(bool), typeof(BringIntoViewOnValueTriggerBehavior),
                new PropertyMetadata(false));

        private static void TriggerPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(e.NewValue is bool newValue))
            {
                return;
            }

            if (!(d is BringIntoViewOnValueTriggerBehavior behavior))
            {
                return;
            }

            // A change away from TargetValue is ignored. With TargetValue false, a change from
            // true to false scrolls and a change from false to true does not.
            if (newValue != behavior.TargetValue)
            {
                return;
            }

            behavior.AssociatedObject.BringIntoView();
        }

        public bool TriggerBoolProperty
        {
            get => (bool)this.GetValue(TriggerBoolPropertyProperty);
            set => this.SetValue(TriggerBoolPropertyProperty, value);
        }

        public bool TargetValue
        {
            get => (bool)this.GetValue(TargetValueProperty);
            set => this.SetValue(TargetValueProperty, value);
        }
    }
}
