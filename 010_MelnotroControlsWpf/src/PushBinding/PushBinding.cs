/*
 * Copies an element's property value into a binding source through two private properties on each
 * PushBinding: Listener is bound one way to the element's property, and every change to it is
 * written into Mirror, whose own binding carries it to Path. A collection binds each item as it is
 * added, and replacing an element's collection drops the old one's bindings.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;

namespace Melnotro.Controls.Wpf.PushBinding
{
    /// <summary>
    /// Pushes the value of a (possibly read-only) dependency property of an element, named by
    /// TargetProperty, into a binding source: Path on Source, with the given Mode and Delay.
    /// </summary>
    public class PushBinding : DependencyObject
    {
        private static readonly DependencyProperty ListenerProperty =
            DependencyProperty.Register("Listener", typeof(object), typeof(PushBinding), new PropertyMetadata(null, OnListenerChanged));

        private static readonly DependencyProperty MirrorProperty =
            DependencyProperty.Register("Mirror", typeof(object), typeof(PushBinding), new PropertyMetadata(null));

        public string TargetProperty { get; set; }

        public PropertyPath Path { get; set; }

        public object Source { get; set; }

        /// <summary>
        /// OneWayToSource makes Mirror write only to the source; other modes may let the source
        /// write Mirror, but never the element.
        /// </summary>
        public BindingMode Mode { get; set; } = BindingMode.OneWayToSource;

        public int Delay { get; set; }

        internal void SetupTargetBinding(DependencyObject targetObject)
        {
            // Without an element or a property name nothing is bound, and the item stays inert.
            if (targetObject == null || string.IsNullOrEmpty(TargetProperty)) return;

            var mirror = new Binding { Path = Path, Mode = Mode, Delay = Delay };
            if (Source != null) mirror.Source = Source;
            // Mirror is bound first, so the element's current value, delivered to Listener as soon
            // as its binding attaches, already has a way to the source.
            BindingOperations.SetBinding(this, MirrorProperty, mirror);

            // TargetProperty is used as a path on the element; a one-way read also works for
            // read-only properties.
            var listener = new Binding(TargetProperty) { Source = targetObject, Mode = BindingMode.OneWay };
            BindingOperations.SetBinding(this, ListenerProperty, listener);
        }

        internal void ClearBinding()
        {
            BindingOperations.ClearAllBindings(this);
        }

        private static void OnListenerChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // SetCurrentValue keeps the Mirror binding in place, where SetValue would replace it
            // with a local value and stop further pushes.
            d.SetCurrentValue(MirrorProperty, e.NewValue);
        }
    }

    /// <summary>
    /// The push bindings of one element; each one added is bound to that element.
    /// </summary>
    public class PushBindingCollection : Collection<PushBinding>
    {
        public PushBindingCollection(DependencyObject targetObject)
        {
            TargetObject = targetObject;
        }

        public DependencyObject TargetObject { get; }

        protected override void InsertItem(int index, PushBinding item)
        {
            base.InsertItem(index, item);
            item.SetupTargetBinding(TargetObject);
        }

        public void ClearBindings()
        {
            foreach (var pushBinding in this)
                pushBinding.ClearBinding();
        }
    }

    /// <summary>
    /// Holds an element's push bindings in an attached property.
    /// </summary>
    public static class PushBindingManager
    {
        public static readonly DependencyProperty PushBindingsProperty =
            DependencyProperty.RegisterAttached("PushBindings", typeof(PushBindingCollection), typeof(PushBindingManager), new PropertyMetadata(null, OnPushBindingsChanged));

        public static PushBindingCollection GetPushBindings(DependencyObject obj)
        {
            return (PushBindingCollection)obj.GetValue(PushBindingsProperty);
        }

        public static void SetPushBindings(DependencyObject obj, PushBindingCollection value)
        {
            obj.SetValue(PushBindingsProperty, value);
        }

        private static void OnPushBindingsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Only the old collection is cleared; the new one's items were bound when added, and
            // setting the same collection again clears nothing.
            if (e.OldValue is PushBindingCollection old && !ReferenceEquals(old, e.NewValue))
                old.ClearBindings();
        }
    }
}
