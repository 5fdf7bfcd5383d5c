/*
 * Typed extension wrappers for an item: its parent group, its model choice and parameter lists,
 * and a lookup of one parameter by name. Each result from an internal_ member is cast with `as`.
 */
namespace ComponentLib {
    public static class IAbstractItemHelper {
        public static IAbstractGroup GetParentGroup(this IAbstractItem abstractitemIntf) {
            object value = abstractitemIntf.internal_GetParentGroup();
            return value as IAbstractGroup;
        }
        public static void SetParentGroup(this IAbstractItem abstractitemIntf, IAbstractGroup argValue) {
            // The typed group is passed to the item's SetParentGroup as an object, with no check
            // on it.
            object d = argValue;
            abstractitemIntf.SetParentGroup(d);
        }
        public static IModelChoiceList ModelChoices(this IAbstractItem abstractitemIntf) {
            object value = abstractitemIntf.internal_ModelChoices();
            return value as IModelChoiceList;
        }
        public static IParameterList Parameters(this IAbstractItem abstractitemIntf) {
            object value = abstractitemIntf.internal_Parameters();
            return value as IParameterList;
        }
        /// <summary>
        /// The name is passed through unchanged, and null comes back both when the returned object
        /// is null and when it is not an IParameter.
        /// </summary>
        public static IParameter FindParameterByName(this IAbstractItem abstractitemIntf, string argName) {
            object value = abstractitemIntf.internal_FindParameterByName(argName);
            return value as IParameter;
        }
    }
}
