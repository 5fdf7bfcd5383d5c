/*
 * Extensions for mapping profiles and resolvers. IgnoreWellKnown stops two event-freezing members
 * of ObservableObject destinations from being mapped. SetMapperContext and GetMapperContext store
 * and fetch a per-call context object under one fixed key in the operation options' Items.
 */
namespace Melnotro.Infrastructure.Mapping.AutoMapper
{
    using global::AutoMapper;

    using Melnotro.Infrastructure.Data;

    /// <summary>
    /// Mapper extensions
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Both the setter and the getter must use this exact key.
        /// </summary>
        private const string MapperContextItemName = "{5C2C6134-6BC9-48F8-A8E9-61753552DFB3}";

        public static IMappingExpression<TSource, TDestination> IgnoreWellKnown<TSource, TDestination>(
            this IMappingExpression<TSource, TDestination> expression) where TDestination : ObservableObject
        {
            if (typeof(ObservableObject).IsAssignableFrom(typeof(TDestination)))
            {
                // These members are ignored by their string names, so a renamed property is not
                // caught at compile time.
                expression.ForMember("FreezePropertyChangingEvents", opt => opt.Ignore());
                expression.ForMember("FreezePropertyChangedEvents", opt => opt.Ignore());
            }

            return expression;
        }

        public static T GetMapperContext<T>(this ResolutionContext ctx) where T : class
        {
            // Returns null when there are no options, when the key is absent, or when the stored
            // value is not a T. For example, a stored string read as List<int> yields null.
            object res;
            // A call made without options has no Items (AutoMapper 10 throws on reading them).
            return ctx.Options != null && ctx.Options.Items.TryGetValue(MapperContextItemName, out res) ? res as T : null;
        }

        public static void SetMapperContext<T>(this IMappingOperationOptions opt, T mapperContext)
        {
            // The indexer overwrites any earlier value, so a second call replaces the first
            // context.
            opt.Items[MapperContextItemName] = mapperContext;
        }
    }
}
