/*
 * The layout drawing, wiring list and connection table entry points all go through
 * EnsureLayoutDrawing, which builds both the layout information and the wire list in one pass over
 * the layout drawing's objects and skips the work when both already exist. The wiring diagram
 * entry point adds one geometry per document path to the board data's WiringDiagram. Host objects
 * are reached through Children, which walks a container's iterator, and through GetSchDocument,
 * which looks up a document by path. Coordinates and lengths become points through the measurement
 * units service, and sheet points are flipped against the sheet height. Component projections are
 * not computed here but handed to the board data's projection tasks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataRetreival;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;
using OccProxy;
using PCB;
using TObjectId = SCH.TObjectId;
using SCH;
using Point = System.Windows.Point;

namespace Melnotro.Designer.PcbDrawing.DataRetrieval.Harness;

/// <summary>
/// The harness side of board data retrieval, which BoardDataRetrievalService hands harness items and
/// parameters to. The source is the host's harness project: the wiring diagram a view names (or the
/// project's first) and the layout drawing the drawing is made from (the context's source document).
/// A document's drawing is the host's geometry export, converted by GeometryOperationsConverter; the
/// layout drawing's harness objects (connectors with their pins and cavity parts, connection points,
/// bundles, no-connects, splices, wires, cables and twists) give the layout information and the wire
/// list the wiring list and connection table read. Host lengths are in the document's length unit.
/// Data already retrieved since the board data was last cleared is kept.
/// </summary>
[Export(typeof(IHarnessDataRetrievalService))]
internal class HarnessDataRetrievalService : IHarnessDataRetrievalService
{
    /// <summary>
    /// Document kind passed to the board discovery service, both to list the project's wiring
    /// diagrams and to open one by path.
    /// </summary>
    private const string WiringDiagramKind = "HarnessWiringDiagram";

    /// <summary>
    /// Cavity part parameters the harness tables show as lengths; they are kept in points.
    /// </summary>
    private static readonly string[] LengthParameters = { "StripLength", "PullOffLength" };

    /// <summary>
    /// Both fields are filled by MEF composition; every conversion to points in this class goes
    /// through measurementUnitsService.
    /// </summary>
    [Import] private IMeasurementUnitsService measurementUnitsService;
    [Import] private IBoardDiscoveryService boardDiscoveryService;

    /// <summary>
    /// Returns false when no path can be found or the path does not give a harness document;
    /// returns true when geometry for the path was already there or has just been added.
    /// </summary>
    public bool RetrieveBoardInformationForWiringDiagram(RetrieveDataContext context, WiringDiagramView item)
    {
        var path = item?.SourceDocumentName;
        // An empty SourceDocumentName falls back to the first wiring diagram the discovery service
        // lists for the project; without a project the view gets nothing.
        if (string.IsNullOrEmpty(path) && context.Project != null)
            path = boardDiscoveryService.GetWorspaceProjectDocuments((DXP.IDXPProject)context.Project, WiringDiagramKind)
                                        .FirstOrDefault()?.Document.DM_FullPath();
        if (string.IsNullOrEmpty(path))
            return false;

        var current = context.BoardData.WiringDiagram;
        // Geometry is kept per path, so a second view of the same diagram does no new export until
        // the board data's WiringDiagram is replaced.
        if (current?.FindDocumentGeometry(path) != null)
            return true;

        // Asks the discovery service to open the document by path before the sch server is asked
        // for it; the returned value is not used.
        boardDiscoveryService.GetOpenedServerDocument(WiringDiagramKind, path);
        var document = GetSchDocument(path) as ISch_HarnessDocument;
        if (document == null)
            return false;

        // A new information object (the others' geometries moved over) tells the views the data changed.
        var wiringDiagram = new WiringDiagramInformation();
        // The earlier geometries are copied over, so the new object holds every diagram retrieved
        // so far plus this one.
        if (current != null)
            wiringDiagram.DocumentGeometries.AddRange(current.DocumentGeometries);
        wiringDiagram.AddDocumentGeometry(new HarnessGeometryInformation(ExportGeometry(document, Children(document).ToList()), path)
        {
            Bounds = GetSheetBounds(document)
        });
        context.BoardData.WiringDiagram = wiringDiagram;
        return true;
    }

    /// <summary>
    /// The three layout-based entry points share one build: whichever runs first fills both
    /// LayoutDrawing and WireList, and the others then return true at once.
    /// </summary>
    public bool RetrieveBoardInformationForLayoutDrawing(RetrieveDataContext context, LayoutDrawingView item)
    {
        return EnsureLayoutDrawing(context);
    }

    public bool RetrieveBoardInformationForWiringList(RetrieveDataContext context, WiringList item)
    {
        return EnsureLayoutDrawing(context);
    }

    public bool RetrieveBoardInformationForConnectionTable(RetrieveDataContext context, ConnectionTable item)
    {
        return EnsureLayoutDrawing(context);
    }

    /// <summary>
    /// The component's projection is made from its footprint's 3D model, taken from the PCB library the
    /// harness document names for it (a managed component by its vault and revision, a local one by its
    /// library and design item); without a model the projection is left empty.
    /// </summary>
    public void UpdateHarnessComponentProjection(RetrieveDataContext context, ComponentProjection data, BoardComponent component)
    {
        // A null component gives the same result as one whose 3D model cannot be loaded: no lines
        // and a zero-size bound at the origin.
        var shape = component == null ? null : GetComponentShape(context, component);
        if (shape == null)
        {
            data.DrawingLines = Enumerable.Empty<DrawingLine>();
            data.Bound = new Rect(0, 0, 0, 0);
            return;
        }

        // Only the shape and the target projection object are handed over here; the drawing lines
        // and bound are filled by the board data's projection tasks.
        context.BoardData.ProjectionTasks.AddHarnessComponentViewProjection(new ComponentProjectionContext { ComponentShape = shape, Projection = data });
    }

    /// <summary>
    /// The source document's own parameters (those placed on the layout drawing itself).
    /// </summary>
    public void ProcessHarnessParameters(RetrieveDataContext context, DocumentParameters docParams)
    {
        // A missing source document gives an empty list rather than null.
        var document = GetSchDocument(context.SourceDocumentName);
        // Each parameter becomes a read-only system entry marked as a source document parameter,
        // carrying its calculated value.
        docParams.SourceDocumentParameters = (document == null ? Enumerable.Empty<ISch_BasicContainer>() : Children(document))
            .Where(item => item.GetState_ObjectId() == TObjectId.eParameter)
            .OfType<ISch_Parameter>()
            .Select(parameter => new DrawingDocumentParameter
            {
                Name = parameter.GetState_Name(),
                Value = parameter.GetState_CalculatedValueString(),
                IsProjectParameter = false,
                IsDraftsmanPredefined = false,
                IsSourceDocumentParameter = true,
                IsSystem = true,
                IsEditable = false
            })
            .ToList();
    }

    private bool EnsureLayoutDrawing(RetrieveDataContext context)
    {
        // Both parts are built together, so if either is missing both are rebuilt; when the source
        // document is not a layout drawing, both are left unset and false is returned.
        if (context.BoardData.LayoutDrawing != null && context.BoardData.WireList != null)
            return true;

        var document = GetSchDocument(context.SourceDocumentName) as ISch_HarnessLayoutDrawing;
        if (document == null)
            return false;

        // The objects are listed once and then filtered by object id for each kind, so later
        // passes can look up the unique ids recorded by earlier ones.
        var objects = Children(document).ToList();
        var layout = new LayoutDrawingInformation(ExportGeometry(document, objects))
        {
            Bounds = GetSheetBounds(document),
            DocumentUnits = GetUnits(document.GetState_LengthUnit())
        };

        // What a wire end's unique id stands for: a connector's pin, a splice or a no-connect.
        var ends = new Dictionary<string, (string Component, string Pin, string NoConnect)>();
        // Each pin is recorded under its unique id, with the connector's designator; a later
        // object with the same unique id overwrites the entry.
        foreach (var component in objects.Where(o => o.GetState_ObjectId() == TObjectId.eHarnessComponent))
        {
            var designator = component.GetState_IdentifierString();
            foreach (var pin in Children(component).Where(o => o.GetState_ObjectId() == TObjectId.eHarnessPin).OfType<ISch_Pin>())
            {
                ends[pin.GetState_UniqueId()] = (designator, pin.GetState_Designator(), null);
                AddCavityParts(layout, designator, pin);
            }

            var associatedParts = GetAssociatedParts(component);
            if (associatedParts != null)
                layout.AddComponentAssociatedParts(designator, associatedParts);
        }

        // A splice end carries the splice designator in the Component slot, with Pin and NoConnect
        // null.
        foreach (var splice in objects.Where(o => o.GetState_ObjectId() == TObjectId.eHarnessSplice))
            ends[splice.GetState_UniqueId()] = (splice.GetState_IdentifierString(), null, null);

        // A no-connect's pull-off and strip lengths are stored as invariant-culture text in
        // points, converted from the document's length unit.
        foreach (var noConnect in objects.Where(o => o.GetState_ObjectId() == TObjectId.eHarnessNoConnect).OfType<ISch_HarnessNoConnect>())
        {
            var designator = noConnect.GetState_IdentifierString();
            ends[noConnect.GetState_UniqueId()] = (null, null, designator);
            layout.AddNoConnect(designator, new Dictionary<string, string>
            {
                ["PullOffLength"] = ToPointsText(noConnect.GetState_PullOffLength(), layout.DocumentUnits),
                ["StripLength"] = ToPointsText(noConnect.GetState_StripLength(), layout.DocumentUnits)
            });
        }

        // Maps a connection point's unique id to its designator, so the bundle pass below can name
        // bundle ends.
        var connectionPointIds = new Dictionary<string, string>();
        foreach (var point in objects.Where(o => o.GetState_ObjectId() == TObjectId.eHarnessLayoutConnectionPoint).OfType<ISch_HarnessLayoutConnectionPoint>())
        {
            var id = point.GetState_IdentifierString();
            connectionPointIds[point.GetState_UniqueId()] = id;
            // The location is turned y-downwards by ToSheetPoint to match the sheet bounds.
            layout.ConnectionPoints[id] = new ConnectionPointInfo
            {
                Id = id,
                Location = ToSheetPoint(document, point.GetState_Location()),
                AssociatedParts = GetAssociatedParts(point)
            };
        }

        foreach (var bundle in objects.Where(o => o.GetState_ObjectId() == TObjectId.eHarnessBundle).OfType<ISch_HarnessBundle>())
        {
            // A bundle end with no connected point, or with an id that was not recorded, gets
            // null; the ?? "" keeps a null id from reaching the dictionary, which would throw on a
            // null key.
            layout.AddBundle(new HarnessBundleInfo
            {
                Designator = bundle.GetState_IdentifierString(),
                Length = ToPoints(bundle.GetState_Length(), layout.DocumentUnits),
                EndVertexConnectionPontId1 = connectionPointIds.GetValueOrDefault(bundle.GetState_EndVertex1ConnectedConnectionPointUniqueId() ?? ""),
                EndVertexConnectionPontId2 = connectionPointIds.GetValueOrDefault(bundle.GetState_EndVertex2ConnectedConnectionPointUniqueId() ?? "")
            });
        }

        // ToDictionary throws if two cables share a unique id; an object that is not cable data
        // maps to a null designator, and the same holds for twists.
        var cables = objects.Where(o => o.GetState_ObjectId() == TObjectId.eHarnessCable)
                            .ToDictionary(cable => cable.GetState_UniqueId(), cable => (cable as ISch_HarnessCableData)?.GetState_Designator());
        var twists = objects.Where(o => o.GetState_ObjectId() == TObjectId.eHarnessTwist)
                            .ToDictionary(twist => twist.GetState_UniqueId(), twist => (twist as ISch_HarnessTwistData)?.GetState_Designator());

        var wireList = new WireListInformation();
        foreach (var wire in objects.Where(o => o.GetState_ObjectId() == TObjectId.eHarnessWire).OfType<ISch_HarnessWireData>())
        {
            // A missing or unknown end gives the default tuple, so Component, Pin and NoConnect
            // are all null.
            var from = ends.GetValueOrDefault(wire.GetState_EndVertex1ConnectedObjectUniqueId() ?? "");
            var to = ends.GetValueOrDefault(wire.GetState_EndVertex2ConnectedObjectUniqueId() ?? "");
            // Only the first connected cable and the first connected twist are read, and a wire
            // with none gets null for each.
            var info = new HarnessWireInfo
            {
                Designator = wire.GetState_Name(),
                ColorName = wire.GetState_ColorName(),
                FromComponent = from.Component,
                FromPin = from.Pin,
                FromNoConnect = from.NoConnect,
                ToComponent = to.Component,
                ToPin = to.Pin,
                ToNoConnect = to.NoConnect,
                Cable = wire.GetState_ConnectedCablesUniqueIdsCount() > 0 ? cables.GetValueOrDefault(wire.GetState_ConnectedCableUniqueId(0) ?? "") : null,
                Twist = wire.GetState_ConnectedTwistsUniqueIdsCount() > 0 ? twists.GetValueOrDefault(wire.GetState_ConnectedTwistUniqueId(0) ?? "") : null,
                AutogeneratedLength = ToPoints(wire.GetState_AutogeneratedLength(), layout.DocumentUnits),
                IncludeCut = wire.GetState_IncludeCut()
            };
            foreach (var parameter in GetParameters(wire))
                info.Parameters[parameter.Key] = parameter.Value;
            // The wire's colour (the host's BGR value) unless a parameter gives it.
            if (!info.Parameters.ContainsKey("Color"))
            {
                var color = wire.GetState_Color();
                // The low byte is written first, e.g. a host value 0x0000FF gives "#FF0000" and
                // 0xFF0000 gives "#0000FF".
                info.Parameters["Color"] = $"#{color & 0xFF:X2}{(color >> 8) & 0xFF:X2}{(color >> 16) & 0xFF:X2}";
            }

            // WireParameterNames collects the union of the parameter names of all wires, including
            // the Color added above.
            wireList.WireParameterNames.UnionWith(info.Parameters.Keys);
            wireList.AddWire(info);
        }

        // Both results are assigned only after the whole build, so an exception part-way leaves
        // the board data unchanged.
        context.BoardData.LayoutDrawing = layout;
        context.BoardData.WireList = wireList;
        return true;
    }

    /// <summary>
    /// A pin's cavity parts (crimps, seals, plugs, others); a pin without any is kept as an empty cavity.
    /// </summary>
    private void AddCavityParts(LayoutDrawingInformation layout, string component, ISch_Pin pin)
    {
        var pinDesignator = pin.GetState_Designator();
        var owner = pin as ISch_HarnessCavityPartsOwner;
        var found = false;
        if (owner != null)
        {
            // Every cavity part type is asked for its count; a null item is skipped and does not
            // count as found.
            foreach (THarnessCavityPartType type in Enum.GetValues(typeof(THarnessCavityPartType)))
            {
                for (var i = 0; i < owner.GetCount(type); i++)
                {
                    var part = owner.GetItem(type, i);
                    if (part == null)
                        continue;
                    var parameters = GetParameters(part);
                    // StripLength and PullOffLength are parsed as lengths in the document unit and
                    // rewritten as invariant point text; a value that does not parse becomes null
                    // but keeps its key.
                    foreach (var name in LengthParameters.Where(parameters.ContainsKey))
                        parameters[name] = measurementUnitsService.TryParseLength(parameters[name], layout.DocumentUnits, out var points)
                            ? points.ToString(CultureInfo.InvariantCulture)
                            : null;
                    layout.AddPartCavity(component, pinDesignator, part.GetState_UniqueId(), part.GetState_DesignItemId(), (HarnessCavityPartType)type, parameters);
                    found = true;
                }
            }
        }

        // A pin with no owner interface, or only null parts, is recorded once as an empty cavity.
        if (!found)
            layout.AddPartEmptyCavity(component, pinDesignator);
    }

    /// <summary>
    /// The designators of the parts associated with a component or connection point; null when it has none.
    /// </summary>
    private static List<string> GetAssociatedParts(object owner)
    {
        // Zero associated parts gives null rather than an empty list; parts without a designator
        // are dropped, so a non-null list can still be empty.
        var parts = owner as ISch_HarnessAssociatedPartsOwner;
        if (parts == null || parts.GetAssociatedPartsCount() == 0)
            return null;
        return Enumerable.Range(0, parts.GetAssociatedPartsCount())
                         .Select(i => parts.GetAssociatedPart(i)?.GetState_IdentifierString())
                         .Where(designator => designator != null)
                         .ToList();
    }

    /// <summary>
    /// The document's drawing as the host exports it; its groups are named by the unique ids of the
    /// harness objects, which the designators of those objects stand for.
    /// </summary>
    private GeometryOperationGroup ExportGeometry(ISch_Document document, IEnumerable<ISch_BasicContainer> objects)
    {
        // Only these five kinds get a designator; other kinds are left out of the map handed to
        // the converter.
        var designators = new Dictionary<string, string>();
        foreach (var item in objects)
        {
            switch (item.GetState_ObjectId())
            {
                case TObjectId.eHarnessComponent:
                case TObjectId.eHarnessCable:
                case TObjectId.eHarnessSplice:
                case TObjectId.eHarnessNoConnect:
                case TObjectId.eHarnessLayoutConnectionPoint:
                    designators[item.GetState_UniqueId()] = item.GetState_IdentifierString();
                    break;
            }
        }

        // A document that is not a geometry exporter, or one that exports nothing, gives an empty
        // group.
        var operations = (document as IGeometryExporter)?.ExportGeometry();
        if (operations == null)
            return new GeometryOperationGroup();
        return new GeometryOperationsConverter(measurementUnitsService, designators).ConvertGeometryList(operations);
    }

    /// <summary>
    /// The document's sheet, y downwards as the geometry export draws it.
    /// </summary>
    private Rect GetSheetBounds(ISch_Document document)
    {
        // The sheet size is converted from host coordinates, with the origin at the top-left
        // corner.
        return new Rect(0, 0, measurementUnitsService.CoordsToPoints(document.GetState_SheetSizeX()),
                        measurementUnitsService.CoordsToPoints(document.GetState_SheetSizeY()));
    }

    private Point ToSheetPoint(ISch_Document document, DXP.Point location)
    {
        // The host's y grows upwards, so y is measured from the sheet top: on a sheet 1000 coords
        // tall, a host y of 200 lands at the point value of 800 coords.
        return new Point(measurementUnitsService.CoordsToPoints(location.X),
                         measurementUnitsService.CoordsToPoints(document.GetState_SheetSizeY() - location.Y));
    }

    private double ToPoints(long length, MeasurementSystem units)
    {
        return measurementUnitsService.UnitsToPoints(length, units);
    }

    private string ToPointsText(long length, MeasurementSystem units)
    {
        return ToPoints(length, units).ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Any unit not listed, millimetres included, maps to Millimeters.
    /// </summary>
    private static MeasurementSystem GetUnits(THarnessLengthUnit unit)
    {
        switch (unit)
        {
            case THarnessLengthUnit.eCentimeter:
                return MeasurementSystem.Centimeters;
            case THarnessLengthUnit.eMeter:
                return MeasurementSystem.Meters;
            case THarnessLengthUnit.eInch:
                return MeasurementSystem.Inches;
            case THarnessLengthUnit.eFoot:
                return MeasurementSystem.Feet;
            default:
                return MeasurementSystem.Millimeters;
        }
    }

    /// <summary>
    /// An object's parameters by name (the last of a name wins).
    /// </summary>
    private static Dictionary<string, string> GetParameters(object owner)
    {
        // Names compare without regard to case, so "color" and "Color" share one entry, and the
        // later value wins.
        var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        // An owner that is not a container gives an empty dictionary.
        if (owner is ISch_BasicContainer container)
        {
            foreach (var parameter in Children(container).Where(o => o.GetState_ObjectId() == TObjectId.eParameter).OfType<ISch_Parameter>())
                result[parameter.GetState_Name()] = parameter.GetState_CalculatedValueString();
        }

        return result;
    }

    private static IEnumerable<ISch_BasicContainer> Children(ISch_BasicContainer container)
    {
        // A null iterator yields nothing; items are produced lazily, so the host is queried only
        // as the caller enumerates.
        var iterator = container.SchIterator_Create();
        for (var item = iterator?.FirstSchObject(); item != null; item = iterator.NextSchObject())
            yield return item;
    }

    private static ISch_Document GetSchDocument(string path)
    {
        // An empty path, or no sch server, gives null.
        return string.IsNullOrEmpty(path) ? null : SCH.GlobalVars.SchServer?.GetSchDocumentByPath(path);
    }

    private OCCShape GetComponentShape(RetrieveDataContext context, BoardComponent component)
    {
        var document = GetSchDocument(context.SourceDocumentName) as ISCH_HarnessDocumentInterface;
        // A component without a revision guid is local and is found by its source library and
        // design item id; otherwise it is found by vault and revision.
        var libraryPath = string.IsNullOrEmpty(component.RevisionGuid)
            ? document?.GetLocalComponentPCBLibraryPath(component.SourceComponentLibrary, string.Empty, component.DesignItemId)
            : document?.GetManagedComponentPCBLibraryPath(component.VaultGuid, component.RevisionGuid);
        if (string.IsNullOrEmpty(libraryPath))
            return null;

        var footprint = PCB.GlobalVars.PCBServer?.LoadPCBLibraryByPath(libraryPath)?.GetComponentByName(component.Pattern);
        // The footprint's model is written to a uniquely named STEP file in the temp folder, and
        // the finally block deletes it whatever the outcome; File.Delete does not throw when the
        // file was never written.
        var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".step");
        try
        {
            if (footprint == null || !footprint.SaveModelToFile(file, true) || !File.Exists(file))
                return null;

            // The OCC path is set before the OCC document is created.
            IOccWrapperHelper.SetOCCPath();
            // The shape is taken from the loaded document before the document is disposed; a STEP
            // file that fails to load gives null.
            using (var occDocument = new OCCDocument())
                return occDocument.LoadFromStep(file) ? occDocument.GetShape() : null;
        }
        finally
        {
            File.Delete(file);
        }
    }
}
