/*
 * Gets and sets the required parameter of a parameter. The getter casts with `as`, and the setter
 * passes its argument as object.
 */
namespace ComponentLib {
    public static class IParameterHelper {
        public static IRequiredParameter GetRequiredParameter(this IParameter parameterIntf) {
            object value = parameterIntf.internal_GetRequiredParameter();
            return value as IRequiredParameter;
        }
        public static void SetRequiredParameter(this IParameter parameterIntf, IRequiredParameter argValue) {
            object d = argValue;
            parameterIntf.SetRequiredParameter(d);
        }
    }
}
