/*
 * Typed shortcuts that turn generic type arguments into the Type-based registration calls of
 * IContainerConfiguration.
 */
namespace Melnotro.Infrastructure.Composition
{
    /// <summary>
    /// Typed forms of the <see cref="IContainerConfiguration"/> registrations.
    /// </summary>
    public static class ContainerConfigurationExtensions
    {
        /// <summary>
        /// Passes null as the name, so this is the unnamed registration. The constraint TTo : TFrom
        /// lets the compiler reject a target type that is not assignable to the service type.
        /// </summary>
        public static IContainerConfiguration RegisterType<TFrom, TTo>(this IContainerConfiguration configuration, LifetimePolicy lifetime = LifetimePolicy.Transient, params CtorParameterOverride[] ctorParams)
            where TTo : TFrom
        {
            return configuration.RegisterType(typeof(TFrom), typeof(TTo), null, lifetime, ctorParams);
        }

        public static IContainerConfiguration RegisterType<TFrom, TTo>(this IContainerConfiguration configuration, string name, LifetimePolicy lifetime = LifetimePolicy.Transient, params CtorParameterOverride[] ctorParams)
            where TTo : TFrom
        {
            return configuration.RegisterType(typeof(TFrom), typeof(TTo), name, lifetime, ctorParams);
        }

        /// <summary>
        /// Registers under typeof(T), the static type at the call site, not the instance's runtime
        /// type. The default lifetime Container has the same value as Singleton.
        /// </summary>
        public static IContainerConfiguration RegisterInstance<T>(this IContainerConfiguration configuration, T instance, LifetimePolicy lifetime = LifetimePolicy.Container)
        {
            return configuration.RegisterInstance(typeof(T), null, instance, lifetime);
        }
    }
}
