/*
 * Converts a drawing page, meaning its sheet properties and its items, between the runtime page
 * and a data contract. FromObject copies the sheet properties and serializes only the items marked
 * Stored, sending each one through CreateDataForItem. That method picks the item's converter by
 * its ItemType. The base FillData then runs last. ToObject creates a page with the same Id and
 * links it to its document, copies the sheet properties, and converts the stored items back while
 * skipping UnknownItemData entries. It then runs the base FillObject. On load, a null Margin or
 * null Items leaves the page's own defaults in place.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.LayerStackLegend;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillView;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Contracts;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract(Name = "Page")]
internal class DrawingDocumentPageData : DrawingDocumentObjectBaseData
{
	[DataMember]
    public SizeData Size { get; set; }

    [DataMember]
    public MarginData Margin { get; set; }

    [DataMember]
    public SheetSizingMode SheetSizingMode { get; set; }

    [DataMember]
    public string TemplateFileName { get; set; }

    [DataMember]
    public string StandardSizeName { get; set; }

    /// <summary>
    /// Copied unchanged in both directions, with no range check at this level.
    /// </summary>
    [DataMember]
    public int HorizontalZoneCount { get; set; }

    [DataMember]
    public int VerticalZoneCount { get; set; }

    [DataMember]
    public bool ShowZones { get; set; }

    /// <summary>
    /// Holds items of many concrete data types. On load, entries of type UnknownItemData are
    /// dropped rather than converted.
    /// </summary>
    [DataMember]
    public DrawingDocumentItemData[] Items { get; set; }


    /// <summary>
    /// Maps each ItemType to the converter for its concrete class. Some converters are static
    /// FromObject or ToData methods on the data type; others are ToData methods called on the item
    /// itself. All of them return a DrawingDocumentItemData. Each case casts the item to the class
    /// that its ItemType names, so an item whose runtime class does not match its ItemType throws
    /// InvalidCastException. An ItemType with no case falls through to the NotSupportedException
    /// below.
    /// </summary>
    private static DrawingDocumentItemData CreateDataForItem(DrawingDocumentItem item, IFillDataEnvironment environment)
    {
        switch (item.ItemType)
        {
            case DrawingDocumentItemType.Arc:			return ArcDocumentItemData.FromObject((ArcDocumentItem)item, environment);
            case DrawingDocumentItemType.Region:		return RegionDocumentItemData.FromObject((RegionDocumentItem)item, environment);
            case DrawingDocumentItemType.Line:			return LineDocumentItemData.FromObject((LineDocumentItem)item, environment);
            case DrawingDocumentItemType.BoardAssemblyView:	return BoardAssemblyViewData.ToData((BoardAssemblyView)item, environment);
            case DrawingDocumentItemType.ComponentView:	return ComponentViewData.ToData((ComponentView)item, environment);
            case DrawingDocumentItemType.HarnessComponentView: return HarnessComponentViewData.ToData((HarnessComponentView)item, environment);
            case DrawingDocumentItemType.BoardFabricationView: return BoardFabricationViewData.FromObject((BoardFabricationView)item, environment);
            case DrawingDocumentItemType.BoardSectionView:	return BoardSectionViewData.FromObject((BoardSectionView)item, environment);
            case DrawingDocumentItemType.BoardDetailView:	return BoardDetailViewData.FromObject((BoardDetailView)item, environment);
            case DrawingDocumentItemType.Note:			return NoteDocumentItemData.FromObject((NoteDocumentItem)item, environment);
            case DrawingDocumentItemType.Rectangle:		return RectangleDocumentItemData.ToData((RectangleDocumentItem)item, environment);
            case DrawingDocumentItemType.Circle:		return CircleDocumentItemData.FromObject((CircleDocumentItem)item, environment);
            case DrawingDocumentItemType.Text:			return TextDocumentItemData.FromObject((TextDocumentItem)item, environment);
            case DrawingDocumentItemType.Callout:		return CalloutDocumentItemData.FromObject((CalloutDocumentItem)item, environment);
            case DrawingDocumentItemType.DrillTable:		return ((DrillTableBoardView)item).ToData(environment);
            case DrawingDocumentItemType.BoardDrillView:	return DrillViewViewData.FromObject((DrillViewView)item, environment);
            case DrawingDocumentItemType.LayerStackLegend:	return ((LayerStackLegendView)item).ToData(environment);
            case DrawingDocumentItemType.BillOfMaterials:	return ((Interfaces.Data.Document.Page.Items.Board.BillOfMaterials.BillOfMaterialsView)item).ToData(environment);
            case DrawingDocumentItemType.LinearDimension:	return ((LinearDimensionDocumentItem)item).ToData(environment);
            case DrawingDocumentItemType.RadialDimension:	return ((RadialDimensionDocumentItem)item).ToData(environment);
            case DrawingDocumentItemType.DiametralDimension:	return ((DiametralDimensionDocumentItem)item).ToData(environment);
            case DrawingDocumentItemType.AngularDimension:	return ((AngularDimensionDocumentItem)item).ToData(environment);
            case DrawingDocumentItemType.AxisScale:		return ((AxisScaleDocumentItem)item).ToData(environment);
            case DrawingDocumentItemType.Picture:		return PictureDocumentItemData.FromObject((PictureDocumentItem)item, environment);
            case DrawingDocumentItemType.OrdinateDimensions:    return ((Interfaces.Data.Document.Page.Items.Dimensions.Ordinate.OrdinateDimensionsItem)item).ToData(environment);
            case DrawingDocumentItemType.Table:			return TableItemData.ToData((TableItem)item, environment);
            case DrawingDocumentItemType.SurfaceFinish:		return SurfaceFinishDocumentItemData.ToData((SurfaceFinishDocumentItem)item, environment);
            case DrawingDocumentItemType.DatumFeature:		return DatumFeatureItemData.ToData((DatumFeatureDocumentItem)item, environment);
            case DrawingDocumentItemType.FeatureControlFrame:	return FeatureControlFrameItemData.FromObject((FeatureControlFrameDocumentItem)item, environment);
            case DrawingDocumentItemType.BoardProjectionView:	return BoardProjectionViewData.ToData((BoardProjectionView)item, environment);
            case DrawingDocumentItemType.CenterMark:	        return CenterMarkItemData.FromObject((CenterMarkDocumentItem)item, environment);
            case DrawingDocumentItemType.BoardRegionView:	return BoardRegionViewData.FromObject((BoardRegionView)item, environment);
            case DrawingDocumentItemType.BoardRealisticView:	return BoardRealisticViewData.FromObject((BoardRealisticView)item, environment);
            case DrawingDocumentItemType.TransmissionLineTable: return TransmissionLineTableData.FromObject((TransmissionLineTable)item, environment);
            case DrawingDocumentItemType.CounterHole:		return CounterHoleViewData.FromObject((CounterHoleView)item, environment);
            case DrawingDocumentItemType.ViaTypeView:		return ViaTypeViewData.FromObject((ViaTypeView)item, environment);
            case DrawingDocumentItemType.WiringDiagramView:	return WiringDiagramViewData.FromObject((WiringDiagramView)item, environment);
            case DrawingDocumentItemType.WiringList:		return WiringListData.FromObject((WiringList)item, environment);
            case DrawingDocumentItemType.LayoutDrawingView:     return LayoutDrawingViewData.FromObject((LayoutDrawingView)item, environment);
            case DrawingDocumentItemType.ConnectionTable:      return ConnectionTableData.FromObject((ConnectionTable)item, environment);
            case DrawingDocumentItemType.MbaView:		return MbaViewData.FromObject((MbaView)item, environment);
            case DrawingDocumentItemType.MbaSectionView:	return MbaSectionViewData.FromObject((MbaSectionView)item, environment);
        }
        // Raised inside FromObject's Select, so one unsupported item stops the whole page from
        // serializing.
        throw new NotSupportedException();
    }


    /// <summary>
    /// Size must be non-null because ToObject is called on it directly. Margin and Items are
    /// null-checked instead.
    /// </summary>
    public DrawingDocumentPage ToObject(DrawingDocument document, IFillObjectEnvironment environment)
    {
        // Document is set before any item is converted, so the page passed to each item's ToObject
        // already has its document.
        var page = new DrawingDocumentPage(Id)
        {
            Document = document
        };

        page.SheetProperties.Size = Size.ToObject();
        page.SheetProperties.HorizontalZoneCount = HorizontalZoneCount;
        page.SheetProperties.VerticalZoneCount = VerticalZoneCount;
        page.SheetProperties.TemplateFileName = TemplateFileName;
        page.SheetProperties.SheetSizingMode = SheetSizingMode;
        page.SheetProperties.StandardSizeName = StandardSizeName;
        page.SheetProperties.ShowZones = ShowZones;
        // When no margin was stored, the page keeps the margin it already had after construction.
        if (Margin != null)
        {
            page.SheetProperties.Margin = Margin.ToObject();
        }
        if (Items != null)
        {
            // Items are filtered, converted into an array and then added in one call, keeping
            // their stored order. For example, the stored list [Line, Unknown, Note] becomes a
            // page holding Line and Note.
            page.Items.AddRange(Items.Where(x => x is not UnknownItemData).Select(x => x.ToObject(page, environment)).ToArray());
        }

        // Runs after the items are added, so the base class fills its shared members on a fully
        // built page.
        FillObject(page, environment);

        return page;
    }

    /// <summary>
    /// Only items with Stored set are written, so any other item is gone after a save and reload.
    /// </summary>
    public static DrawingDocumentPageData FromObject(DrawingDocumentPage obj, IFillDataEnvironment environment)
    {
        var result = new DrawingDocumentPageData()
        {
            Size = SizeData.FromObject(obj.SheetProperties.Size),
        };

        // ToArray runs the conversion right away, so exceptions from CreateDataForItem surface
        // here.
        result.Items = obj.Items.Where(x => x.Stored).Select(x =>
            {
                 return CreateDataForItem(x, environment);
            }).ToArray();

        // Margin is always written here, while ToObject still accepts data where it is null.
        result.Margin = MarginData.FromObject(obj.SheetProperties.Margin);
        result.TemplateFileName = obj.SheetProperties.TemplateFileName;
        result.SheetSizingMode = obj.SheetProperties.SheetSizingMode;
        result.HorizontalZoneCount = obj.SheetProperties.HorizontalZoneCount;
        result.VerticalZoneCount = obj.SheetProperties.VerticalZoneCount;
        result.StandardSizeName = obj.SheetProperties.StandardSizeName;
        result.ShowZones = obj.SheetProperties.ShowZones;

        // Fills the members the page shares with other document objects from obj, after the page's
        // own members are set.
        FillData(result, obj, environment);

        return result;
    }
}
