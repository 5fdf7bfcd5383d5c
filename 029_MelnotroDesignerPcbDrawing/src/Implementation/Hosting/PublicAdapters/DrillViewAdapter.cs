/*
 * Exposes a drill view's rotation and board side to late-bound callers as plain integers. The
 * getters map the internal enum to a public enum type before producing the integer. The setters
 * convert the incoming integer straight to the internal enum. Setting the side also triggers a
 * board-data refresh through the base item adapter, while setting the rotation does not. Id,
 * location and size come from the base class.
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
using System.Runtime.InteropServices;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.View.ViewBase;

namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters;

[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDispatch)]
public class DrillViewAdapter : DrawingDocumentItemAdapter, EDP.IDraftsman_DrillView, EDP.IDraftsman_DocumentItem
{
    /// <summary>
    /// The wrapped item under its concrete type; the base holds the same object as its generic
    /// item.
    /// </summary>
    private Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillView.DrillViewView view;

    public DrillViewAdapter(Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillView.DrillViewView view, Contracts.IComponentCompositionService compositionService) : base(view, compositionService)
    {
        this.view = view;
    }

    protected override bool SupportsServiceImpl(string argServiceName)
    {
        return base.SupportsServiceImpl(argServiceName) || argServiceName == "Draftsman_DrillView";
    }

    /// <summary>
    /// Hidden from editor completion lists but still callable by DispId. The value passes through
    /// two extension conversions: first to the public orthogonal rotation enum, then to the
    /// returned integer.
    /// </summary>
    [DispId(527123)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int Internal_GetState_Rotation()
    {
        return view.Rotation.ConvertEnum<OrthogonalRotation, EDP.TOrthogonalRotation>().ToDataV2<EDP.TOrthogonalRotation>();
    }

    [DispId(527213)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void SetState_Rotation(int argValue)
    {
        // Unlike the getter, this has no public-enum step, because the integer goes directly to
        // the internal rotation type. No board refresh follows.
        view.Rotation = argValue.ToObject<OrthogonalRotation>();
    }

    [DispId(527174)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void SetState_ViewSide(int argSide)
    {
        // The side is assigned before the refresh so that UpdateBoardInformation sees the item
        // with its new side. If the document has no open UI, the side still changes but no data is
        // fetched.
        view.ViewSide = argSide.ToObject<Interfaces.Data.Document.Page.Items.Board.DrillView.ViewSide>();
        UpdateBoardInformation();
    }

    [DispId(527129)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int Internal_GetState_ViewSide()
    {
        // Goes through the public board-side enum before producing the integer, the same path the
        // rotation getter takes.
        return view.ViewSide.ConvertEnum<Interfaces.Data.Document.Page.Items.Board.DrillView.ViewSide, EDP.TBoardViewSide>().ToDataV2<EDP.TBoardViewSide>();
    }
}
