/*
 * Wraps an AutoMapper mapper behind the project's IMapper interface. The constructor validates the
 * configuration and builds a single mapper, which every Map and MapWithContext overload then
 * forwards to. After each call, the result is compared by reference with the source, and the
 * overload throws when a non-null source comes back unchanged. The MapWithContext overloads put
 * the caller's context object into the operation options through SetMapperContext, and resolvers
 * can read it back with GetMapperContext.
 */
namespace Melnotro.Infrastructure.Mapping.AutoMapper
{
    using System;

    public class AutoMapperWrapper : IMapper
    {
        /// <summary>
        /// Built once in the constructor and shared by all overloads.
        /// </summary>
        private readonly global::AutoMapper.IMapper mapper;

        /// <summary>
        /// Exposes the raw AutoMapper instance, typed as object. Calls made on it directly skip the
        /// same-reference check.
        /// </summary>
        public object Engine => this.mapper;

        public AutoMapperWrapper(global::AutoMapper.IConfigurationProvider configuration)
        {
            // Validation runs before the mapper exists, so an invalid configuration throws here
            // rather than on the first Map call.
            configuration.AssertConfigurationIsValid();

            this.mapper = configuration.CreateMapper();
        }

        public object Map(object source, Type sourceType, Type destinationType)
        {
            var res = this.mapper.Map(source, sourceType, destinationType);
            // This is a reference comparison. A null source skips the throw, so whatever
            // AutoMapper returns for null is passed through unchanged.
            if (res == source && source != null)
            {
                throw new Exception("Mapping returns source object");
            }

            return res;
        }

        public object Map(object source, object destination, Type sourceType, Type destinationType)
        {
            var res = this.mapper.Map(source, destination, sourceType, destinationType);
            // Only the source is checked, so returning the supplied destination instance is
            // accepted.
            if (res == source && source != null)
            {
                throw new Exception("Mapping returns source object");
            }

            return res;
        }

        public TDestination Map<TDestination>(object source)
        {
            var destination = this.mapper.Map<TDestination>(source);
            // The cast forces a reference comparison. For a value-type TDestination, boxing
            // creates a new object, so this check can never match.
            if ((object)destination == source && source != null)
            {
                throw new Exception("Mapping returns source object");
            }

            return destination;
        }

        public TDestination Map<TSource, TDestination>(TSource source)
        {
            var destination = this.mapper.Map<TSource, TDestination>(source);
            // Both casts are needed because == is not defined for unconstrained generic
            // parameters. For a value-type TSource, source != null is always true.
            if ((object)destination == (object)source && source != null)
            {
                throw new Exception("Mapping returns source object");
            }

            return destination;
        }

        public TDestination Map<TSource, TDestination>(TSource source, TDestination destination)
        {
            var res = this.mapper.Map<TSource, TDestination>(source, destination);
            if ((object)res == (object)source && source != null)
            {
                throw new Exception("Mapping returns source object");
            }

            return res;
        }

        public object MapWithContext(object source, Type sourceType, Type destinationType, object context)
        {
            // The lambda stores the context in this call's options Items, so it is visible only
            // during this mapping.
            var res = this.mapper.Map(source, sourceType, destinationType, opts => opts.SetMapperContext(context));
            if (res == source && source != null)
            {
                throw new Exception("Mapping returns source object");
            }

            return res;
        }

        public object MapWithContext(object source, object destination, Type sourceType, Type destinationType, object context)
        {
            var res = this.mapper.Map(source, destination, sourceType, destinationType, opts => opts.SetMapperContext(context));
            if (res == source && source != null)
            {
                throw new Exception("Mapping returns source object");
            }

            return res;
        }

        public TDestination MapWithContext<TDestination>(object source, object context)
        {
            var destination = this.mapper.Map<TDestination>(source, opts => opts.SetMapperContext(context));
            if ((object)destination == source && source != null)
            {
                throw new Exception("Mapping returns source object");
            }

            return destination;
        }

        public TDestination MapWithContext<TSource, TDestination>(TSource source, object context)
        {
            var destination = this.mapper.Map<TSource, TDestination>(source, opts => opts.SetMapperContext(context));

            if ((object)destination == (object)source && source != null)
            {
                throw new Exception("Mapping returns source object");
            }

            return destination;
        }

        public TDestination MapWithContext<TSource, TDestination>(TSource source, TDestination destination, object context)
        {
            // This combines the context lambda with an existing destination. Returning that
            // destination passes, but returning the source throws.
            var res = this.mapper.Map<TSource, TDestination>(source, destination, opts => opts.SetMapperContext(context));
            if ((object)res == (object)source && source != null)
            {
                throw new Exception("Mapping returns source object");
            }

            return res;
        }
    }
}
