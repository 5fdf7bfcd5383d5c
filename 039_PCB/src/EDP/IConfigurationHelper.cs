/*
 * Gives IConfiguration a typed DM_ConstraintGroups, which fetches the indexed entry through
 * Internal_DM_ConstraintGroups and returns null when that entry is not an IConstraintGroup.
 */
namespace EDP
{
    public static class IConfigurationHelper
    {
        public static IConstraintGroup DM_ConstraintGroups(this IConfiguration configurationIntf, int argIndex)
        {
            var __wrappedRetVal = configurationIntf.Internal_DM_ConstraintGroups(argIndex);
            return __wrappedRetVal as IConstraintGroup;
        }
    }
}
