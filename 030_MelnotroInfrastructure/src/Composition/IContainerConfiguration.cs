using System;

namespace Melnotro.Infrastructure.Composition
{
  /// <summary>
  /// Allows to register objects to DI container during runtime.
  /// </summary>
  public interface IContainerConfiguration
  {
    /// <summary>
    /// Registers a concrete instance of a specific type
    /// </summary>
    /// <param name="type">Type of instance</param>
    /// <param name="name">Name of registration. Specify <see langword="null"/> for default.</param>
    /// <param name="instance">Concrete instance to register as a singleton</param>
    /// <param name="lifetime">Lifetime of instance</param>
    /// <returns><see cref="IContainerConfiguration"/></returns>
    IContainerConfiguration RegisterInstance(Type type, string name, object instance, LifetimePolicy lifetime = LifetimePolicy.Container);

    /// <summary>
    /// Registers a type mapping with the container where a new instance of the specified type 
    /// will be returned.
    /// </summary>
    /// <param name="typeFrom">Interface or type to examine.</param>
    /// <param name="typeTo">Concrete type to instantiate.</param>
    /// <param name="name">Name of registration. Specify <see langword="null"/> for default.</param>
    /// <param name="lifetime">Lifetime objects of this type will have.</param>
    /// <param name="ctorParams">Ctor parameters will be passed while instance creation.</param>
    /// <returns><see cref="IContainerConfiguration"/></returns>
    IContainerConfiguration RegisterType(Type typeFrom, Type typeTo, string name, LifetimePolicy lifetime, params CtorParameterOverride[] ctorParams);
  }
}
