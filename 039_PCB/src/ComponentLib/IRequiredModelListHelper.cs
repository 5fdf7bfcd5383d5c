/*
 * Typed access to a list of required models: add, find or find-or-create by model ID, get by
 * index, and add one for a model kind. Each internal_ result is cast to IRequiredModel with `as`.
 */
namespace ComponentLib {
    public static class IRequiredModelListHelper {
        public static int Add(this IRequiredModelList requiredmodellistIntf, IRequiredModel argItem) {
            object d = argItem;
            var value = requiredmodellistIntf.Add(d);
            return value;
        }
        /// <summary>
        /// The model ID string is passed through as is. A null result covers both a null return and
        /// an object of another type.
        /// </summary>
        public static IRequiredModel Find(this IRequiredModelList requiredmodellistIntf, string argModelID) {
            object value = requiredmodellistIntf.internal_Find(argModelID);
            return value as IRequiredModel;
        }
        public static IRequiredModel FindOrCreate(this IRequiredModelList requiredmodellistIntf, string argModelID) {
            object value = requiredmodellistIntf.internal_FindOrCreate(argModelID);
            return value as IRequiredModel;
        }
        public static IRequiredModel Get(this IRequiredModelList requiredmodellistIntf, int argI) {
            object value = requiredmodellistIntf.internal_Get(argI);
            return value as IRequiredModel;
        }
        /// <summary>
        /// Unlike Add, this takes a model kind string and returns the created object cast to
        /// IRequiredModel instead of an int.
        /// </summary>
        public static IRequiredModel AddForModelKind(this IRequiredModelList requiredmodellistIntf, string argModelKind) {
            object value = requiredmodellistIntf.internal_AddForModelKind(argModelKind);
            return value as IRequiredModel;
        }
    }
}
