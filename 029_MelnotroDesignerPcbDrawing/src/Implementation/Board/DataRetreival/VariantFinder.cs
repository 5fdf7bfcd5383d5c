/*
 * Decides whether a component, identified by its parsed unique id, is shown in a given assembly
 * variant. Both constructors build a lookup from each variant name to its variations keyed by
 * designator. The second constructor also groups the given components by designator, which changes
 * how alternates are judged. Lookups default to visible when there is no variant data, no variant
 * name, no matching variant or variation, or when the id points to an embedded project outside the
 * current one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using EDP;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;

public class VariantFinder
{
    private readonly string assemblyVariant;
    /// <summary>
    /// Only the second constructor fills this. When it is null, alternates are judged by comparing
    /// footprints instead.
    /// </summary>
    private readonly Dictionary<string, BoardComponent[]> componentsDictionary;
    private readonly Dictionary<string, Dictionary<string, ComponentVariation>> variantsDictionary;
    private readonly IDocumentBoardData? boardData;
    private readonly IEnumerable<Variant>? variants;

    /// <summary>
    ///     Constructor for live updatable changes
    ///     Monitors BillOfMaterials construct in board data.
    /// </summary>
    public VariantFinder(
        IDocumentBoardData sourceBoardData,
        DrawingDocumentOptions documentOptions)
    {
        boardData = sourceBoardData;
        variants = boardData.BillOfMaterials?.Variants?.ToArray();
        assemblyVariant = documentOptions.AssemblyVariant;
        // Variations without a designator are left out. ToDictionary throws if two variants share
        // a name.
        variantsDictionary = variants?.ToDictionary(
            variant => variant.Name,
            variant => variant.ComponentVariations.Where(x => x.Designator != null).ToDictionarySafe(
                variation => variation.Designator!,
                variation => variation,
                false));
    }

    /// <summary>
    ///     Constructor for documents without active live updates
    /// </summary>
    public VariantFinder(
        IEnumerable<BoardComponent> allComponents,
        IEnumerable<Variant>? variants,
        DrawingDocumentOptions documentOptions)
    {
        boardData = null;
        this.variants = variants;
        componentsDictionary = allComponents
            .Where(c => c.Designator != null)
            .GroupBy(c => c.Designator!)
            .ToDictionary(c => c.Key, grouping => grouping.ToArray());
        assemblyVariant = documentOptions.AssemblyVariant;
        variantsDictionary = variants?.ToDictionary(
            variant => variant.Name,
            variant => variant.ComponentVariations.Where(x => x.Designator != null).ToDictionarySafe(
                variation => variation.Designator!,
                variation => variation,
                false))!;
    }

    public bool IsShowInVariant(string sourceUniqueId, string variant)
    {
        return IsShowInVariant(sourceUniqueId, null, variant, out _);
    }
    
    /// <summary>
    /// hasAlternate is set when the id names a different variant, or when the matching variation is
    /// an alternate.
    /// </summary>
    public bool IsShowInVariant(string sourceUniqueId, string? footprint, string variant, out bool hasAlternate)
    {
        hasAlternate = false;
        if (variantsDictionary == null)
        {
            return true;
        }

        var uid = DesignatorText.Parse(sourceUniqueId);
        if (!string.IsNullOrEmpty(uid.EmbeddedIndex))
        {
            if (int.TryParse(uid.EmbeddedIndex, out var embId))
            {
                // The embedded check needs board data, so it only applies to instances built by
                // the first constructor.
                if (boardData?.EmbeddedInformation != null && boardData.EmbeddedInformation.Any(x => x.Index == embId && x.InCurrentProject == false))
                {
                    // obj belongs to embedded, no variants for embedded
                    return true;
                }
            }
        }

        if (string.IsNullOrWhiteSpace(variant))
        {
            return true;
        }

        // A request for the document-level variant is resolved to the AssemblyVariant from the
        // document options.
        if (string.Equals(variant, Variant.Document.Name))
        {
            variant = assemblyVariant;
        }

        // An id carrying its own variant is shown only in that variant. For example, id variant
        // "B" asked for "A" returns false and sets hasAlternate.
        if (!string.IsNullOrWhiteSpace(uid.Variant))
        {
            hasAlternate = uid.Variant != variant;
            return hasAlternate ? false : true;
        }

        if (!variantsDictionary.TryGetValue(variant, out var variations))
        {
            return true;
        }

        // Variations are looked up by the BOM part of the parsed id.
        if (!variations.TryGetValue(uid.Bom, out var variant1))
        {
            return true;
        }

        // None shows the component, NotFitted hides it, and Alternate shows it unless a
        // replacement applies. Any other kind shows it.
        switch (variant1.VariationKind)
        {
            case TVariationKind.eVariation_None:
                return true;
            case TVariationKind.eVariation_NotFitted:
                return false;
            case TVariationKind.eVariation_Alternate:
                hasAlternate = true;
                // assembly need special handling
                if (variants?.FirstOrDefault(var => string.Equals(var.Name, variant))?.DoNotOverwritePCBFootprint == true)
                {
                    return true;
                }

                // With a component list, the original is hidden if any component grouped under its
                // BOM designator reports this variant's name.
                if (componentsDictionary != null)
                {
                    if (componentsDictionary.TryGetValue(DesignatorText.GetBomDesignator(uid.Bom), out var components))
                    {
                        if (components.Any(c => string.Equals(c.GetVariantName(), variant)))
                        {
                            return false;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(footprint) && !string.IsNullOrEmpty(variant1.Footprint) && footprint != variant1.Footprint)
                {
                    return false;
                }

                return true;
        }

        return true;
    }
}
