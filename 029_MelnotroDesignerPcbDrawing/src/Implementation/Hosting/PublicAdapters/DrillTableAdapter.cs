/*
 * Exposes a drill table's visibility options to late-bound callers as four booleans: plated holes,
 * non-plated holes, pads and vias. Each pair is stored as one flags value on the wrapped view. The
 * getters test bits in that value, and the setters either add a bit or replace the whole value.
 * Generic item members and unit handling come from the base item adapter, which wraps the same
 * object.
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
public class DrillTableAdapter : DrawingDocumentItemAdapter, EDP.IDraftsman_DrillTable, EDP.IDraftsman_DocumentItem
{
    /// <summary>
    /// The same object the base holds as its item, typed here so the drill-table properties can be
    /// reached without a cast.
    /// </summary>
    private Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable.DrillTableBoardView view;

    public DrillTableAdapter(Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable.DrillTableBoardView view, Contracts.IComponentCompositionService compositionService) : base(view, compositionService)
    {
        this.view = view;
    }

    /// <summary>
    /// Adds the drill-table service name to the generic item names.
    /// </summary>
    protected override bool SupportsServiceImpl(string argServiceName)
    {
        return base.SupportsServiceImpl(argServiceName) || argServiceName == "Draftsman_DrillTable";
    }

    [DispId(527203)]
    public bool GetState_ShowNonPlated()
    {
        // True whenever the non-plated bit is set, whatever else is set with it.
        return view.PlatedNonPlatedVisibility.HasFlag(Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable.DrillTableBoardView.PlatedNonPlated.NonPlated);
    }

    [DispId(527171)]
    public bool GetState_ShowPads()
    {
        return view.PadsViasVisibility.HasFlag(DrillTableHelper.PadsVias.Pads);
    }

    [DispId(527226)]
    public bool GetState_ShowPlated()
    {
        return view.PlatedNonPlatedVisibility.HasFlag(Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable.DrillTableBoardView.PlatedNonPlated.Plated);
    }

    [DispId(527120)]
    public bool GetState_ShowVias()
    {
        // Unlike the other three getters, this compares the whole value for equality, so it is
        // true only when the value is exactly Vias or exactly All.
        return (view.PadsViasVisibility == DrillTableHelper.PadsVias.Vias ||
                view.PadsViasVisibility == DrillTableHelper.PadsVias.All);
    }

    [DispId(527184)]
    public void SetState_ShowNonPlated(bool argValue)
    {
        // True adds the bit and keeps the other one. False replaces the whole value with Plated
        // alone. Example: from Plated | NonPlated, false gives Plated, and from NonPlated alone,
        // false also gives Plated, so Plated is always visible after a false.
        if (argValue)
            view.PlatedNonPlatedVisibility |= Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable.DrillTableBoardView.PlatedNonPlated.NonPlated;
        else
            view.PlatedNonPlatedVisibility = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable.DrillTableBoardView.PlatedNonPlated.Plated;
    }

    [DispId(527169)]
    public void SetState_ShowPads(bool argValue)
    {
        // False leaves Vias as the only visible kind, whatever was set before.
        if (argValue)
            view.PadsViasVisibility |= DrillTableHelper.PadsVias.Pads;
        else
            view.PadsViasVisibility = DrillTableHelper.PadsVias.Vias;
    }

    [DispId(527248)]
    public void SetState_ShowPlated(bool argValue)
    {
        // Mirror of SetState_ShowNonPlated: false leaves NonPlated as the only visible kind.
        if (argValue)
            view.PlatedNonPlatedVisibility |= Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable.DrillTableBoardView.PlatedNonPlated.Plated;
        else
            view.PlatedNonPlatedVisibility = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable.DrillTableBoardView.PlatedNonPlated.NonPlated;
    }

    [DispId(527158)]
    public void SetState_ShowVias(bool argValue)
    {
        // True adds Vias to whatever is already set. False leaves Pads as the only visible kind.
        if (argValue)
            view.PadsViasVisibility |= DrillTableHelper.PadsVias.Vias;
        else
            view.PadsViasVisibility = DrillTableHelper.PadsVias.Pads;
    }
}
