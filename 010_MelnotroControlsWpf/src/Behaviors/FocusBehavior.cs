using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Threading;

namespace Melnotro.Controls.Wpf.Behaviors
{
    /// <summary>
    /// Keeps the bindable IsKeyboardFocused in step with the element's real keyboard focus, in both
    /// directions.
    /// </summary>
    public class FocusBehavior : Behavior<UIElement>
    {
        /// <summary>
        /// Using a DependencyProperty as the backing store for IsKeyboardFocused.  This enables animation, styling, binding, etc...
        /// </summary>
        public static readonly DependencyProperty IsKeyboardFocusedProperty =
            DependencyProperty.Register("IsKeyboardFocused", typeof(bool), typeof(FocusBehavior),
                new PropertyMetadata(false, OnIsFocusedPropertyChanged));

        /// <summary>
        /// Gets or sets the IsKeyboardFocused dependency property.
        /// </summary>
        public bool IsKeyboardFocused
        {
            get { return (bool)GetValue(IsKeyboardFocusedProperty); }
            set { SetValue(IsKeyboardFocusedProperty, value); }
        }

        private static void OnIsFocusedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Nothing is done if the value is set before the behavior is attached, because
            // AssociatedObject is null then.
            var uie = ((FocusBehavior)d).AssociatedObject;
            if (uie == null)
            {
                return;
            }

            // Setting false never takes focus away; only true acts.
            if ((bool)e.NewValue)
            {
                if (!uie.IsFocused)
                {
                    // Focus is requested later on the current dispatcher, after the present
                    // binding and layout work is done.
                    Dispatcher.CurrentDispatcher.BeginInvoke(new System.Action(() => uie.Focus()));
                }
            }
        }

        protected override void OnAttached()
        {
            AssociatedObject.IsKeyboardFocusedChanged += IsKeyboardFocusedChangedHandler;

            base.OnAttached();
        }

        protected override void OnDetaching()
        {
            AssociatedObject.IsKeyboardFocusedChanged -= IsKeyboardFocusedChangedHandler;
            base.OnDetaching();
        }

        private void IsKeyboardFocusedChangedHandler(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Writing back from the element runs the change callback, but no focus call is made
            // when the element already has focus.
            IsKeyboardFocused = (bool)e.NewValue;
        }
    }
}
