/*
 * Maps objects between types through an underlying Engine exposed only as object. Overloads either
 * name the types as Type arguments or as generic parameters, and those that also take a
 * destination receive an existing target object.
 */
namespace Melnotro.Infrastructure.Mapping
{
    using System;

    public interface IMapper
    {
        object Engine { get; }

        object Map(object source, Type sourceType, Type destinationType);
        object Map(object source, object destination, Type sourceType, Type destinationType);
        TDestination Map<TDestination>(object source);
        TDestination Map<TSource, TDestination>(TSource source);
        TDestination Map<TSource, TDestination>(TSource source, TDestination destination);

        /// <summary>
        /// Each MapWithContext overload mirrors a Map overload with one extra untyped context
        /// argument passed through to the mapping.
        /// </summary>
        object MapWithContext(object source, Type sourceType, Type destinationType, object context);
        object MapWithContext(object source, object destination, Type sourceType, Type destinationType, object context);
        TDestination MapWithContext<TDestination>(object source, object context);
        TDestination MapWithContext<TSource, TDestination>(TSource source, object context);
        TDestination MapWithContext<TSource, TDestination>(TSource source, TDestination destination, object context);
    }
}
