// Plain stand-in for the Blend Interactivity library (System.Windows.Interactivity.Interaction), which
// no registry serves. Holds each element's behaviors in an attached property; only the members the
// parts call.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/interactivity", "System.Windows.Interactivity")]

namespace System.Windows.Interactivity
{
    public static class Interaction
    {
        /// <summary>
        /// Registered under another name than "Behaviors", so XAML's &lt;i:Interaction.Behaviors&gt;
        /// goes through GetBehaviors and gets the element's own collection.
        /// </summary>
        private static readonly DependencyProperty BehaviorsProperty = DependencyProperty.RegisterAttached(
            "ShadowBehaviors", typeof(BehaviorCollection), typeof(Interaction), new FrameworkPropertyMetadata(null));

        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            var behaviors = (BehaviorCollection)obj.GetValue(BehaviorsProperty);
            if (behaviors == null)
            {
                behaviors = new BehaviorCollection(obj);
                obj.SetValue(BehaviorsProperty, behaviors);
            }
            return behaviors;
        }
    }
}
