/*
 * Extends IProjectVariant with typed access to its owning project and to its component variations,
 * which can be read by index, added, or found by unique id or by designator. Every method forwards
 * to an Internal_ member and narrows the result with as, so a lookup that yields no
 * IComponentVariation returns null.
 */
namespace EDP
{
    public static class IProjectVariantHelper
    {
        public static IProject DM_Project(this IProjectVariant projectvariantIntf)
        {
            var __wrappedRetVal = projectvariantIntf.Internal_DM_Project();
            return __wrappedRetVal as IProject;
        }

        public static IComponentVariation DM_Variations(this IProjectVariant projectvariantIntf, int argIndex)
        {
            var __wrappedRetVal = projectvariantIntf.Internal_DM_Variations(argIndex);
            return __wrappedRetVal as IComponentVariation;
        }

        public static IComponentVariation DM_AddComponentVariation(this IProjectVariant projectvariantIntf)
        {
            var __wrappedRetVal = projectvariantIntf.Internal_DM_AddComponentVariation();
            return __wrappedRetVal as IComponentVariation;
        }

        /// <summary>
        /// Both find methods pass their key string on unchanged, so callers should check the result
        /// for null before using it.
        /// </summary>
        public static IComponentVariation DM_FindComponentVariationByUniqueId(this IProjectVariant projectvariantIntf, string argUniqueId)
        {
            var __wrappedRetVal = projectvariantIntf.Internal_DM_FindComponentVariationByUniqueId(argUniqueId);
            return __wrappedRetVal as IComponentVariation;
        }

        public static IComponentVariation DM_FindComponentVariationByDesignator(this IProjectVariant projectvariantIntf, string argDesignator)
        {
            var __wrappedRetVal = projectvariantIntf.Internal_DM_FindComponentVariationByDesignator(argDesignator);
            return __wrappedRetVal as IComponentVariation;
        }
    }
}
