/*
 * Typed Add and indexed Get for a list of parameters.
 */
namespace ComponentLib {
    public static class IParameterListHelper {
        /// <summary>
        /// Nothing here checks for null or duplicate items before the list's Add.
        /// </summary>
        public static int Add(this IParameterList parameterlistIntf, IParameter argItem) {
            object d = argItem;
            var value = parameterlistIntf.Add(d);
            return value;
        }
        public static IParameter Get(this IParameterList parameterlistIntf, int argI) {
            object value = parameterlistIntf.internal_Get(argI);
            return value as IParameter;
        }
    }
}
