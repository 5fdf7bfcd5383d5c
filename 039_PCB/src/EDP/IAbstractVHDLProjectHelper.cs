/*
 * Adds typed accessors to IAbstractVHDLProject. Each one calls the matching Internal_ member and
 * converts its raw result: an int is cast to the TSchematicNetlister enum, and an object is
 * narrowed to IHarnessDefinitionList.
 */
namespace EDP
{
    public static class IAbstractVHDLProjectHelper
    {
        public static TSchematicNetlister DM_GetSchematicNetlister(this IAbstractVHDLProject abstractvhdlprojectIntf)
        {
            int __wrappedRetVal = abstractvhdlprojectIntf.Internal_DM_GetSchematicNetlister();
            return (TSchematicNetlister)__wrappedRetVal;
        }

        public static IHarnessDefinitionList DM_GetHarnessDefinitionList(this IAbstractVHDLProject abstractvhdlprojectIntf)
        {
            var __wrappedRetVal = abstractvhdlprojectIntf.Internal_DM_GetHarnessDefinitionList();
            return __wrappedRetVal as IHarnessDefinitionList;
        }
    }
}
