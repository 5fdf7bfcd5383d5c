/*
 * Typed Add and indexed Get for a list of component definitions. Get casts the internal_Get result
 * with `as`.
 */
namespace ComponentLib {
    public static class IComponentDefinitionListHelper {
        /// <summary>
        /// Takes any IAbstractItem, not only an IComponentDefinition, and returns the list's int
        /// result unchanged.
        /// </summary>
        public static int Add(this IComponentDefinitionList componentdefinitionlistIntf, IAbstractItem argItem) {
            object d = argItem;
            var value = componentdefinitionlistIntf.Add(d);
            return value;
        }
        public static IComponentDefinition Get(this IComponentDefinitionList componentdefinitionlistIntf, int argI) {
            object value = componentdefinitionlistIntf.internal_Get(argI);
            return value as IComponentDefinition;
        }
    }
}
