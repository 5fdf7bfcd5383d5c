/*
 * Keeps one template drawing document whose first page holds a default item for each drawing
 * primitive type, and new drafts and new items copy their settings from it. Initialize builds the
 * template from hard-coded engineering values, lays any saved defaults file from the application
 * data folder over it, and indexes the page's items by type. GetDraftDocument gives out a separate
 * editable copy of the template. ImportFromDraftDocument copies an edited draft back, and
 * SavePrimitiveDefaults writes the template to disk. For each item type, CreateDefaultPrimitive,
 * SetEngineeringDefaultsToPrimitive and CopyPrimitiveDefaults dispatch to a per-type setter and a
 * per-type copier.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.LayerStackLegend;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillView;
using Melnotro.Designer.PcbDrawing;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation;
using Melnotro.Designer.PcbDrawing.Implementation.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Assembly;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Dimensions.Ordinate;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Harness;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.SpecialSigns.SurfaceFinish;
using PCB;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

namespace Melnotro.Designer.PcbDrawing.Implementation.Data;

/// <summary>
/// Exported through MEF as IPrimitiveDefaultsService. The composition container fills the [Import]
/// fields below, so Initialize and every method that uses those services must run after composition
/// has finished. Most public methods also read the template built by Initialize, so Initialize must
/// run before them.
/// </summary>
[Export(typeof(IPrimitiveDefaultsService))]
internal class PrimitiveDefaultsService : IPrimitiveDefaultsService
{
    public bool EditingDefaults { get; set; }

    /// <summary>
    /// Name of the file inside the application data folder. SavePrimitiveDefaults writes it and
    /// Initialize reads it back; GetPrimitiveDefaultsFileName joins it to the folder path.
    /// </summary>
    const string PrimitiveDefaultsFileName = "Draftsman.PCBDwf";
    /// <summary>
    /// Title templates that the engineering setters write as-is into view titles. The =Name tokens
    /// stay as literal text, and nothing in this class substitutes them. The assembly and
    /// projection templates are the same text, and the component view template also serves harness
    /// component views.
    /// </summary>
    const string DefaultAssemblyViewTitle = "View from =ViewSide side (Scale =ViewScale)";
    const string DefaultComponentViewTitle = "Component View =ComponentName(=FootprintName) (Scale =ViewScale)";
    const string DefaultBoardProjectionViewTitle = "View from =ViewSide side (Scale =ViewScale)";
    const string DefaultFabricationViewTitle = "=ViewLayerName (Scale =ViewScale)";
    const string DefaultRegionViewTitle = "Region View (Scale =ViewScale)";
    const string DefaultRealisticViewTitle = "Realistic View";
    const string DefaultTranmissionLineTableTitle = "Transmission Line Structure Table";

    /// <summary>
    /// The template document. After Initialize, its first page holds one item of each type added by
    /// AddEngineeringPrimitivesTgalbeVio, and its options and drill table logic supply defaults for
    /// other documents. It is null until Initialize assigns it, so the getters and copy methods
    /// that read it fail before then.
    /// </summary>
    private DrawingDocument defaultDocument;
    /// <summary>
    /// Index of the template's first-page items by ItemType. It holds references to the same item
    /// objects, not copies, so in-place changes to those items show through it. Initialize builds
    /// it and ImportFromDraftDocument rebuilds it, and a lookup for a type with no item on the page
    /// throws KeyNotFoundException.
    /// </summary>
    private Dictionary<DrawingDocumentItemType, DrawingDocumentItem> defaultPrimitives;

    /// <summary>
    /// Used only by Initialize and SavePrimitiveDefaults, to read and write the defaults document
    /// as a stream.
    /// </summary>
    [Import]
    private IDataSerializationService dataSerializationService;

    /// <summary>
    /// Converts millimetre values to points for many length defaults and provides the default layer
    /// stack legend state. Some setters use the static MeasurementUnitsConverter for the same
    /// conversion instead.
    /// </summary>
    [Import]
    private IMeasurementUnitsService measurementUnitsService;

    /// <summary>
    /// Adds the system parameters as the first step of ApplyEngineeringDefaultsTgalbeVio.
    /// </summary>
    [Import]
    private IDocumentParameterService documentParameterService;

    /// <summary>
    /// Copies only the bill-of-materials source, the group pattern and the layer colors; grid,
    /// snapping, fonts, line styles and all other options in dest stay as they were. The group
    /// pattern array, the layer color array and its tuples are new objects. Each FillStyle inside a
    /// tuple is the same instance in both documents, so a FillStyle changed in place shows in both.
    /// </summary>
    private static void CopyDocumentOptions(DrawingDocumentOptions source, DrawingDocumentOptions dest)
    {
        dest.BomDataSource = source.BomDataSource;
        dest.BomGroupPattern = source.BomGroupPattern.ToArray();
        dest.LayerColors = source.LayerColors.Select(t => Tuple.Create(t.Item1, t.Item2, t.Item3)).ToArray();
    }

    /// <summary>
    /// Public entry to the same copy with the template's options as the source. It needs Initialize
    /// to have run, because defaultDocument is null before that.
    /// </summary>
    public void CopyDocumentOptionsFromDefaultDocument(DrawingDocument document)
    {
        CopyDocumentOptions(defaultDocument.DocumentOptions, document.DocumentOptions);
    }

    #region Public methods

    /// <summary>
    /// Builds the template in a fixed order: system parameters, options and line styles first, then
    /// a page with one engineering-default item per type, then the saved file over it, then the
    /// type index. The file overlay writes into the existing item objects, so the index built at
    /// the end refers to items that already carry the saved values.
    /// </summary>
    public void Initialize()
    {
        defaultDocument = new DrawingDocument();
        defaultDocument.BoardReference = PcbBoardNameReference.Empty;
        ApplyEngineeringDefaultsTgalbeVio(defaultDocument);
        AddEngineeringPrimitivesTgalbeVio(defaultDocument);
        // The path is null when the client reports no application data folder. File.Exists returns
        // false for null, so in that case and when no file has been saved yet, the template keeps
        // its engineering values.
        string primitiveDefaultsFileName = GetPrimitiveDefaultsFileName();
        if (File.Exists(primitiveDefaultsFileName))
        {
            // The file is opened read-only, and the using block closes it before the index is
            // built.
            using (FileStream stream = new FileStream(primitiveDefaultsFileName, FileMode.Open, FileAccess.Read))
            {
                // From the loaded document, only the drill table logic and the first-page item
                // properties reach the template; its document options are not copied here. If the
                // file's page lacks a type, for example a Table item, an engineering-default Table
                // is first added to the loaded document and then copied, so the template's Table
                // keeps engineering values.
                var primitiveDefaults = dataSerializationService.LoadDocument(stream);
                CopyPrimitivePropertiesOrDefaultsForDocument(primitiveDefaults, defaultDocument);
            }
        }
        defaultPrimitives = CreatePrimitiveDictionaryFromDocument(defaultDocument);
    }

    #endregion Public methods

    /// <summary>
    /// Appends a page to document with one engineering-default item per listed type, in the order
    /// shown. CreatePrimitiveDictionaryFromDocument reads only the first page, so the template
    /// relies on this being its first page. A type added here also needs a case in
    /// CreateDefaultPrimitive and CopyPrimitiveDefaults, and the same type listed twice makes the
    /// dictionary build throw ArgumentException.
    /// </summary>
    private void AddEngineeringPrimitivesTgalbeVio(DrawingDocument document)
    {
        DrawingDocumentPage primitivepage = new DrawingDocumentPage(document);
        document.Pages.Add(primitivepage);
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.Arc, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.Region, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.Line, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.Note, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.Callout, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.Text, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.Rectangle, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.Picture, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.Circle, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.LinearDimension, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.RadialDimension, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.DiametralDimension, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.AngularDimension, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.DrillTable, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.BoardDrillView, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.LayerStackLegend, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.BillOfMaterials, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.BoardAssemblyView, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.BoardProjectionView, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.BoardFabricationView, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.BoardDetailView, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.ComponentView, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.HarnessComponentView, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.BoardSectionView, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.MbaSectionView, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.OrdinateDimensions, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.Table, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.SurfaceFinish, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.DatumFeature, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.FeatureControlFrame, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.CenterMark, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.BoardRegionView, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.BoardRealisticView, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.CommentsThread, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.TransmissionLineTable, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.AxisScale, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.CounterHole, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.ViaTypeView, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.WiringDiagramView, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.LayoutDrawingView, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.WiringList, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.ConnectionTable, document));
        primitivepage.Items.Add(CreateDefaultPrimitive(DrawingDocumentItemType.MbaView, document));
    }

    /// <summary>
    /// Constructs a bare item of the given type bound to document and gives it engineering values
    /// through SetEngineeringDefaultsToPrimitive. The item is returned without being added to any
    /// page; callers add it. Table and view types receive null for every constructor argument after
    /// the document, so these items carry the default settings and no other constructor input.
    /// </summary>
    private DrawingDocumentItem CreateDefaultPrimitive(DrawingDocumentItemType itemType, DrawingDocument document)
    {
        DrawingDocumentItem primitive;
        switch (itemType)
        {
            case DrawingDocumentItemType.Arc:
                primitive = new ArcDocumentItem(document);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.Region:
                primitive = new RegionDocumentItem(document);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.Line:
                primitive = new LineDocumentItem(document);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.Note:
                primitive = new NoteDocumentItem(document);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.Callout:
                primitive = new CalloutDocumentItem(document);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.Text:
                primitive = new TextDocumentItem(document);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.Rectangle:
                primitive = new RectangleDocumentItem(document);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.Picture:
                primitive = new PictureDocumentItem(document);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.Circle:
                primitive = new CircleDocumentItem(document);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.LinearDimension:
                primitive = new LinearDimensionDocumentItem(document);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.RadialDimension:
                primitive = new RadialDimensionDocumentItem(document);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.DiametralDimension:
                primitive = new DiametralDimensionDocumentItem(document);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.AngularDimension:
                primitive = new AngularDimensionDocumentItem(document);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.DrillTable:
                // Tables and views from here on take extra constructor arguments, passed as null
                // for template items. ComponentView, HarnessComponentView and CounterHoleView take
                // two such arguments; the others take one.
                primitive = new DrillTableBoardView(document, null);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.BoardDrillView:
                primitive = new DrillViewView(document, null);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.LayerStackLegend:
                primitive = new LayerStackLegendView(document, null);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.BillOfMaterials:
                primitive = new BillOfMaterialsView(document, null);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.BoardAssemblyView:
                primitive = new BoardAssemblyView(document, null);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.BoardProjectionView:
                primitive = new BoardProjectionView(document, null);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.BoardFabricationView:
                primitive = new BoardFabricationView(document, null);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.BoardDetailView:
                primitive = new BoardDetailView(document, null);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.ComponentView:
                primitive = new ComponentView(document, null, null);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.HarnessComponentView:
                primitive = new HarnessComponentView(document, null, null);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.BoardSectionView:
                primitive = new BoardSectionView(document, null);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.OrdinateDimensions:
                primitive = new OrdinateDimensionsItem(document);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.Table:
                primitive = new TableItem(document);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.SurfaceFinish:
                primitive = new SurfaceFinishDocumentItem(document);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.DatumFeature:
                primitive = new DatumFeatureDocumentItem(document);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.FeatureControlFrame:
                primitive = new FeatureControlFrameDocumentItem(document);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.CenterMark:
                primitive = new CenterMarkDocumentItem(document);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.BoardRegionView:
                primitive = new BoardRegionView(document, null);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.BoardRealisticView:
                primitive = new BoardRealisticView(document, null);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.TransmissionLineTable:
                // The full column set is assigned right after construction.
                // SetEngineeringDefaultsToTransmissionLineTablePrimitive assigns
                // CreateAllColumns(true) again on the next line, so the item ends with the
                // setter's column list.
                primitive = new TransmissionLineTable(document, null);
                ((TransmissionLineTable)primitive).Columns = TransmissionLineColumn.CreateAllColumns(true);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.AxisScale:
                primitive = new AxisScaleDocumentItem(document);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.CommentsThread:
                primitive = new CommentsThreadItem(document);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.CounterHole:
                primitive = new CounterHoleView(document, null, null);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.ViaTypeView:
                primitive = new ViaTypeView(document, null);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.WiringList:
                primitive = new WiringList(document, null);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.ConnectionTable:
                primitive = new ConnectionTable(document, null);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.WiringDiagramView:
                primitive = new WiringDiagramView(document, null);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.LayoutDrawingView:
                primitive = new LayoutDrawingView(document, null);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.MbaView:
                primitive = new MbaView(document, null);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            case DrawingDocumentItemType.MbaSectionView:
                primitive = new MbaSectionView(document, null);
                SetEngineeringDefaultsToPrimitive(primitive);
                break;
            default:
                // Every item type listed in AddEngineeringPrimitivesTgalbeVio needs a case here,
                // and CopyPrimitivePropertiesOrDefaultsForDocument also calls this for types
                // missing from a source document.
                throw new ArgumentOutOfRangeException("itemType");
        }

        return primitive;
    }

    /// <summary>
    /// Maps each item on the document's first page to its ItemType. Later pages are ignored, and a
    /// document with no pages gives an empty map. Dictionary.Add throws ArgumentException when two
    /// items share a type, so the first page may hold at most one item per type. For example, the
    /// template page yields one entry per type listed in AddEngineeringPrimitivesTgalbeVio.
    /// </summary>
    private Dictionary<DrawingDocumentItemType, DrawingDocumentItem> CreatePrimitiveDictionaryFromDocument(DrawingDocument document)
    {
        Dictionary<DrawingDocumentItemType, DrawingDocumentItem> primitives = new Dictionary<DrawingDocumentItemType, DrawingDocumentItem>();
        if (document.Pages.FirstOrDefault() != null)
        {
            // FirstOrDefault is evaluated again here; the null check above guarantees a page
            // exists, so it returns the same first page.
            foreach (DrawingDocumentItem primitive in document.Pages.FirstOrDefault().Items)
            {
                primitives.Add(primitive.ItemType, primitive);
            }
        }
        return primitives;
    }

    /// <summary>
    /// Asks the DXP client API for the application data folder and joins it with the fixed file
    /// name. It returns null when the folder comes back null or empty. Initialize treats null as no
    /// saved file, and SavePrimitiveDefaults treats it as nowhere to write.
    /// </summary>
    private string GetPrimitiveDefaultsFileName()
    {
        string applicationDataFolder = DXP.IClientHelper.GetClientAPI(DXP.GlobalVars.Client).SpecialFolder_MelnotroApplicationData();
        if (!string.IsNullOrEmpty(applicationDataFolder))
        {
            return Path.Combine(applicationDataFolder, PrimitiveDefaultsFileName);
        }
        return null;
    }

    /// <summary>
    /// Returns the template's own item, not a copy, so a caller that changes it changes the
    /// defaults that later copies use. It throws KeyNotFoundException for a type missing from the
    /// page, and fails before Initialize because the dictionary is still null.
    /// </summary>
    public DrawingDocumentItem GetDefaultPrimitiveByType(DrawingDocumentItemType itemType)
    {
        return defaultPrimitives[itemType];
    }

    /// <summary>
    /// Writes the whole template document to the defaults file, options included, even though
    /// Initialize takes back only the item properties and drill table logic. When no path is
    /// available it returns without writing anything. Nothing here catches I/O errors, so they
    /// reach the caller.
    /// </summary>
    public void SavePrimitiveDefaults()
    {
        string filename = GetPrimitiveDefaultsFileName();
        if (string.IsNullOrEmpty(filename))
        {
            return;
        }
        // OpenOrCreate keeps the old contents of an existing file, so after writing, SetLength
        // cuts the stream at the write position. Without it, trailing bytes of an older, longer
        // file would stay at the end. Example: an old file of 12,000 bytes overwritten with 9,000
        // bytes is cut to 9,000.
        using (FileStream stream = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.Write))
        {
            dataSerializationService.SaveDocument(defaultDocument, stream, false);
            stream.SetLength(stream.Position);
        }
    }

    /// <summary>
    /// Resets document to engineering values without reading the user's template. System
    /// parameters, options and line style presets are applied again, then every first-page item
    /// gets the engineering values for its type. Items on other pages are left alone. A duplicate
    /// type on the first page makes the dictionary build throw after the options have changed but
    /// before any item is touched.
    /// </summary>
    public void ApplyEngineeringDefaultsToDraftDocument(DrawingDocument document)
    {
        ApplyEngineeringDefaultsTgalbeVio(document);

        foreach (DrawingDocumentItem primitive in CreatePrimitiveDictionaryFromDocument(document).Values)
        {
            SetEngineeringDefaultsToPrimitive(primitive);
        }
    }

    /// <summary>
    /// Dispatches on ItemType to the setter for that type, which overwrites the item's settings
    /// with hard-coded values. A type with no case here, CommentsThread among them, is left
    /// unchanged and no error is raised. The object must be of the class that matches its ItemType:
    /// the first nine cases use as, which passes null into the setter on a mismatch, and the rest
    /// use casts.
    /// </summary>
    public void SetEngineeringDefaultsToPrimitive(DrawingDocumentItem primitive)
    {
        switch (primitive.ItemType)
        {
            case DrawingDocumentItemType.Arc:
                SetEngineeringDefaultsToArcPrimitive(primitive as ArcDocumentItem);
                break;

            case DrawingDocumentItemType.Region:
                SetEngineeringDefaultsToRegionPrimitive(primitive as RegionDocumentItem);
                break;

            case DrawingDocumentItemType.Line:
                SetEngineeringDefaultsToLinePrimitive(primitive as LineDocumentItem);
                break;

            case DrawingDocumentItemType.Text:
                SetEngineeringDefaultsToTextPrimitive(primitive as TextDocumentItem);
                break;

            case DrawingDocumentItemType.Rectangle:
                SetEngineeringDefaultsToRectanglePrimitive(primitive as RectangleDocumentItem);
                break;

            case DrawingDocumentItemType.Picture:
                SetEngineeringDefaultsToPicturePrimitive(primitive as PictureDocumentItem);
                break;

            case DrawingDocumentItemType.Circle:
                SetEngineeringDefaultsToCirclePrimitive(primitive as CircleDocumentItem);
                break;

            case DrawingDocumentItemType.Note:
                SetEngineeringDefaultsToNotePrimitive(primitive as NoteDocumentItem);
                break;

            case DrawingDocumentItemType.Callout:
                SetEngineeringDefaultsToCalloutPrimitive(primitive as CalloutDocumentItem);
                break;

            case DrawingDocumentItemType.LinearDimension:
                SetEngineeringDefaultsToLinearDimensionPrimitive((LinearDimensionDocumentItem)primitive);
                break;

            case DrawingDocumentItemType.RadialDimension:
                SetEngineeringDefaultsToRadialDimensionPrimitive((RadialDimensionDocumentItem)primitive);
                break;

            case DrawingDocumentItemType.DiametralDimension:
                SetEngineeringDefaultsToDiametralDimensionPrimitive((DiametralDimensionDocumentItem)primitive);
                break;

            case DrawingDocumentItemType.AngularDimension:
                SetEngineeringDefaultsToAngularDimensionPrimitive((AngularDimensionDocumentItem)primitive);
                break;

            // Drill table, drill view and table items are reset by setting a whole default State
            // object, not property by property.
            case DrawingDocumentItemType.DrillTable:
                ((DrillTableBoardView)primitive).SetState(DrillTableBoardView.State.Default);
                break;

            case DrawingDocumentItemType.BoardDrillView:
                ((DrillViewView)primitive).SetState(DrillViewView.State.Default);
                break;

            // The legend's default state is built from the measurement units service, so it is
            // computed from that service each time it is applied.
            case DrawingDocumentItemType.LayerStackLegend:
                ((LayerStackLegendView)primitive).SetState(LayerStackLegendView.State.GetDefaultState(measurementUnitsService));
                break;

            case DrawingDocumentItemType.BillOfMaterials:
                SetEngineeringDefaultsToBomPrimitive(primitive);
                break;

            case DrawingDocumentItemType.BoardAssemblyView:
                SetEngineeringDefaultsToBoardAssemblyViewPrimitive((BoardAssemblyView)primitive);
                break;

            case DrawingDocumentItemType.BoardProjectionView:
                SetEngineeringDefaultsToBoardProjectionViewPrimitive((BoardProjectionView)primitive);
                break;

            case DrawingDocumentItemType.BoardFabricationView:
                SetEngineeringDefaultsToBoardFabricationViewPrimitive((BoardFabricationView)primitive);
                break;

            case DrawingDocumentItemType.BoardDetailView:
                SetEngineeringDefaultsToBoardDetailViewPrimitive((BoardDetailView)primitive);
                break;

            case DrawingDocumentItemType.ComponentView:
                SetEngineeringDefaultsToComponentViewPrimitive((ComponentView)primitive);
                break;

            case DrawingDocumentItemType.HarnessComponentView:
                SetEngineeringDefaultsToHarnessComponentViewPrimitive((HarnessComponentView)primitive);
                break;

            case DrawingDocumentItemType.BoardSectionView:
                SetEngineeringDefaultsToBoardSectionViewPrimitive((BoardSectionView)primitive);
                break;

            case DrawingDocumentItemType.MbaSectionView:
                SetEngineeringDefaultsToMbaSectionViewPrimitive((MbaSectionView)primitive);
                break;

            case DrawingDocumentItemType.OrdinateDimensions:
                SetEngineeringDefaultsToOrdinateDimensionPrimitive((OrdinateDimensionsItem)primitive);
                break;

            case DrawingDocumentItemType.Table:
                ((TableItem)primitive).SetState(TableItem.State.Default);
                break;

            case DrawingDocumentItemType.SurfaceFinish:
                SetEngineeringDefaultsToSurfaceFinishPrimitive((SurfaceFinishDocumentItem)primitive);
                break;

            case DrawingDocumentItemType.DatumFeature:
                SetEngineeringDefaultsToDatumFeaturePrimitive((DatumFeatureDocumentItem)primitive);
                break;

            case DrawingDocumentItemType.FeatureControlFrame:
                SetEngineeringDefaultsToFeatureControlFramePrimitive((FeatureControlFrameDocumentItem)primitive);
                break;

            case DrawingDocumentItemType.CenterMark:
                SetEngineeringDefaultsToCenterMarkPrimitive((CenterMarkDocumentItem)primitive);
                break;

            case DrawingDocumentItemType.BoardRegionView:
                SetEngineeringDefaultsToBoardRegionViewPrimitive((BoardRegionView)primitive);
                break;

            case DrawingDocumentItemType.BoardRealisticView:
                SetEngineeringDefaultsToBoardRealisticViewPrimitive((BoardRealisticView)primitive);
                break;

            case DrawingDocumentItemType.TransmissionLineTable:
                SetEngineeringDefaultsToTransmissionLineTablePrimitive((TransmissionLineTable)primitive);
                break;

            case DrawingDocumentItemType.AxisScale:
                SetEngineeringDefaultsToAxisScalePrimitive((AxisScaleDocumentItem)primitive);
                break;

            case DrawingDocumentItemType.CounterHole:
                SetEngineeringDefaultsToCounterHolePrimitive((CounterHoleView)primitive);
                break;

            case DrawingDocumentItemType.ViaTypeView:
                SetEngineeringDefaultsToViaTypePrimitive((ViaTypeView)primitive);
                break;

            case DrawingDocumentItemType.WiringList:
                SetEngineeringDefaultsToWiringListPrimitive((WiringList)primitive);
                break;

            case DrawingDocumentItemType.WiringDiagramView:
                SetEngineeringDefaultsToWiringDiagramPrimitive((WiringDiagramView)primitive);
                break;

            case DrawingDocumentItemType.LayoutDrawingView:
                SetEngineeringDefaultsToLayoutDrawingPrimitive((LayoutDrawingView)primitive);
                break;

            case DrawingDocumentItemType.ConnectionTable:
                SetEngineeringDefaultsToConnectionTablePrimitive((ConnectionTable)primitive);
                break;

            case DrawingDocumentItemType.MbaView:
                SetEngineeringDefaultsToMbaViewPrimitive((MbaView)primitive);
                break;
        }
    }

    /// <summary>
    /// Applies the user's saved defaults to an item by copying from the template item of the same
    /// type. The CopyPrimitiveDefaults arguments are target first, source second. It throws
    /// KeyNotFoundException when the template has no item of that type, and a CommentsThread item
    /// is left unchanged.
    /// </summary>
    public void SetUserDefaultsToPrimitive(DrawingDocumentItem primitive)
    {
        DrawingDocumentItem defaultPrimitive = defaultPrimitives[primitive.ItemType];
        CopyPrimitiveDefaults(primitive, defaultPrimitive);
    }


    /// <summary>
    /// Builds a standalone document for editing the defaults. It gets engineering options, empty
    /// board data tables and a fresh page of engineering-default items, and the template's item
    /// properties, drill table logic, BOM settings and layer colors are then copied on top. The
    /// draft's items are separate objects from the template's; ImportFromDraftDocument copies them
    /// back.
    /// </summary>
    public DrawingDocument GetDraftDocument()
    {
        DrawingDocument document = new DrawingDocument();
        document.BoardReference = PcbBoardNameReference.Empty;
        // The draft carries a bill-of-materials information object with an empty variant list and
        // a drill table information object with an empty hole array, so both board data tables
        // exist with no entries.
        document.BoardData.BillOfMaterials = new BillOfMaterialsInformation { Variants = new Variant[0] };
        document.BoardData.DrillTable = new DrillTableInformation(new LayerStackBoardHole[0]);
        ApplyEngineeringDefaultsTgalbeVio(document);
        AddEngineeringPrimitivesTgalbeVio(document);
        // The draft page and the template page each hold every listed type, so the branch that
        // adds missing types to the source never runs here, and the template is read but not
        // changed.
        CopyPrimitivePropertiesOrDefaultsForDocument(defaultDocument, document);
        CopyDocumentOptions(defaultDocument.DocumentOptions, document.DocumentOptions);

        return document;
    }

    /// <summary>
    /// Copies the draft's item properties and drill table logic onto the template's existing items,
    /// rebuilds the index, then copies the draft's BOM settings and layer colors into the template
    /// options. A type missing from the draft is first created in the draft with engineering
    /// values, so the template's item of that type is reset to engineering values. Nothing is
    /// written to disk; SavePrimitiveDefaults does that.
    /// </summary>
    public void ImportFromDraftDocument(DrawingDocument draftDocument)
    {
        CopyPrimitivePropertiesOrDefaultsForDocument(draftDocument, defaultDocument);
        defaultPrimitives = CreatePrimitiveDictionaryFromDocument(defaultDocument);
        CopyDocumentOptions(draftDocument.DocumentOptions, defaultDocument.DocumentOptions);
    }

    public MeasurementSystem PrimitiveDefaultsUnitSystem { get; set; }

    /// <summary>
    /// Copies the symbol table and view sizes, the unlock flag, the two symbol styles and the
    /// grouping from one document's drill table logic to another's. It does nothing unless both
    /// documents have BoardData with DrillTableLogic. The styles are cloned, and a null style stays
    /// null through ?.; the grouping is copied into a new HashSet, so the two documents don't share
    /// one set.
    /// </summary>
    private void CopyDrillTableLogicDefaults(DrawingDocument srcDocument, DrawingDocument destDocument)
    {
        if (srcDocument.BoardData?.DrillTableLogic != null)
        {
            if (destDocument.BoardData?.DrillTableLogic != null)
            {
                destDocument.BoardData.DrillTableLogic.DefaultSymbolTableSize =
                    srcDocument.BoardData.DrillTableLogic.DefaultSymbolTableSize;
                destDocument.BoardData.DrillTableLogic.DefaultSymbolViewSize =
                    srcDocument.BoardData.DrillTableLogic.DefaultSymbolViewSize;
                destDocument.BoardData.DrillTableLogic.SymbolSizeUnlocked =
                    srcDocument.BoardData.DrillTableLogic.SymbolSizeUnlocked;
                destDocument.BoardData.DrillTableLogic.SymbolLineStyle =
                    srcDocument.BoardData.DrillTableLogic.SymbolLineStyle?.Clone();
                destDocument.BoardData.DrillTableLogic.SymbolFontStyle =
                    srcDocument.BoardData.DrillTableLogic.SymbolFontStyle?.Clone();
                destDocument.BoardData.DrillTableLogic.Grouping =
                    new HashSet<DrillTableColumn>(srcDocument.BoardData.DrillTableLogic.Grouping);
            }
        }
    }

    /// <summary>
    /// Pushes the template's drill table logic into destDocument, with the same rule that both
    /// sides need BoardData and DrillTableLogic.
    /// </summary>
    public void ApplyDrillTableLogicDefaults(DrawingDocument destDocument)
    {
        CopyDrillTableLogicDefaults(defaultDocument, destDocument);
    }

    /// <summary>
    /// Both size getters read the template directly. They need Initialize to have run on a template
    /// whose BoardData has DrillTableLogic, or they throw NullReferenceException.
    /// </summary>
    public double GetDefaultDrillSymbolTableSize()
    {
        return defaultDocument.BoardData.DrillTableLogic.DefaultSymbolTableSize;
    }

    public double GetDefaultDrillSymbolViewSize()
    {
        return defaultDocument.BoardData.DrillTableLogic.DefaultSymbolViewSize;
    }

    /// <summary>
    /// For each item on destDocument's first page, takes the first item of the same ItemType on
    /// srcDocument's first page and copies its properties over; types found only in the source are
    /// ignored. When the source lacks a type, an engineering-default item is created and added to
    /// srcDocument's first page, so the source changes too. Drill table logic is copied first, even
    /// when the source has no pages.
    /// </summary>
    public void CopyPrimitivePropertiesOrDefaultsForDocument(DrawingDocument srcDocument, DrawingDocument destDocument)
    {
        CopyDrillTableLogicDefaults(srcDocument, destDocument);

        if (srcDocument.Pages.FirstOrDefault() != null)
        {
            // A page added here starts empty, so the loop below runs zero times and the
            // destination ends with one empty page.
            if (destDocument.Pages.Count == 0)
            {
                destDocument.Pages.Add(new DrawingDocumentPage(destDocument));
            }

            foreach (DrawingDocumentItem primitive in destDocument.Pages.FirstOrDefault().Items)
            {
                // Items are matched by type only. If the source page has two items of one type,
                // the first one found is used.
                DrawingDocumentItem srcPrimitive = srcDocument.Pages.FirstOrDefault().Items.FirstOrDefault(i => i.ItemType == primitive.ItemType);
                if (srcPrimitive == null)
                {
                    // The new item is bound to srcDocument and added to its first page before the
                    // copy. Example: an imported draft without a Table item gains an
                    // engineering-default Table, and the template's Table then takes those
                    // engineering values.
                    srcPrimitive = CreateDefaultPrimitive(primitive.ItemType, srcDocument);
                    srcDocument.Pages.FirstOrDefault().Items.Add(srcPrimitive);
                }

                CopyPrimitiveDefaults(primitive, srcPrimitive);
            }
        }
    }

    /// <summary>
    /// Sets up engineering defaults in three steps: system parameters through the document
    /// parameter service, then the fixed option values, then the line style presets. The options
    /// step creates DocumentOptions when it is null, and the line style step writes into
    /// DocumentOptions, so the line styles must come last.
    /// </summary>
    public void ApplyEngineeringDefaultsTgalbeVio(DrawingDocument document)
    {
        documentParameterService.AddSystemParametersTgalbeVio(document);
        ApplyEngineeringDefaultsOptionsTgalbeVio(document);
        AddDefaultLineStylesTgalbeVio(document);
    }

    /// <summary>
    /// Overwrites snapping, grid, sheet colors, zones, non-fitted component display, fonts,
    /// precisions, dual units, BOM settings and layer colors with fixed values, and creates the
    /// options object when it is missing. Options not assigned here, such as LineStyleSettings,
    /// keep their values. Lengths are given in millimetres and converted to points by the
    /// measurement units service.
    /// </summary>
    public void ApplyEngineeringDefaultsOptionsTgalbeVio(DrawingDocument document)
    {
        if (document.DocumentOptions == null)
        {
            document.DocumentOptions = new DrawingDocumentOptions();
        }
        // Every snap mode is switched on, and the grid is shown.
        document.DocumentOptions.SnapToGrid = true;
        document.DocumentOptions.SnapEnabled = true;
        document.DocumentOptions.SnapToVisible = true;
        document.DocumentOptions.SnapToVertices = true;
        document.DocumentOptions.SnapToLineCenters = true;
        document.DocumentOptions.SnapToCircleCenters = true;
        document.DocumentOptions.SnapToPrimitiveBoundaries = true;
        document.DocumentOptions.SnapToComponentReferences = true;
        document.DocumentOptions.GridVisible = true;
        // The grid size is 1 mm converted to points, with a multiplier of 10. The snapping
        // distance is 3 mm converted to points, with a multiplier of 0.
        document.DocumentOptions.GridSize = measurementUnitsService.MmsToPoints(1);
        document.DocumentOptions.GridMultiplier = 10;
        document.DocumentOptions.GridColor = Color.FromRgb(250, 192, 143);
        document.DocumentOptions.SnappingDistance = measurementUnitsService.MmsToPoints(3);
        document.DocumentOptions.SnappingDistanceMultiplier = 0;
        document.DocumentOptions.Scale = new Scale(1, 1);
        document.DocumentOptions.SheetColor = Colors.White;
        document.DocumentOptions.BorderColor = Colors.Black;
        document.DocumentOptions.ZoneOrigin = ZoneOrigin.TopLeft;
        document.DocumentOptions.ZoneLetterPosition = ZoneLetterPosition.Columns;
        document.DocumentOptions.IterateZonesAcrossSheets = false;

        document.DocumentOptions.NonFittedComponentDisplayMode = NonFittedComponentDisplayMode.MeshBox;
        // Non-fitted components are drawn as a mesh box with red Ansi37 hatching over white: 0.14
        // mm hatch lines, spacing scale 3, no rotation.
        document.DocumentOptions.NonFittedComponentHatchingStyle = new FillStyle
        {
            Pattern = FillPattern.Ansi37,
            Color = Color.FromRgb(240, 0, 0),
            HatchBackColor = Colors.White,
            HatchSpacingScale = 3,
            Rotation = 0,
            HatchLineThickness = measurementUnitsService.MmsToPoints(0.14)
        };
        document.DocumentOptions.NonFittedFont = new FontStyle { FamilyName = "Arial", Size = 14 };
        document.DocumentOptions.NonFittedFontColor = Colors.Red;
        document.DocumentOptions.NonFittedFontMaxSize = 12;
        document.DocumentOptions.NonFittedFontMinSize = 5;
        document.DocumentOptions.NonFittedText = string.Empty;

        document.DocumentOptions.FontStyle = new FontStyle { FamilyName = "Arial", Size = 14 };

        // Primary values use 2 decimal places and their tolerances 3. Dual-unit values use 0 and
        // their tolerances 1. The separator is a dot, and the dual unit is mils.
        document.DocumentOptions.PrimaryNominalPrecision = 2;
        document.DocumentOptions.PrimaryTolerancePrecision = 3;
        document.DocumentOptions.DualNominalPrecision = 0;
        document.DocumentOptions.DualTolerancePrecision = 1;
        document.DocumentOptions.DecimalSeparator = ".";

        document.DocumentOptions.DualUnits = MeasurementSystem.Mils;
        document.DocumentOptions.BomDataSource = BomDataSource.Board;
        // BomGroupPattern takes the shared default pattern array directly. CopyDocumentOptions
        // later copies it with ToArray whenever it moves between documents.
        document.DocumentOptions.BomGroupPattern = BillOfMaterialsLogic.DefaultGroupPattern;

        // Each tuple pairs a layer goal type and a dielectric type with the fill for that pair.
        // Dielectric and NonConductive appear twice, once with Core and once with PrePreg, so an
        // entry is identified by the pair, not by the goal type alone. Hatched entries use 0.14 mm
        // lines converted by the static MeasurementUnitsConverter, with Ansi31 over a colored back
        // color.
        document.DocumentOptions.LayerColors = new Tuple<GoalType, DielectricType, FillStyle>[]
        {
            Tuple.Create(GoalType.PasteMask, DielectricType.NoDielectric, new FillStyle{
                Color = Color.FromRgb(149, 55, 52),
                Pattern = FillPattern.Solid
            }),
            Tuple.Create(GoalType.Legend, DielectricType.NoDielectric, new FillStyle{
                Color = Color.FromRgb(255, 0, 0),
                Pattern = FillPattern.Solid
            }),
            Tuple.Create(GoalType.SolderMask, DielectricType.NoDielectric, new FillStyle{
                Color = Color.FromRgb(1, 121, 1),
                Pattern = FillPattern.Solid
            }),
            Tuple.Create(GoalType.Signal, DielectricType.NoDielectric, new FillStyle{
                Color = Colors.Black,
                Pattern = FillPattern.Ansi31,
                HatchLineThickness = MeasurementUnitsConverter.MmsToPoints(0.14),
                HatchBackColor = Color.FromRgb(255, 198, 71),
                HatchSpacingScale = 3,
                Rotation = 0
            }),
            Tuple.Create(GoalType.Conductive, DielectricType.NoDielectric, new FillStyle{
                Color = Colors.Black,
                Pattern = FillPattern.Ansi31,
                HatchLineThickness = MeasurementUnitsConverter.MmsToPoints(0.14),
                HatchBackColor = Color.FromRgb(255, 198, 71),
                HatchSpacingScale = 3,
                Rotation = 0
            }),
            Tuple.Create(GoalType.InternalPlane, DielectricType.NoDielectric, new FillStyle{
                Color = Colors.Black,
                Pattern = FillPattern.Ansi31,
                HatchLineThickness = MeasurementUnitsConverter.MmsToPoints(0.14),
                HatchBackColor = Color.FromRgb(200, 140, 2),
                HatchSpacingScale = 3,
                Rotation = 0
            }),
            Tuple.Create(GoalType.Dielectric, DielectricType.Core, new FillStyle{
                Color = Color.FromRgb(215, 227, 188),
                Pattern = FillPattern.Solid
            }),
            Tuple.Create(GoalType.Dielectric, DielectricType.PrePreg, new FillStyle{
                Color = Color.FromRgb(195, 214, 155),
                Pattern = FillPattern.Solid
            }),
            Tuple.Create(GoalType.Stiffener, DielectricType.Core, new FillStyle{
                Color = Colors.Black,
                Pattern = FillPattern.Ansi31,
                HatchLineThickness = MeasurementUnitsConverter.MmsToPoints(0.14),
                HatchBackColor = Color.FromRgb(191, 156, 123),
                HatchSpacingScale = 3,
                Rotation = 0
            }),
            Tuple.Create(GoalType.Adhesive, DielectricType.PrePreg, new FillStyle{
                Color = Colors.Black,
                Pattern = FillPattern.Ansi31,
                HatchLineThickness = MeasurementUnitsConverter.MmsToPoints(0.14),
                HatchBackColor = Color.FromRgb(132, 126, 126),
                HatchSpacingScale = 3,
                Rotation = 0
            }),
            Tuple.Create(GoalType.Plating, DielectricType.NoDielectric, new FillStyle{
                Color = Color.FromRgb(171, 121, 72),
                Pattern = FillPattern.Solid
            }),
            Tuple.Create(GoalType.Misc, DielectricType.NoDielectric, new FillStyle{
                Color = Color.FromRgb(187, 187, 187),
                Pattern = FillPattern.Solid
            }),
            Tuple.Create(GoalType.NonConductive, DielectricType.Core, new FillStyle{
                Color = Color.FromRgb(215, 227, 188),
                Pattern = FillPattern.Solid
            }),
            Tuple.Create(GoalType.NonConductive, DielectricType.PrePreg, new FillStyle{
                Color = Color.FromRgb(195, 214, 155),
                Pattern = FillPattern.Solid
            })
        };
        // The layer stack logic is filled from the template's layer colors, not from the array
        // assigned just above. When Initialize calls this for the template itself, the two are the
        // same array. For any other document, such as a draft, the logic gets whatever colors the
        // template holds at that moment, which ImportFromDraftDocument may have replaced. It
        // requires document.BoardData and an initialized defaultDocument.
        var layerStackLogic = document.BoardData.LayerStackLogic;
        foreach (Tuple<GoalType, DielectricType, FillStyle> layerColor in defaultDocument.DocumentOptions.LayerColors)
        {
            // SetPatternData is keyed by goal type and dielectric type, so each tuple sets the
            // pattern for one pair. Later tuples with the same pair would replace earlier ones.
            layerStackLogic.SetPatternData(layerColor.Item1, layerColor.Item2,
                new LayerStackLogic.PatternData(layerColor.Item3));
        }
    }

    /// <summary>
    /// Returns a new settings object on each call, so documents don't share preset lists.
    /// Thicknesses are given in millimetres and converted to points. The Id values match the
    /// ThicknessPresetId and DashPatternPresetId numbers used by the line styles in this class; for
    /// example, Id 1 is Normal at 0.2 mm, Id 2 is Thick at 0.5 mm, and Id 0 is Thin at 0.1 mm.
    /// </summary>
    public LineStyleSettings GetEngineeringDefaultsLineStyleSettings()
    {
        var lineStyleSettings = new LineStyleSettings();

        lineStyleSettings.ThicknessPresets = new List<LineThicknessPreset>
        {
            new LineThicknessPreset { Id = 0, Name = "Thin", Thickness = measurementUnitsService.MmsToPoints(0.1) },
            new LineThicknessPreset { Id = 1, Name = "Normal", Thickness = measurementUnitsService.MmsToPoints(0.2) },
            new LineThicknessPreset { Id = 2, Name = "Thick", Thickness = measurementUnitsService.MmsToPoints(0.5) },
            new LineThicknessPreset { Id = 3, Name = "Thick(2)", Thickness = measurementUnitsService.MmsToPoints(1) },
            new LineThicknessPreset { Id = 4, Name = "Thick(3)", Thickness = measurementUnitsService.MmsToPoints(2) },
            new LineThicknessPreset { Id = 5, Name = "Thick(4)", Thickness = measurementUnitsService.MmsToPoints(3) },
            new LineThicknessPreset { Id = 6, Name = "Thick(5)", Thickness = measurementUnitsService.MmsToPoints(4) }
        };

        // Solid is the only preset with a null pattern. Every dash preset here is flagged
        // IsSystem, and the line styles in this class use Id 0, Solid.
        lineStyleSettings.DashPatternPresets = new List<LineDashPatternPreset>
        {
            new LineDashPatternPreset { Id = 0, Name = "Solid", DashPattern = null, IsSystem = true },
            new LineDashPatternPreset { Id = 1, Name = "Dashed", DashPattern = new double[] { 2.5, 1.25 }, IsSystem = true },
            new LineDashPatternPreset { Id = 2, Name = "Phantom", DashPattern = new double[] { 12.5, 2.5, 2.5, 2.5, 2.5, 2.5 }, IsSystem = true },
            new LineDashPatternPreset { Id = 3, Name = "Chain", DashPattern = new double[] { 12.5, 2.5, 2.5, 2.5 }, IsSystem = true },
            new LineDashPatternPreset { Id = 4, Name = "Center", DashPattern = new double[] { 30, 2.5, 2.5, 2.5}, IsSystem = true },
            new LineDashPatternPreset { Id = 5, Name = "Stitch", DashPattern = new double[] { 1, 1.25 }, IsSystem = true },
        };

        return lineStyleSettings;
    }

    /// <summary>
    /// Replaces the document's line style presets with the engineering set, dropping any presets
    /// the document had. DocumentOptions must exist, which ApplyEngineeringDefaultsOptionsTgalbeVio
    /// ensures when it runs first.
    /// </summary>
    private void AddDefaultLineStylesTgalbeVio(DrawingDocument document)
    {
        var lineStyleSettings = GetEngineeringDefaultsLineStyleSettings();

        document.DocumentOptions.LineStyleSettings = lineStyleSettings;
    }

    /// <summary>
    /// Copies the default-relevant settings of defaultPrimitive onto primitive, dispatching on
    /// primitive's ItemType; the first argument is the target. Both items must be of the class that
    /// matches the type: the early cases use as, so a mismatch fails inside the helper on null, and
    /// the later cases fail at the cast. CommentsThread has an empty case, so its items are left as
    /// they are.
    /// </summary>
    private void CopyPrimitiveDefaults(DrawingDocumentItem primitive, DrawingDocumentItem defaultPrimitive)
    {
        switch (primitive.ItemType)
        {
            case DrawingDocumentItemType.Arc:
                CopyArcPrimitiveDefaults(primitive as ArcDocumentItem, defaultPrimitive as ArcDocumentItem);
                break;

            case DrawingDocumentItemType.Region:
                CopyRegionPrimitiveDefaults(primitive as RegionDocumentItem, defaultPrimitive as RegionDocumentItem);
                break;

            case DrawingDocumentItemType.Line:
                CopyLinePrimitiveDefaults(primitive as LineDocumentItem, defaultPrimitive as LineDocumentItem);
                break;

            case DrawingDocumentItemType.Text:
                CopyTextPrimitiveDefaults(primitive as TextDocumentItem, defaultPrimitive as TextDocumentItem);
                break;

            case DrawingDocumentItemType.Rectangle:
                CopyRectanglePrimitiveDefaults(primitive as RectangleDocumentItem,
                    defaultPrimitive as RectangleDocumentItem);
                break;

            case DrawingDocumentItemType.Picture:
                CopyPicturePrimitiveDefaults(primitive as PictureDocumentItem, defaultPrimitive as PictureDocumentItem);
                break;

            case DrawingDocumentItemType.Circle:
                CopyCirclePrimitiveDefaults(primitive as CircleDocumentItem, defaultPrimitive as CircleDocumentItem);
                break;

            case DrawingDocumentItemType.Note:
                CopyNotePrimitiveDefaults(primitive as NoteDocumentItem, defaultPrimitive as NoteDocumentItem);
                break;

            case DrawingDocumentItemType.Callout:
                CopyCalloutPrimitiveDefaults(primitive as CalloutDocumentItem, defaultPrimitive as CalloutDocumentItem);
                break;

            case DrawingDocumentItemType.LinearDimension:
                CopyLinearDimensionPrimitiveDefaults(primitive as LinearDimensionDocumentItem,
                    defaultPrimitive as LinearDimensionDocumentItem);
                break;

            case DrawingDocumentItemType.RadialDimension:
                CopyRadialDimensionPrimitiveDefaults((RadialDimensionDocumentItem)primitive,
                    (RadialDimensionDocumentItem)defaultPrimitive);
                break;

            case DrawingDocumentItemType.DiametralDimension:
                CopyDiametralDimensionPrimitiveDefaults((DiametralDimensionDocumentItem)primitive,
                    (DiametralDimensionDocumentItem)defaultPrimitive);
                break;

            case DrawingDocumentItemType.AngularDimension:
                CopyAngularDimensionPrimitiveDefaults((AngularDimensionDocumentItem)primitive,
                    (AngularDimensionDocumentItem)defaultPrimitive);
                break;

            // Drill table, drill view, legend and table items copy their settings as one state
            // object, read with GetState from the default and written with SetState to the target.
            case DrawingDocumentItemType.DrillTable:
                ((DrillTableBoardView)primitive).SetState(((DrillTableBoardView)defaultPrimitive).GetState());
                break;

            case DrawingDocumentItemType.BoardDrillView:
                ((DrillViewView)primitive).SetState(((DrillViewView)defaultPrimitive).GetState());
                break;

            case DrawingDocumentItemType.LayerStackLegend:
                ((LayerStackLegendView)primitive).SetState(((LayerStackLegendView)defaultPrimitive).GetState());
                break;

            // After the state copy, the current variation is reset to the no-variants selection
            // under the default variant's name, so a copied default never carries a variant choice
            // from the template.
            case DrawingDocumentItemType.BillOfMaterials:
                ((BillOfMaterialsView)primitive).SetState(((BillOfMaterialsView)defaultPrimitive).GetState());
                ((BillOfMaterialsView)primitive).CurrentVariation = new BillOfMaterialsView.VariationKind(BillOfMaterialsView.VariantSelectionType.NoVariants, Variant.Default.Name);
                break;

            case DrawingDocumentItemType.BoardAssemblyView:
                CopyBoardAssemblyViewPrimitiveDefaults((BoardAssemblyView)primitive, (BoardAssemblyView)defaultPrimitive);
                break;

            case DrawingDocumentItemType.BoardProjectionView:
                CopyBoardProjectionViewPrimitiveDefaults((BoardProjectionView)primitive,
                    (BoardProjectionView)defaultPrimitive);
                break;

            case DrawingDocumentItemType.BoardFabricationView:
                CopyBoardFabricationViewPrimitiveDefaults((BoardFabricationView)primitive,
                    (BoardFabricationView)defaultPrimitive);
                break;

            case DrawingDocumentItemType.BoardDetailView:
                CopyBoardDetailViewPrimitiveDefaults((BoardDetailView)primitive, (BoardDetailView)defaultPrimitive);
                break;

            case DrawingDocumentItemType.ComponentView:
                CopyComponentViewPrimitiveDefaults((ComponentView)primitive, (ComponentView)defaultPrimitive);
                break;

            case DrawingDocumentItemType.HarnessComponentView:
                CopyHarnessComponentViewPrimitiveDefaults((HarnessComponentView)primitive, (HarnessComponentView)defaultPrimitive);
                break;

            case DrawingDocumentItemType.BoardSectionView:
                CopyBoardSectionViewPrimitiveDefaults((BoardSectionView)primitive, (BoardSectionView)defaultPrimitive);
                break;

            case DrawingDocumentItemType.MbaSectionView:
                CopyMbaSectionViewPrimitiveDefaults((MbaSectionView)primitive, (MbaSectionView)defaultPrimitive);
                break;

            case DrawingDocumentItemType.OrdinateDimensions:
                CopyOrdinateDimensionPrimitiveDefaults((OrdinateDimensionsItem)primitive,
                    (OrdinateDimensionsItem)defaultPrimitive);
                break;

            case DrawingDocumentItemType.Table:
                ((TableItem)primitive).SetState(((TableItem)defaultPrimitive).GetState());
                break;

            // These four item types copy themselves. The call runs on the default item and CopyTo
            // receives the target, which is the reverse of the argument order used by the helper
            // methods in this switch.
            case DrawingDocumentItemType.SurfaceFinish:
                ((SurfaceFinishDocumentItem)defaultPrimitive).CopyTo((SurfaceFinishDocumentItem)primitive);
                break;

            case DrawingDocumentItemType.DatumFeature:
                ((DatumFeatureDocumentItem)defaultPrimitive).CopyTo((DatumFeatureDocumentItem)primitive);
                break;

            case DrawingDocumentItemType.FeatureControlFrame:
                ((FeatureControlFrameDocumentItem)defaultPrimitive).CopyTo((FeatureControlFrameDocumentItem)primitive);
                break;

            case DrawingDocumentItemType.CenterMark:
                ((CenterMarkDocumentItem)defaultPrimitive).CopyTo((CenterMarkDocumentItem)primitive);
                break;

            case DrawingDocumentItemType.BoardRegionView:
                CopyBoardRegionViewPrimitiveDefaults((BoardRegionView)primitive, (BoardRegionView)defaultPrimitive);
                break;

            case DrawingDocumentItemType.BoardRealisticView:
                CopyBoardRealisticViewPrimitiveDefaults((BoardRealisticView)primitive,
                    (BoardRealisticView)defaultPrimitive);
                break;

            case DrawingDocumentItemType.TransmissionLineTable:
                CopyTransmissionLineTablePrimitiveDefaults((TransmissionLineTable)primitive,
                    (TransmissionLineTable)defaultPrimitive);
                break;

            case DrawingDocumentItemType.AxisScale:
                CopyAxisScalePrimitiveDefaults(primitive as AxisScaleDocumentItem,
                    defaultPrimitive as AxisScaleDocumentItem);
                break;

            case DrawingDocumentItemType.CounterHole:
                CopyCounterHoleViewPrimitiveDefaults(primitive as CounterHoleView,
                    defaultPrimitive as CounterHoleView);
                break;
            case DrawingDocumentItemType.ViaTypeView:
                CopyViaTypeViewPrimitiveDefaults(primitive as ViaTypeView,
                    defaultPrimitive as ViaTypeView);
                break;
            case DrawingDocumentItemType.WiringList:
                CopyWiringListPrimitiveDefaults(primitive as WiringList,
                    defaultPrimitive as WiringList);
                break;
            case DrawingDocumentItemType.ConnectionTable:
                CopyConnectionTablePrimitiveDefaults(primitive as ConnectionTable,
                    defaultPrimitive as ConnectionTable);
                break;
            case DrawingDocumentItemType.WiringDiagramView:
                CopyWiringDiagramPrimitiveDefaults(primitive as WiringDiagramView,
                    defaultPrimitive as WiringDiagramView);
                break;
            case DrawingDocumentItemType.LayoutDrawingView:
                CopyLayoutDrawingPrimitiveDefaults(primitive as LayoutDrawingView,
                    defaultPrimitive as LayoutDrawingView);
                break;
            case DrawingDocumentItemType.MbaView:
                CopyMbaViewPrimitiveDefaults(primitive as MbaView,
                    defaultPrimitive as MbaView);
                break;

            case DrawingDocumentItemType.CommentsThread:
                break;

            default:
                // Every item type on the default page needs a case here, CommentsThread included,
                // or copying throws. A type added to AddEngineeringPrimitivesTgalbeVio must be
                // added here as well.
                throw new Exception();
        }
    }

    /// <summary>
    /// Copies geometry as well as style: centre, radius and both angles come from the default. The
    /// line style is cloned, so editing the target's style doesn't reach the template. The
    /// default's LineStyle must not be null, since it is cloned without a check.
    /// </summary>
    private void CopyArcPrimitiveDefaults(ArcDocumentItem primitive, ArcDocumentItem defaultPrimitive)
    {
        primitive.StartAngle = defaultPrimitive.StartAngle;
        primitive.EndAngle = defaultPrimitive.EndAngle;
        primitive.CenterPoint = defaultPrimitive.CenterPoint;
        primitive.Radius = defaultPrimitive.Radius;
        primitive.LineStyle = defaultPrimitive.LineStyle.Clone();
    }

    /// <summary>
    /// Only the two styles are copied, both cloned; the region's outline geometry stays as it was.
    /// </summary>
    private void CopyRegionPrimitiveDefaults(RegionDocumentItem primitive, RegionDocumentItem defaultPrimitive)
    {
        primitive.LineStyle = defaultPrimitive.LineStyle.Clone();
        primitive.FillStyle = defaultPrimitive.FillStyle.Clone();
    }

    /// <summary>
    /// Start and end points are copied together with the cloned style. Under the engineering
    /// values, both points are at the origin.
    /// </summary>
    private void CopyLinePrimitiveDefaults(LineDocumentItem primitive, LineDocumentItem defaultPrimitive)
    {
        primitive.StartPoint = defaultPrimitive.StartPoint;
        primitive.EndPoint = defaultPrimitive.EndPoint;
        primitive.LineStyle = defaultPrimitive.LineStyle.Clone();
    }

    /// <summary>
    /// Copies the text content, box, color, font, alignment, rotation and clipping flag. FillStyle
    /// is cloned through ?., so a null fill on the default gives the target a null fill. Font is
    /// cloned without a check and must not be null on the default.
    /// </summary>
    private void CopyTextPrimitiveDefaults(TextDocumentItem primitive, TextDocumentItem defaultPrimitive)
    {
        primitive.Rect = defaultPrimitive.Rect;
        primitive.Color = defaultPrimitive.Color;
        primitive.Text = defaultPrimitive.Text;
        primitive.Font = defaultPrimitive.Font.Clone();
        primitive.UseDocumentFont = defaultPrimitive.UseDocumentFont;
        primitive.HorizontalAlignment = defaultPrimitive.HorizontalAlignment;
        primitive.VerticalAlignment = defaultPrimitive.VerticalAlignment;
        primitive.Rotation = defaultPrimitive.Rotation;
        primitive.ClipToBounds = defaultPrimitive.ClipToBounds;
        primitive.FillStyle = defaultPrimitive.FillStyle?.Clone();
    }

    /// <summary>
    /// When the default's FillStyle is null, the target keeps its own fill instead of being
    /// cleared; text items, by contrast, take the null.
    /// </summary>
    private void CopyRectanglePrimitiveDefaults(RectangleDocumentItem primitive, RectangleDocumentItem defaultPrimitive)
    {
        primitive.Rect = defaultPrimitive.Rect;
        primitive.LineStyle = defaultPrimitive.LineStyle.Clone();
        if (defaultPrimitive.FillStyle != null)
        {
            primitive.FillStyle = defaultPrimitive.FillStyle.Clone();
        }
    }

    /// <summary>
    /// Copies only the box, the aspect-ratio flag and the rotation; no other picture property is
    /// copied.
    /// </summary>
    private void CopyPicturePrimitiveDefaults(PictureDocumentItem primitive, PictureDocumentItem defaultPrimitive)
    {
        primitive.Rect = defaultPrimitive.Rect;
        primitive.MaintainAspectRatio = defaultPrimitive.MaintainAspectRatio;
        primitive.Rotation = defaultPrimitive.Rotation;
    }

    /// <summary>
    /// Same null-fill rule as the rectangle copy: a missing default fill leaves the target's fill
    /// as it was.
    /// </summary>
    private void CopyCirclePrimitiveDefaults(CircleDocumentItem primitive, CircleDocumentItem defaultPrimitive)
    {
        primitive.Center = defaultPrimitive.Center;
        primitive.Radius = defaultPrimitive.Radius;
        primitive.LineStyle = defaultPrimitive.LineStyle.Clone();
        if (defaultPrimitive.FillStyle != null)
        {
            primitive.FillStyle = defaultPrimitive.FillStyle.Clone();
        }
    }

    /// <summary>
    /// The title's settings are copied as one internal data object. The element list is cleared and
    /// refilled with clones of the default's elements, so the target ends with exactly the
    /// default's elements, for example the three sample elements from the engineering values.
    /// SelectedElement is not copied.
    /// </summary>
    private void CopyNotePrimitiveDefaults(NoteDocumentItem primitive, NoteDocumentItem defaultPrimitive)
    {
        primitive.Title.SetInternalData(defaultPrimitive.Title.GetInternalData());
        primitive.ElementTextColor = defaultPrimitive.ElementTextColor;
        primitive.ElementFont = defaultPrimitive.ElementFont.Clone();
        primitive.UseDocumentFontForElements = defaultPrimitive.UseDocumentFontForElements;
        primitive.VerticalSpacing = defaultPrimitive.VerticalSpacing;
        primitive.HorizontalSpacing = defaultPrimitive.HorizontalSpacing;
        primitive.Width = defaultPrimitive.Width;
        primitive.Elements.Clear();
        foreach (NoteElementItem element in defaultPrimitive.Elements)
        {
            primitive.Elements.Add(element.Clone());
        }
    }

    /// <summary>
    /// Copies style, symbol, prefix and border settings. It then copies the text source of the
    /// first target anchor only, and only when both callouts have at least one anchor; anchor
    /// positions and any further anchors stay unchanged. Example: a placed callout keeps its anchor
    /// point, while its first source takes the default's SourceType and CustomText, which is
    /// CustomText and ? under the engineering values.
    /// </summary>
    private void CopyCalloutPrimitiveDefaults(CalloutDocumentItem primitive, CalloutDocumentItem defaultPrimitive)
    {
        primitive.ArrowStyle = defaultPrimitive.ArrowStyle.Clone();
        primitive.ElbowLength = defaultPrimitive.ElbowLength;
        primitive.ElbowPosition = defaultPrimitive.ElbowPosition;
        primitive.ElbowStyle = defaultPrimitive.ElbowStyle;
        primitive.FontStyle = defaultPrimitive.FontStyle.Clone();
        primitive.LineStyle = defaultPrimitive.LineStyle.Clone();
        primitive.BorderLineStyle = defaultPrimitive.BorderLineStyle.Clone();
        primitive.BackgroundColor = defaultPrimitive.BackgroundColor;
        primitive.TextColor = defaultPrimitive.TextColor;
        primitive.UseDocumentFont = defaultPrimitive.UseDocumentFont;
        primitive.Symbol = defaultPrimitive.Symbol;
        primitive.SymbolContour = defaultPrimitive.SymbolContour;
        primitive.Prefix = defaultPrimitive.Prefix;
        primitive.BorderAutoSize = defaultPrimitive.BorderAutoSize;
        primitive.BorderWidth = defaultPrimitive.BorderWidth;
        primitive.BorderHeight = defaultPrimitive.BorderHeight;

        if (primitive.TargetAnchors?.Anchors.Any() == true)
        {
            if (defaultPrimitive.TargetAnchors?.Anchors.Any() == true)
            {
                // fromSource is the target callout's source and toSource the default's, so each
                // assignment below copies from toSource into fromSource.
                var fromSource = primitive.TargetAnchors.GetSource(0);
                var toSource = defaultPrimitive.TargetAnchors.GetSource(0);
                fromSource.BorderStyle = toSource.BorderStyle;
                fromSource.ComponentParameter = toSource.ComponentParameter;
                fromSource.CustomText = toSource.CustomText;
                fromSource.NoteElementId = toSource.NoteElementId;
                fromSource.SourceType = toSource.SourceType;
                fromSource.SymbolReference = toSource.SymbolReference;
                fromSource.TextAboveLine = toSource.TextAboveLine;
                fromSource.TextAboveReference = toSource.TextAboveReference;
                fromSource.TextBelowLine = toSource.TextBelowLine;
                fromSource.TextBelowReference = toSource.TextBelowReference;
            }
        }
    }

    /// <summary>
    /// Shared by every dimension copy below. All five styles are cloned. The override flag and the
    /// overridden value are copied as well, so when the default has IsValueOverridden set, each
    /// dimension that takes the defaults gets the same overridden value. Units are not copied here;
    /// each subtype that has them copies them itself.
    /// </summary>
    private void CopyDimensionBasePrimitiveDefaults(DimensionDocumentItemBase primitive,
        DimensionDocumentItemBase defaultPrimitive)
    {
        primitive.ArrowStyle = defaultPrimitive.ArrowStyle.Clone();
        primitive.DimensionLineStyle = defaultPrimitive.DimensionLineStyle.Clone();
        primitive.ExtensionLineStyle = defaultPrimitive.ExtensionLineStyle.Clone();
        primitive.FontStyle = defaultPrimitive.FontStyle.Clone();
        primitive.ToleranceFontStyle = defaultPrimitive.ToleranceFontStyle.Clone();
        primitive.IsValueOverridden = defaultPrimitive.IsValueOverridden;
        primitive.NegativeTolerance = defaultPrimitive.NegativeTolerance;
        primitive.OverriddenValue = defaultPrimitive.OverriddenValue;
        primitive.PositiveTolerance = defaultPrimitive.PositiveTolerance;
        primitive.ShowUnitNames = defaultPrimitive.ShowUnitNames;
        primitive.TextPrefix = defaultPrimitive.TextPrefix;
        primitive.TextSuffix = defaultPrimitive.TextSuffix;
        primitive.TolerancePrecision = defaultPrimitive.TolerancePrecision;
        primitive.ToleranceType = defaultPrimitive.ToleranceType;
        primitive.ValuePrecision = defaultPrimitive.ValuePrecision;
        primitive.ExtensionLinesGap = defaultPrimitive.ExtensionLinesGap;
        primitive.ExtensionLinesOffset = defaultPrimitive.ExtensionLinesOffset;
        primitive.UseDocumentFont = defaultPrimitive.UseDocumentFont;
        primitive.TextColor = defaultPrimitive.TextColor;
        primitive.ToleranceUseDocumentFont = defaultPrimitive.ToleranceUseDocumentFont;
        primitive.ToleranceTextColor = defaultPrimitive.ToleranceTextColor;
        primitive.ShowDualUnits = defaultPrimitive.ShowDualUnits;
        primitive.DualUnits = defaultPrimitive.DualUnits;
        primitive.DualValuePrecision = defaultPrimitive.DualValuePrecision;
        primitive.DualTolerancePrecision = defaultPrimitive.DualTolerancePrecision;
        primitive.UseDocumentDualUnits = defaultPrimitive.UseDocumentDualUnits;
        primitive.UseDocumentUnits = defaultPrimitive.UseDocumentUnits;
    }

    /// <summary>
    /// Runs the shared dimension copy first, then copies the linear-only arrow and text placement,
    /// extension direction, units and additional text.
    /// </summary>
    private void CopyLinearDimensionPrimitiveDefaults(LinearDimensionDocumentItem primitive,
        LinearDimensionDocumentItem defaultPrimitive)
    {
        CopyDimensionBasePrimitiveDefaults(primitive, defaultPrimitive);
        primitive.ArrowPosition = defaultPrimitive.ArrowPosition;
        primitive.ExtensionsDirection = defaultPrimitive.ExtensionsDirection;
        primitive.TextPosition = defaultPrimitive.TextPosition;
        primitive.Units = defaultPrimitive.Units;
        primitive.ShowAdditionalText = defaultPrimitive.ShowAdditionalText;
        primitive.AdditionalText = defaultPrimitive.AdditionalText;
    }

    /// <summary>
    /// The radial and diametral copies run the same steps on their own types: the shared dimension
    /// copy, then additional text, arrow and text position, and units.
    /// </summary>
    private void CopyRadialDimensionPrimitiveDefaults(RadialDimensionDocumentItem primitive,
        RadialDimensionDocumentItem defaultPrimitive)
    {
        CopyDimensionBasePrimitiveDefaults(primitive, defaultPrimitive);
        primitive.ShowAdditionalText = defaultPrimitive.ShowAdditionalText;
        primitive.AdditionalText = defaultPrimitive.AdditionalText;
        primitive.ArrowPosition = defaultPrimitive.ArrowPosition;
        primitive.TextPosition = defaultPrimitive.TextPosition;
        primitive.Units = defaultPrimitive.Units;
    }

    private void CopyDiametralDimensionPrimitiveDefaults(DiametralDimensionDocumentItem primitive,
        DiametralDimensionDocumentItem defaultPrimitive)
    {
        CopyDimensionBasePrimitiveDefaults(primitive, defaultPrimitive);
        primitive.ShowAdditionalText = defaultPrimitive.ShowAdditionalText;
        primitive.AdditionalText = defaultPrimitive.AdditionalText;
        primitive.ArrowPosition = defaultPrimitive.ArrowPosition;
        primitive.TextPosition = defaultPrimitive.TextPosition;
        primitive.Units = defaultPrimitive.Units;
    }

    /// <summary>
    /// The ordinate copy adds zero-line length and direction and the transition value.
    /// ZeroDimensionAnchor is copied as a reference, and its engineering value is null.
    /// </summary>
    private void CopyOrdinateDimensionPrimitiveDefaults(OrdinateDimensionsItem primitive,
        OrdinateDimensionsItem defaultPrimitive)
    {
        CopyDimensionBasePrimitiveDefaults(primitive, defaultPrimitive);
        primitive.ZeroLineLength = defaultPrimitive.ZeroLineLength;
        primitive.ZeroLineDirection = defaultPrimitive.ZeroLineDirection;
        primitive.ZeroDimensionAnchor = defaultPrimitive.ZeroDimensionAnchor;
        primitive.ExtentionLineTextTransition = defaultPrimitive.ExtentionLineTextTransition;
        primitive.Units = defaultPrimitive.Units;
    }

    /// <summary>
    /// Only the arrow and elbow positions are added to the shared dimension copy; no Units value is
    /// copied for angular dimensions.
    /// </summary>
    private void CopyAngularDimensionPrimitiveDefaults(AngularDimensionDocumentItem primitive,
        AngularDimensionDocumentItem defaultPrimitive)
    {
        CopyDimensionBasePrimitiveDefaults(primitive, defaultPrimitive);
        primitive.ArrowPosition = defaultPrimitive.ArrowPosition;
        primitive.ElbowPosition = defaultPrimitive.ElbowPosition;
    }

    /// <summary>
    /// Starting point of every board view copy. It copies the internal data first, then position, a
    /// cloned scale, rotation, custom scale settings and alignment. Because these assignments come
    /// after SetInternalData, they take effect last for any value the internal data also sets.
    /// Scale must not be null on the default, since it is cloned without a check.
    /// </summary>
    private void CopyBoardViewBasePrimitiveDefaults(BoardViewBase primitive, BoardViewBase defaultPrimitive)
    {
        primitive.SetInternalData(defaultPrimitive.GetInternalData());
        primitive.Location = new Point(defaultPrimitive.Location.X, defaultPrimitive.Location.Y);
        primitive.Scale = defaultPrimitive.Scale.Clone();
        primitive.Rotation = defaultPrimitive.Rotation;
        primitive.UseCustomScale = defaultPrimitive.UseCustomScale;
        primitive.CustomScale = defaultPrimitive.CustomScale;
        primitive.VerticalAlignment = defaultPrimitive.VerticalAlignment;
        primitive.HorizontalAlignment = defaultPrimitive.HorizontalAlignment;
    }

    /// <summary>
    /// The display settings are rebuilt as a new object instead of shared. Its font is cloned, and
    /// Variant is forced to the default variant's name, so a copied default never selects a
    /// particular variant.
    /// </summary>
    private void CopyBoardAssemblyViewPrimitiveDefaults(BoardAssemblyView primitive, BoardAssemblyView defaultPrimitive)
    {
        CopyBoardViewBasePrimitiveDefaults(primitive, defaultPrimitive);
        primitive.ViewSide = defaultPrimitive.ViewSide;
        primitive.UseProjection = defaultPrimitive.UseProjection;
        primitive.BoardShapeLineStyle = defaultPrimitive.BoardShapeLineStyle.Clone();
        primitive.ComponentLineStyle = defaultPrimitive.ComponentLineStyle.Clone();
        primitive.HoleDisplayMode = defaultPrimitive.HoleDisplayMode;
        primitive.MinimumHoleDiameter = defaultPrimitive.MinimumHoleDiameter;
        primitive.SilkScreenDisplayMode = defaultPrimitive.SilkScreenDisplayMode;
        primitive.SilkScreenColor = defaultPrimitive.SilkScreenColor;
        primitive.ShowNoBom = defaultPrimitive.ShowNoBom;
        primitive.BondWiresDisplayMode = defaultPrimitive.BondWiresDisplayMode;

        primitive.ViewComponentDisplaySettings = new ViewComponentDisplaySettings
        {
            MinAutoFitFontSize = defaultPrimitive.ViewComponentDisplaySettings.MinAutoFitFontSize,
            MaxAutoFitFontSize = defaultPrimitive.ViewComponentDisplaySettings.MaxAutoFitFontSize,
            FontStyle = defaultPrimitive.ViewComponentDisplaySettings.FontStyle.Clone(),
            ComponentCaptionSource = defaultPrimitive.ViewComponentDisplaySettings.ComponentCaptionSource,
            ShowTopology = defaultPrimitive.ViewComponentDisplaySettings.ShowTopology,
            TopologyColor = defaultPrimitive.ViewComponentDisplaySettings.TopologyColor,
            ShowSmdPads = defaultPrimitive.ViewComponentDisplaySettings.ShowSmdPads,
            SmdPadsColor = defaultPrimitive.ViewComponentDisplaySettings.SmdPadsColor,
            ShowThroughHolePads = defaultPrimitive.ViewComponentDisplaySettings.ShowThroughHolePads,
            ThroughHolePadsColor = defaultPrimitive.ViewComponentDisplaySettings.ThroughHolePadsColor,
            ShowMask = defaultPrimitive.ViewComponentDisplaySettings.ShowMask,
            MaskColor = defaultPrimitive.ViewComponentDisplaySettings.MaskColor,
            ShowPaste = defaultPrimitive.ViewComponentDisplaySettings.ShowPaste,
            PasteColor = defaultPrimitive.ViewComponentDisplaySettings.PasteColor,
            UseDocumentFontForDesignators = defaultPrimitive.ViewComponentDisplaySettings.UseDocumentFontForDesignators,
            Variant = Variant.Default.Name
        };
    }

    /// <summary>
    /// Copies side, cloned outline style and the no-BOM flag. Variant is set to the default
    /// variant's name rather than copied.
    /// </summary>
    private void CopyBoardProjectionViewPrimitiveDefaults(BoardProjectionView primitive,
        BoardProjectionView defaultPrimitive)
    {
        CopyBoardViewBasePrimitiveDefaults(primitive, defaultPrimitive);
        primitive.ViewSide = defaultPrimitive.ViewSide;
        primitive.BoardShapeLineStyle = defaultPrimitive.BoardShapeLineStyle.Clone();
        primitive.ShowNoBom = defaultPrimitive.ShowNoBom;
        primitive.Variant = Variant.Default.Name;
    }

    /// <summary>
    /// Copies both layer identifiers, so the target refers to the same layer as the template: the
    /// top layer under the engineering values. The two line styles are cloned, and the drawing
    /// mode, polygon fill and color settings are copied as-is.
    /// </summary>
    private void CopyBoardFabricationViewPrimitiveDefaults(BoardFabricationView primitive,
        BoardFabricationView defaultPrimitive)
    {
        CopyBoardViewBasePrimitiveDefaults(primitive, defaultPrimitive);
        primitive.ViewSide = defaultPrimitive.ViewSide;
        primitive.DrawingMode = defaultPrimitive.DrawingMode;
        primitive.BoardShapeLineStyle = defaultPrimitive.BoardShapeLineStyle.Clone();
        primitive.LayerV6Id = defaultPrimitive.LayerV6Id;
        primitive.LayerV7Id = defaultPrimitive.LayerV7Id;
        primitive.PolygonFillMode = defaultPrimitive.PolygonFillMode;
        primitive.SimplifiedDrawingLineStyle = defaultPrimitive.SimplifiedDrawingLineStyle.Clone();
        primitive.FullDrawingColor = defaultPrimitive.FullDrawingColor;
        primitive.ShowOutOfBoardCopper = defaultPrimitive.ShowOutOfBoardCopper;
        primitive.UseDefaultLayerColor = defaultPrimitive.UseDefaultLayerColor;
        primitive.DefaultLayerColor = defaultPrimitive.DefaultLayerColor;
        primitive.BondWiresDisplayMode = defaultPrimitive.BondWiresDisplayMode;
    }

    /// <summary>
    /// Label and leader offset are copied as well, so new detail views start with the template's
    /// label, A under the engineering values, and its leader vector.
    /// </summary>
    private void CopyBoardDetailViewPrimitiveDefaults(BoardDetailView primitive, BoardDetailView defaultPrimitive)
    {
        CopyBoardViewBasePrimitiveDefaults(primitive, defaultPrimitive);
        primitive.Label = defaultPrimitive.Label;
        primitive.Leader = defaultPrimitive.Leader;
        primitive.DisplayMode = defaultPrimitive.DisplayMode;
        primitive.ConnectionLineStyle = defaultPrimitive.ConnectionLineStyle.Clone();
        primitive.DetailAreaBorderLineStyle = defaultPrimitive.DetailAreaBorderLineStyle.Clone();
        primitive.SourceAreaBorderLineStyle = defaultPrimitive.SourceAreaBorderLineStyle.Clone();
    }

    /// <summary>
    /// Works like the assembly view copy with fewer display settings. Topology, mask and paste
    /// fields are left at the new object's own values, and Variant is forced to the default name.
    /// </summary>
    private void CopyComponentViewPrimitiveDefaults(ComponentView primitive, ComponentView defaultPrimitive)
    {
        CopyBoardViewBasePrimitiveDefaults(primitive, defaultPrimitive);
        primitive.ViewSide = defaultPrimitive.ViewSide;
        primitive.BoardShapeLineStyle = defaultPrimitive.BoardShapeLineStyle.Clone();
        primitive.ComponentLineStyle = defaultPrimitive.ComponentLineStyle.Clone();
        primitive.DesignatorFontStyle = defaultPrimitive.DesignatorFontStyle.Clone();
        primitive.HoleDisplayMode = defaultPrimitive.HoleDisplayMode;
        primitive.MinimumHoleDiameter = defaultPrimitive.MinimumHoleDiameter;
        primitive.SilkScreenDisplayMode = defaultPrimitive.SilkScreenDisplayMode;
        primitive.DistanceToBoard = defaultPrimitive.DistanceToBoard;
        primitive.BondWiresDisplayMode = defaultPrimitive.BondWiresDisplayMode;
        primitive.ViewComponentDisplaySettings = new ViewComponentDisplaySettings
        {
            MinAutoFitFontSize = defaultPrimitive.ViewComponentDisplaySettings.MinAutoFitFontSize,
            MaxAutoFitFontSize = defaultPrimitive.ViewComponentDisplaySettings.MaxAutoFitFontSize,
            FontStyle = defaultPrimitive.ViewComponentDisplaySettings.FontStyle.Clone(),
            ComponentCaptionSource = defaultPrimitive.ViewComponentDisplaySettings.ComponentCaptionSource,
            ShowSmdPads = defaultPrimitive.ViewComponentDisplaySettings.ShowSmdPads,
            SmdPadsColor = defaultPrimitive.ViewComponentDisplaySettings.SmdPadsColor,
            ShowThroughHolePads = defaultPrimitive.ViewComponentDisplaySettings.ShowThroughHolePads,
            ThroughHolePadsColor = defaultPrimitive.ViewComponentDisplaySettings.ThroughHolePadsColor,
            UseDocumentFontForDesignators = defaultPrimitive.ViewComponentDisplaySettings.UseDocumentFontForDesignators,
            Variant = Variant.Default.Name
        };
    }

    /// <summary>
    /// Only the side and a cloned component line style are added to the shared view copy.
    /// </summary>
    private void CopyHarnessComponentViewPrimitiveDefaults(HarnessComponentView primitive, HarnessComponentView defaultPrimitive)
    {
        CopyBoardViewBasePrimitiveDefaults(primitive, defaultPrimitive);
        primitive.ViewSide = defaultPrimitive.ViewSide;
        primitive.ComponentLineStyle = defaultPrimitive.ComponentLineStyle.Clone();
    }

    /// <summary>
    /// Copies cutting-line display, styles, offsets, flip flag, label, positioning and slice flag.
    /// SourceViewId is copied too, and its engineering value is null.
    /// </summary>
    private void CopyBoardSectionViewPrimitiveDefaults(BoardSectionView primitive, BoardSectionView defaultPrimitive)
    {
        CopyBoardViewBasePrimitiveDefaults(primitive, defaultPrimitive);
        primitive.CuttingLineDisplayMode = defaultPrimitive.CuttingLineDisplayMode;
        primitive.ShowCuttingLineConnector = defaultPrimitive.ShowCuttingLineConnector;
        primitive.CuttingLineConnectorLineStyle = defaultPrimitive.CuttingLineConnectorLineStyle.Clone();
        primitive.CutContourFillStyle = defaultPrimitive.CutContourFillStyle.Clone();
        primitive.CuttingLineOffset = defaultPrimitive.CuttingLineOffset;
        primitive.CuttingLineStyle = defaultPrimitive.CuttingLineStyle.Clone();
        primitive.DisplayEndPointOffset = defaultPrimitive.DisplayEndPointOffset;
        primitive.DisplayStartPointOffset = defaultPrimitive.DisplayStartPointOffset;
        primitive.FlipViewDirection = defaultPrimitive.FlipViewDirection;
        primitive.Label = defaultPrimitive.Label;
        primitive.PositioningMode = defaultPrimitive.PositioningMode;
        primitive.SliceSection = defaultPrimitive.SliceSection;
        primitive.SourceViewId = defaultPrimitive.SourceViewId;
        primitive.ArrowStyle = defaultPrimitive.ArrowStyle.Clone();
    }

    /// <summary>
    /// Same steps as the board section copy except that SliceSection is not copied.
    /// </summary>
    private void CopyMbaSectionViewPrimitiveDefaults(MbaSectionView primitive, MbaSectionView defaultPrimitive)
    {
        CopyBoardViewBasePrimitiveDefaults(primitive, defaultPrimitive);
        primitive.CuttingLineDisplayMode = defaultPrimitive.CuttingLineDisplayMode;
        primitive.ShowCuttingLineConnector = defaultPrimitive.ShowCuttingLineConnector;
        primitive.CuttingLineConnectorLineStyle = defaultPrimitive.CuttingLineConnectorLineStyle.Clone();
        primitive.CutContourFillStyle = defaultPrimitive.CutContourFillStyle.Clone();
        primitive.CuttingLineOffset = defaultPrimitive.CuttingLineOffset;
        primitive.CuttingLineStyle = defaultPrimitive.CuttingLineStyle.Clone();
        primitive.DisplayEndPointOffset = defaultPrimitive.DisplayEndPointOffset;
        primitive.DisplayStartPointOffset = defaultPrimitive.DisplayStartPointOffset;
        primitive.FlipViewDirection = defaultPrimitive.FlipViewDirection;
        primitive.Label = defaultPrimitive.Label;
        primitive.PositioningMode = defaultPrimitive.PositioningMode;
        primitive.SourceViewId = defaultPrimitive.SourceViewId;
        primitive.ArrowStyle = defaultPrimitive.ArrowStyle.Clone();
    }

    /// <summary>
    /// Adds only the cloned border line style to the shared view copy.
    /// </summary>
    private void CopyBoardRegionViewPrimitiveDefaults(BoardRegionView primitive, BoardRegionView defaultPrimitive)
    {
        CopyBoardViewBasePrimitiveDefaults(primitive, defaultPrimitive);
        primitive.BorderLineStyle = defaultPrimitive.BorderLineStyle.Clone();
    }

    /// <summary>
    /// Scale is not copied here directly; it arrives through the shared view copy, so the 5:1
    /// engineering scale reaches new counter-hole views that way.
    /// </summary>
    private void CopyCounterHoleViewPrimitiveDefaults(CounterHoleView primitive, CounterHoleView defaultPrimitive)
    {
        CopyBoardViewBasePrimitiveDefaults(primitive, defaultPrimitive);
        primitive.ViewSide = defaultPrimitive.ViewSide;
        primitive.BoardLineStyle = defaultPrimitive.BoardLineStyle.Clone();
        primitive.LineStyle = defaultPrimitive.LineStyle.Clone();
        primitive.DistanceToBoardEdge = defaultPrimitive.DistanceToBoardEdge;
    }

    /// <summary>
    /// Copies the via structure type and clones the line style and the hole, cover and plug fills.
    /// </summary>
    private void CopyViaTypeViewPrimitiveDefaults(ViaTypeView primitive, ViaTypeView defaultPrimitive)
    {
        CopyBoardViewBasePrimitiveDefaults(primitive, defaultPrimitive);
        primitive.ViaType = defaultPrimitive.ViaType;
        primitive.LineStyle = defaultPrimitive.LineStyle.Clone();
        primitive.HoleFillStyle = defaultPrimitive.HoleFillStyle.Clone();
        primitive.CoverFillStyle = defaultPrimitive.CoverFillStyle.Clone();
        primitive.PlugFillStyle = defaultPrimitive.PlugFillStyle.Clone();
    }

    /// <summary>
    /// Parameter order is source first, destination second, the reverse of the other copy helpers;
    /// both callers pass the default item first. Fonts and line styles are cloned, and the columns
    /// are assigned from the source's column list through AssignColumnList.
    /// </summary>
    private void CopyDefaultsToDataTablePrimitive<T>(BoardDataTableDocumentItem<T> source, BoardDataTableDocumentItem<T> dest) where T : Enum
    {
        dest.CaptionUseDocumentFont = source.CaptionUseDocumentFont;
        dest.CaptionFontStyle = source.CaptionFontStyle.Clone();
        dest.CaptionTextColor = source.CaptionTextColor;
        dest.RowsUseDocumentFont = source.RowsUseDocumentFont;
        dest.RowsFontStyle = source.RowsFontStyle.Clone();
        dest.RowsTextColor = source.RowsTextColor;
        dest.EvenRowColor = source.EvenRowColor;
        dest.OddRowColor = source.OddRowColor;
        dest.CaptionTextColor = source.CaptionTextColor;
        dest.RowsTextColor = source.RowsTextColor;
        dest.CellPaddingVertical = source.CellPaddingVertical;
        dest.CellPaddingHorizontal = source.CellPaddingHorizontal;
        dest.LineStyle = source.LineStyle.Clone();
        dest.InnerLineStyle = source.InnerLineStyle.Clone();
        dest.LimitPageHeight = source.LimitPageHeight;
        dest.MaxPageHeightDouble = source.MaxPageHeightDouble;
        dest.ShowEmptyLines = source.ShowEmptyLines;
        dest.Columns.AssignColumnList(source.Columns.GetColumns());
    }

    /// <summary>
    /// Internal data is copied first, then the shared table styling and columns.
    /// </summary>
    private void CopyWiringListPrimitiveDefaults(WiringList primitive, WiringList defaultPrimitive)
    {
        primitive.SetInternalData(defaultPrimitive.GetInternalData());
        CopyDefaultsToDataTablePrimitive(defaultPrimitive, primitive);
    }

    /// <summary>
    /// Same steps as the wiring list copy, with the display mode added.
    /// </summary>
    private void CopyConnectionTablePrimitiveDefaults(ConnectionTable primitive, ConnectionTable defaultPrimitive)
    {
        primitive.SetInternalData(defaultPrimitive.GetInternalData());
        CopyDefaultsToDataTablePrimitive(defaultPrimitive, primitive);
        primitive.DisplayMode = defaultPrimitive.DisplayMode;
    }

    /// <summary>
    /// Adds the border and auto-size flags to the shared view copy; the layout drawing copy below
    /// does the same for its own type.
    /// </summary>
    private void CopyWiringDiagramPrimitiveDefaults(WiringDiagramView primitive, WiringDiagramView defaultPrimitive)
    {
        CopyBoardViewBasePrimitiveDefaults(primitive, defaultPrimitive);
        primitive.ShowBorder = defaultPrimitive.ShowBorder;    
        primitive.AutoSize = defaultPrimitive.AutoSize;
    }

    /// <summary>
    /// ProjectionParams and the outline style are cloned, so the target and the template don't
    /// share those objects.
    /// </summary>
    private void CopyMbaViewPrimitiveDefaults(MbaView primitive, MbaView defaultPrimitive)
    {
        CopyBoardViewBasePrimitiveDefaults(primitive, defaultPrimitive);
        primitive.ProjectionParams = defaultPrimitive.ProjectionParams.Clone();
        primitive.BoardShapeLineStyle = defaultPrimitive.BoardShapeLineStyle.Clone();
    }

    private void CopyLayoutDrawingPrimitiveDefaults(LayoutDrawingView primitive, LayoutDrawingView defaultPrimitive)
    {
        CopyBoardViewBasePrimitiveDefaults(primitive, defaultPrimitive);
        primitive.ShowBorder = defaultPrimitive.ShowBorder;
        primitive.AutoSize = defaultPrimitive.AutoSize;
    }

    /// <summary>
    /// Width and height are copied too, so a new realistic view takes the template's size, 100 by
    /// 100 mm under the engineering values. Settings are cloned.
    /// </summary>
    private void CopyBoardRealisticViewPrimitiveDefaults(BoardRealisticView primitive,
        BoardRealisticView defaultPrimitive)
    {
        CopyBoardViewBasePrimitiveDefaults(primitive, defaultPrimitive);
        primitive.Width = defaultPrimitive.Width;
        primitive.Height = defaultPrimitive.Height;
        primitive.MaintainAspectRatio = defaultPrimitive.MaintainAspectRatio;
        primitive.Settings = defaultPrimitive.Settings.Clone();
    }

    /// <summary>
    /// Copies table styling, units and precision, then updates columns matched by Type. For each
    /// target column, the default column of the same Type supplies alignment, caption, order,
    /// visibility and width. Target columns with no match keep their values, and default columns
    /// the target lacks are not added. Example: if the default's column of some type is hidden with
    /// order 3, the target's column of that type becomes hidden with order 3.
    /// </summary>
    private void CopyTransmissionLineTablePrimitiveDefaults(TransmissionLineTable primitive,
        TransmissionLineTable defaultPrimitive)
    {
        primitive.SetInternalData(defaultPrimitive.GetInternalData());
        primitive.CaptionFontStyle = defaultPrimitive.CaptionFontStyle.Clone();
        primitive.CaptionTextColor = defaultPrimitive.CaptionTextColor;
        primitive.CaptionUseDocumentFont = defaultPrimitive.CaptionUseDocumentFont;
        primitive.DualUnits = defaultPrimitive.DualUnits;
        primitive.DualValuePrecision = defaultPrimitive.DualValuePrecision;
        primitive.EvenRowColor = defaultPrimitive.EvenRowColor;
        primitive.LineStyle = defaultPrimitive.LineStyle.Clone();
        primitive.OddRowColor = defaultPrimitive.OddRowColor;
        primitive.RowsFontStyle = defaultPrimitive.RowsFontStyle.Clone();
        primitive.RowsTextColor = defaultPrimitive.RowsTextColor;
        primitive.RowsUseDocumentFont = defaultPrimitive.RowsUseDocumentFont;
        primitive.ShowDualUnits = defaultPrimitive.ShowDualUnits;
        primitive.ShowUnitNames = defaultPrimitive.ShowUnitNames;
        primitive.Units = defaultPrimitive.Units;
        primitive.UseDocumentDualUnits = defaultPrimitive.UseDocumentDualUnits;
        primitive.UseDocumentUnits = defaultPrimitive.UseDocumentUnits;
        primitive.ValuePrecision = defaultPrimitive.ValuePrecision;
        primitive.VerticalAlignment = defaultPrimitive.VerticalAlignment;
        primitive.HorizontalAlignment = defaultPrimitive.HorizontalAlignment;
        foreach (TransmissionLineColumn column in primitive.Columns)
        {
            TransmissionLineColumn dfc =
                defaultPrimitive.Columns.FirstOrDefault(x => x.Type == column.Type);
            if (dfc != null)
            {
                column.Align = dfc.Align;
                column.Caption = dfc.Caption;
                column.Order = dfc.Order;
                column.Visible = dfc.Visible;
                column.Width = dfc.Width;
            }
        }
    }

    /// <summary>
    /// Adds grid spacing, gap, additional line count and flag, text rotation, extension direction
    /// and units to the shared dimension copy.
    /// </summary>
    private void CopyAxisScalePrimitiveDefaults(AxisScaleDocumentItem primitive, AxisScaleDocumentItem defaultPrimitive)
    {
        CopyDimensionBasePrimitiveDefaults(primitive, defaultPrimitive);
        primitive.LineGrid = defaultPrimitive.LineGrid;
        primitive.LineGap = defaultPrimitive.LineGap;
        primitive.AdditionalLineNumber = defaultPrimitive.AdditionalLineNumber;
        primitive.ShowAdditionalLines = defaultPrimitive.ShowAdditionalLines;
        primitive.RotateText = defaultPrimitive.RotateText;
        primitive.ExtensionsDirection = defaultPrimitive.ExtensionsDirection;
        primitive.Units = defaultPrimitive.Units;
    }

    /// <summary>
    /// A 1 mm square box at the origin with the text New Text in Arial 12, aligned left and top,
    /// clipped to its box, using the document font, and with a transparent fill. These are the
    /// values the template's text item starts with before any saved defaults are laid over it.
    /// </summary>
    private void SetEngineeringDefaultsToTextPrimitive(TextDocumentItem primitive)
    {
        primitive.Rect = new Rect(0, 0, MeasurementUnitsConverter.MmsToPoints(1), MeasurementUnitsConverter.MmsToPoints(1));
        primitive.Color = RenderingDefaults.DefaultGeometryColor;
        primitive.Text = "New Text";
        primitive.Font = new FontStyle { FamilyName = "Arial", Size = 12 };
        primitive.HorizontalAlignment = HorizontalAlignment.Left;
        primitive.VerticalAlignment = VerticalAlignment.Top;
        primitive.Rotation = 0;
        primitive.ClipToBounds = true;
        primitive.UseDocumentFont = true;
        primitive.FillStyle = new FillStyle
        {
            Color = Colors.Transparent
        };
    }

    /// <summary>
    /// A 0.01 mm square at the origin, outlined in the default geometry color with preset 1
    /// (Normal, 0.2 mm) as a solid line, and filled transparent so the rectangle copy has a fill to
    /// clone.
    /// </summary>
    private void SetEngineeringDefaultsToRectanglePrimitive(RectangleDocumentItem primitive)
    {
        primitive.Rect = new Rect(0, 0, MeasurementUnitsConverter.MmsToPoints(0.01), MeasurementUnitsConverter.MmsToPoints(0.01));
        primitive.LineStyle = new LineStyle
        {
            Color = RenderingDefaults.DefaultGeometryColor,
            ThicknessPresetId = 1,
            DashPatternPresetId = 0
        };
        primitive.FillStyle = new FillStyle
        {
            Color = Colors.Transparent
        };
    }

    /// <summary>
    /// Same 0.01 mm box as the rectangle, not rotated, with the aspect ratio kept.
    /// </summary>
    private void SetEngineeringDefaultsToPicturePrimitive(PictureDocumentItem primitive)
    {
        primitive.Rect = new Rect(0, 0, MeasurementUnitsConverter.MmsToPoints(0.01), MeasurementUnitsConverter.MmsToPoints(0.01));
        primitive.Rotation = 0;
        primitive.MaintainAspectRatio = true;
    }

    /// <summary>
    /// A zero-length line at the origin with the same Normal solid style as the other geometry.
    /// </summary>
    private void SetEngineeringDefaultsToLinePrimitive(LineDocumentItem primitive)
    {
        primitive.StartPoint = new Point(0, 0);
        primitive.EndPoint = new Point(0, 0);
        primitive.LineStyle = new LineStyle
        {
            Color = RenderingDefaults.DefaultGeometryColor,
            ThicknessPresetId = 1,
            DashPatternPresetId = 0
        };
    }

    /// <summary>
    /// A 0.01 mm radius circle at the origin with the Normal solid outline and a transparent fill.
    /// </summary>
    private void SetEngineeringDefaultsToCirclePrimitive(CircleDocumentItem primitive)
    {
        primitive.Center = new Point(0, 0);
        primitive.Radius = MeasurementUnitsConverter.MmsToPoints(0.01);
        primitive.LineStyle = new LineStyle
        {
            Color = RenderingDefaults.DefaultGeometryColor,
            ThicknessPresetId = 1,
            DashPatternPresetId = 0
        };
        primitive.FillStyle = new FillStyle
        {
            Color = Colors.Transparent
        };
    }

    /// <summary>
    /// An arc at the origin with a 0.01 mm radius, from StartAngle 0 to EndAngle 90, drawn with the
    /// Normal solid style.
    /// </summary>
    private void SetEngineeringDefaultsToArcPrimitive(ArcDocumentItem primitive)
    {
        primitive.CenterPoint = new Point(0, 0);
        primitive.Radius = MeasurementUnitsConverter.MmsToPoints(0.01);
        primitive.StartAngle = 0;
        primitive.EndAngle = 90;
        primitive.LineStyle = new LineStyle
        {
            Color = RenderingDefaults.DefaultGeometryColor,
            ThicknessPresetId = 1,
            DashPatternPresetId = 0
        };
    }

    /// <summary>
    /// A Normal solid outline and a transparent fill; no geometry is set.
    /// </summary>
    private void SetEngineeringDefaultsToRegionPrimitive(RegionDocumentItem primitive)
    {
        primitive.LineStyle = new LineStyle
        {
            Color = RenderingDefaults.DefaultGeometryColor,
            ThicknessPresetId = 1,
            DashPatternPresetId = 0
        };
        primitive.FillStyle = new FillStyle
        {
            Color = Colors.Transparent
        };
    }

    /// <summary>
    /// Gives the note a shown Notes: title and three sample elements, one each with a square
    /// border, no border and a circle border, and selects the first. CopyNotePrimitiveDefaults
    /// clones these elements into notes that take the defaults. Both spacings are 2 mm and the
    /// width 100 mm, converted to points.
    /// </summary>
    private void SetEngineeringDefaultsToNotePrimitive(NoteDocumentItem primitive)
    {
        primitive.Title.IsShow = true;
        primitive.Title.Title = "Notes:";
        primitive.Title.FontStyle = new FontStyle { FamilyName = "Arial", Size = 14 };
        primitive.ElementFont = new FontStyle { FamilyName = "Arial", Size = 12 };
        primitive.Title.TextColor = Colors.Black;
        primitive.Title.UseDocumentFont = true;
        primitive.ElementTextColor = Colors.Black;
        primitive.VerticalSpacing = MeasurementUnitsConverter.MmsToPoints(2);
        primitive.HorizontalSpacing = MeasurementUnitsConverter.MmsToPoints(2);
        primitive.Width = MeasurementUnitsConverter.MmsToPoints(100);
        primitive.UseDocumentFontForElements = true;
        primitive.Elements.Clear();
        primitive.Elements.Add(new NoteElementItem
        {
            Text = "Text element with square border.",
            BorderStyle = ReferenceBorderStyle.Square
        });
        primitive.Elements.Add(new NoteElementItem
        {
            Text = "Text element with no border",
            BorderStyle = ReferenceBorderStyle.None
        });
        primitive.Elements.Add(new NoteElementItem
        {
            Text = "Text element with circle border",
            BorderStyle = ReferenceBorderStyle.Circle
        });
        primitive.SelectedElement = primitive.Elements.First();
    }

    private void SetEngineeringDefaultsToCalloutPrimitive(CalloutDocumentItem primitive)
    {
        // Creates one target anchor whose source is CustomText with the text ?, placed at a page
        // point of double.MinValue on both axes. This gives CopyCalloutPrimitiveDefaults an
        // index-0 source to copy from.
        CalloutSource source = new CalloutSource { SourceType = CalloutSourceType.CustomText, CustomText = "?" };
        SnapAnchor anchor = new SnapAnchor
        {
            AnchorType = SnapAnchorType.PointOnPage,
            AnchorPoint = new Point(double.MinValue, double.MinValue)
        };
        primitive.TargetAnchors = new CalloutTargets();
        primitive.TargetAnchors.AddAnchor(anchor, source);
        // Leader line, border and text all use the color RGB 192,0,0 with preset 1 solid lines.
        // The border auto-sizes, starting from CalloutDocumentItem.DefaultSize for width and
        // height.
        primitive.LineStyle = new LineStyle
        {
            Color = System.Windows.Media.Color.FromRgb(192, 0, 0),
            ThicknessPresetId = 1,
            DashPatternPresetId = 0
        };
        primitive.BorderLineStyle = new LineStyle
        {
            Color = System.Windows.Media.Color.FromRgb(192, 0, 0),
            ThicknessPresetId = 1,
            DashPatternPresetId = 0
        };
        primitive.BackgroundColor = Colors.Transparent;
        primitive.FontStyle = new FontStyle { FamilyName = "Arial", Size = 12 };
        primitive.ArrowStyle = RenderingDefaults.DefaultArrowStyle;
        primitive.ElbowLength = measurementUnitsService.MmsToPoints(2);
        primitive.ElbowPosition = CalloutElbowPosition.Right;
        primitive.ElbowStyle = CalloutElbowStyle.ElbowBeforeTag;
        primitive.TextColor = System.Windows.Media.Color.FromRgb(192, 0, 0);
        primitive.UseDocumentFont = true;
        primitive.Symbol = CalloutSymbol.None;
        primitive.SymbolContour = false;
        primitive.Prefix = "";
        primitive.BorderAutoSize = true;
        primitive.BorderWidth = CalloutDocumentItem.DefaultSize;
        primitive.BorderHeight = CalloutDocumentItem.DefaultSize;
    }

    /// <summary>
    /// Base dimension values first, then millimetres, inside-aligned text, arrows inside, and no
    /// additional text.
    /// </summary>
    private void SetEngineeringDefaultsToLinearDimensionPrimitive(LinearDimensionDocumentItem primitive)
    {
        SetEngineeringDefaultsToBaseDimensionPrimitive(primitive);
        primitive.Units = MeasurementSystem.Millimeters;
        primitive.TextPosition = LinearDimensionTextPosition.InsideAligned;
        primitive.ArrowPosition = LinearDimensionArrowPosition.Inside;
        primitive.ShowAdditionalText = false;
        primitive.AdditionalText = string.Empty;
    }

    /// <summary>
    /// TextPrefix R is set after the base setter, which resets the prefix to an empty string, so
    /// these two steps must stay in this order.
    /// </summary>
    private void SetEngineeringDefaultsToRadialDimensionPrimitive(RadialDimensionDocumentItem primitive)
    {
        SetEngineeringDefaultsToBaseDimensionPrimitive(primitive);
        primitive.TextPrefix = "R";
        primitive.Units = MeasurementSystem.Millimeters;
        primitive.TextPosition = RadialDimensionTextPosition.OnTopOfElbow;
        primitive.ArrowPosition = RadialDimensionArrowPosition.Outside;
        primitive.ShowAdditionalText = false;
        primitive.AdditionalText = string.Empty;
    }

    private void SetEngineeringDefaultsToDiametralDimensionPrimitive(DiametralDimensionDocumentItem primitive)
    {
        SetEngineeringDefaultsToBaseDimensionPrimitive(primitive);
        primitive.TextPrefix = "\u00D8";
        primitive.Units = MeasurementSystem.Millimeters;
        primitive.TextPosition = DiametralDimensionTextPosition.OnTopOfElbow;
        primitive.ArrowPosition = DiametralDimensionArrowPosition.Outside;
        primitive.ShowAdditionalText = false;
        primitive.AdditionalText = string.Empty;
    }

    /// <summary>
    /// The extension-to-text transition is 10 mm in points. The zero line has length 0 along
    /// Vector(1, 0), the positive X direction, and no anchor.
    /// </summary>
    private void SetEngineeringDefaultsToOrdinateDimensionPrimitive(OrdinateDimensionsItem primitive)
    {
        SetEngineeringDefaultsToBaseDimensionPrimitive(primitive);
        primitive.ExtentionLineTextTransition = measurementUnitsService.MmsToPoints(10);
        primitive.Units = MeasurementSystem.Millimeters;
        primitive.ZeroLineLength = 0;
        primitive.ZeroLineDirection = new Vector(1, 0);
        primitive.ZeroDimensionAnchor = null;
    }

    /// <summary>
    /// Common values for every dimension-like item: document font and units on, no tolerance, RGB
    /// 192,0,0 text, dimension line and arrow styles cloned from the rendering defaults, and 0.4 mm
    /// gap and offset. All four precisions are -1. Callers that need another value overwrite it
    /// afterwards, as the axis-scale setter does with ValuePrecision 0.
    /// </summary>
    private void SetEngineeringDefaultsToBaseDimensionPrimitive(DimensionDocumentItemBase primitive)
    {
        primitive.ShowUnitNames = true;
        primitive.ToleranceType = DimensionToleranceType.None;
        primitive.PositiveTolerance = 0;
        primitive.NegativeTolerance = 0;
        primitive.UseDocumentFont = true;
        primitive.ToleranceUseDocumentFont = true;
        primitive.DimensionLineStyle = RenderingDefaults.DefaultDimensionLineStyle.Clone();
        primitive.ExtensionLineStyle = RenderingDefaults.DefaultDimensionLineStyle.Clone();
        primitive.FontStyle = new FontStyle { FamilyName = "Arial", Size = 12 };
        primitive.ToleranceFontStyle = new FontStyle { FamilyName = "Arial", Size = 12 };
        primitive.TextColor = System.Windows.Media.Color.FromRgb(192, 0, 0);
        primitive.ToleranceTextColor = System.Windows.Media.Color.FromRgb(192, 0, 0);
        primitive.TolerancePrecision = -1;
        primitive.ValuePrecision = -1;
        primitive.ArrowStyle = RenderingDefaults.DefaultArrowStyle.Clone();
        primitive.ExtensionLinesGap = measurementUnitsService.MmsToPoints(0.4);
        primitive.ExtensionLinesOffset = measurementUnitsService.MmsToPoints(0.4);
        primitive.TextPrefix = "";
        primitive.TextSuffix = "";
        primitive.ShowDualUnits = false;
        primitive.DualUnits = MeasurementSystem.Mils;
        primitive.DualTolerancePrecision = -1;
        primitive.DualValuePrecision = -1;
        primitive.UseDocumentDualUnits = true;
        primitive.UseDocumentUnits = true;
    }

    /// <summary>
    /// Base dimension values, then automatic arrow and elbow positions.
    /// </summary>
    private void SetEngineeringDefaultsToAngularDimensionPrimitive(AngularDimensionDocumentItem primitive)
    {
        SetEngineeringDefaultsToBaseDimensionPrimitive(primitive);
        primitive.ArrowPosition = AngularDimensionArrowPosition.Automatic;
        primitive.ElbowPosition = AngularDimensionElbowPosition.Automatic;
    }

    /// <summary>
    /// Replaces the BOM view's state with a fresh default state object.
    /// </summary>
    private void SetEngineeringDefaultsToBomPrimitive(DrawingDocumentItem primitive)
    {
        var newState = BillOfMaterialsView.State.GetDefaultState();
        ((BillOfMaterialsView)primitive).SetState(newState);
    }

    /// <summary>
    /// Placement and title settings shared by every board view: origin, 1:1 scale, no custom scale,
    /// no rotation, left-bottom alignment, and a shown black Arial 14 title at top-left that is
    /// positioned automatically. It does not set Title.Title, so setters that assign the title text
    /// before calling it keep their text. Setters that assign Scale after calling it replace the
    /// 1:1.
    /// </summary>
    private void SetEngineeringDefaultsToBaseViewPrimitive(BoardViewBase primitive)
    {
        primitive.Location = new Point(0, 0);
        primitive.Scale = new Scale(1, 1);
        primitive.UseCustomScale = false;
        primitive.CustomScale = 1;
        primitive.Rotation = OrthogonalRotation.Ccw0;
        primitive.HorizontalAlignment = HorizontalAlignment.Left;
        primitive.VerticalAlignment = VerticalAlignment.Bottom;
        primitive.Title.UseDocumentFont = true;
        primitive.Title.IsShow = true;
        primitive.Title.TextColor = Colors.Black;
        primitive.Title.FontStyle = new FontStyle("Arial", 14);
        primitive.Title.HorizontalAlignment = HorizontalAlignment.Left;
        primitive.Title.VerticalAlignment = VerticalAlignment.Top;
        primitive.Title.ManualPositioning = false;
    }

    /// <summary>
    /// The board outline uses preset 2 (Thick) and components preset 1. Holes are shown down to a
    /// 1.5 mm minimum diameter, and silkscreen is off.
    /// </summary>
    private void SetEngineeringDefaultsToBoardAssemblyViewPrimitive(BoardAssemblyView primitive)
    {
        SetEngineeringDefaultsToBaseViewPrimitive(primitive);
        primitive.ViewSide = BoardAssemblyViewSide.Top;
        primitive.UseDocumentFontForDesignators = true;
        primitive.BoardShapeLineStyle = new LineStyle
        {
            Color = Colors.Black,
            ThicknessPresetId = 2,
            DashPatternPresetId = 0
        };
        primitive.ComponentLineStyle = new LineStyle
        {
            Color = Colors.Black,
            ThicknessPresetId = 1,
            DashPatternPresetId = 0
        };
        primitive.HoleDisplayMode = HoleDisplayMode.MinimumDiameter;
        primitive.MinimumHoleDiameter = measurementUnitsService.MmsToPoints(1.5);
        primitive.SilkScreenDisplayMode = SilkScreenDisplayMode.None;
        primitive.SilkScreenColor = RenderingDefaults.DefaultSilkScreenColor;
        // The bond wire mode follows GlobalOptions.WireBondImprovements at the moment the defaults
        // are applied, so the template's value depends on that flag then.
        primitive.BondWiresDisplayMode = GlobalOptions.WireBondImprovements() ?
            BondWiresDisplayMode.WithOverrideColor : BondWiresDisplayMode.ShowLayerColor;

        // Component captions show designators, auto-fitted between font sizes 5 and 12 from an
        // Arial 8 base. Topology, SMD pads, through-hole pads, mask and paste are all hidden, with
        // their colors preset.
        primitive.ViewComponentDisplaySettings = new ViewComponentDisplaySettings
        {
            UseDocumentFontForDesignators = true,
            MinAutoFitFontSize = 5,
            MaxAutoFitFontSize = 12,
            FontStyle = new FontStyle("Arial", 8),
            ComponentCaptionSource = ComponentCaptionSource.Designator,
            ShowTopology = false,
            TopologyColor = RenderingDefaults.DefaultTopologyColor,
            ShowSmdPads = false,
            SmdPadsColor = System.Windows.Media.Color.FromRgb(0, 176, 240),
            ShowThroughHolePads = false,
            ThroughHolePadsColor = System.Windows.Media.Color.FromRgb(146, 208, 80),
            ShowMask = false,
            MaskColor = RenderingDefaults.DefaultMaskColor,
            ShowPaste = false,
            PasteColor = RenderingDefaults.DefaultPasteColor
        };

        primitive.Title.Title = DefaultAssemblyViewTitle;
    }

    /// <summary>
    /// ISO top projection with a preset 1 outline. Title.IsShow repeats the true already set by the
    /// base setter.
    /// </summary>
    private void SetEngineeringDefaultsToBoardProjectionViewPrimitive(BoardProjectionView primitive)
    {
        SetEngineeringDefaultsToBaseViewPrimitive(primitive);
        primitive.ViewSide = BoardAssemblyProjectionSide.ISOTop;
        primitive.BoardShapeLineStyle = new LineStyle
        {
            Color = Colors.Black,
            ThicknessPresetId = 1,
            DashPatternPresetId = 0
        };
        primitive.Title.IsShow = true;
        primitive.Title.Title = DefaultBoardProjectionViewTitle;
    }

    private void SetEngineeringDefaultsToBoardFabricationViewPrimitive(BoardFabricationView primitive)
    {
        SetEngineeringDefaultsToBaseViewPrimitive(primitive);

        // Layer id 1 in the V6 numbering and the top layer's V7 id are set together, so both
        // identifiers refer to the top layer.
        primitive.LayerV6Id = 1;
        primitive.LayerV7Id = new V7_Layer(TV6_Layer.eV6_TopLayer).ID;
        primitive.BoardShapeLineStyle = new LineStyle
        {
            Color = Colors.Black,
            ThicknessPresetId = 2,
            DashPatternPresetId = 0
        };
        primitive.ShowOutOfBoardCopper = false;
        primitive.FullDrawingColor = Colors.Black;
        primitive.DrawingMode = BoardFabricationViewDrawingMode.Full;
        primitive.PolygonFillMode = BoardFabricationViewPolygonFillMode.Filled;
        primitive.SimplifiedDrawingLineStyle = new LineStyle
        {
            Color = Colors.Black,
            ThicknessPresetId = 1,
            DashPatternPresetId = 0
        };
        primitive.ViewSide = BoardFabricationViewSide.Top;
        primitive.Title.Title = DefaultFabricationViewTitle;

        // BoardShapeLineStyle was already assigned with preset 2 further up; this later assignment
        // with preset 1 is the one that remains.
        primitive.BoardShapeLineStyle = new LineStyle
        {
            Color = Colors.Black,
            ThicknessPresetId = 1,
            DashPatternPresetId = 0
        };
        primitive.BondWiresDisplayMode = GlobalOptions.WireBondImprovements() ?
            BondWiresDisplayMode.WithOverrideColor : BondWiresDisplayMode.ShowLayerColor;
    }

    /// <summary>
    /// Label A with a leader offset of 40,40 and a title template using =ViewLabel. The detail
    /// border uses preset 2 in black, and the connection line and source border use preset 1 in RGB
    /// 0,122,192.
    /// </summary>
    private void SetEngineeringDefaultsToBoardDetailViewPrimitive(BoardDetailView primitive)
    {
        SetEngineeringDefaultsToBaseViewPrimitive(primitive);
        primitive.Label = "A";
        primitive.DisplayMode = BoardDetailViewDisplayMode.WithLeader;
        primitive.Leader = new Vector(40, 40);
        primitive.Title.Title = "DETAIL =ViewLabel (Scale =ViewScale)";
        primitive.DetailAreaBorderLineStyle = new LineStyle
        {
            Color = Colors.Black,
            DashPatternPresetId = 0,
            ThicknessPresetId = 2
        };
        primitive.ConnectionLineStyle = new LineStyle
        {
            Color = System.Windows.Media.Color.FromRgb(0, 122, 192),
            DashPatternPresetId = 0,
            ThicknessPresetId = 1
        };
        primitive.SourceAreaBorderLineStyle = new LineStyle
        {
            Color = System.Windows.Media.Color.FromRgb(0, 122, 192),
            DashPatternPresetId = 0,
            ThicknessPresetId = 1
        };
    }

    /// <summary>
    /// Left side view placed 3 mm from the board. It uses the same outline, component style, hole
    /// and silkscreen settings as the assembly view, and a smaller display-settings object without
    /// topology, mask or paste fields.
    /// </summary>
    private void SetEngineeringDefaultsToComponentViewPrimitive(ComponentView primitive)
    {
        SetEngineeringDefaultsToBaseViewPrimitive(primitive);

        primitive.DistanceToBoard = MeasurementUnitsConverter.MmsToPoints(3);
        primitive.ViewSide = BoardAssemblyViewSide.Left;
        primitive.UseDocumentFontForDesignators = true;
        primitive.BoardShapeLineStyle = new LineStyle
        {
            Color = Colors.Black,
            ThicknessPresetId = 2,
            DashPatternPresetId = 0
        };
        primitive.ComponentLineStyle = new LineStyle
        {
            Color = Colors.Black,
            ThicknessPresetId = 1,
            DashPatternPresetId = 0
        };
        primitive.HoleDisplayMode = HoleDisplayMode.MinimumDiameter;
        primitive.MinimumHoleDiameter = measurementUnitsService.MmsToPoints(1.5);
        primitive.SilkScreenDisplayMode = SilkScreenDisplayMode.None;
        primitive.BondWiresDisplayMode = GlobalOptions.WireBondImprovements() ?
            BondWiresDisplayMode.WithOverrideColor : BondWiresDisplayMode.ShowLayerColor;

        primitive.ViewComponentDisplaySettings = new ViewComponentDisplaySettings
        {
            UseDocumentFontForDesignators = true,
            MinAutoFitFontSize = 5,
            MaxAutoFitFontSize = 12,
            FontStyle = new FontStyle("Arial", 8),
            ComponentCaptionSource = ComponentCaptionSource.Designator,
            ShowSmdPads = false,
            SmdPadsColor = System.Windows.Media.Color.FromRgb(0, 176, 240),
            ShowThroughHolePads = false,
            ThroughHolePadsColor = System.Windows.Media.Color.FromRgb(146, 208, 80)
        };

        primitive.Title.Title = DefaultComponentViewTitle;
    }

    /// <summary>
    /// Left side with a preset 1 component outline, and the component view title template reused.
    /// </summary>
    private void SetEngineeringDefaultsToHarnessComponentViewPrimitive(HarnessComponentView primitive)
    {
        SetEngineeringDefaultsToBaseViewPrimitive(primitive);

        primitive.ViewSide = BoardAssemblyViewSide.Left;
        primitive.ComponentLineStyle = new LineStyle
        {
            Color = Colors.Black,
            ThicknessPresetId = 1,
            DashPatternPresetId = 0
        };

        primitive.Title.Title = DefaultComponentViewTitle;
    }

    /// <summary>
    /// Label A and a title template using =ViewLabel twice. The cutting line is standard, RGB
    /// 0,122,192, preset 2, with a preset 1 connector shown. The cut contour uses an Ansi37 hatch
    /// with 0.1 mm lines and spacing scale 4. No source view is linked, and the view is positioned
    /// horizontally.
    /// </summary>
    private void SetEngineeringDefaultsToBoardSectionViewPrimitive(BoardSectionView primitive)
    {
        SetEngineeringDefaultsToBaseViewPrimitive(primitive);
        primitive.Label = "A";
        primitive.Title.Title = "SECTION =ViewLabel-=ViewLabel (Scale =ViewScale)";
        primitive.FlipViewDirection = false;
        primitive.SliceSection = false;
        primitive.CuttingLineDisplayMode = BoardSectionCuttingLineDisplayMode.Standard;
        primitive.CuttingLineStyle = new LineStyle
        {
            Color = System.Windows.Media.Color.FromRgb(0, 122, 192),
            ThicknessPresetId = 2,
            DashPatternPresetId = 0
        };
        primitive.CuttingLineConnectorLineStyle = new LineStyle
        {
            Color = System.Windows.Media.Color.FromRgb(0, 122, 192),
            ThicknessPresetId = 1,
            DashPatternPresetId = 0
        };
        primitive.ShowCuttingLineConnector = true;
        primitive.CutContourFillStyle = new FillStyle
        {
            Color = Colors.Black,
            HatchBackColor = Colors.White,
            Pattern = FillPattern.Ansi37,
            Rotation = 0,
            HatchLineThickness = measurementUnitsService.MmsToPoints(0.1),
            HatchSpacingScale = 4,
        };
        primitive.ArrowStyle = RenderingDefaults.DefaultArrowStyle.Clone();
        primitive.PositioningMode = BoardSectionPositioningMode.Horizontal;
        primitive.SourceViewId = null;
    }

    /// <summary>
    /// Same values as the board section setter, except SliceSection, which this setter leaves
    /// untouched.
    /// </summary>
    private void SetEngineeringDefaultsToMbaSectionViewPrimitive(MbaSectionView primitive)
    {
        SetEngineeringDefaultsToBaseViewPrimitive(primitive);
        primitive.Label = "A";
        primitive.Title.Title = "SECTION =ViewLabel-=ViewLabel (Scale =ViewScale)";
        primitive.FlipViewDirection = false;
        primitive.CuttingLineDisplayMode = BoardSectionCuttingLineDisplayMode.Standard;
        primitive.CuttingLineStyle = new LineStyle
        {
            Color = System.Windows.Media.Color.FromRgb(0, 122, 192),
            ThicknessPresetId = 2,
            DashPatternPresetId = 0
        };
        primitive.CuttingLineConnectorLineStyle = new LineStyle
        {
            Color = System.Windows.Media.Color.FromRgb(0, 122, 192),
            ThicknessPresetId = 1,
            DashPatternPresetId = 0
        };
        primitive.ShowCuttingLineConnector = true;
        primitive.CutContourFillStyle = new FillStyle
        {
            Color = Colors.Black,
            HatchBackColor = Colors.White,
            Pattern = FillPattern.Ansi37,
            Rotation = 0,
            HatchLineThickness = measurementUnitsService.MmsToPoints(0.1),
            HatchSpacingScale = 4,
        };
        primitive.ArrowStyle = RenderingDefaults.DefaultArrowStyle.Clone();
        primitive.PositioningMode = BoardSectionPositioningMode.Horizontal;
        primitive.SourceViewId = null;
    }

    /// <summary>
    /// Any process permitted, with no lay symbol, at the origin with no frame shift. The shared
    /// static default styles of SurfaceFinishDocumentItem and the default arrow style are assigned
    /// as objects rather than clones. Gap and offset are set to 2 directly, without MmsToPoints.
    /// </summary>
    private void SetEngineeringDefaultsToSurfaceFinishPrimitive(SurfaceFinishDocumentItem primitive)
    {
        primitive.Symbol = SurfaceFinishSymbol.AnyProcessPermitted;
        primitive.LayAndOrientationSymbol = LayAndOrientationSymbol.None;
        primitive.FreePoint = new Point(0, 0);
        primitive.FrameShift = new Vector(0, 0);
        primitive.SymbolLineStyle = SurfaceFinishDocumentItem.DefaultSymbolLineStyle;
        primitive.ExtensionLineStyle = SurfaceFinishDocumentItem.DefaultExtensionLineStyle;
        primitive.ExtensionLinesGap = 2;
        primitive.ExtensionLinesOffset = 2;
        primitive.ArrowStyle = RenderingDefaults.DefaultArrowStyle;
        primitive.UseDocumentFontForText = true;
        primitive.Font = new FontStyle { FamilyName = "Arial", Size = 12 };
        primitive.TextColor = Colors.Black;
    }

    /// <summary>
    /// Label A at the origin with no frame shift, the item's own default line styles, the shared
    /// default arrow style, and RGB 192,0,0 text.
    /// </summary>
    private void SetEngineeringDefaultsToDatumFeaturePrimitive(DatumFeatureDocumentItem primitive)
    {
        primitive.Label = "A";
        primitive.FreePoint = new Point(0, 0);
        primitive.FrameShift = new Vector(0, 0);
        primitive.SymbolLineStyle = DatumFeatureDocumentItem.DefaultSymbolLineStyle;
        primitive.ExtensionLineStyle = DatumFeatureDocumentItem.DefaultExtensionLineStyle;
        primitive.UseDocumentFontForText = true;
        primitive.Font = new FontStyle { FamilyName = "Arial", Size = 12 };
        primitive.TextColor = System.Windows.Media.Color.FromRgb(192, 0, 0);
        primitive.ArrowStyle = RenderingDefaults.DefaultArrowStyle;
    }

    /// <summary>
    /// Straightness symbol with no additional symbol, not composite, and a 2 mm elbow in points, at
    /// the origin with no frame shift.
    /// </summary>
    private void SetEngineeringDefaultsToFeatureControlFramePrimitive(FeatureControlFrameDocumentItem primitive)
    {
        primitive.FreePoint = new Point(0, 0);
        primitive.FrameShift = new Vector(0, 0);
        primitive.ElbowLength = measurementUnitsService.MmsToPoints(2);
        primitive.Symbol = ControlFrameSymbol.Straightness;
        primitive.AdditionalSymbol = ControlFrameAdditionalSymbol.None;
        primitive.CompositeFeature = false;
        primitive.SymbolLineStyle = FeatureControlFrameDocumentItem.DefaultSymbolLineStyle;
        primitive.ExtensionLineStyle = FeatureControlFrameDocumentItem.DefaultExtensionLineStyle;
        primitive.UseDocumentFontForText = true;
        primitive.Font = new FontStyle { FamilyName = "Arial", Size = 12 };
        primitive.TextColor = System.Windows.Media.Color.FromRgb(192, 0, 0);
        primitive.ArrowStyle = RenderingDefaults.DefaultArrowStyle;
    }

    /// <summary>
    /// Origin and no rotation are set first, then ActualizeLineStyle is called with the default
    /// line style just assigned.
    /// </summary>
    private void SetEngineeringDefaultsToCenterMarkPrimitive(CenterMarkDocumentItem primitive)
    {
        primitive.FreePoint = new Point(0, 0);
        primitive.LineStyle = CenterMarkDocumentItem.DefaultLineStyle;
        primitive.Rotation = 0;
        primitive.ActualizeLineStyle(primitive.LineStyle);
    }

    /// <summary>
    /// The title text is set before the base setter runs; that setter leaves Title.Title alone, so
    /// the text survives. The border uses preset 2 in black.
    /// </summary>
    private void SetEngineeringDefaultsToBoardRegionViewPrimitive(BoardRegionView primitive)
    {
        primitive.Title.Title = DefaultRegionViewTitle;
        SetEngineeringDefaultsToBaseViewPrimitive(primitive);

        primitive.BorderLineStyle = new LineStyle
        {
            Color = Colors.Black,
            ThicknessPresetId = 2,
            DashPatternPresetId = 0
        };
    }

    /// <summary>
    /// Settings is written into, not replaced, so it must already exist on the item; resolution
    /// 300, top side, 100 by 100 mm with the aspect ratio kept. The base setter runs last and does
    /// not touch these values or the title text.
    /// </summary>
    private void SetEngineeringDefaultsToBoardRealisticViewPrimitive(BoardRealisticView primitive)
    {
        primitive.Title.Title = DefaultRealisticViewTitle;
        primitive.Width = measurementUnitsService.MmsToPoints(100);
        primitive.Height = measurementUnitsService.MmsToPoints(100);
        primitive.MaintainAspectRatio = true;
        primitive.Settings.Resolution = 300;
        primitive.Settings.ViewSide = BoardRealisticViewSide.Top;
        SetEngineeringDefaultsToBaseViewPrimitive(primitive);
    }

    /// <summary>
    /// Same styling as the data tables: gray rows RGB 192 for even and 211 for odd, black text,
    /// document fonts and units, a preset 1 outline, and the full column set from
    /// CreateAllColumns(true).
    /// </summary>
    private void SetEngineeringDefaultsToTransmissionLineTablePrimitive(TransmissionLineTable primitive)
    {
        primitive.Title.Title = DefaultTranmissionLineTableTitle;
        primitive.CaptionUseDocumentFont = true;
        primitive.RowsUseDocumentFont = true;
        primitive.EvenRowColor = Color.FromRgb(192, 192, 192);
        primitive.OddRowColor = Color.FromRgb(211, 211, 211);
        primitive.CaptionTextColor = Colors.Black;
        primitive.RowsTextColor = Colors.Black;
        primitive.UseDocumentUnits = true;
        primitive.Columns = TransmissionLineColumn.CreateAllColumns(true);
        primitive.LineStyle = new LineStyle
        {
            Color = Colors.Black,
            ThicknessPresetId = 1,
            DashPatternPresetId = 0
        };
    }

    /// <summary>
    /// After the base dimension values, ValuePrecision changes from -1 to 0 and ShowUnitNames from
    /// true to false; these lines must stay after the base call or they would be reset. Grid lines
    /// are every 10 mm with a 5 mm gap, one additional line, hidden.
    /// </summary>
    private void SetEngineeringDefaultsToAxisScalePrimitive(AxisScaleDocumentItem primitive)
    {
        SetEngineeringDefaultsToBaseDimensionPrimitive(primitive);
        primitive.LineGrid = measurementUnitsService.MmsToPoints(10);
        primitive.LineGap = measurementUnitsService.MmsToPoints(5);
        primitive.AdditionalLineNumber = 1;
        primitive.ShowAdditionalLines = false;
        primitive.RotateText = false;
        primitive.Units = MeasurementSystem.Millimeters;
        primitive.ValuePrecision = 0;
        primitive.ShowUnitNames = false;
    }

    /// <summary>
    /// A 5:1 scale is set after the base setter, so it replaces the base's 1:1. The hole outline
    /// uses preset 0 (Thin), the board preset 1, and the view keeps a 1 mm distance from the board
    /// edge.
    /// </summary>
    private void SetEngineeringDefaultsToCounterHolePrimitive(CounterHoleView primitive)
    {
        SetEngineeringDefaultsToBaseViewPrimitive(primitive);

        primitive.ViewSide = BoardAssemblyViewSide.Top;
        primitive.Title.Title = "Counter Hole =HoleName (Scale =ViewScale)";
        primitive.LineStyle = new LineStyle
        {
            ThicknessPresetId = 0,
            Color = Colors.Black,
        };

        primitive.BoardLineStyle = new LineStyle
        {
            ThicknessPresetId = 1,
            Color = Colors.Black,
        };
        primitive.DistanceToBoardEdge = measurementUnitsService.MmsToPoints(1);
        primitive.Scale = new Scale(5, 1);
    }

    /// <summary>
    /// Also set to 5:1 after the base setter. The via type is the filling structure, with a preset
    /// 0 outline and dark gray hole, orange-red cover and green plug fills.
    /// </summary>
    private void SetEngineeringDefaultsToViaTypePrimitive(ViaTypeView primitive)
    {
        SetEngineeringDefaultsToBaseViewPrimitive(primitive);
        primitive.Title.Title = "Via Type =ViaType (Scale =ViewScale)";
        primitive.ViaType = TViaStructureType.eViaStructureType_5_Filling;
        primitive.LineStyle = new LineStyle
        {
            ThicknessPresetId = 0,
            Color = Colors.Black,
        };
        primitive.HoleFillStyle = new FillStyle()
        {
            Color = Colors.DarkGray
        };
        primitive.CoverFillStyle = new FillStyle()
        {
            Color = Colors.OrangeRed
        };
        primitive.PlugFillStyle = new FillStyle()
        {
            Color = Colors.Green
        };
        primitive.Scale = new Scale(5, 1);
    }

    /// <summary>
    /// The title text comes from the resource string. The scale is set to 1:1 again after the base
    /// setter, with a border shown and auto-size off.
    /// </summary>
    private void SetEngineeringDefaultsToWiringDiagramPrimitive(WiringDiagramView primitive)
    {
        SetEngineeringDefaultsToBaseViewPrimitive(primitive);
        primitive.Title.Title = Properties.Resources.Label_Wiring_Diagram;
        primitive.Scale = new Scale(1, 1);
        primitive.ShowBorder = true;    
        primitive.AutoSize = false;
    }

    /// <summary>
    /// Title from resources, a fresh MbaProjectionParams object, 1:1 scale and a preset 1 black
    /// outline.
    /// </summary>
    private void SetEngineeringDefaultsToMbaViewPrimitive(MbaView primitive)
    {
        SetEngineeringDefaultsToBaseViewPrimitive(primitive);
        primitive.Title.Title = Properties.Resources.Label_Multiboard_View;
        primitive.ProjectionParams = new MbaProjectionParams();
        primitive.Scale = new Scale(1, 1);
        primitive.BoardShapeLineStyle = new LineStyle
        {
            Color = Colors.Black,
            ThicknessPresetId = 1,
            DashPatternPresetId = 0
        };
    }

    /// <summary>
    /// Same settings as the wiring diagram setter, with its own resource title.
    /// </summary>
    private void SetEngineeringDefaultsToLayoutDrawingPrimitive(LayoutDrawingView primitive)
    {
        SetEngineeringDefaultsToBaseViewPrimitive(primitive);
        primitive.Title.Title = Properties.Resources.Label_Layout_Drawing;
        primitive.Scale = new Scale(1, 1);
        primitive.ShowBorder = true;
        primitive.AutoSize = false;
    }

    /// <summary>
    /// Styling shared by the wiring list and connection table: document fonts, alternating gray
    /// rows, black text, cell padding 2 on both axes, a 200 mm maximum page height in points, and
    /// preset 1 solid outer and inner lines. LimitPageHeight and ShowEmptyLines are not set here.
    /// </summary>
    private void SetEngineeringDefaultsToDataTablePrimitive<T>(BoardDataTableDocumentItem<T> primitive) where T : Enum
    {
        primitive.CaptionUseDocumentFont = true;
        primitive.RowsUseDocumentFont = true;
        primitive.EvenRowColor = Color.FromRgb(192, 192, 192);
        primitive.OddRowColor = Color.FromRgb(211, 211, 211);
        primitive.CaptionTextColor = Colors.Black;
        primitive.RowsTextColor = Colors.Black;
        primitive.CellPaddingVertical = 2;
        primitive.CellPaddingHorizontal = 2;
        primitive.MaxPageHeightDouble = measurementUnitsService.MmsToPoints(200);
        primitive.LineStyle = new LineStyle
        {
            Color = Colors.Black,
            ThicknessPresetId = 1,
            DashPatternPresetId = 0
        };
        primitive.InnerLineStyle = new LineStyle
        {
            Color = Colors.Black,
            ThicknessPresetId = 1,
            DashPatternPresetId = 0

        };
    }

    /// <summary>
    /// Title text first, then the shared table styling, then an empty column list. Replacing the
    /// list drops any columns the item had.
    /// </summary>
    private void SetEngineeringDefaultsToWiringListPrimitive(WiringList primitive)
    {
        primitive.Title.Title = Properties.Resources.Label_Wiring_List;
        SetEngineeringDefaultsToDataTablePrimitive(primitive);
        primitive.Columns = new TableColumnList<WireListColumnType>();
    }

    /// <summary>
    /// Same order as the wiring list setter; the title template keeps its =Component token, and the
    /// columns start as an empty list.
    /// </summary>
    private void SetEngineeringDefaultsToConnectionTablePrimitive(ConnectionTable primitive)
    {
        primitive.Title.Title = "Connection Table =Component";
        SetEngineeringDefaultsToDataTablePrimitive(primitive);
        primitive.Columns = new TableColumnList<ConnectionTableColumnType>();
    }
}
