using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Features;

namespace Melnotro.Infrastructure.Components
{
    /// <summary>
    /// Base of a component: it owns a container of its own, a child of the parent container it is
    /// given (or one it creates when it stands alone), in which it is registered as
    /// <typeparamref name="TComponent"/> before <see cref="SetupComponentContainer"/> adds its
    /// services. Its descriptor is the one the component scanner gives its class.
    /// </summary>
    public abstract class ComponentBase<TComponent> : IComponentInternal
        where TComponent : class
    {
        private readonly Lazy<ComponentDescriptor> componentDescriptor;

        protected ComponentBase(IComponent owner, IDIContainer parentContainer, IEnumerable<IComponent> dependencies = null)
        {
            Owner = owner;
            ParentContainer = parentContainer;
            Dependencies = (dependencies ?? Enumerable.Empty<IComponent>()).ToList();
            componentDescriptor = new Lazy<ComponentDescriptor>(() => ComponentScanner.CreateDescriptor(GetType(), GetType().Assembly.Location));
        }

        public IComponent Owner { get; }

        public IReadOnlyList<IComponent> Dependencies { get; }

        protected IDIContainer ParentContainer { get; }

        public IDIContainer ComponentContainer { get; private set; }

        public ComponentDescriptor ComponentDescriptor => componentDescriptor.Value;

        public string FullComponentPath => GetType().Assembly.Location;

        public virtual IFeaturesProvider FeaturesProvider => null;

        public virtual object Settings => null;

        public event EventHandler SettingsChanged;

        /// <summary>
        /// Creates the component's container and lets the component fill it.
        /// </summary>
        protected void InitializeComponent()
        {
            ComponentContainer = ParentContainer != null ? ParentContainer.CreateChildContainer() : CreateStandaloneContainer();
            ComponentContainer.Configure(config => config
                .RegisterInstance(typeof(TComponent), null, this, LifetimePolicy.ExternallyControlled));
            SetupComponentContainer();
        }

        /// <summary>
        /// The container of a component that has no parent container.
        /// </summary>
        protected virtual IDIContainer CreateStandaloneContainer()
        {
            throw new InvalidOperationException($"Component {GetType().Name} has no parent container");
        }

        protected abstract void SetupComponentContainer();

        public virtual void Dispose()
        {
            ComponentContainer?.Dispose();
        }
    }
}
