using System;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.EmbeddedBoard;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;
using OccProxy;

namespace Melnotro.Designer.PcbDrawing;

/// <summary>
/// The data retrieved for one board and the settings of how it is shown (drill, layer stack and BOM
/// logic). Each change raises DataChanged with the kind of data changed; between BeginUpdate and
/// EndUpdate the kinds are collected and raised once at the outermost EndUpdate.
/// </summary>
public class DocumentBoardData : IDocumentBoardData
{
    /// <summary>
    /// Nesting depth of BeginUpdate calls. Changes are raised only when it returns to zero.
    /// </summary>
    private int updateCount;
    /// <summary>
    /// The kinds changed while updating, combined as flags, so several changes of one kind are
    /// raised once.
    /// </summary>
    private BoardDataInformationType pendingChanges;

    private bool isPanel;
    private EmbeddedBoardInformation embedded;
    private SavedEmbeddedInformation[] embeddedInformation;
    private BoardAssemblyInformation assembly;
    private WireBondingInformation wireBonding;
    private BoardLayersGeometryInformation layersGeometry;
    private BoardProjectionInformation projection;
    private DrillTableLogic drillTableLogic = new DrillTableLogic();
    private DrillTableInformation drillTable;
    private LayerStackInformation layerStack;
    private LayerStackLogic layerStackLogic = new LayerStackLogic();
    private BillOfMaterialsInformation billOfMaterials;
    private BillOfMaterialsLogic billOfMaterialsLogic = new BillOfMaterialsLogic();
    private BoardGeometryInformation boardGeometry;
    private DocumentParameters parameters;
    private LayoutDrawingInformation layoutDrawing;
    private WiringDiagramInformation wiringDiagram;
    private WireListInformation wireList;
    private MbaInformation mbaInfo;
    private OCCDocument boardModelDocument;

    public event BoardDataChangedEventHandler DataChanged;

    public bool Updating => updateCount > 0;

    public void BeginUpdate()
    {
        updateCount++;
    }

    public void EndUpdate()
    {
        // An EndUpdate without a BeginUpdate is ignored, so the count never goes below zero.
        if (updateCount == 0)
            return;
        updateCount--;
        if (updateCount == 0 && pendingChanges != BoardDataInformationType.None)
        {
            // Cleared before raising, so a handler that changes data raises its own event at once
            // and is not merged into this one.
            var changes = pendingChanges;
            pendingChanges = BoardDataInformationType.None;
            DataChanged?.Invoke(this, new BoardDataChangedEventArgs(null, changes));
        }
    }

    public bool IsPanel { get => isPanel; set => Set(ref isPanel, value, BoardDataInformationType.Assembly); }

    public EmbeddedBoardInformation Embedded { get => embedded; set => Set(ref embedded, value, BoardDataInformationType.Assembly); }

    public SavedEmbeddedInformation[] EmbeddedInformation { get => embeddedInformation; set => Set(ref embeddedInformation, value, BoardDataInformationType.Assembly); }

    public BoardAssemblyInformation Assembly { get => assembly; set => Set(ref assembly, value, BoardDataInformationType.Assembly); }

    public WireBondingInformation WireBonding { get => wireBonding; set => Set(ref wireBonding, value, BoardDataInformationType.Assembly); }

    public BoardLayersGeometryInformation LayersGeometry { get => layersGeometry; set => Set(ref layersGeometry, value, BoardDataInformationType.LayersGeometry); }

    public BoardProjectionInformation Projection { get => projection; set => Set(ref projection, value, BoardDataInformationType.Projection); }

    public DrillTableLogic DrillTableLogic { get => drillTableLogic; set => Set(ref drillTableLogic, value, BoardDataInformationType.Drills); }

    public DrillTableInformation DrillTable { get => drillTable; set => Set(ref drillTable, value, BoardDataInformationType.Drills); }

    public LayerStackInformation LayerStack { get => layerStack; set => Set(ref layerStack, value, BoardDataInformationType.LayersStack); }

    public LayerStackLogic LayerStackLogic { get => layerStackLogic; set => Set(ref layerStackLogic, value, BoardDataInformationType.LayersStack); }

    /// <summary>
    /// The BOM logic reads the bill of materials set here.
    /// </summary>
    public BillOfMaterialsInformation BillOfMaterials
    {
        get => billOfMaterials;
        set
        {
            // The logic gets the new bill before the field changes and the event is raised, so
            // handlers already see the logic reading it.
            if (billOfMaterialsLogic != null)
                billOfMaterialsLogic.Information = value;
            Set(ref billOfMaterials, value, BoardDataInformationType.BillOfMaterials);
        }
    }

    public BillOfMaterialsLogic BillOfMaterialsLogic
    {
        get => billOfMaterialsLogic;
        set
        {
            // A new logic gets the current bill before it becomes current.
            if (value != null)
                value.Information = billOfMaterials;
            Set(ref billOfMaterialsLogic, value, BoardDataInformationType.BillOfMaterials);
        }
    }

    public BoardGeometryInformation BoardGeometry { get => boardGeometry; set => Set(ref boardGeometry, value, BoardDataInformationType.Fabrication); }

    public DocumentParameters Parameters { get => parameters; set => Set(ref parameters, value, BoardDataInformationType.Parameters); }

    public LayoutDrawingInformation LayoutDrawing { get => layoutDrawing; set => Set(ref layoutDrawing, value, BoardDataInformationType.Harness); }

    public WiringDiagramInformation WiringDiagram { get => wiringDiagram; set => Set(ref wiringDiagram, value, BoardDataInformationType.Harness); }

    public WireListInformation WireList { get => wireList; set => Set(ref wireList, value, BoardDataInformationType.Harness); }

    public MbaInformation MbaInfo { get => mbaInfo; set => Set(ref mbaInfo, value, BoardDataInformationType.Mba); }

    public OCCDocument BoardModelDocument { get => boardModelDocument; set => Set(ref boardModelDocument, value, BoardDataInformationType.Projection); }

    /// <summary>
    /// The queue of background projection jobs; not board data, so setting it raises nothing.
    /// </summary>
    public ProjectionTaskPool ProjectionTasks { get; set; }

    public DateTime? LastUpdate { get; set; }

    /// <summary>
    /// Gives the target every part of this data (the same objects) in one update.
    /// </summary>
    public void AssignTo(IDocumentBoardData target)
    {
        target.BeginUpdate();
        // EndUpdate runs in finally, so the target's update count stays balanced if a setter or
        // handler throws.
        try
        {
            target.IsPanel = IsPanel;
            target.Embedded = Embedded;
            target.EmbeddedInformation = EmbeddedInformation;
            target.Assembly = Assembly;
            target.WireBonding = WireBonding;
            target.LayersGeometry = LayersGeometry;
            target.Projection = Projection;
            target.DrillTableLogic = DrillTableLogic;
            target.DrillTable = DrillTable;
            target.LayerStack = LayerStack;
            target.LayerStackLogic = LayerStackLogic;
            // The logic is set before the bill, so the target's previous logic keeps its own bill
            // and the logic taken from here ends on this bill.
            target.BillOfMaterialsLogic = BillOfMaterialsLogic;
            target.BillOfMaterials = BillOfMaterials;
            target.BoardGeometry = BoardGeometry;
            target.Parameters = Parameters;
            target.LayoutDrawing = LayoutDrawing;
            target.WiringDiagram = WiringDiagram;
            target.WireList = WireList;
            target.MbaInfo = MbaInfo;
            target.BoardModelDocument = BoardModelDocument;
            target.ProjectionTasks = ProjectionTasks;
            target.LastUpdate = LastUpdate;
        }
        finally
        {
            target.EndUpdate();
        }
    }

    /// <summary>
    /// A second set over the same parts; the logic objects are copied so that settings changed on
    /// one set stay out of the other.
    /// </summary>
    public IDocumentBoardData Clone()
    {
        // Apart from the logic objects, both sets hold the same objects. Disposing either one
        // disposes the shared Assembly, drawings, model document and task pool.
        var clone = new DocumentBoardData();
        AssignTo(clone);
        // After AssignTo the clone is not updating, and it has no handlers yet, so these sets
        // raise nothing.
        clone.DrillTableLogic = DrillTableLogic?.Clone();
        clone.LayerStackLogic = LayerStackLogic?.Clone();
        clone.BillOfMaterialsLogic = BillOfMaterialsLogic?.Clone();
        return clone;
    }

    /// <summary>
    /// Drops the retrieved data; the drill, layer stack and BOM logic (how the data is shown) stay.
    /// </summary>
    public void Clear()
    {
        // All the resets raise at most one DataChanged at the end, carrying only the kinds that
        // actually changed.
        BeginUpdate();
        try
        {
            IsPanel = false;
            Embedded = null;
            EmbeddedInformation = null;
            Assembly = null;
            WireBonding = null;
            LayersGeometry = null;
            Projection = null;
            DrillTable = null;
            LayerStack = null;
            BillOfMaterials = null;
            BoardGeometry = null;
            Parameters = null;
            LayoutDrawing = null;
            WiringDiagram = null;
            WireList = null;
            MbaInfo = null;
            BoardModelDocument = null;
        }
        finally
        {
            EndUpdate();
        }
    }

    public void Dispose()
    {
        ProjectionTasks?.Dispose();
        ProjectionTasks = null;
        Assembly?.Dispose();
        LayoutDrawing?.Dispose();
        WiringDiagram?.Dispose();
        BoardModelDocument?.Dispose();
    }

    private void Set<T>(ref T field, T value, BoardDataInformationType changed)
    {
        // Both null, or the same object, count as unchanged. Otherwise Equals decides, and no
        // event is raised for an equal value.
        if (ReferenceEquals(field, value) || Equals(field, value))
            return;
        field = value;
        if (Updating)
        {
            pendingChanges |= changed;
            return;
        }
        DataChanged?.Invoke(this, new BoardDataChangedEventArgs(null, changed));
    }
}
