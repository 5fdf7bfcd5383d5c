/*
 * Exposes a fabrication view to late-bound callers: the name of the board layer it shows, plus its
 * rotation and board side as integers. The layer name is looked up on every call by matching the
 * view's stored layer id against the board's layer geometry, so it reflects whatever board data is
 * loaded at that moment. Rotation and side use the same conversions as the drill view adapter, and
 * setting the side triggers a board-data refresh through the base class.
 */
using Melnotro.Controls.Wpf.DragDropSupport;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Graphics.Wpf;
using Melnotro.Designer.PcbDrawing.Implementation.Graphics.Wpf.Instances;
using Melnotro.Designer.PcbDrawing.Implementation.Graphics.Wpf.Instances.Draw.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Hosting;
using Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters;
using Melnotro.Designer.PcbDrawing.Implementation.Hosting.Ui;
using Melnotro.Designer.PcbDrawing.Implementation.Hosting.WpfThemes;
using Melnotro.Designer.PcbDrawing.Implementation.HostInterface;
using Melnotro.Designer.PcbDrawing.Implementation.Services;
using Melnotro.Designer.PcbDrawing.Implementation.Services.Build;
using Melnotro.Designer.PcbDrawing.Implementation.Services.CommandProcessing;
using Melnotro.Designer.PcbDrawing.Implementation.Services.CommentsUiService;
using Melnotro.Designer.PcbDrawing.Implementation.Services.CommentsWorkflow;
using Melnotro.Designer.PcbDrawing.Implementation.Services.FileSystem;
using Melnotro.Designer.PcbDrawing.Implementation.Services.ItemGenerators;
using Melnotro.Designer.PcbDrawing.Implementation.Services.License;
using Melnotro.Designer.PcbDrawing.Implementation.Services.Mock;
using Melnotro.Designer.PcbDrawing.Implementation.Services.NavigationService;
using Melnotro.Designer.PcbDrawing.Implementation.Services.NewDrawing;
using Melnotro.Designer.PcbDrawing.Implementation.Services.PrintV2;
using Melnotro.Designer.PcbDrawing.Implementation.Services.SelectionService;
using Melnotro.Designer.PcbDrawing.Implementation.Services.ServerRequests;
using Melnotro.Designer.PcbDrawing.Implementation.Services.TemplateExport;
using Melnotro.Designer.PcbDrawing.Implementation.Services.ToolsProcessing;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.View;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.BoardProjection;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.PrintOut;
using Melnotro.Designer.PcbDrawing.Interfaces.Graphics;
using Melnotro.Designer.PcbDrawing.Interfaces.Graphics.Instances.Attributes;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Policy;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.View.ViewBase;

namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters;

[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDispatch)]
public class FabricationViewAdapter : DrawingDocumentItemAdapter, EDP.IDraftsman_FabricationView, EDP.IDraftsman_DocumentItem
{
    /// <summary>
    /// The wrapped fabrication view, also held by the base as its generic item.
    /// </summary>
    private Contracts.BoardFabricationView view;

    public FabricationViewAdapter(Contracts.BoardFabricationView view, Contracts.IComponentCompositionService compositionService) : base(view, compositionService)
    {
        this.view = view;
    }

    protected override bool SupportsServiceImpl(string argServiceName)
    {
        return base.SupportsServiceImpl(argServiceName) || argServiceName == "Draftsman_FabricationView";
    }

    [DispId(527229)]
    public string GetState_LayerName()
    {
        // Each null-conditional step ends the lookup with null, instead of throwing, when board
        // data, layer geometry or the layer list is missing. If several layers share the id, the
        // first in list order is used.
        var layer = view.Document.BoardData?.LayersGeometry?.LayersGeometry?.FirstOrDefault(l => l.Layer.V7LayerId == view.LayerV7Id);

        // Returns null, not an empty string, when nothing matches, unlike the base title getter.
        if (layer == null)
            return null;

        return layer.Layer.Name;
    }

    [DispId(527142)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int Internal_GetState_Rotation()
    {
        // Internal rotation enum, then public rotation enum, then integer.
        return view.Rotation.ConvertEnum<OrthogonalRotation, EDP.TOrthogonalRotation>().ToDataV2<EDP.TOrthogonalRotation>();
    }

    [DispId(527233)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int Internal_GetState_ViewSide()
    {
        // The fabrication view has its own side enum, mapped here to the same public board-side
        // enum that the drill view returns.
        return view.ViewSide.ConvertEnum<BoardFabricationViewSide, EDP.TBoardViewSide>().ToDataV2<EDP.TBoardViewSide>();
    }

    [DispId(527190)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void SetState_Rotation(int argValue)
    {
        // The integer goes straight to the internal rotation enum, and the board data is not
        // refreshed.
        view.Rotation = argValue.ToObject<OrthogonalRotation>();
    }

    [DispId(527119)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void SetState_ViewSide(int argSide)
    {
        // Assigned first so the refresh that follows sees the new side. Without an open UI for the
        // document, only the property changes.
        view.ViewSide = argSide.ToObject<BoardFabricationViewSide>();
        UpdateBoardInformation();
    }
}
