using System;
using System.Collections;
using System.Collections.Generic;

namespace Melnotro.Infrastructure.Composition
{
  /// <summary>
  /// The abstraction of DI container that contains registered in its type registry mappings from interface to realization.
  /// See <a href="https://en.wikipedia.org/wiki/Dependency_injection">Dependency injection</a> for more information about Dependency Injection pattern. 
  /// </summary>
  public interface IDIContainer : IDisposable
  {
    /// <summary>
    /// Returns underlying DI engine of the container.
    /// </summary>
    object Engine { get; }

    /// <summary>
    /// Allows a user to configure the container. 
    /// Following child containers will inherit all changes.
    /// </summary>
    /// <param name="configuration">Configuration callback</param>
    void Configure(Action<IContainerConfiguration> configuration);

    /// <summary>
    /// Creates child container.
    /// Child container contains the same registration as root.
    /// But allows correctly disposing context specific types than parent container.
    /// </summary>
    IDIContainer CreateChildContainer();

    /// <summary>
    /// Resolves an instance of the requested type with the given constructor parameter overrides.
    /// </summary>
    /// <param name="type">The type of object to get from the container.</param>
    /// <param name="ctorParams">Any ctor params used to create the object</param>
    /// <returns>The retrieved object.</returns>
    /// <exception cref="InvalidOperationException">Can not resolve <paramref name="type"/>.</exception>
    object Resolve(Type type, params CtorParameterOverride[] ctorParams);

    /// <summary>
    /// Resolves an instance of the requested type with the given constructor parameter overrides.
    /// </summary>
    /// <param name="type">The type of object to get from the container.</param>
    /// <param name="ctorParams">Any ctor params used to create the object</param>
    /// <returns>The retrieved object. If <paramref name="type"/> is not registered with the container, null.</returns>
    object TryResolve(Type type, params CtorParameterOverride[] ctorParams);

    /// <summary>
    /// Resolves an instance of the requested type with the given name from the container.
    /// </summary>
    /// <param name="type">The type of object to get from the container.</param>
    /// <param name="name">The name of the registered object to return.</param>
    /// <param name="ctorParams">Any ctor params used to create the object</param>
    /// <returns>The retrieved object.</returns>
    object Resolve(Type type, string name, params CtorParameterOverride[] ctorParams);

    /// <summary>
    /// Resolves an instance of the requested type with the given name from the container.
    /// </summary>
    /// <param name="type">The type of object to get from the container.</param>
    /// <param name="name">The name of the registered object to return.</param>
    /// <param name="ctorParams">Any ctor params used to create the object</param>
    /// <returns>The retrieved object. If <paramref name="type"/> + <paramref name="name"/> are not registered with the container, null.</returns>
    object TryResolve(Type type, string name, params CtorParameterOverride[] ctorParams);

    /// <summary>
    /// Return instances of all registered types requested.
    /// </summary>
    /// <remarks>
    /// This method is useful if you've registered multiple types with the same
    /// <see cref="Type"/> but different names.
    /// <br/>
    /// Be aware that this method does NOT return an instance for the default (unnamed) registration.
    /// </remarks>
    /// <param name="type">The type requested.</param>
    /// <param name="ctorParams">Any ctor params used to create the object</param>
    /// <returns>Set of registered <see cref="Type"/> objects with the manages lifetime,
    /// if any. If there is no matching type registered, the list will be empty.</returns>
    IEnumerable ResolveAll(Type type, params CtorParameterOverride[] ctorParams);

    /// <summary>
    /// Determines if a type has been registered with the container.
    /// </summary>
    /// <param name="type">Type to check.</param>
    /// <returns>True if <paramref name="type"/> has been registered with the container.</returns>
    bool IsRegistered(Type type);

    /// <summary>
    /// Determines if a type has been registered with the container.
    /// </summary>
    /// <param name="type">Type to check.</param>
    /// <param name="name">Name to check.</param>
    /// <returns>True if <paramref name="type"/> has been registered with the container.</returns>
    bool IsRegistered(Type type, string name);

    /// <summary>
    /// Resolves an instance of the requested type with the given constructor parameter overrides.
    /// </summary>
    /// <typeparam name="T">The type of object to get from the container.</typeparam>
    /// <param name="ctorParams">Any ctor params used to create the object</param>
    /// <returns>The retrieved object.</returns>
    /// <exception cref="InvalidOperationException">Can not resolve <typeparamref name="T"/>.</exception>
    T Resolve<T>(params CtorParameterOverride[] ctorParams);

    /// <summary>
    /// Resolves an instance of the requested type with the given constructor parameter overrides.
    /// </summary>
    /// <typeparam name="T">The type of object to get from the container.</typeparam>
    /// <param name="ctorParams">Any ctor params used to create the object</param>
    /// <returns>The retrieved object. If <typeparamref name="T"/> is not registered with the container, null.</returns>
    T TryResolve<T>(params CtorParameterOverride[] ctorParams);

    /// <summary>
    /// Resolves an instance of the requested type with the given name from the container.
    /// </summary>
    /// <typeparam name="T">The type of object to get from the container.</typeparam>
    /// <param name="name">The name of the registered object to return.</param>
    /// <param name="ctorParams">Any ctor params used to create the object</param>
    /// <returns>The retrieved object.</returns>
    T Resolve<T>(string name, params CtorParameterOverride[] ctorParams);

    /// <summary>
    /// Resolves an instance of the requested type with the given name from the container.
    /// </summary>
    /// <typeparam name="T">The type of object to get from the container.</typeparam>
    /// <param name="name">The name of the registered object to return.</param>
    /// <param name="ctorParams">Any ctor params used to create the object</param>
    /// <returns>The retrieved object. If <typeparamref name="T"/> is not registered with the container, null.</returns>
    T TryResolve<T>(string name, params CtorParameterOverride[] ctorParams);

    /// <summary>
    /// Return instances of all registered types requested.
    /// </summary>
    /// <remarks>
    /// This method is useful if you've registered multiple types with the same
    /// <see cref="Type"/> but different names.
    /// <br/>
    /// Be aware that this method does NOT return an instance for the default (unnamed) registration.
    /// </remarks>
    /// <typeparam name="T">The type requested.</typeparam>
    /// <param name="includeDefault">if set to <c>true</c> [include default] type registration.</param>
    /// <param name="ctorParams">Any ctor params used to create the object</param>
    /// <returns>Set of registered <see cref="Type"/> objects, if any. If there is no 
    /// matching type registered, the list will be empty.
    /// </returns>
    IEnumerable<T> ResolveAll<T>(bool includeDefault = false, params CtorParameterOverride[] ctorParams);

    /// <summary>
    /// Determines if a type has been registered with the container.
    /// </summary>
    /// <typeparam name="T">Type to check.</typeparam>
    /// <returns>True if <typeparamref name="T"/> has been registered with the container.</returns>
    bool IsRegistered<T>();

    /// <summary>
    /// Determines if a type has been registered with the container.
    /// </summary>
    /// <typeparam name="T">Type to check.</typeparam>
    /// <param name="name">Name to check.</param>
    /// <returns>True if <typeparamref name="T"/> has been registered with the container.</returns>
    bool IsRegistered<T>(string name);
  }
}
