/*
 * Wraps one drawing item so that late-bound COM callers can read its id, title, location, size and
 * type in the document's measurement units. The static factory picks a subclass adapter from the
 * item's type tag and casts the item to the matching concrete type. Types without their own
 * adapter get this base class. Subclasses keep a typed reference to the same item and use the
 * protected helpers here to convert units, match variant names and ask for board data after
 * changing a property.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.LayerStackLegend;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillView;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters;

/// <summary>
/// AutoDispatch generates a late-bound dispatch interface for the class, so callers bind to the
/// DispId on each public method, and renumbering one breaks callers that have cached it.
/// </summary>
[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDispatch)]
public class DrawingDocumentItemAdapter : BasePublicAdapter, EDP.IDraftsman_DocumentItem
{
    /// <summary>
    /// The wrapped item, read by every getter; its Document supplies the measurement system, board
    /// data and file name the helpers need.
    /// </summary>
    private Contracts.DrawingDocumentItem item;

    public DrawingDocumentItemAdapter(Contracts.DrawingDocumentItem item, Contracts.IComponentCompositionService service) : base(service)
    {
        this.item = item;
    }

    /// <summary>
    /// Adds this adapter's service name to the ones the base reports; each subclass chains the same
    /// way and adds one more name.
    /// </summary>
    protected override bool SupportsServiceImpl(string argServiceName)
    {
        return base.SupportsServiceImpl(argServiceName) || argServiceName == "Draftsman_DocumentItem";
    }

    /// <summary>
    /// Every branch builds a new adapter, so two calls for the same item return two distinct
    /// objects. Casting through object lets the compiler accept a cast from the item contract to an
    /// unrelated declared type; if the runtime type doesn't match ItemType, the cast throws
    /// InvalidCastException.
    /// </summary>
    public static DrawingDocumentItemAdapter CreateItemAdaper(Contracts.DrawingDocumentItem item, Contracts.IComponentCompositionService service)
    {
        return item.ItemType switch
        {
            Contracts.DrawingDocumentItemType.BoardAssemblyView => new BoardAssemblyViewAdapter((Contracts.BoardAssemblyView)(object)item, service),
            Contracts.DrawingDocumentItemType.BillOfMaterials => new BillOfMaterialsAdapter((BillOfMaterialsView)(object)item, service),
            Contracts.DrawingDocumentItemType.ComponentView => new ComponentViewAdapter((Contracts.ComponentView)(object)item, service),
            Contracts.DrawingDocumentItemType.CounterHole => new CounterHoleViewAdapter((Contracts.CounterHoleView)(object)item, service),
            Contracts.DrawingDocumentItemType.Line => new LineItemAdapter((Contracts.LineDocumentItem)(object)item, service),
            Contracts.DrawingDocumentItemType.Callout => new DrawingDocumentItemAdapter(item, service),
            Contracts.DrawingDocumentItemType.BoardSectionView => new BoardSectionViewAdapter((Contracts.BoardSectionView)(object)item, service),
            Contracts.DrawingDocumentItemType.BoardDetailView => new BoardDetailViewAdapter((Contracts.BoardDetailView)(object)item, service),
            Contracts.DrawingDocumentItemType.BoardProjectionView => new BoardProjectionViewAdapter((Contracts.BoardProjectionView)(object)item, service),
            Contracts.DrawingDocumentItemType.BoardFabricationView => new FabricationViewAdapter((Contracts.BoardFabricationView)(object)item, service),
            Contracts.DrawingDocumentItemType.RadialDimension => new DrawingDocumentItemAdapter(item, service),
            Contracts.DrawingDocumentItemType.LinearDimension => new DrawingDocumentItemAdapter(item, service),
            Contracts.DrawingDocumentItemType.AngularDimension => new DrawingDocumentItemAdapter(item, service),
            Contracts.DrawingDocumentItemType.DrillTable => new DrillTableAdapter((DrillTableBoardView)(object)item, service),
            Contracts.DrawingDocumentItemType.BoardDrillView => new DrillViewAdapter((DrillViewView)(object)item, service),
            Contracts.DrawingDocumentItemType.LayerStackLegend => new LayerStackLegendAdapter((LayerStackLegendView)(object)item, service),
            Contracts.DrawingDocumentItemType.Note => new NoteItemAdapter((Contracts.NoteDocumentItem)(object)item, service),
            Contracts.DrawingDocumentItemType.Rectangle => new RectangleItemAdapter((Contracts.RectangleDocumentItem)(object)item, service),
            Contracts.DrawingDocumentItemType.Circle => new CircleItemAdapter((Contracts.CircleDocumentItem)(object)item, service),
            Contracts.DrawingDocumentItemType.Arc => new ArcItemAdapter((Contracts.ArcDocumentItem)(object)item, service),
            Contracts.DrawingDocumentItemType.Region => new RegionItemAdapter((Contracts.RegionDocumentItem)(object)item, service),
            Contracts.DrawingDocumentItemType.Text => new TextItemAdapter((Contracts.TextDocumentItem)(object)item, service),
            Contracts.DrawingDocumentItemType.Picture => new PictureItemAdapter((Contracts.PictureDocumentItem)(object)item, service),
            Contracts.DrawingDocumentItemType.OrdinateDimensions => new DrawingDocumentItemAdapter(item, service),
            Contracts.DrawingDocumentItemType.Table => new TableItemAdapter((Contracts.TableItem)(object)item, service),
            Contracts.DrawingDocumentItemType.SurfaceFinish => new SurfaceFinishItemAdapter((Contracts.SurfaceFinishDocumentItem)(object)item, service),
            Contracts.DrawingDocumentItemType.DatumFeature => new DatumFeatureItemAdapter((Contracts.DatumFeatureDocumentItem)(object)item, service),
            Contracts.DrawingDocumentItemType.FeatureControlFrame => new FeatureControlFrameItemAdapter((Contracts.FeatureControlFrameDocumentItem)(object)item, service),
            Contracts.DrawingDocumentItemType.CenterMark => new CenterMarkItemAdapter((Contracts.CenterMarkDocumentItem)(object)item, service),
            Contracts.DrawingDocumentItemType.BoardRegionView => new BoardRegionViewAdapter((Contracts.BoardRegionView)(object)item, service),
            Contracts.DrawingDocumentItemType.BoardRealisticView => new RealisticViewAdapter((Contracts.BoardRealisticView)(object)item, service),
            Contracts.DrawingDocumentItemType.TransmissionLineTable => new DrawingDocumentItemAdapter(item, service),
            Contracts.DrawingDocumentItemType.AxisScale => new DrawingDocumentItemAdapter(item, service),
            Contracts.DrawingDocumentItemType.DiametralDimension => new DrawingDocumentItemAdapter(item, service),
            Contracts.DrawingDocumentItemType.CommentsThread => new CommentThreadAdapter((Contracts.CommentsThreadItem)(object)item, service),
            Contracts.DrawingDocumentItemType.ViaTypeView => new DrawingDocumentItemAdapter(item, service),
            Contracts.DrawingDocumentItemType.WiringDiagramView => new WiringDiagamViewAdapter((Contracts.WiringDiagramView)(object)item, service),
            Contracts.DrawingDocumentItemType.LayoutDrawingView => new LayoutDrawingViewAdapter((Contracts.LayoutDrawingView)(object)item, service),
            Contracts.DrawingDocumentItemType.WiringList => new DrawingDocumentItemAdapter(item, service),
            Contracts.DrawingDocumentItemType.ConnectionTable => new ConnectionTableAdapter((Contracts.ConnectionTable)(object)item, service),
            Contracts.DrawingDocumentItemType.HarnessComponentView => new HarnessComponentViewAdapter((Contracts.HarnessComponentView)(object)item, service),
            _ => new DrawingDocumentItemAdapter(item, service),
        };
    }

    /// <summary>
    /// Finds a variant in the board's bill of materials by name, ignoring case with ordinal rules,
    /// and returns the stored spelling through actualName. Missing board data, bill of materials or
    /// variant list, or no match, gives false with actualName null. With duplicate names the first
    /// one wins. Example: "rev a" matches a variant stored as "Rev A" and yields "Rev A".
    /// </summary>
    protected bool CheckVarianName(string name, out string actualName)
    {
        var ugu = item.Document.BoardData?.BillOfMaterials?.Variants;
        if (ugu == null)
        {
            actualName = null;
        }
        else
        {
            actualName = ugu.FirstOrDefault(v => String.Compare(v.Name, name, StringComparison.OrdinalIgnoreCase) == 0)?.Name;
        }
        return actualName != null;
    }

    /// <summary>
    /// Finds the open UI for the item's document by file name and asks the retrieval service to
    /// refresh board information for this item. With no open UI it returns without doing anything,
    /// so the changed property stays set but no data is fetched.
    /// </summary>
    protected void UpdateBoardInformation()
    {
        var ui = CompositionService.Resolve<IDrawingDocumentUiService>().FindDocumentUiByFileName(item.Document.FileName);
        if (ui == null)
            return;
        CompositionService.Resolve<IBoardDataRetrievalUiService>().RetrieveBoardInformationForItem(ui, item.Document.FileName, item);
    }

    /// <summary>
    /// Stored lengths are in points. Every public getter reports through this, so its results
    /// follow the document's current unit setting.
    /// </summary>
    protected double PointsToUnits(double value)
    {
        return MeasurementUtils.PointsToValue(value, item.Document.MeasurementSystem);
    }

    /// <summary>
    /// Inverse of PointsToUnits, applied to caller values before they are stored.
    /// </summary>
    protected double UnitsToPoints(double value)
    {
        return MeasurementUtils.UnitsToPoints(value, item.Document.MeasurementSystem);
    }

    [DispId(527099)]
    public int GetState_Id()
    {
        return item.Id;
    }

    [DispId(527103)]
    public string GetState_Title()
    {
        // Only element-collection items carry a title. Any other item, or a missing title, gives
        // an empty string rather than null.
        return (item as Interfaces.Data.Document.Page.Items.ElementCollectionDocumentItem)?.Title?.Title ?? String.Empty;
    }

    [DispId(527100)]
    public double GetState_XLocation()
    {
        return PointsToUnits(item.Location.X);
    }

    [DispId(527090)]
    public double GetState_XSize()
    {
        return PointsToUnits(item.Size.Width);
    }

    [DispId(527089)]
    public double GetState_YLocation()
    {
        return PointsToUnits(item.Location.Y);
    }

    [DispId(527098)]
    public double GetState_YSize()
    {
        return PointsToUnits(item.Size.Height);
    }

    [DispId(527092)]
    public int Internal_GetState_ItemType()
    {
        // Maps the internal type tag to the public type enum before the integer cast, so callers
        // see the public numbering.
        return (int)DrawingDocumentItemTypeHelper.ToSDKDrawingDocumentItemType(item.ItemType);
    }

    [DispId(527102)]
    public void SetState_Location(double argX, double argY)
    {
        // Both coordinates go from document units to points. Size is untouched, so this moves the
        // item without resizing it.
        item.Location = new Point(UnitsToPoints(argX), UnitsToPoints(argY));
    }
}
