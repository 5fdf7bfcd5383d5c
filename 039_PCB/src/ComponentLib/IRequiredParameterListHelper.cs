/*
 * Typed access to a list of required parameters: add, find or find-or-create by parameter name,
 * and get by index.
 */
namespace ComponentLib {
    public static class IRequiredParameterListHelper {
        public static int Add(this IRequiredParameterList requiredparameterlistIntf, IRequiredParameter argItem) {
            object d = argItem;
            var value = requiredparameterlistIntf.Add(d);
            return value;
        }
        /// <summary>
        /// The name goes to internal_Find unchanged. A null or non-IRequiredParameter result comes
        /// back as null.
        /// </summary>
        public static IRequiredParameter Find(this IRequiredParameterList requiredparameterlistIntf, string argParameterName) {
            object value = requiredparameterlistIntf.internal_Find(argParameterName);
            return value as IRequiredParameter;
        }
        /// <summary>
        /// Any creation happens inside the list, and this wrapper only casts the returned object.
        /// </summary>
        public static IRequiredParameter FindOrCreate(this IRequiredParameterList requiredparameterlistIntf, string argParameterName) {
            object value = requiredparameterlistIntf.internal_FindOrCreate(argParameterName);
            return value as IRequiredParameter;
        }
        public static IRequiredParameter Get(this IRequiredParameterList requiredparameterlistIntf, int argI) {
            object value = requiredparameterlistIntf.internal_Get(argI);
            return value as IRequiredParameter;
        }
    }
}
