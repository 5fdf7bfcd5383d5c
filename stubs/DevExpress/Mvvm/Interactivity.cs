// Plain stand-in for the DevExpress control library (DevExpress.Mvvm.UI.Interactivity), which no
// registry serves. A behavior attached to one DependencyObject and told when it is attached and
// detached; only the members the parts call.
using System;
using System.Windows;

namespace DevExpress.Mvvm.UI.Interactivity
{
    public abstract class Behavior : Freezable
    {
        private readonly Type associatedType;

        internal Behavior(Type associatedType)
        {
            this.associatedType = associatedType;
        }

        protected DependencyObject AssociatedObject { get; private set; }

        public bool IsAttached => AssociatedObject != null;

        public void Attach(DependencyObject obj)
        {
            if (obj == AssociatedObject)
                return;
            if (AssociatedObject != null)
                throw new InvalidOperationException("The behavior is already attached to another object.");
            if (obj != null && !associatedType.IsInstanceOfType(obj))
                throw new InvalidOperationException(GetType().Name + " can only be attached to " + associatedType.Name + ".");
            AssociatedObject = obj;
            if (obj != null)
                OnAttached();
        }

        public void Detach()
        {
            if (AssociatedObject == null)
                return;
            OnDetaching();
            AssociatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }

    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        protected Behavior() : base(typeof(T))
        {
        }

        protected new T AssociatedObject => (T)base.AssociatedObject;
    }
}
