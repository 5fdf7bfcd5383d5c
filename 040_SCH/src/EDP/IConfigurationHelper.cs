/*
 * Adds one extension to IConfiguration that fetches a constraint group by index from
 * Internal_DM_ConstraintGroups and narrows it to IConstraintGroup.
 */
using DXP;
using System.Runtime.CompilerServices;
namespace EDP
{
    /// <summary>
    /// Static class IConfigurationHelper
    /// </summary>
    public static class  IConfigurationHelper
    {
        /// <summary>DM_ConstraintGroups</summary>
        /// <param name="configurationIntf">IConfiguration</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IConstraintGroup</returns>
        public static
            IConstraintGroup
                DM_ConstraintGroups(
                    this
                    IConfiguration
                        configurationIntf,
                    int
                        argIndex)
	    {
			// argIndex is passed on unchecked, so the underlying member decides what happens out
			// of range; a result that is not an IConstraintGroup comes back as null.
			return
			    configurationIntf
			        .Internal_DM_ConstraintGroups(argIndex) as
			        IConstraintGroup;
        }
    }
}
