/*
 * When a Thumb carrying this behavior finishes loading, it is forced visible and disabled, so it
 * stays shown but ignores drag input. Any other element type is left unchanged.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Interactivity;

namespace Melnotro.CollaborationPanel.Business.UI.Controls
{ 
    public class ThumbLoadEvent : Behavior<FrameworkElement>
    {
        protected override void OnAttached()
        {
            AssociatedObject.Loaded += AssociatedObject_Loaded;
            
            base.OnAttached();
        }
 
        private void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
        {
            if (!(sender is Thumb))
            {
                return;
            }

            var thumb = (Thumb)sender;
            thumb.Visibility = Visibility.Visible;
            thumb.IsEnabled = false;

        }
    }

}
