/*
 * Combines several IViewLayoutService instances into one, answering GetViewModels by merging the
 * results of every member and re-raising member change notifications as its own. Members are held
 * in a set, so adding an instance already present changes nothing. Each newly added member gets
 * this aggregate's handler attached to its ViewModelCollectionChanged, and removal or Dispose
 * detaches it. Every change notification, whether forwarded from a member or caused by adding or
 * removing members, passes through OnViewModelCollectionChanged, which raises the event and also
 * sends a ViewModelCollectionChangedMessage when a messenger was supplied.
 */
using Melnotro.Infrastructure.Messaging;
using Melnotro.Infrastructure.Wpf.Messages;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Infrastructure.Wpf
{
    public class AggregateViewLayoutService : IViewLayoutService
    {
        public AggregateViewLayoutService(params IViewLayoutService[] services)
            : this((IEnumerable<IViewLayoutService>)services)
        { }

        public AggregateViewLayoutService(IMessenger messenger, params IViewLayoutService[] services)
            : this(messenger, (IEnumerable<IViewLayoutService>)services)
        { }

        /// <summary>
        /// Uses the default equality of the service instances, so Add and Remove return false for
        /// duplicates and unknown services, and those calls attach, detach and notify nothing.
        /// </summary>
        private readonly HashSet<IViewLayoutService> serviceCollection = new HashSet<IViewLayoutService>();

        public AggregateViewLayoutService(IEnumerable<IViewLayoutService> services)
            : this(null, services)
        { }

        /// <summary>
        /// The messenger may be null, as the constructors without one pass; then only the event is
        /// raised. Services added here notify while the event has no subscribers yet, so only the
        /// messenger can observe them.
        /// </summary>
        public AggregateViewLayoutService(IMessenger messenger, IEnumerable<IViewLayoutService> services)
        {
            this.Messenger = messenger;
            this.AddServices(services);
        }

        public virtual void Dispose()
        {
            // Detaching before clearing ensures no member can still call back into this aggregate
            // once it is disposed.
            foreach (var p in serviceCollection)
                this.DetachService(p);

            serviceCollection.Clear();
        }

        protected IMessenger Messenger { get; }

        public void AddService(IViewLayoutService service)
        {
            if (serviceCollection.Add(service))
            {
                this.AttachService(service);
                // The notification path is the service's FullViewPath when the service is also an
                // IViewModel, otherwise null; the layout group is always null.
                this.OnViewModelCollectionChanged((service as IViewModel)?.FullViewPath, null);
            }
        }

        public void AddServices(IEnumerable<IViewLayoutService> services)
        {
            bool bChanged = false;
            foreach (var service in services)
            {
                if (serviceCollection.Add(service))
                {
                    AttachService(service);
                    bChanged = true;
                }
            }

            if (bChanged)
            {
                // Reports on all services now held, not only the new ones: one notification per
                // distinct view-model path, plus one null-path notification if any member is not a
                // view model. Example: holding A with path "x" and adding B that is not a view
                // model raises "x" and then null.
                foreach (var fvp in Services.OfType<IViewModel>().Select(vm => vm.FullViewPath).Distinct())
                    this.OnViewModelCollectionChanged(fvp, null);

                if (Services.Any(p => !(p is IViewModel)))
                    this.OnViewModelCollectionChanged(null, null);
            }
        }

        public void RemoveProvider(IViewLayoutService service)
        {
            // A service that is not present is ignored without notification.
            if (serviceCollection.Remove(service))
            {
                DetachService(service);
                OnViewModelCollectionChanged((service as IViewModel)?.FullViewPath, null);
            }
        }

        public void RemoveServices(IEnumerable<IViewLayoutService> services)
        {
            var removed = new List<IViewLayoutService>();
            foreach (var service in services)
            {
                if (serviceCollection.Remove(service))
                {
                    DetachService(service);
                    removed.Add(service);
                }
            }

            if (removed.Count > 0)
            {
                // This reports on the services just removed: one notification per distinct parent
                // path, plus a single null-path notification if any of them is not a view model.
                foreach (var fvp in removed.OfType<IViewModel>().Select(vm => vm.FullViewPath).Distinct())
                    this.OnViewModelCollectionChanged(fvp, null);

                if (removed.Any(p => !(p is IViewModel)))
                    this.OnViewModelCollectionChanged(null, null);
            }
        }

        /// <summary>
        /// Exposes the live set, so enumeration reflects later additions and removals.
        /// </summary>
        protected IEnumerable<IViewLayoutService> Services => serviceCollection;

        protected virtual void AttachService(IViewLayoutService service)
        {
            // An override that does not call the base method leaves that member's changes
            // unforwarded.
            service.ViewModelCollectionChanged += this.OnServiceViewModelCollectionChanged;
        }

        protected virtual void DetachService(IViewLayoutService service)
        {
            service.ViewModelCollectionChanged -= this.OnServiceViewModelCollectionChanged;
        }

        private void OnServiceViewModelCollectionChanged(object sender, ViewModelCollectionChangedEventArgs e)
        {
            // The parent path and layout group come from the member, but the sender seen by
            // subscribers is this aggregate.
            this.OnViewModelCollectionChanged(e.ParentFullViewPath, e.LayoutGroup);
        }

        public IEnumerable<IViewModelCreator> GetViewModels(IViewModel parentViewModel, string layoutGroup)
        {
            // Members returning null are skipped. The merged creators are sorted by Ordering
            // across all members; OrderBy is stable, so ties keep the set's enumeration order.
            // ToList queries every member eagerly on each call.
            return this.Services.Select(p => p.GetViewModels(parentViewModel, layoutGroup))
              .Where(x => x != null)
              .SelectMany(x => x)
              .OrderBy(vmc => vmc.Ordering).ToList();
        }

        public event EventHandler<ViewModelCollectionChangedEventArgs> ViewModelCollectionChanged;

        protected void OnViewModelCollectionChanged(string parentViewFullPath, string layoutGroup)
        {
            // The event is raised before the message is sent.
            ViewModelCollectionChanged?.Invoke(this, new ViewModelCollectionChangedEventArgs(parentViewFullPath, layoutGroup));

            Messenger?.Send(new ViewModelCollectionChangedMessage(this, parentViewFullPath, layoutGroup));
        }
    }
}
