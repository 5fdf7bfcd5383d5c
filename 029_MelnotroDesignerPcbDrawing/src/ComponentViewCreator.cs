/*
 * Exported editor that creates a component view for the component picked by the current selection,
 * then applies component preferences and wire-bond colors from the board's layers. The designator
 * comes first from a selected board component whose parent is a board assembly view. If there is
 * none, it comes from the parent component of a selected designator label. The die-pad and
 * wire-bond colors are copied from the first die-pad layer and the first bond layer, and only when
 * both IDs and the board's layer geometry exist.
 */
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;

namespace Melnotro.Designer.PcbDrawing;

[Export(typeof(IDrawingItemEditor))]
internal class ComponentViewCreator : DrawingItemEditorBase
{
    [Import] private IPreferencesService preferencesService;

    private ComponentView View => Item as ComponentView;

    public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.ComponentView;

    public override DrawingDocumentItem CreateNewItem()
    {
        // Only components whose parent is an assembly view count here; if none matches, designator
        // stays null and the fallback below runs.
        var designator = EditingData.UI.Editing.SelectionManager.ElementItemsSelector
            .OfType<BoardComponentElementItem>()
            .FirstOrDefault(s => s.Parent is BoardAssemblyView)?.Designator;
        // The fallback can also return null, and a view is still created with a null or empty
        // designator.
        if (string.IsNullOrEmpty(designator))
            designator = EditingData.UI.Editing.SelectionManager.ElementItemsSelector.OfType<DesignatorElementItem>()
                .FirstOrDefault()?.ParentBoardComponentElementItem?.Designator;
        // The same designator goes both to the constructor and to ComponentDesignator, and
        // Location starts at double.MinValue on both axes.
        return new ComponentView(EditingData.UI.Document, null, designator)
        {
            Location = new Point(double.MinValue, double.MinValue),
            ComponentDesignator = designator
        };
    }

    private void UpdateWireBondColors()
    {
        var layer = View.BoardData.WireBonding?.DiePadLayers[0]?.ID;
        // The `is { }` pattern unwraps a non-null layer ID; a null ID at any step ends the method
        // and leaves both colors unchanged.
        if (!(layer is { } dieLayerId)) return;
        
        var destLayer = View.BoardData.WireBonding?.BondLayers[0]?.ID;
        if (!(destLayer is { } avLayerId)) return;

        if (View.BoardData.LayersGeometry == null) return;
        
        // Each color is applied on its own, so the die-pad color is still set when the bond layer
        // lookup fails.
        if (View.BoardData.LayersGeometry.GetLayerGeometry(dieLayerId, out var dieLayerData))
        {
            View.DiePadColor = dieLayerData.Layer.Color;
        }

        if (View.BoardData.LayersGeometry.GetLayerGeometry(avLayerId, out var destLayerData))
        {
            View.WireBondingColor = destLayerData.Layer.Color;
        }
    }
    
    public override void InitializeNewItem()
    {
        View.InitializeComponentSettings(preferencesService);
        UpdateWireBondColors();
    }
}
