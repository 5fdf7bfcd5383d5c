// Written for this part (no part held it; 030 holds only IComponentLoader): the component loader that
// ActiveManufacturingModuleComponent registers and that it and 002's AmfAppUIComponent resolve to reach the
// app logic and UI components by id. Worked out from those callers and 030's ComponentProvider/descriptors.
namespace Melnotro.Infrastructure.Components
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    using Melnotro.Infrastructure.Composition;

    /// <summary>
    /// Creates installed components on first request: the descriptor with the id is looked up in the
    /// component provider, its dependencies are loaded first, then its class is made with the owner (the
    /// component registered in the container), the container as parent container and the dependencies.
    /// Each component is made once.
    /// </summary>
    public class ComponentLoader : IComponentLoader
    {
        private readonly IComponentProvider componentProvider;
        private readonly IDIContainer container;
        private readonly Dictionary<ComponentId, IComponent> loadedComponents = new Dictionary<ComponentId, IComponent>();
        private readonly object publicLock = new object();

        public ComponentLoader(IComponentProvider componentProvider, IDIContainer container)
        {
            this.componentProvider = componentProvider;
            this.container = container;
        }

        public T GetComponent<T>(ComponentId id) where T : class
        {
            lock (publicLock)
            {
                return loadedComponents.TryGetValue(id, out var component) ? component as T : null;
            }
        }

        public T GetOrLoadComponent<T>(ComponentId id) where T : class
        {
            lock (publicLock)
            {
                return Load(id, new HashSet<ComponentId>()) as T;
            }
        }

        private IComponent Load(ComponentId id, HashSet<ComponentId> loading)
        {
            if (loadedComponents.TryGetValue(id, out var loaded))
            {
                return loaded;
            }

            var descriptor = componentProvider.GetInstalledComponents().FirstOrDefault(d => d.Id == id);
            if (descriptor == null)
            {
                return null;
            }

            if (!loading.Add(id))
            {
                throw new InvalidOperationException($"Component {descriptor} depends on itself");
            }

            var dependencies = new List<IComponent>();
            foreach (var dependency in descriptor.Dependencies)
            {
                var component = Load(dependency.Id, loading);
                if (component == null && !(dependency is ComponentDependency optional && optional.IsOptional))
                {
                    throw new InvalidOperationException($"Component {descriptor} needs component {dependency}, which is not installed");
                }

                if (component != null)
                {
                    dependencies.Add(component);
                }
            }

            var type = Assembly.LoadFrom(descriptor.AssemblyLocation).GetType(descriptor.TypeName, true);
            var owner = container.TryResolve<IComponent>();
            var result = (IComponent)Activator.CreateInstance(type, owner, container, dependencies);
            loadedComponents.Add(id, result);
            return result;
        }
    }
}
