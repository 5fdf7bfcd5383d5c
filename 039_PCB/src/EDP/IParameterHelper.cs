/*
 * Gives IParameter a TParameterKind cast from Internal_DM_Kind's int, and a DM_OriginalOwner
 * narrowed to IDMObject that is null when the underlying object is of another type.
 */
namespace EDP
{
    public static class IParameterHelper
    {
        public static TParameterKind DM_Kind(this IParameter parameterIntf)
        {
            int __wrappedRetVal = parameterIntf.Internal_DM_Kind();
            return (TParameterKind)__wrappedRetVal;
        }

        public static IDMObject DM_OriginalOwner(this IParameter parameterIntf)
        {
            var __wrappedRetVal = parameterIntf.Internal_DM_OriginalOwner();
            return __wrappedRetVal as IDMObject;
        }
    }
}
