/*
 * Maps the library's LifetimePolicy values to Unity lifetime managers and forwards registrations
 * to the wrapped container. UnityContainerAdapter.Configure creates one of these over its
 * container and passes it to the caller. Both methods return the same object, so registrations can
 * be chained.
 */
using System;
using System.Collections.Generic;
using Unity;
using Unity.Injection;
using Unity.Lifetime;

namespace Melnotro.Infrastructure.Composition.Unity
{
    internal class ContainerConfiguration : IContainerConfiguration
    {
        private readonly IUnityContainer container;

        public ContainerConfiguration(IUnityContainer container)
        {
            this.container = container;
        }

        public IContainerConfiguration RegisterInstance(Type type, string name, object instance, LifetimePolicy lifetime = LifetimePolicy.Singleton)
        {
            LifetimeManager policy = null;
            switch (lifetime)
            {
                case LifetimePolicy.Transient:
                    // Transient reuses the shared TransientLifetimeManager.Instance, while every
                    // other case creates a new manager for each registration.
                    policy = TransientLifetimeManager.Instance;
                    break;
                case LifetimePolicy.Singleton:
                    policy = new ContainerControlledLifetimeManager();
                    break;
                case LifetimePolicy.PerRequest:
                    //NOTE: HierarchicalLifetimeManager is used here because PerRequestLifetimeManager
                    //works only via HttpModule, and we can't set that module here because this code
                    //may be executed without HTTP request (e.g. in Application_Init)
                    policy = new HierarchicalLifetimeManager();
                    break;
                case LifetimePolicy.External:
                    policy = new ExternallyControlledLifetimeManager();
                    break;
                default:
                    // An enum value outside the four listed cases, such as an integer cast to
                    // LifetimePolicy, throws before anything is registered.
                    throw new Exception($"Unsupported lifetime policy: {lifetime}");
            }

            // The cast picks the RegisterInstance overload that takes an instance lifetime
            // manager; a manager that does not implement that interface fails the cast at run
            // time.
            container.RegisterInstance(type, name, instance, (IInstanceLifetimeManager) policy);

            return this;
        }

        public IContainerConfiguration RegisterType(Type typeFrom, Type typeTo, string name, LifetimePolicy lifetime, params CtorParameterOverride[] ctorParams)
        {
            LifetimeManager policy = null;
            switch (lifetime)
            {
                case LifetimePolicy.Transient:
                    policy = TransientLifetimeManager.Instance;
                    break;
                case LifetimePolicy.Singleton:
                    policy = new ContainerControlledLifetimeManager();
                    break;
                case LifetimePolicy.PerRequest:
                    // PerRequest maps to a hierarchical manager, for the same reason as in
                    // RegisterInstance, so each child container made through CreateChildContainer
                    // keeps its own instance.
                    policy = new HierarchicalLifetimeManager();
                    break;
                case LifetimePolicy.External:
                    policy = new ExternallyControlledLifetimeManager();
                    break;
                default:
                    throw new Exception($"Unsupported lifetime policy: {lifetime}");
            }

            var injectionMembers = new List<InjectionMember>();

            // With no overrides, no injection member is added and Unity chooses the constructor
            // itself; with overrides, AutoInjectionConstructor fixes both the constructor and
            // those argument values at registration time.
            if (ctorParams.Length > 0)
            {
                injectionMembers.Add(new AutoInjectionConstructor(ctorParams));
            }

            // The cast picks the RegisterType overload that takes a type lifetime manager, and
            // typeTo is mapped from typeFrom under the given name.
            container.RegisterType(typeFrom, typeTo, name, (ITypeLifetimeManager) policy, injectionMembers.ToArray());

            return this;
        }
    }
}
