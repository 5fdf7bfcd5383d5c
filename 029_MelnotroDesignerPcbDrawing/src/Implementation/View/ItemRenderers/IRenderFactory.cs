/*
 * Turns model element items into render items. IRenderItem.Item leads back from a render item to
 * its element. IRenderItemCollection.GetRenderItem goes the other way for items that already
 * exist. The factory is therefore where a render item for an element item is created.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.SurfaceFinishSymbol;
using Melnotro.Designer.PcbDrawing.Implementation.Services;
using Melnotro.Designer.PcbDrawing.Implementation.Services.BOM;
using Melnotro.Designer.PcbDrawing.Implementation.Services.Database;
using Melnotro.Designer.PcbDrawing.Implementation.Services.Dimension;
using Melnotro.Designer.PcbDrawing.Implementation.Services.DocumentData;
using Melnotro.Designer.PcbDrawing.Implementation.Services.ElementItems;
using Melnotro.Designer.PcbDrawing.Implementation.Services.Font;
using Melnotro.Designer.PcbDrawing.Implementation.Services.LayerSets;
using Melnotro.Designer.PcbDrawing.Implementation.Services.Lodable;
using Melnotro.Designer.PcbDrawing.Implementation.Services.TranslationServices;
using Melnotro.Designer.PcbDrawing.Implementation.Services.Undo.History;
using Melnotro.Designer.PcbDrawing.Implementation.View.DocumentView;
using Melnotro.Designer.PcbDrawing.Interfaces;
using Melnotro.Designer.PcbDrawing.Interfaces.InjectServices;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.ItemRenderers;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers
{
    public interface IRenderFactory
    {
        /// <summary>
        /// Accepts any IElementItem. The contract does not rule out a null result for an item it
        /// cannot render, so callers that depend on a value should check for one.
        /// </summary>
        IRenderItem Create(IElementItem item);
    }
}
