using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Model and variant queries on design data.
    /// </summary>
    public static class DesignDataModelExtensions
    {
        public static IEnumerable<Board3dBodyModelData> GetAll3dBodyModels(this IDesignData designData, bool includeVariantModels)
        {
            return designData.GetAll3dBodyModels(0, includeVariantModels);
        }

        /// <summary>
        /// Body models of the component types at least minimalHeight high, then the copper layer
        /// models, then, when asked for, the models of the variant library types.
        /// </summary>
        public static IEnumerable<Board3dBodyModelData> GetAll3dBodyModels(this IDesignData designData, double minimalHeight, bool includeVariantModels)
        {
            foreach (var componentType in designData.ComponentTypes.Where(ct => ct.BodyShape != null && ct.BodyShape.Height >= minimalHeight))
            {
                yield return componentType.BodyShape.ModelData;
            }

            foreach (var model in designData.GetAllCopper3dBodyModels())
            {
                yield return model;
            }

            if (includeVariantModels && designData.Variants?.ComponentTypeVariantLibrary != null)
            {
                foreach (var model in designData.Variants.Alternate3DModelsData())
                {
                    yield return model;
                }
            }
        }

        /// <summary>
        /// Component types placed in the named variant: the design's types that keep at least one
        /// component the variant neither removes nor replaces, then the library types of its
        /// alternates. An unknown variant gives all the design's types and a null variant.
        /// </summary>
        public static List<BoardComponentType> GetComponentTypesForBoardVariant(this IDesignData designData, string variantId, out BoardVariant variant)
        {
            variant = designData.Variants?.Variants?.FirstOrDefault(v => v.Name == variantId);
            if (variant == null)
            {
                return designData.ComponentTypes.ToList();
            }

            var variations = (variant.Variations ?? Enumerable.Empty<ComponentVariation>()).ToList();
            var changedDesignators = new HashSet<string>(variations
                .Where(v => v.VariantKind != ComponentVariation.Kind.Fitted)
                .Select(v => v.Designator));

            var result = designData.ComponentTypes
                .Where(ct => ct.Components.Any(c => !changedDesignators.Contains(c.Designator)))
                .ToList();

            var library = designData.Variants.ComponentTypeVariantLibrary ?? new List<BoardComponentType>();
            foreach (var alternate in variations.Where(v => v.VariantKind == ComponentVariation.Kind.Alternate))
            {
                var type = library.FirstOrDefault(ct => ct.Id == alternate.ComponentTypeId);
                if (type != null && !result.Contains(type))
                {
                    result.Add(type);
                }
            }

            return result;
        }
    }
}
