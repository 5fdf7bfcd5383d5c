// Plain stand-in for the Blend Interactivity library (System.Windows.Interactivity.BehaviorCollection),
// which no registry serves. The behaviors of one element: a behavior added is attached to the
// element, a behavior removed is detached from it.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace System.Windows.Interactivity
{
    public sealed class BehaviorCollection : FreezableCollection<Behavior>
    {
        private readonly DependencyObject owner;
        private readonly List<Behavior> attached = new List<Behavior>();

        internal BehaviorCollection() : this(null)
        {
        }

        internal BehaviorCollection(DependencyObject owner)
        {
            this.owner = owner;
            ((INotifyCollectionChanged)this).CollectionChanged += OnCollectionChanged;
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (owner == null)
                return;
            // Compared with the behaviors attached so far, so Clear (which reports no old items)
            // detaches them too.
            foreach (var behavior in attached.Where(b => !Contains(b)).ToList())
            {
                behavior.Detach();
                attached.Remove(behavior);
            }
            foreach (var behavior in this.Where(b => !attached.Contains(b)).ToList())
            {
                behavior.Attach(owner);
                attached.Add(behavior);
            }
        }

        protected override Freezable CreateInstanceCore()
        {
            return new BehaviorCollection();
        }
    }
}
