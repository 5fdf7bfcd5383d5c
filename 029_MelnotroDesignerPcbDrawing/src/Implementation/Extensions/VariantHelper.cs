/*
 * Builds variant choice lists and resolves stored variant selections to variant references. Both
 * GetVariantList overloads are iterators, so nothing, the project lookup included, runs until the
 * result is enumerated. The GetActualVariant overloads map the document placeholder to the
 * document's AssemblyVariant option and unresolved choices to NoVariations, which ActualName shows
 * as an empty string.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using static Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials.BillOfMaterialsView;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
    public static class VariantHelper
    {
        public static IEnumerable<VariantContainer> GetVariantList(IEnumerable<Variant> variants, DrawingDocument document)
        {
            // With a document the list starts with a document entry, then the no-variant entry,
            // then each given variant in order; without one, the document entry is left out.
            if (document != null)
            {
                yield return new VariantContainer(document);
            }
            yield return new VariantContainer(Variant.NoVariant);
            foreach (var item in variants)
            {
                yield return new VariantContainer(item);
            }
        }

        public static IEnumerable<VariantContainer> GetVariantList(this IBoardDiscoveryService boardDiscoveryService, string fullPath)
        {
            yield return new VariantContainer(Variant.NoVariant);

            var proj = boardDiscoveryService.GetProjectByDocumentName(fullPath);
            if (proj != null)
            {
                // Project variants become name-only entries, named by their description and with
                // no component variations.
                var projectVariants = BoardRetrievalHelper.GetProjectsVariants(proj);
                foreach (var item in projectVariants)
                {
                    yield return new VariantContainer(new Variant()
                    {
                        Name = item.DM_Description(),
                        ComponentVariations = Enumerable.Empty<ComponentVariation>()
                    });
                }
            }
        }

        public static Variant GetDocumentVariant(IDocumentBoardData boardData, DrawingDocumentOptions documentOptions)
        {
            // Matches by name against the document's AssemblyVariant option; with no match
            // FirstOrDefault gives the default value.
            return boardData.BillOfMaterials.Variants.FirstOrDefault(x => x.Name == documentOptions.AssemblyVariant);
        }

        public static VariantReference GetActualVariant(this string variantValue, DrawingDocumentOptions documentOptions)
        {
            // The document placeholder name resolves to the document's AssemblyVariant, the
            // no-variant name to NoVariations, and any other string to a reference with that name.
            if (variantValue == Variant.Document.Name)
            {
                return VariantReference.FromName(documentOptions.AssemblyVariant);
            }
            else if (variantValue != Variant.NoVariant.Name)
            {
                return VariantReference.FromName(variantValue);
            }
            return VariantReference.NoVariations;
        }

        public static string ActualName(this VariantReference variant)
        {
            // NoVariations is detected by equality with the shared value and shown as an empty
            // name.
            if (variant == VariantReference.NoVariations)
            {
                return "";
            }
            return variant.Name;
        }

		public static VariantReference GetActualVariant(this VariationKind variationKind, DrawingDocument document)
		{
			// ByDocument always follows the document's AssemblyVariant option.
			if (variationKind.SelectionType == VariantSelectionType.ByDocument)
			{
				return VariantReference.FromName(document.DocumentOptions.AssemblyVariant);
			}
			else if (variationKind.SelectionType == VariantSelectionType.ByVariant)
			{
				// Under ByVariant, the document placeholder name also resolves to the document's
				// AssemblyVariant option.
				if (variationKind.Variant == Variant.Document.Name)
				{
					return VariantReference.FromName(document.DocumentOptions.AssemblyVariant);
				}
				else { return VariantReference.NoVariations; }
			}
			else if (variationKind.SelectionType == VariantSelectionType.ByVariant)
			{
				return VariantReference.FromName(variationKind.Variant);
			}
            else
            {
                return VariantReference.NoVariations;
            }
		}
	}
}
