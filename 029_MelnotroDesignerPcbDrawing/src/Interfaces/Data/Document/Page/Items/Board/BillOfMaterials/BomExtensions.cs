/*
 * Provides extension helpers that reach BOM data through a view and build the BOM options shared
 * across a document. The two view helpers return null when the view has no document, and otherwise
 * read from the view's BoardData. The two options helpers resolve a variant to its actual name
 * against the document options, then start from the document's shared options for the project data
 * source and apply that variant.
 */
using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;

public static class BomExtensions
{
    /// <summary>
    /// Wrapper to get active BOM logic from the BOM item view
    /// </summary>
    public static BillOfMaterialsLogic GetActiveLogic(this BillOfMaterialsView view)
    {
        BillOfMaterialsLogic logic = null;
        
        // Only Document is checked here; BoardData is read as it is.
        if (view.Document != null)
        {
            logic = view.BoardData.BillOfMaterialsLogic;
        }
        return logic;
    }

    /// <summary>
    /// Wrapper to get active BOM information from the BOM item view
    /// </summary>
    public static BillOfMaterialsInformation GetActiveInformation(this BillOfMaterialsView view)
    {
        BillOfMaterialsInformation information = null;
        
        if (view.Document != null)
        {
            information = view.BoardData.BillOfMaterials;
        }
        return information;
    }

    /// <summary>
    /// Get the BOM options to be used on assembly.
    /// </summary>
    /// <returns>The options.</returns>
    public static BomOptions GetReferredBomOptions(this IAssemblyView assemblyView)
    {
        var document = assemblyView.Document;
        // The view's variant is resolved against the document options before its name is used.
        var variant = assemblyView.Variant.GetActualVariant(document.DocumentOptions).ActualName();

        return BillOfMaterialsView.GetCommonSharedOptions(document, new BomOptions(BomDataSource.Project, ""))
            .Modified(variant, null, null);
    }

    public static IEnumerable<BomGroup> GetBoardGroupedComponents(this BillOfMaterialsLogic bomLogic, DrawingDocument document, string variant)
    {
        // Takes an explicit variant string instead of an assembly view, but builds the options the
        // same way as GetReferredBomOptions before grouping components with the given logic.
        var actualVariant = variant.GetActualVariant(document.DocumentOptions).ActualName();        
        var bomOptions = BillOfMaterialsView.GetCommonSharedOptions(document, new BomOptions(BomDataSource.Project, "")).Modified(actualVariant, null, null);
        
        return bomLogic.GetGroupedComponents(bomOptions);
    }
    
    
}
