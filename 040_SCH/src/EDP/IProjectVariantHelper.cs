/*
 * Extends IProjectVariant with its owning project, indexed component variations, creation of a
 * variation, and lookups of a variation by unique id or by designator. Each method calls one
 * Internal_ member and narrows the result with an as-cast, so a null or mismatched result becomes
 * null.
 */
using DXP;
using System.Runtime.CompilerServices;
namespace EDP
{
    /// <summary>
    /// Static class IProjectVariantHelper
    /// </summary>
    public static class  IProjectVariantHelper
    {
        /// <summary>DM_Project</summary>
        /// <param name="projectvariantIntf">IProjectVariant</para>
        /// <returns>IProject</returns>
        public static IProject
            DM_Project(
                this
                IProjectVariant
                    projectvariantIntf)
	    {
			// Owning project as IProject, which leads back to the IProjectHelper methods; null if
			// the result is not an IProject.
			return
			    projectvariantIntf
			        .Internal_DM_Project() as IProject;
        }
        /// <summary>DM_Variations</summary>
        /// <param name="projectvariantIntf">IProjectVariant</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IComponentVariation</returns>
        public static
            IComponentVariation
                DM_Variations(
                    this
                    IProjectVariant
                        projectvariantIntf,
                    int
                        argIndex)
	    {
			// Variations by index; argIndex is not checked here.
			return
			    projectvariantIntf
			        .Internal_DM_Variations(argIndex) as
			        IComponentVariation;
        }
        /// <summary>DM_AddComponentVariation</summary>
        /// <param name="projectvariantIntf">IProjectVariant</para>
        /// <returns>IComponentVariation</returns>
        public static
            IComponentVariation
                DM_AddComponentVariation(
                    this
                    IProjectVariant
                        projectvariantIntf)
	    {
			// Returns the result of Internal_DM_AddComponentVariation as IComponentVariation; this
			// wrapper sets no fields on it.
			return
			    projectvariantIntf
			        .Internal_DM_AddComponentVariation() as
			        IComponentVariation;
        }
        /// <summary>DM_FindComponentVariationByUniqueId</summary>
        /// <param name="projectvariantIntf">IProjectVariant</para>
        /// <param name="argUniqueId">string</para>
        /// <returns>IComponentVariation</returns>
        public static
            IComponentVariation
                DM_FindComponentVariationByUniqueId(
                    this
                    IProjectVariant
                        projectvariantIntf,
                    string
                        argUniqueId)
	    {
			// The id string is passed on unchanged, so callers must test the result for null.
			return
			    projectvariantIntf
			        .Internal_DM_FindComponentVariationByUniqueId(argUniqueId) as
			        IComponentVariation;
        }
        /// <summary>DM_FindComponentVariationByDesignator</summary>
        /// <param name="projectvariantIntf">IProjectVariant</para>
        /// <param name="argDesignator">string</para>
        /// <returns>IComponentVariation</returns>
        public static
            IComponentVariation
                DM_FindComponentVariationByDesignator(
                    this
                    IProjectVariant
                        projectvariantIntf,
                    string
                        argDesignator)
	    {
			// Same as the unique-id lookup but keyed by designator; the designator is not turned
			// into an id here.
			return
			    projectvariantIntf
			        .Internal_DM_FindComponentVariationByDesignator(argDesignator) as
			        IComponentVariation;
        }
    }
}
