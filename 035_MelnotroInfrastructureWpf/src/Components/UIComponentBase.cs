using System;
using System.Collections.Generic;
using System.Windows;
using Melnotro.Infrastructure.Components;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Wpf.Components.Hosting;

namespace Melnotro.Infrastructure.Wpf.Components
{
    /// <summary>
    /// Base of a component with a UI: after its container is set up it adds its resource
    /// dictionaries (<see cref="SetupComponentResources"/>), which are merged into the hosting
    /// provider's global resources when the container offers an <see cref="IUIComponentHostingProvider"/>.
    /// </summary>
    public abstract class UIComponentBase<TComponent> : ComponentBase<TComponent>
        where TComponent : class
    {
        protected UIComponentBase(IComponent owner, IDIContainer parentContainer, IEnumerable<IComponent> dependencies = null)
            : base(owner, parentContainer, dependencies)
        {
        }

        /// <summary>
        /// The resource dictionaries this component added.
        /// </summary>
        public ResourceDictionary ComponentResources { get; } = new ResourceDictionary();

        protected new void InitializeComponent()
        {
            base.InitializeComponent();
            SetupComponentResources();
            ComponentContainer.TryResolve<IUIComponentHostingProvider>()?.Resources?.MergedDictionaries.Add(ComponentResources);
        }

        protected virtual void SetupComponentResources() { }

        protected void AddComponentResource(Uri source)
        {
            ComponentResources.MergedDictionaries.Add(new ResourceDictionary { Source = source });
        }
    }
}
