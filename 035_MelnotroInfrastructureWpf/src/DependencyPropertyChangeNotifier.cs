/*
 * Turns changes of a dependency property, or of a binding path on a source object, into a plain
 * .NET event. It binds its own Value property one-way to the watched path. Whenever the binding
 * pushes a new value, the property's change callback raises ValueChanged with the old and new
 * values. Dispose clears that binding, after which changes in the source are no longer reported.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Melnotro.Infrastructure.Wpf
{
    public sealed class DependencyPropertyChangeNotifier : System.Windows.DependencyObject, IDisposable
    {
        #region DependencyProperties implementation

        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value",
            typeof(object),
            typeof(DependencyPropertyChangeNotifier),
            new FrameworkPropertyMetadata((object)null, OnPropertyChanged));

        #endregion

        /// <summary>
        /// Static callback registered in the property metadata; it casts the owner back to the
        /// notifier and forwards the event args, which carry the old and new values.
        /// </summary>
        private static void OnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var obj = (DependencyPropertyChangeNotifier)d;
            obj.ValueChanged?.Invoke(obj, e);
        }

        /// <summary>
        /// The string is wrapped as a PropertyPath, so it can name a nested path on the source.
        /// </summary>
        public DependencyPropertyChangeNotifier(DependencyObject propertySource, string path)
            : this(propertySource, new PropertyPath(path))
        {
        }

        public DependencyPropertyChangeNotifier(DependencyObject propertySource, DependencyProperty property)
            : this(propertySource, new PropertyPath(property))
        {
        }

        public DependencyPropertyChangeNotifier(DependencyObject propertySource, PropertyPath property)
        {
            // Both checks run before any binding is created, so a failed construction leaves
            // nothing bound.
            if (propertySource == null)
                throw new ArgumentNullException("propertySource");

            if (property == null)
                throw new ArgumentNullException("property");

            Binding binding = new Binding()
            {
                Path = property,
                Mode = BindingMode.OneWay,
                Source = propertySource
            };
            // If the binding transfers the current value while it is being set, that change
            // happens before any handler can subscribe.
            BindingOperations.SetBinding(this, DependencyPropertyChangeNotifier.ValueProperty, binding);
        }

        public void Dispose()
        {
            BindingOperations.ClearBinding(this, DependencyPropertyChangeNotifier.ValueProperty);
        }

        public object Value
        {
            get { return this.GetValue(DependencyPropertyChangeNotifier.ValueProperty); }
            set { this.SetValue(DependencyPropertyChangeNotifier.ValueProperty, value); }
        }

        public event EventHandler<DependencyPropertyChangedEventArgs> ValueChanged;
    }
}
