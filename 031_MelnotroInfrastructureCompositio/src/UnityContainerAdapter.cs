/*
 * Exposes a Unity container through the library's IDIContainer and IContainerFactory interfaces.
 * The constructor registers the adapter itself under both interfaces, so resolved components can
 * get back to it. Registrations go through Configure, which hands a ContainerConfiguration over
 * the same container to the caller. Resolve methods turn each CtorParameterOverride into a Unity
 * ParameterOverride by name and value and apply them for that one call. The Try methods return
 * null or default instead of throwing, and child containers are wrapped in new adapters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Unity;
using Unity.Lifetime;
using Unity.Resolution;

namespace Melnotro.Infrastructure.Composition.Unity
{
	public class UnityContainerAdapter : IDIContainer, IDisposable, IContainerFactory
	{
		private readonly IUnityContainer container;

		/// <summary>
		/// The parameterless constructor creates a new UnityContainer, which Dispose later
		/// disposes.
		/// </summary>
		public UnityContainerAdapter() : this(new UnityContainer()) { }

		protected UnityContainerAdapter(IUnityContainer container)
		{
            this.container = container;

            // The externally controlled manager keeps the container from owning or disposing the
            // adapter it is registered in.
            container.RegisterInstance<IDIContainer>(this, new ExternallyControlledLifetimeManager());
            container.RegisterInstance<IContainerFactory>(this, new ExternallyControlledLifetimeManager());
        }

        public void Dispose()
        {
            container.Dispose();
        }

		public IUnityContainer Engine => container;

		/// <summary>
		/// The child adapter's constructor registers the child adapter in the child container, so
		/// IDIContainer resolved there returns the child adapter and not this one.
		/// </summary>
		public IDIContainer CreateChildContainer() => new UnityContainerAdapter(container.CreateChildContainer());

        object IDIContainer.Engine => container;

        public void Configure(Action<IContainerConfiguration> configuration)
        {
            configuration(new ContainerConfiguration(container));
        }

        public object Resolve(Type type, params CtorParameterOverride[] ctorParams)
        {
            // Null or empty ctorParams take the plain Resolve path with no overrides.
            if (ctorParams != null && ctorParams.Length > 0)
            {
                var resolverOverrides = ctorParams.Select(x => new ParameterOverride(x.Name, x.Value)).ToArray();
                return container.Resolve(type, resolverOverrides);
            }

            return container.Resolve(type);
        }

        public object TryResolve(Type type, params CtorParameterOverride[] ctorParams)
        {
            // An unregistered type returns null without any attempt to build it. Any exception
            // thrown while resolving a registered type is also swallowed and becomes null.
            if (!container.IsRegistered(type)) return null;

            try
            {
                return Resolve(type, ctorParams);
            }
            catch
            {
                return null;
            }
        }

        public object Resolve(Type type, string name, params CtorParameterOverride[] ctorParams)
        {
            if (ctorParams != null && ctorParams.Length > 0)
            {
                var resolverOverrides = ctorParams.Select(x => new ParameterOverride(x.Name, x.Value)).ToArray();
                return container.Resolve(type, name, resolverOverrides);
            }

            return container.Resolve(type, name);
        }

        public object TryResolve(Type type, string name, params CtorParameterOverride[] ctorParams)
        {
            // The same as the unnamed TryResolve, but the registration check and resolution use
            // the given name.
            if (!container.IsRegistered(type, name)) return null;
            
            try
            {
                return Resolve(type, name, ctorParams);
            }
            catch
            {
                return null;
            }
        }

        public IEnumerable ResolveAll(Type type, params CtorParameterOverride[] ctorParams)
        {
            // Without includeDefault, the result holds only what container.ResolveAll yields for
            // the type.
            return ResolveAll(type, false, ctorParams);
        }

        public IEnumerable ResolveAll(Type type, bool includeDefault, params CtorParameterOverride[] ctorParams)
        {
            var result = new List<object>();

            if (includeDefault)
            {
                // When includeDefault is set, the unnamed registration's instance is placed first
                // in the list. A null from TryResolve, because the type is unregistered or
                // resolving failed, adds nothing.
                var @default = TryResolve(type, ctorParams);
                if (@default != null)
                {
                    result.Add(@default);
                }
            }

            // The same overrides are applied to every instance that ResolveAll builds.
            if (ctorParams != null && ctorParams.Length > 0)
            {
                var resolverOverrides = ctorParams.Select(x => new ParameterOverride(x.Name, x.Value)).ToArray();
                result.AddRange(container.ResolveAll(type, resolverOverrides));
            }
            else
            {
                result.AddRange(container.ResolveAll(type));
            }

            return result;
        }

        public bool IsRegistered(Type type)
        {
            return container.IsRegistered(type);
        }

        public bool IsRegistered(Type type, string name)
        {
            return container.IsRegistered(type, name);
        }


        public T Resolve<T>(params CtorParameterOverride[] ctorParams)
        {
            if (ctorParams != null && ctorParams.Length > 0)
            {
                var resolverOverrides = ctorParams.Select(x => new ParameterOverride(x.Name, x.Value)).ToArray();
                return (T)container.Resolve(typeof(T), resolverOverrides);
            }

            return (T)container.Resolve(typeof(T));
        }

        public T TryResolve<T>(params CtorParameterOverride[] ctorParams)
        {
            // Unregistered or failing resolutions yield default(T): null for reference types and
            // zero-like values for value types.
            if (!container.IsRegistered<T>()) return default(T);

            try
            {
                return Resolve<T>(ctorParams);
            }
            catch
            {
                return default(T);
            }
        }

        public T Resolve<T>(string name, params CtorParameterOverride[] ctorParams)
        {
            if (ctorParams != null && ctorParams.Length > 0)
            {
                var resolverOverrides = ctorParams.Select(x => new ParameterOverride(x.Name, x.Value)).ToArray();
                return (T)container.Resolve(typeof(T), name, resolverOverrides);
            }

            return (T)container.Resolve(typeof(T), name);
        }

        public T TryResolve<T>(string name, params CtorParameterOverride[] ctorParams)
        {
            if (!container.IsRegistered<T>(name)) return default(T);

            try
            {
                return Resolve<T>(name, ctorParams);
            }
            catch
            {
                return default(T);
            }
        }

        public IEnumerable<T> ResolveAll<T>(bool includeDefault = false, params CtorParameterOverride[] ctorParams)
        {
            var result = new List<T>();

            if (includeDefault)
            {
                var @default = TryResolve<T>(ctorParams);
                // The default instance is kept only if it differs from default(T). For a value
                // type this also drops a genuine result; for example, T = int resolving to 0 is
                // left out.
                if (!Equals(@default, default(T)))
                {
                    result.Add(@default);
                }
            }

            if (ctorParams != null && ctorParams.Length > 0)
            {
                var resolverOverrides = ctorParams.Select(x => new ParameterOverride(x.Name, x.Value)).ToArray();
                // Cast<T> converts each object that Unity returns before it is added to the typed
                // list.
                result.AddRange(container.ResolveAll(typeof(T), resolverOverrides).Cast<T>());
            }
            else
            {
                result.AddRange(container.ResolveAll(typeof(T)).Cast<T>());
            }

            return result;
        }

        public bool IsRegistered<T>()
        {
            return container.IsRegistered<T>();
        }

        public bool IsRegistered<T>(string name)
        {
            return container.IsRegistered<T>(name);
        }

        /// <summary>
        /// The factory method returns a child container, not an independent one, so the parent's
        /// registrations stay visible through it.
        /// </summary>
        IDIContainer IContainerFactory.CreateContainer()
        {
            return CreateChildContainer();
        }
    }
}
