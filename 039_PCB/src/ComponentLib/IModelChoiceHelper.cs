/*
 * Gets and sets the required model and the model link of a model choice. Getters cast internal_
 * results with `as`, and setters pass their argument as object.
 */
namespace ComponentLib {
    public static class IModelChoiceHelper {
        public static IRequiredModel GetRequiredModel(this IModelChoice modelchoiceIntf) {
            object value = modelchoiceIntf.internal_GetRequiredModel();
            return value as IRequiredModel;
        }
        public static void SetRequiredModel(this IModelChoice modelchoiceIntf, IRequiredModel argValue) {
            object d = argValue;
            // The typed value goes to the model choice's own SetRequiredModel upcast to object,
            // with no null check.
            modelchoiceIntf.SetRequiredModel(d);
        }
        public static IModelLink GetModelLink(this IModelChoice modelchoiceIntf) {
            object value = modelchoiceIntf.internal_GetModelLink();
            return value as IModelLink;
        }
        public static void SetModelLink(this IModelChoice modelchoiceIntf, IModelLink argValue) {
            object d = argValue;
            // Same pattern for the link: no check, and null passes through as null.
            modelchoiceIntf.SetModelLink(d);
        }
    }
}
