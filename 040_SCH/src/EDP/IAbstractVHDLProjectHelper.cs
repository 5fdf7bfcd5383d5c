/*
 * Adds extension methods to IAbstractVHDLProject that call its Internal_ members and give typed
 * results. One casts a raw value to the TSchematicNetlister enum. The other narrows the returned
 * object to IHarnessDefinitionList with an as-cast.
 */
using DXP;
using System.Runtime.CompilerServices;
namespace EDP
{
    /// <summary>
    /// Static class IAbstractVHDLProjectHelper
    /// </summary>
    public static class  IAbstractVHDLProjectHelper
    {
        /// <summary>DM_GetSchematicNetlister</summary>
        /// <param name="abstractvhdlprojectIntf">IAbstractVHDLProject</para>
        /// <returns>TSchematicNetlister</returns>
        public static
            TSchematicNetlister
                DM_GetSchematicNetlister(
                    this
                    IAbstractVHDLProject
                        abstractvhdlprojectIntf)
	    {
			// The explicit cast does not check that the number is a defined TSchematicNetlister
			// member, so any raw value passes through unchanged.
			return
			    (TSchematicNetlister)
			    abstractvhdlprojectIntf
			        .Internal_DM_GetSchematicNetlister();
        }
        /// <summary>DM_GetHarnessDefinitionList</summary>
        /// <param name="abstractvhdlprojectIntf">IAbstractVHDLProject</para>
        /// <returns>IHarnessDefinitionList</returns>
        public static
            IHarnessDefinitionList
                DM_GetHarnessDefinitionList(
                    this
                    IAbstractVHDLProject
                        abstractvhdlprojectIntf)
	    {
			// The as-cast gives null, not an exception, when the result is null or does not
			// implement IHarnessDefinitionList, so callers must test for null.
			return
			    abstractvhdlprojectIntf
			        .Internal_DM_GetHarnessDefinitionList() as IHarnessDefinitionList;
        }
    }
}
