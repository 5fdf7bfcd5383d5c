/*
 * Converts a drawing document to and from its saved data contract. FromObject runs one fill
 * environment through the options, boards and pages, collecting the styles they use under ids, and
 * reads the style tables from it at the end. ToObject first turns the style tables into id-keyed
 * resource providers, then builds the options and parameters, then registers and fills the board
 * data, then builds the pages. DrawingDocumentBoardData carries one board's share of both
 * directions. Its FillObject writes into a target that ToObject has already placed in the
 * document's board repository.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

/// <summary>
/// Root of a saved drawing document (element "Document", which the loader sniffs as "&lt;Doc"):
/// the document's own values and options, its parameters, the data of every board it shows (the
/// document's board and the boards its views name), its sheets with their items, and the styles
/// the items refer to by id. Styles are numbered while the rest is written, so they are taken last.
/// </summary>
[DataContract(Name = "Document")]
internal class DrawingDocumentData
{
    /// <summary>
    /// The newest format version the data members name (see the ObsoleteV attributes).
    /// </summary>
    public const int CurrentFormatVersion = 24;

    /// <summary>
    /// Filled by composition rather than by this class. ToObject hands both services to the
    /// FillObjectEnvironment, so composition has to have run on this instance before ToObject for
    /// the environment to get them.
    /// </summary>
    [Import]
    private IPreferencesService preferencesService;

    [Import]
    private IDocumentParameterService parametersService;

    /// <summary>
    /// FromObject always writes CurrentFormatVersion. ToObject copies the stored number onto the
    /// document, so the document carries the version it was read from, not the current one.
    /// </summary>
    [DataMember] public int FormatVersion { get; set; }
    [DataMember] public string DocumentId { get; set; }
    [DataMember] public string SourceDocumentName { get; set; }
    [DataMember] public string BoardSourceName { get; set; }
    [DataMember] public string RevisionGUID { get; set; }
    [DataMember] public DrawingDocumentKind DocumentKind { get; set; }
    [DataMember] public MeasurementSystemData MeasurementSystem { get; set; }
    [DataMember] public DrawingDocumentOptionsData Options { get; set; }
    [DataMember] public DrawingDocumentParameterData[] Parameters { get; set; }
    /// <summary>
    /// One entry per distinct board reference. ToObject keys each entry back into the repository by
    /// its BoardSourceName.
    /// </summary>
    [DataMember] public DrawingDocumentBoardData[] Boards { get; set; }
    [DataMember] public DrawingDocumentPageData[] Pages { get; set; }
    [DataMember] public FillStyleData[] FillStyles { get; set; }
    [DataMember] public FontStyleData[] FontStyles { get; set; }
    [DataMember] public ArrowStyleData[] ArrowStyles { get; set; }
    [DataMember] public LineStyleData[] LineStyles { get; set; }

    public static DrawingDocumentData FromObject(DrawingDocument document, IComponentCompositionService componentCompositionService)
    {
        // The parameter service is resolved here from the composition service, while ToObject uses
        // the imported field. One environment serves every FromObject call below, so style ids
        // handed out for options, boards and pages all come from the same providers.
        var environment = new FillDataEnvironment(componentCompositionService.Resolve<IDocumentParameterService>())
        {
            SourceDocument = document
        };

        // The document's own reference comes first and is not filtered. References from board
        // views are added only when they are non-null and the repository holds data for them, so a
        // view whose board has no data adds no board entry.
        var boardReferences = new List<IPcbBoardReference> { document.BoardReference };
        boardReferences.AddRange(document.Items.OfType<BoardDataDocumentItem>().Select(i => i.BoardReference)
            .Where(r => r != null && document.BoardDataRepository.HasBoardData(r)));

        // Distinct uses the references' own equality. If the document and two views refer to equal
        // references, only one board entry is written for them.
        var result = new DrawingDocumentData
        {
            FormatVersion = CurrentFormatVersion,
            DocumentId = document.GetDocumentId(false),
            SourceDocumentName = document.SourceDocumentName,
            BoardSourceName = document.BoardReference?.SourceBoardName,
            RevisionGUID = document.RevisionGUID,
            DocumentKind = document.DocumentKind,
            MeasurementSystem = document.MeasurementSystem.ToData(),
            Options = document.DocumentOptions != null ? DrawingDocumentOptionsData.FromObject(document.DocumentOptions, environment) : null,
            Parameters = document.Parameters.Select(DrawingDocumentParameterData.FromObject).ToArray(),
            Boards = boardReferences.Distinct()
                .Select(r => DrawingDocumentBoardData.FromObject(r.SourceBoardName, document.BoardDataRepository.GetBoardData(r), environment))
                .ToArray(),
            Pages = document.Pages.Select(p => DrawingDocumentPageData.FromObject(p, environment)).ToArray(),
        };

        // Each provider entry pairs the id written into the items with its style. This lets
        // ToObject rebuild the same id-to-style mapping before anything looks an id up.
        result.FillStyles = environment.FillStyleIdProvider.Resources.Select(r => FillStyleData.FromObject(r.Key, r.Value)).ToArray();
        result.FontStyles = environment.FontStyleIdProvider.Resources.Select(r => FontStyleData.FromObject(r.Key, r.Value)).ToArray();
        result.ArrowStyles = environment.ArrowStyleIdProvider.Resources.Select(r => ArrowStyleData.FromObject(r.Key, r.Value)).ToArray();
        result.LineStyles = environment.LineStyleIdProvider.Resources.Select(r => LineStyleData.FromObject(r.Key, r.Value)).ToArray();
        return result;
    }

    /// <summary>
    /// Builds the document: styles first (items name them by id), then options and parameters, the
    /// boards' data (the BOM logic before the BOM, as it passes the group pattern on), and the sheets.
    /// </summary>
    public DrawingDocument ToObject()
    {
        // A missing board name becomes a reference to the empty string. This is the same key the
        // board pass below uses for a board saved without a name.
        var document = new DrawingDocument
        {
            FormatVersion = FormatVersion,
            SourceDocumentName = SourceDocumentName,
            RevisionGUID = RevisionGUID,
            DocumentKind = DocumentKind,
            MeasurementSystem = MeasurementSystem.ToObject(),
            BoardReference = new PcbBoardNameReference(BoardSourceName ?? string.Empty),
        };
        // A null or empty stored id leaves the new document's id as it is.
        if (!string.IsNullOrEmpty(DocumentId))
        {
            document.SetDocumentId(DocumentId, false);
        }

        // A null style array counts as empty, so each provider is built from an empty sequence
        // instead of failing on null.
        var environment = new FillObjectEnvironment(document,
            new ResourceProvider<FillStyle>((FillStyles ?? new FillStyleData[0]).Select(d => new KeyValuePair<int, FillStyle>(d.Id, d.ToObject()))),
            new ResourceProvider<FontStyle>((FontStyles ?? new FontStyleData[0]).Select(d => new KeyValuePair<int, FontStyle>(d.Id, d.ToObject()))),
            new ResourceProvider<ArrowStyle>((ArrowStyles ?? new ArrowStyleData[0]).Select(d => new KeyValuePair<int, ArrowStyle>(d.Id, d.ToObject()))),
            new ResourceProvider<LineStyle>((LineStyles ?? new LineStyleData[0]).Select(d => new KeyValuePair<int, LineStyle>(d.Id, d.ToObject()))),
            preferencesService,
            parametersService);

        // A file without options gets new options with a new LineStyleSettings, so later code
        // finds both set.
        document.DocumentOptions = Options?.ToObject(environment) ?? new DrawingDocumentOptions { LineStyleSettings = new LineStyleSettings() };
        if (Parameters != null)
        {
            // Each saved parameter is converted with ToPCBParam and appended after any parameters
            // the new document already holds.
            document.Parameters.AddRange(Parameters.Select(p => p.ToPCBParam()));
        }

        // Every board's data is in the repository before any is filled: update dates go to the
        // document's board.
        var boards = (Boards ?? new DrawingDocumentBoardData[0])
            .Select(b => new { Data = b, Target = new DocumentBoardData() }).ToArray();
        foreach (var board in boards)
        {
            document.BoardDataRepository.SetBoardData(new PcbBoardNameReference(board.Data.BoardSourceName ?? string.Empty), board.Target);
        }
        // Filling in a second pass means that, with boards A and B, A's FillObject already finds
        // B's target registered, although it is still empty.
        foreach (var board in boards)
        {
            board.Data.FillObject(board.Target, document, environment);
        }

        // Pages are built after the board pass, so every board target is registered and filled by
        // the time any page item is created.
        foreach (var page in Pages ?? new DrawingDocumentPageData[0])
        {
            document.Pages.Add(page.ToObject(document, environment));
        }

        // Called after the last page is added, so the current page is chosen from the full list.
        document.ResetCurrentPage();
        return document;
    }
}

/// <summary>
/// The saved data of one board, under the board's source name.
/// </summary>
[DataContract(Name = "BoardData")]
internal class DrawingDocumentBoardData
{
    [DataMember] public string BoardSourceName { get; set; }
    [DataMember] public bool IsPanel { get; set; }
    [DataMember] public SavedEmbeddedInformationData[] EmbeddedInformation { get; set; }
    [DataMember] public BoardAssemblyInformationData Assembly { get; set; }
    [DataMember] public WireBondingData WireBonding { get; set; }
    [DataMember] public BoardLayersGeometryInformationData LayersGeometry { get; set; }
    [DataMember] public BoardProjectionInformationData Projection { get; set; }
    [DataMember] public DrillTableLogicData DrillTableLogic { get; set; }
    [DataMember] public DrillTableInformationData DrillTable { get; set; }
    [DataMember] public LayerStackInformationData LayerStack { get; set; }
    [DataMember] public LayerStackLogicData LayerStackLogic { get; set; }
    [DataMember] public BillOfMaterialsInformationData BillOfMaterials { get; set; }
    [DataMember] public BillOfMaterialsLogicData BillOfMaterialsLogic { get; set; }
    [DataMember] public BoardFabricationInformationData BoardGeometry { get; set; }
    /// <summary>
    /// Written with an empty second argument, so only the board data's own parameters are stored
    /// here and no document-level parameters.
    /// </summary>
    [DataMember] public DrawingDocumentParametersData Parameters { get; set; }
    [DataMember] public LayoutDrawingData LayoutDrawing { get; set; }
    [DataMember] public WiringDiagramData WiringDiagram { get; set; }
    [DataMember] public WiringListInformationData WireList { get; set; }
    [DataMember] public MbaInformationData MbaInfo { get; set; }

    public static DrawingDocumentBoardData FromObject(string boardSourceName, IDocumentBoardData obj, IFillDataEnvironment environment)
    {
        return new DrawingDocumentBoardData
        {
            BoardSourceName = boardSourceName,
            IsPanel = obj.IsPanel,
            EmbeddedInformation = obj.EmbeddedInformation?.Select(SavedEmbeddedInformationData.ToData).ToArray(),
            Assembly = obj.Assembly != null ? BoardAssemblyInformationData.ToData(obj.Assembly, environment) : null,
            WireBonding = obj.WireBonding != null ? WireBondingData.FromObject(obj.WireBonding) : null,
            LayersGeometry = obj.LayersGeometry != null ? BoardLayersGeometryInformationData.FromObject(obj.LayersGeometry, environment) : null,
            Projection = obj.Projection != null ? BoardProjectionInformationData.ToData(obj.Projection, environment) : null,
            DrillTableLogic = obj.DrillTableLogic?.ToData(environment),
            DrillTable = obj.DrillTable != null ? DrillTableInformationData.ToData(obj.DrillTable, environment) : null,
            LayerStack = obj.LayerStack?.ToData(environment),
            LayerStackLogic = obj.LayerStackLogic?.ToData(environment),
            BillOfMaterials = obj.BillOfMaterials != null ? BillOfMaterialsInformationData.ToData(obj.BillOfMaterials, environment) : null,
            BillOfMaterialsLogic = obj.BillOfMaterialsLogic.ToData(environment, null),
            BoardGeometry = obj.BoardGeometry != null ? BoardFabricationInformationData.FromObject(obj.BoardGeometry, environment) : null,
            Parameters = obj.Parameters != null ? DrawingDocumentParametersData.FromObject(obj.Parameters, Enumerable.Empty<DrawingDocumentParameter>()) : null,
            LayoutDrawing = obj.LayoutDrawing != null ? LayoutDrawingData.ToData(obj.LayoutDrawing, environment) : null,
            WiringDiagram = obj.WiringDiagram != null ? WiringDiagramData.ToData(obj.WiringDiagram, environment) : null,
            WireList = obj.WireList != null ? WiringListInformationData.ToData(obj.WireList, environment) : null,
            MbaInfo = obj.MbaInfo != null ? MbaInformationData.FromObject(obj.MbaInfo) : null,
        };
    }

    public void FillObject(IDocumentBoardData target, DrawingDocument document, IFillObjectEnvironment environment)
    {
        target.BeginUpdate();
        target.IsPanel = IsPanel;
        // A missing array stays null; it is not turned into an empty array.
        target.EmbeddedInformation = EmbeddedInformation?.Select(d => d.ToObject()).ToArray();
        target.Assembly = Assembly?.ToObject(document, environment);
        target.WireBonding = WireBonding?.ToObject();
        target.LayersGeometry = LayersGeometry?.ToObject(environment);
        target.Projection = Projection?.ToObject(environment);
        // Most parts are replaced outright and become null when the file lacks them.
        // DrillTableLogic, LayerStackLogic and BillOfMaterialsLogic instead keep the target's
        // current value when absent, and Parameters falls back to a new DocumentParameters.
        target.DrillTableLogic = DrillTableLogic?.ToObject(environment) ?? target.DrillTableLogic;
        target.DrillTable = DrillTable?.ToObject(environment);
        target.LayerStack = LayerStack?.ToObject(environment);
        target.LayerStackLogic = LayerStackLogic?.ToObject(environment) ?? target.LayerStackLogic;
        // Assigned before BillOfMaterials. Swapping the two lines would set the BOM while the
        // target still holds its previous logic.
        target.BillOfMaterialsLogic = BillOfMaterialsLogic?.ToObject(environment) ?? target.BillOfMaterialsLogic;
        target.BillOfMaterials = BillOfMaterials?.ToObject(environment);
        target.BoardGeometry = BoardGeometry?.ToObject(environment);
        target.Parameters = Parameters?.ToObject() ?? new DocumentParameters();
        target.LayoutDrawing = LayoutDrawing?.ToObject(environment);
        target.WiringDiagram = WiringDiagram?.ToObject(environment);
        target.WireList = WireList?.ToObject(environment);
        target.MbaInfo = MbaInfo?.ToObject();
        target.EndUpdate();
    }
}
