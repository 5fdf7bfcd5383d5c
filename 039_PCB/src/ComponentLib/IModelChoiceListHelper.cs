/*
 * Typed Add and indexed Get for a list of model choices.
 */
namespace ComponentLib {
    public static class IModelChoiceListHelper {
        public static int Add(this IModelChoiceList modelchoicelistIntf, IModelChoice argItem) {
            object d = argItem;
            var value = modelchoicelistIntf.Add(d);
            return value;
        }
        /// <summary>
        /// The index goes to internal_Get with no range check here. A result that is not an
        /// IModelChoice becomes null.
        /// </summary>
        public static IModelChoice Get(this IModelChoiceList modelchoicelistIntf, int argI) {
            object value = modelchoicelistIntf.internal_Get(argI);
            return value as IModelChoice;
        }
    }
}
