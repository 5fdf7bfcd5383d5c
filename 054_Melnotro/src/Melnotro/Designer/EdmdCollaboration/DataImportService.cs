/*
 * Converts an IDX data set read from a stream into a CollaborationData board model with shaped
 * components, holes, cutouts, layers and a board outline. LoadBoardData drives the import: it
 * deserializes through the composed serialization service, checks the first process instruction
 * against the import reason, resolves the length unit once and hands it to every geometry loader,
 * which turn IDX values into integer board coordinates through UnitToCoord. Restoring a
 * collaboration state reads its settings from user properties of the IDX_DESIGN_SUMMARY object,
 * while baseline and change files derive their change list from transactions. A coordinate
 * translation is then chosen and applied to the whole model.
 */
using Melnotro.Designer.EdmdCollaboration.Interfaces;
using IdxSchema2;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
// 021 holds newer types of these names; this module uses its own.
using IDataSerializationService = Melnotro.Designer.EdmdCollaboration.Interfaces.IDataSerializationService;
using DataExportContext = Melnotro.Designer.EdmdCollaboration.Interfaces.DataExportContext;
using DataImportContext = Melnotro.Designer.EdmdCollaboration.Interfaces.DataImportContext;
using WorkflowState = Melnotro.Designer.EdmdCollaboration.Interfaces.WorkflowState;
using IChangeIndicationService = Melnotro.Designer.EdmdCollaboration.Interfaces.IChangeIndicationService;
using IUiService = Melnotro.Designer.EdmdCollaboration.Interfaces.IUiService;

namespace Melnotro.Designer.EdmdCollaboration
{
    /// <summary>
    /// Exported to MEF as the IDataImportService; the [Import] field below is filled only by
    /// composition, so an instance must come from the container before LoadBoardData runs, because
    /// the import dereferences that service as its first step.
    /// </summary>
    [Export(typeof(IDataImportService))]
    class DataImportService : IDataImportService
    {
        [Import]
        private IDataSerializationService dataSerializationService;

        /// <summary>
        /// Returns the first user property whose first key carries propertyName, using ordinal,
        /// case-sensitive string equality. Properties with a null or empty key array are skipped,
        /// and null comes back when the object has no properties or nothing matches. Callers cast
        /// the result with as to the property kind they expect, so a match of another kind reads
        /// the same as a missing one.
        /// </summary>
        private EDMDUserProperty FindUserProperty(EDMDExtensibleObject obj, string propertyName)
        {
            if (obj.UserProperty == null)
                return null;

            foreach (var item in obj.UserProperty)
            {
                // Only Key[0] is compared; further keys of a property never take part in the
                // match.
                if (item.Key != null && item.Key.Length > 0 && item.Key[0].ObjectName == propertyName)
                    return item;
            }

            return null;
        }

        /// <summary>
        /// Gives the IDX_DESIGN_FILE text of the design summary, or null when the summary or the
        /// property is absent; LoadBoardData stores a null name as it is, without treating it as an
        /// error.
        /// </summary>
        private string GetDesignFileName(EDMDDataSetIndexed dataSet)
        {
            var designSummary = dataSet.FindObjectByName("IDX_DESIGN_SUMMARY") as EDMDExternalSource;
            if (designSummary != null)
            {
                var result = FindUserProperty(designSummary, "IDX_DESIGN_FILE") as EDMDUserSimpleProperty;
                if (result != null)
                    return result.Value;
            }

            return null;
        }

        /// <summary>
        /// Resolves the document unit in a fixed order: the IDX_DESIGN_UNITS property of the design
        /// summary wins, and the header's GlobalUnitLength is consulted only when that property is
        /// absent. For example, a summary value of IDX_DESIGN_SUMMARY_UNITS_MIL yields Imperial
        /// even if the header unit is mm. An unrecognized summary value throws rather than falling
        /// back to the header.
        /// </summary>
        private BoardUnitType GetLengthUnit(EDMDDataSetIndexed dataSet)
        {
            var designSummary = dataSet.FindObjectByName("IDX_DESIGN_SUMMARY") as EDMDExternalSource;
            if (designSummary != null)
            {
                var unitProperty = FindUserProperty(designSummary, "IDX_DESIGN_UNITS") as EDMDUserSimpleProperty;
                if (unitProperty != null)
                {
                    var value = unitProperty.Value;
                    // Coord means the values are already board coordinates, so UnitToCoord only
                    // truncates them.
                    if (value == "IDX_DESIGN_SUMMARY_UNITS_MM")
                        return BoardUnitType.Metric;
                    else if (value == "IDX_DESIGN_SUMMARY_UNITS_MIL")
                        return BoardUnitType.Imperial;
                    else if (value == "IDX_DESIGN_SUMMARY_UNITS_AD_COORD")
                        return BoardUnitType.Coord;
                    else
                        throw new Exception("Unexpected value of IDX_DESIGN_UNITS property: " + value);
                }
            }

            // Fallback path, reached when there is no design summary or it lacks the units
            // property.
            var globalUnitLengthId = dataSet.DataSet.Header.GlobalUnitLength;
            var unitLength = dataSet.FindObjectById(globalUnitLengthId) as EDMDUnitLength;
            if (unitLength != null)
            {
                // An unspecified Fundamental, or one other than mm or mil, leaves the switch
                // without returning and ends in the exception below.
                if (unitLength.FundamentalSpecified)
                {
                    switch (unitLength.Fundamental)
                    {
                        case EDMDUnitLengthFundamental.mm:
                            return BoardUnitType.Metric;

                        case EDMDUnitLengthFundamental.mil:
                            return BoardUnitType.Imperial;
                    }
                }

                throw new Exception("Unexpected EDMDUnitLengthFundamental in GlobalUnitLength: " + unitLength.Fundamental);
            }

            // Reached when the header's GlobalUnitLength id does not resolve to an EDMDUnitLength
            // object.
            throw new Exception("Unable to obtain the length unit from the document.");
        }

        /// <summary>
        /// Converts one scalar in the document unit to an integer board coordinate; every geometry
        /// loader in this class funnels its values through here, so a wrong unit scales the whole
        /// model. Coord values are cast, which truncates toward zero: 12.9 becomes 12 and -12.9
        /// becomes -12. Any other enum value throws an exception without a message.
        /// </summary>
        private int UnitToCoord(BoardUnitType unit, double value)
        {
            switch (unit)
            {
                case BoardUnitType.Imperial:
                    return EDP.Utils.MilsToCoord(value);

                case BoardUnitType.Metric:
                    return EDP.Utils.MMsToCoord(value);

                case BoardUnitType.Coord:
                    return (int)value;

                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Resolves each point id of the polyline in order and converts it to board coordinates.
        /// Ids that do not resolve to a Cartesian point, and points missing X or Y, are skipped
        /// without error, so the result can hold fewer points than ids, even none. A null point
        /// list is the only case rejected outright.
        /// </summary>
        private PolylineShape LoadPolylineShape(EDMDDataSetIndexed dataSet, EDMDPolyLine polyline, BoardUnitType unit)
        {
            if (polyline.Point == null)
                throw new Exception("The shape geometry polyline is empty. Polyline: " + polyline.id);

            var points = new List<BoardPoint>();
            foreach (var pointId in polyline.Point)
            {
                var point = dataSet.FindObjectById(pointId) as EDMDCartesianPoint;
                if (point != null && point.X != null && point.Y != null)
                {
                    var bpoint = new BoardPoint(UnitToCoord(unit, point.X.Value), UnitToCoord(unit, point.Y.Value));
                    // Only neighbours are compared, after conversion. Two successive points that
                    // land on the same board coordinate collapse into one, but a closed outline
                    // keeps its final point equal to the first, and the five-point rectangle test
                    // in LoadHolesAndCutouts counts on that repeated end point.
                    if (points.Count == 0 || bpoint != points.Last())
                        points.Add(bpoint);
                }
            }

            return new PolylineShape()
            {
                Points = points.ToArray()
            };
        }

        /// <summary>
        /// Looks up the center point and requires a diameter. Both are converted with the same
        /// unit, so the diameter is in board coordinates like the center. A missing center or
        /// diameter throws with the offending id.
        /// </summary>
        private CircleShape LoadCircleShape(EDMDDataSetIndexed dataSet, EDMDCircleCenter circle, BoardUnitType unit)
        {
            var center = dataSet.FindObjectById(circle.Center) as EDMDCartesianPoint;
            if (center == null)
                throw new Exception("Unable to find circle center point: " + circle.Center);

            if (circle.Diameter == null)
                throw new Exception("Diameter is not specified for the circle: " + circle.id);

            return new CircleShape()
            {
                Center = new BoardPoint(UnitToCoord(unit, center.X.Value), UnitToCoord(unit, center.Y.Value)),
                Diameter = UnitToCoord(unit, circle.Diameter.Value)
            };
        }

        /// <summary>
        /// Converts a Cartesian point to a board point; X and Y must both be present.
        /// </summary>
        private BoardPoint GetBoardPointFromCartesianPoint(EDMDCartesianPoint point, BoardUnitType unit)
        {
            return new BoardPoint(UnitToCoord(unit, point.X.Value), UnitToCoord(unit, point.Y.Value));
        }

        /// <summary>
        /// IDX describes an arc by start point, end point and included angle, while the board model
        /// wants a center, a radius and two angles. The end points are converted to board
        /// coordinates first, so
        /// MathUtilities.ArcFrom_StartEndIncludedAngle_To_CenterRadiusTwoAngles works in board
        /// units and degrees, and its center and radius are then truncated to integers. A missing
        /// start point, end point or included angle throws.
        /// </summary>
        private ArcShape LoadArcShape(EDMDDataSetIndexed dataSet, EDMDArc arc, BoardUnitType unit)
        {
            var startPoint = dataSet.FindObjectById(arc.StartPoint) as EDMDCartesianPoint;
            if (startPoint == null)
                throw new Exception("Unable to find arc start point: " + arc.StartPoint);

            var start = GetBoardPointFromCartesianPoint(startPoint, unit);

            var endPoint = dataSet.FindObjectById(arc.EndPoint) as EDMDCartesianPoint;
            if (endPoint == null)
                throw new Exception("Unable to find arc end point: " + arc.EndPoint);
            var end = GetBoardPointFromCartesianPoint(endPoint, unit);

            if (arc.IncludeAngle == null)
                throw new Exception("Include angle is not specified for the arc: " + arc.id);

            var angle = arc.IncludeAngle.Value;
            // Only the exact text radians triggers conversion; any other unit string, including
            // null, is taken to be degrees already.
            if (arc.IncludeAngle.Unit == "radians")
                angle = MathUtilities.RadiansToDegrees(angle);

            double centerX, centerY, radius, startAngle, endAngle;
            MathUtilities.ArcFrom_StartEndIncludedAngle_To_CenterRadiusTwoAngles(
                    start.X, start.Y, end.X, end.Y,
                    angle,
                    out centerX, out centerY, out radius,
                    out startAngle, out endAngle);

            // The int casts truncate toward zero: a computed center X of 1500.7 becomes 1500, and
            // a radius of 249.9 becomes 249.
            return new ArcShape()
            {
                Center = new BoardPoint((int)centerX, (int)centerY),
                Radius = (int)radius,
                StartAngle = startAngle,
                EndAngle = endAngle
            };
        }

        /// <summary>
        /// A single id yields that curve's own shape. Several ids are loaded in the given order and
        /// wrapped in a ComplexShape. That order matters downstream, because IsStadiumShape looks
        /// for a cyclic line, arc, line, arc sequence. An empty array takes the loop path and gives
        /// a ComplexShape with no members.
        /// </summary>
        private GeometricShape LoadCurveShape(EDMDDataSetIndexed dataSet, string[] curveIds, BoardUnitType unit)
        {
            if (curveIds.Length == 1)
                return LoadCurveShape(dataSet, curveIds[0], unit);

            var shapes = new List<GeometricShape>();
            foreach (var curveId in curveIds)
            {
                var shape = LoadCurveShape(dataSet, curveId, unit);
                shapes.Add(shape);
            }

            return new ComplexShape()
            {
                Shapes = shapes.ToArray()
            };
        }

        /// <summary>
        /// Dispatches on the runtime type of the looked-up object: polylines, center-based circles
        /// and arcs each go to their own loader. An id that finds nothing throws, and any other
        /// object type throws with its id and type name.
        /// </summary>
        private GeometricShape LoadCurveShape(EDMDDataSetIndexed dataSet, string curveId, BoardUnitType unit)
        {
            var curve = dataSet.FindObjectById(curveId);
            if (curve == null)
                throw new Exception("Unable to find geometric model by id: " + curveId);

            GeometricShape shape = null;
            var polyline = curve as EDMDPolyLine;
            if (polyline != null)
            {
                shape = LoadPolylineShape(dataSet, polyline, unit);
            }
            else
            {
                var circle = curve as EDMDCircleCenter;
                if (circle != null)
                {
                    shape = LoadCircleShape(dataSet, circle, unit);
                }
                else
                {
                    var arc = curve as EDMDArc;
                    if (arc != null)
                    {
                        shape = LoadArcShape(dataSet, arc, unit);
                    }
                }
            }

            if (shape == null)
                throw new Exception("For shape geometry only the polylines, circles and arcs are supported, but " + curve.id + " is a " + curve.GetType().Name);

            return shape;
        }

        /// <summary>
        /// Follows the chain from shape element to defining curve set to detailed geometric
        /// elements, then converts the curve set's bounds: UpperBound becomes Height and LowerBound
        /// becomes StandoffHeight, and each is left unassigned when its bound is absent. A curve
        /// set without geometry normally throws; with ignoreAbsenceOfGeometry, which LoadLayers
        /// passes, it yields a body with a null Shape that still carries its heights. A missing
        /// shape element or curve set always throws.
        /// </summary>
        private ExtrusionBodyShape LoadBodyShape(EDMDDataSetIndexed dataSet, string shapeElementId, BoardUnitType unit, bool ignoreAbsenceOfGeometry = false)
        {
            var shapeElement = dataSet.FindObjectById(shapeElementId) as EDMDShapeElement;
            if (shapeElement == null)
                throw new Exception("Unable to find the shape element: " + shapeElementId);

            var easmCurveSet = dataSet.FindObjectById(shapeElement.DefiningShape) as EDMDCurveSet2d;
            if (easmCurveSet == null)
                throw new Exception("Unable to obtain the shape curveset: " + shapeElement.DefiningShape);

            GeometricShape shape = null;
            if (easmCurveSet.DetailedGeometricModelElement == null || easmCurveSet.DetailedGeometricModelElement.Length == 0)
            {
                if (!ignoreAbsenceOfGeometry)
                    throw new Exception("Detailed geometric model is not specified for the curveset: " + easmCurveSet.id);
            }
            else
            {
                shape = LoadCurveShape(dataSet, easmCurveSet.DetailedGeometricModelElement, unit);
            }

            var bodyShape = new ExtrusionBodyShape()
            {
                Shape = shape
            };
            if (easmCurveSet.UpperBound != null)
                bodyShape.Height = UnitToCoord(unit, easmCurveSet.UpperBound.Value);
            if (easmCurveSet.LowerBound != null)
                bodyShape.StandoffHeight = UnitToCoord(unit, easmCurveSet.LowerBound.Value);
            return bodyShape;
        }

        /// <summary>
        /// Reads AD_EDMD_WORKFLOW_STATE from the design summary and parses it with Enum.TryParse,
        /// which is case-sensitive and also accepts a numeric string. A missing summary, a missing
        /// property or unparsable text throws, so a collaboration state file must carry this value.
        /// </summary>
        private WorkflowState LoadWorkflowState(EDMDDataSetIndexed dataSet)
        {
            var designSummary = dataSet.FindObjectByName("IDX_DESIGN_SUMMARY") as EDMDExternalSource;
            if (designSummary != null)
            {
                var wfProperty = FindUserProperty(designSummary, "AD_EDMD_WORKFLOW_STATE") as EDMDUserSimpleProperty;
                WorkflowState wfState;
                if (wfProperty != null && Enum.TryParse(wfProperty.Value, out wfState))
                    return wfState;
            }

            throw new Exception("Cannot load workflow state.");
        }

        /// <summary>
        /// Same lookup and parse as the workflow state, for AD_LAYERS_EXPORT_MODE; absence or an
        /// unparsable value throws.
        /// </summary>
        private LayersExportMode LoadLayersExportMode(EDMDDataSetIndexed dataSet)
        {
            var designSummary = dataSet.FindObjectByName("IDX_DESIGN_SUMMARY") as EDMDExternalSource;
            if (designSummary != null)
            {
                var modeProperty = FindUserProperty(designSummary, "AD_LAYERS_EXPORT_MODE") as EDMDUserSimpleProperty;
                LayersExportMode mode;
                if (modeProperty != null && Enum.TryParse(modeProperty.Value, out mode))
                    return mode;
            }

            throw new Exception("Cannot load layers export mode.");
        }

        /// <summary>
        /// Same pattern for AD_COPPER_EXPORT_FEATURES. Enum.TryParse accepts a comma-separated list
        /// of member names and returns their bitwise OR, so several features can be stored in one
        /// value.
        /// </summary>
        private BoardCopperExportFeatures LoadCopperExportFeatures(EDMDDataSetIndexed dataSet)
        {
            var designSummary = dataSet.FindObjectByName("IDX_DESIGN_SUMMARY") as EDMDExternalSource;
            if (designSummary != null)
            {
                var cepProperty = FindUserProperty(designSummary, "AD_COPPER_EXPORT_FEATURES") as EDMDUserSimpleProperty;
                BoardCopperExportFeatures features;
                if (cepProperty != null && Enum.TryParse(cepProperty.Value, out features))
                    return features;
            }

            throw new Exception("Cannot load board export features.");
        }

        /// <summary>
        /// Same pattern for AD_COLLABORATION_FLAGS; as with the copper features, a comma-separated
        /// list of names parses to their combined value.
        /// </summary>
        private BoardCollaborationFlags LoadCollaborationFlags(EDMDDataSetIndexed dataSet)
        {
            var designSummary = dataSet.FindObjectByName("IDX_DESIGN_SUMMARY") as EDMDExternalSource;
            if (designSummary != null)
            {
                var cpProperty = FindUserProperty(designSummary, "AD_COLLABORATION_FLAGS") as EDMDUserSimpleProperty;
                BoardCollaborationFlags flags;
                if (cpProperty != null && Enum.TryParse(cpProperty.Value, out flags))
                    return flags;
            }

            throw new Exception("Cannot load board collaboration flags.");
        }

        /// <summary>
        /// Reads AD_COORDINATE_SYSTEM_TRANSLATION and hands its text to BoardPoint.Parse; a missing
        /// summary or property throws.
        /// </summary>
        private BoardPoint LoadCoordinateSystemTranslation(EDMDDataSetIndexed dataSet)
        {
            var designSummary = dataSet.FindObjectByName("IDX_DESIGN_SUMMARY") as EDMDExternalSource;
            if (designSummary != null)
            {
                var ctProperty = FindUserProperty(designSummary, "AD_COORDINATE_SYSTEM_TRANSLATION") as EDMDUserSimpleProperty;
                if (ctProperty != null)
                    return BoardPoint.Parse(ctProperty.Value);
            }

            throw new Exception("Cannot load coordiante system translation.");
        }

        /// <summary>
        /// Unlike the other state readers, this one is optional: a missing summary or a missing
        /// AD_EDMD_CHANGES property returns null instead of throwing. The property is read as an
        /// any-property so that its raw content can be passed to the serialization service, which
        /// rebuilds the saved DataChanges.
        /// </summary>
        private DataChanges LoadCollaborationDataChanges(EDMDDataSetIndexed dataSet)
        {
            var designSummary = dataSet.FindObjectByName("IDX_DESIGN_SUMMARY") as EDMDExternalSource;
            if (designSummary != null)
            {
                var changeProperty = FindUserProperty(designSummary, "AD_EDMD_CHANGES") as EDMDUserAnyProperty;
                if (changeProperty != null)
                {
                    return dataSerializationService.DeserializeDataChanges(changeProperty.Value.Any);
                }
            }
            
            return null;
        }

        /// <summary>
        /// Rejects a file whose kind does not fit the import reason before any geometry is read.
        /// Only the first process instruction is checked: baselines and saved collaboration states
        /// must start with a send-information instruction, and changes and responses with a
        /// send-changes instruction. A missing instruction list throws, and an unrecognized reason
        /// throws an exception without a message.
        /// </summary>
        private void EnsureLoadingCorrectFileType(EDMDDataSet dataSet, DataImportReason importReason)
        {
            var instructions = dataSet.ProcessInstruction;
            if (instructions == null || instructions.Length == 0)
                throw new Exception("No process instruction is found in the IDX file.");

            var instruction = instructions[0];
            switch (importReason)
            {
                case DataImportReason.ImportBaseline:
                    if (!(instruction is EDMDProcessInstructionSendInformation))
                        throw new Exception("The IDX file is not a valid baseline file.");
                    break;

                case DataImportReason.ImportChanges:
                case DataImportReason.ImportResponse:
                    if (!(instruction is EDMDProcessInstructionSendChanges))
                        throw new Exception("The IDX file is not a valid changes file.");
                    break;

                case DataImportReason.LoadCollaborationState:
                    if (!(instruction is EDMDProcessInstructionSendInformation))
                        throw new Exception("The file is not a valid collaboration state file.");
                    break;

                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Builds the change list from the send-changes instruction. Any other instruction kind,
        /// such as the send-information of a baseline, gives null, so baselines carry no
        /// DataChanges. Each transaction change becomes one DataChangeItem keyed by designator,
        /// with its board object looked up among the objects already loaded into collaborationData
        /// from this same file.
        /// </summary>
        private DataChanges LoadChanges(ICollaborationData collaborationData, EDMDDataSet dataSet, DataImportReason importReason)
        {
            var instructions = dataSet.ProcessInstruction;
            if (instructions == null || instructions.Length == 0)
                return null;

            var sendChanges = instructions[0] as EDMDProcessInstructionSendChanges;
            if (sendChanges == null)
                return null;

            var changes = new List<DataChangeItem>();
            foreach (var changeItem in sendChanges.Changes)
            {
                // Entries of Changes that are not transactions are ignored.
                var transaction = changeItem as EDMDTransaction;
                if (transaction != null)
                {
                    foreach (var change in transaction.Change)
                    {
                        string designator = null;
                        var item = new DataChangeItem();
                        // A deleted-instance name takes precedence: such a change is marked
                        // Removed and keyed by that name. Otherwise the new item's Number is the
                        // key, and a change with neither yields no item at all.
                        if (change.DeletedInstanceName != null && change.DeletedInstanceName.Length > 0)
                        {
                            designator = change.DeletedInstanceName[0].ObjectName;
                            item.ChangeType = DataChangeType.Removed;
                        }
                        else if (change.NewItem != null)
                        {
                            designator = change.NewItem.Number;
                        }

                        if (designator != null)
                        {
                            item.ObjectDesignator = designator;
                            // The lookup uses the data imported from this file;
                            // CorrectImportedChanges later compares removed holes with the current
                            // board.
                            item.BoardObject = collaborationData.GetBoardObjectByDesignator(designator);
                            changes.Add(item);

                            // The history property drives the comment, change type and state.
                            // Without it, or without any record, the item keeps only what was set
                            // above: Removed for deletions, and the default type and state
                            // otherwise.
                            var historyProperty = FindUserProperty(change, "IDX_HISTORY") as EDMDUserAnyProperty;
                            if (historyProperty != null && historyProperty.Value != null && historyProperty.Value.Any != null)
                            {
                                var historyRecords = dataSerializationService.DeserializeIdxHistoryRecords(historyProperty.Value.Any);
                                // Records are ordered by Index and the highest wins. OrderBy is
                                // stable, so among equal indexes the record listed later in the
                                // property wins. With no records, LastOrDefault gives null and the
                                // block is skipped.
                                var lastHistoryRecord = historyRecords.OrderBy(x => x.Index).LastOrDefault();
                                if (lastHistoryRecord != null)
                                {
                                    item.History = historyRecords;

                                    // The latest comment is stored as a proposition for
                                    // ImportChanges and as a response otherwise; only
                                    // ImportResponse reaches the else branch, because baselines
                                    // return null earlier.
                                    if (importReason == DataImportReason.ImportChanges)
                                        item.PropositionComment = lastHistoryRecord.Comments;
                                    else
                                        item.ResponseComment = lastHistoryRecord.Comments;

                                    // The transaction subtype overrides the type chosen above, so
                                    // a deleted-instance change with subtype
                                    // IDX_TRANSACTION_TYPE_MODIFY ends up PlacementChanged. An
                                    // unrecognized subtype keeps the earlier type. The state is
                                    // set only when this subtype property exists.
                                    var transactionType = FindUserProperty(change, "IDX_TRANSACTION_SUBTYPE1") as EDMDUserSimpleProperty;
                                    if (transactionType != null)
                                    {
                                        if (transactionType.Value == "IDX_TRANSACTION_TYPE_ADD")
                                            item.ChangeType = DataChangeType.Added;
                                        else if (transactionType.Value == "IDX_TRANSACTION_TYPE_DELETE")
                                            item.ChangeType = DataChangeType.Removed;
                                        else if (transactionType.Value == "IDX_TRANSACTION_TYPE_MODIFY")
                                            item.ChangeType = DataChangeType.PlacementChanged;
                                        
                                        // INITIAL maps to Proposed, ACCEPT to Accepted, and any
                                        // other state text, null included, to Rejected.
                                        if (lastHistoryRecord.TransactionState == "ICMIDX_TRANSACTION_STATE_INITIAL")
                                            item.State = DataChangeState.Proposed;
                                        else
                                            item.State = lastHistoryRecord.TransactionState == "ICMIDX_TRANSACTION_STATE_ACCEPT" ? DataChangeState.Accepted : DataChangeState.Rejected;            
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // An instruction whose transactions yield nothing still returns a DataChanges with an
            // empty item array, unlike the null returned for files without send-changes.
            return new DataChanges()
            {
                Items = changes.ToArray()
            };
        }

        /// <summary>
        /// Components are found through three linked object kinds. Each physical assembly component
        /// is a shape, the single item whose Shape names that component gives the component type,
        /// and every assembly item with exactly one instance of that part is one placed component.
        /// Each placement becomes a BoardComponent added to the shared type's Components list, and
        /// one BoardComponentTypeShaped is returned per assembly component that has a part item.
        /// </summary>
        private IEnumerable<BoardComponentTypeShaped> LoadBoardComponents(EDMDDataSetIndexed dataSet, BoardUnitType unit)
        {
            var assemblyComponents = dataSet.FindObjectsOfType<EDMDAssemblyComponent>(x => x.AssemblyComponentTypeSpecified && x.AssemblyComponentType == EDMDAssemblyComponentType.Physical);
            var result = new List<BoardComponentTypeShaped>();
            if (assemblyComponents != null)
            {
                foreach (var assemblyComponent in assemblyComponents)
                {
                    var partItem = dataSet.FindObjectOfType<EDMDItem>(x => x.ItemType == EDMDItemType.single && x.Shape == assemblyComponent.id);
                    ExtrusionBodyShape bodyShape = null;
                    if (assemblyComponent.ShapeElement != null && assemblyComponent.ShapeElement.Length > 0)
                    {
                        bodyShape = LoadBodyShape(dataSet, assemblyComponent.ShapeElement[0], unit);
                    }
                    // A component without a loadable shape element aborts the whole import, even
                    // when no part item refers to it and it would add nothing to the result.
                    if (bodyShape == null)
                        throw new Exception("Unable to load shape element for the component: " + assemblyComponent.id);

                    if (partItem != null)
                    {
                        var partType = new BoardComponentType()
                        {
                            Id = partItem.id
                        };
                        var componentTypeShaped = new BoardComponentTypeShaped()
                        {
                            BodyShape = bodyShape,
                            ComponentType = partType
                        };
                        // Only assembly items with exactly one instance, and that instance
                        // pointing at this part, count as its placements; an item listing several
                        // instances is not matched here.
                        var items = dataSet.FindObjectsOfType<EDMDItem>(x => x.ItemType == EDMDItemType.assembly && x.ItemInstance != null &&
                            x.ItemInstance.Length == 1 && x.ItemInstance[0].Item == partItem.id);
                        foreach (var item in items)
                        {
                            EDMDItemInstance itemInstance = null;
                            if (item.ItemInstance != null && item.ItemInstance.Length > 0)
                            {
                                itemInstance = item.ItemInstance[0];
                            }
                            if (itemInstance == null)
                                throw new Exception("Unable to obtain ItemInstance for " + item.id);

                            // The component's designator is the instance Name, while holes below
                            // take theirs from InstanceName.
                            var boardComponent = new BoardComponent()
                            {
                                Id = item.id,
                                ComponentType = partType,
                                Designator = itemInstance.Name
                            };
                            // Without a transformation, Location, Rotation and Placement keep the
                            // defaults of a new BoardComponent.
                            var transformation = itemInstance.Transformation;
                            if (transformation != null)
                            {
                                BoardPoint location;
                                double rotation;
                                BoardComponentPlacement placement;
                                LoadTransformation(transformation, unit, out location, out rotation, out placement);
                                boardComponent.Location = location;
                                boardComponent.Rotation = rotation;
                                boardComponent.Placement = placement;
                            }
                            partType.Components.Add(boardComponent);
                        }
                        result.Add(componentTypeShaped);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reads a placement from an IDX transformation matrix. tx and ty, each defaulting to 0
        /// when absent, become the converted location, and the rotation comes from xx and xy alone.
        /// Worked example: xx = 0 and xy = -1 give Atan2(1, 0), which is 90 degrees; xx = 1 and xy
        /// = 0 give 0. Atan2 returns values between -180 and 180 degrees before ToPositiveAngle is
        /// applied.
        /// </summary>
        private void LoadTransformation(EDMDTransformation transformation, BoardUnitType unit, out BoardPoint location, out double rotation, out BoardComponentPlacement placement)
        {
            double x = 0;
            double y = 0;
            if (transformation.tx != null)
                x = transformation.tx.Value;
            if (transformation.ty != null)
                y = transformation.ty.Value;

            location = new BoardPoint(UnitToCoord(unit, x), UnitToCoord(unit, y));
            var tan = Math.Atan2(-transformation.xy, transformation.xx); // switched sin and cos here since the rotation is clockwise in IDX
            rotation = MathUtilities.ToPositiveAngle(MathUtilities.RadiansToDegrees(tan));

            // xx == -yy means a mirrored matrix, which is the bottom side (as the export writes it).
            // When xx is 0 (rotation of 90 or 270), the side is taken from the xy and yx terms
            // instead.
            if (transformation.xx != 0)
            {
                // This is exact floating-point equality: xx = 1 with yy = -1 gives Bottom, and xx
                // = 1 with yy = 1 gives Top. A near value such as 0.9999999 against -1 does not
                // count as mirrored, so it gives Top.
                placement = (transformation.xx == -transformation.yy) ? BoardComponentPlacement.Bottom : BoardComponentPlacement.Top;
            }
            else
            {
                // With xx = 0, xy = -1 and yx = 1, the terms cancel and the side is Top; xy = -1
                // with yx = -1 gives Bottom.
                placement = (transformation.xy == -transformation.yx) ? BoardComponentPlacement.Top : BoardComponentPlacement.Bottom;
            }
        }

        /// <summary>
        /// Recognizes a slot outline centred on the origin with its long axis along X. The outline
        /// is a bottom segment from (-w, -r) to (w, -r), a right cap around (w, 0) that is not
        /// clockwise, a top segment from (w, r) back to (-w, r), and a left cap around (-w, 0).
        /// Positions are compared within 10 board units and angles within 0.001 degrees. On
        /// success, size holds the overall length and width.
        /// </summary>
        private bool IsStadiumShape(ComplexShape complexShape, out BoardPoint size)
        {
            size = default(BoardPoint);
            var shapes = complexShape.Shapes;
            var pattern = new[] { GeometricShapeType.Polyline, GeometricShapeType.Arc, GeometricShapeType.Polyline, GeometricShapeType.Arc };
            var n = pattern.Length;
            if (shapes.Length != n)
                return false;

            // The outer loop tries each cyclic rotation of the four shapes, so the outline may
            // start at any of them.
            for (var i = 0; i < n; ++i)
            {
                // Rotation i reads shapes[(i + k) mod 4] into slot k; for i = 1 the order becomes
                // shapes[1], shapes[2], shapes[3], shapes[0].
                var rotatedShapes = new GeometricShape[n];
                for (var j = i; j < i + n; ++j)
                {
                    int m = j;
                    if (m >= n)
                        m -= n;
                    int k = j - i;
                    rotatedShapes[k] = shapes[m];
                }

                if (!rotatedShapes.Select(x => x.ShapeType).SequenceEqual(pattern))
                    continue;

                const int tolerance = 10;

                var s1 = (PolylineShape)rotatedShapes[0];
                var a1 = (ArcShape)rotatedShapes[1];
                var s2 = (PolylineShape)rotatedShapes[2];
                var a2 = (ArcShape)rotatedShapes[3];

                // Each straight side must be a bare two-point segment.
                if (s1.Points.Length != 2 || s2.Points.Length != 2)
                    continue;

                // w is half the straight length, taken from the bottom segment's end X. r is the
                // half-width, taken from the top segment's start Y, and every other coordinate is
                // checked against these two.
                var w = s1.Points[1].X;
                if (!MathUtilities.AreClose(s1.Points[0].X, -w, tolerance))
                    continue;
                if (!MathUtilities.AreClose(s2.Points[0].X, w, tolerance))
                    continue;
                if (!MathUtilities.AreClose(s2.Points[1].X, -w, tolerance))
                    continue;

                var r = s2.Points[0].Y;
                if (!MathUtilities.AreClose(s1.Points[0].Y, -r, tolerance))
                    continue;
                if (!MathUtilities.AreClose(s1.Points[1].Y, -r, tolerance))
                    continue;
                if (!MathUtilities.AreClose(s2.Points[1].Y, r, tolerance))
                    continue;

                var angleTolerance = 0.001;
                if (!a1.Center.IsCloseTo(new BoardPoint(w, 0), tolerance))
                    continue;
                if (a1.Clockwise)
                    continue;
                if (!MathUtilities.AreClose(a1.Radius, r, tolerance))
                    continue;
                // The right cap must run from -90, or the equivalent 270, to 90 degrees.
                if (!(MathUtilities.AreClose(a1.StartAngle, -90, angleTolerance) && MathUtilities.AreClose(a1.EndAngle, 90, angleTolerance) ||
                    MathUtilities.AreClose(a1.StartAngle, 270, angleTolerance) && MathUtilities.AreClose(a1.EndAngle, 90, angleTolerance)))
                {
                    continue;
                }

                if (!a2.Center.IsCloseTo(new BoardPoint(-w, 0), tolerance))
                    continue;
                if (a2.Clockwise)
                    continue;
                if (!MathUtilities.AreClose(a2.Radius, r, tolerance))
                    continue;
                // The left cap must run from 90, or the equivalent -90, to 270 degrees.
                if (!(MathUtilities.AreClose(a2.StartAngle, -90, angleTolerance) && MathUtilities.AreClose(a2.EndAngle, 270, angleTolerance) ||
                    MathUtilities.AreClose(a2.StartAngle, 90, angleTolerance) && MathUtilities.AreClose(a2.EndAngle, 270, angleTolerance)))
                {
                    continue;
                }

                // The length spans both straight halves plus the two cap radii: w = 1000 and r =
                // 500 give a slot of 3000 by 1000.
                size.X = 2 * w + 2 * r;
                size.Y = 2 * r;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Turns cutout and plated-cutout inter-stratum features into holes or cutouts. The
        /// feature's shape decides the kind: a square outline becomes a Square hole, a circle a
        /// Circular hole, and a stadium outline a Slot. Anything else, including non-square
        /// rectangles, arcs and other complex outlines, becomes a cutout that keeps the raw shape.
        /// Each named placement yields one hole or cutout, so a feature without a part item or
        /// named placements adds nothing.
        /// </summary>
        private void LoadHolesAndCutouts(EDMDDataSetIndexed dataSet, BoardUnitType unit, out IEnumerable<BoardHole> holes, out IEnumerable<BoardCutout> cutouts)
        {
            var interStratumFeatures = dataSet.FindObjectsOfType<EDMDInterStratumFeature>(x => x.InterStratumFeatureType == EDMDInterStratumFeatureType.PlatedCutout || x.InterStratumFeatureType == EDMDInterStratumFeatureType.Cutout);
            var holeList = new List<BoardHole>();
            var cutoutList = new List<BoardCutout>();
            if (interStratumFeatures != null)
            {
                foreach (var cutoutItem in interStratumFeatures)
                {
                    ExtrusionBodyShape bodyShape = null;
                    if (cutoutItem.ShapeElement != null && cutoutItem.ShapeElement.Length > 0)
                    {
                        bodyShape = LoadBodyShape(dataSet, cutoutItem.ShapeElement[0], unit);
                    }
                    if (bodyShape == null)
                        throw new Exception("Unable to load shape element for the hole: " + cutoutItem.id);

                    var width = 0;
                    var height = 0;
                    var holeType = HoleType.Circular;
                    var isUnsupportedShape = false;
                    // The shape is never null here: without the ignore flag, LoadBodyShape throws
                    // on missing geometry, and the curve loader either returns a shape or throws.
                    switch (bodyShape.Shape.ShapeType)
                    {
                        case GeometricShapeType.Polyline:
                            {
                                var points = ((PolylineShape)bodyShape.Shape).Points;
                                // A closed rectangle arrives as five points, the last repeating
                                // the first, and only the first four are tested. For example,
                                // (0,0), (200,0), (200,200), (0,200), (0,0) passes and gives a 200
                                // by 200 square.
                                if (points.Length != 5 || !MathUtilities.IsRectangleInAnyOrder(
                                    points[0].X, points[0].Y,
                                    points[1].X, points[1].Y,
                                    points[2].X, points[2].Y,
                                    points[3].X, points[3].Y))
                                {
                                    isUnsupportedShape = true;
                                }
                                else
                                {
                                    // Width and height are the X and Y spans of the diagonal from
                                    // the first corner to the third, whatever the winding order.
                                    width = Math.Abs(points[2].X - points[0].X);
                                    height = Math.Abs(points[2].Y - points[0].Y);
                                    if (width != height)
                                    {
                                        // only square shapes are supported for now
                                        isUnsupportedShape = true;
                                    }
                                    else
                                    {
                                        holeType = HoleType.Square;
                                    }
                                }
                                break;
                            }

                        case GeometricShapeType.Circle:
                            {
                                holeType = HoleType.Circular;
                                // The diameter is already in board coordinates. It is stored as
                                // both width and height, so the later branch can use width as the
                                // diameter.
                                width = height = ((CircleShape)bodyShape.Shape).Diameter;
                                break;
                            }

                        case GeometricShapeType.Complex:
                            {
                                BoardPoint size;
                                if (IsStadiumShape(((ComplexShape)bodyShape.Shape), out size))
                                {
                                    holeType = HoleType.Slot;
                                    width = size.X;
                                    height = size.Y;
                                }
                                else
                                {
                                    isUnsupportedShape = true;
                                }
                                break;
                            }

                        case GeometricShapeType.Arc:
                        default:
                            // arc is not supported
                            isUnsupportedShape = true;
                            break;
                    }

                    // Placements are matched exactly as for components: the single item whose
                    // Shape names this feature, then every assembly item with exactly one instance
                    // of that item.
                    var partItem = dataSet.FindObjectOfType<EDMDItem>(x => x.ItemType == EDMDItemType.single && x.Shape == cutoutItem.id);
                    if (partItem != null)
                    {
                        var items = dataSet.FindObjectsOfType<EDMDItem>(x => x.ItemType == EDMDItemType.assembly && x.ItemInstance != null &&
                            x.ItemInstance.Length == 1 && x.ItemInstance[0].Item == partItem.id);

                        foreach (var item in items)
                        {
                            EDMDItemInstance itemInstance = null;
                            if (item.ItemInstance != null && item.ItemInstance.Length > 0)
                            {
                                itemInstance = item.ItemInstance[0];
                            }
                            if (itemInstance == null)
                                throw new Exception("Unable to obtain ItemInstance for " + item.id);

                            // Instances without an InstanceName are skipped without error.
                            if (itemInstance.InstanceName != null && itemInstance.InstanceName.Length > 0)
                            {
                                var designator = itemInstance.InstanceName[0].ObjectName;

                                // With no transformation, the hole or cutout sits at the default
                                // point with rotation 0.
                                BoardPoint location = default(BoardPoint);
                                double rotation = 0;
                                BoardComponentPlacement placement;
                                var transformation = itemInstance.Transformation;
                                if (transformation != null)
                                {
                                    LoadTransformation(transformation, unit, out location, out rotation, out placement);
                                }

                                // A cutout keeps the shape as loaded, together with the
                                // placement's location and rotation; the plating flag is recorded
                                // only on holes.
                                if (isUnsupportedShape)
                                {
                                    var cutout = new BoardCutout()
                                    {
                                        Designator = designator,
                                        Location = location,
                                        Rotation = rotation,
                                        Shape = bodyShape.Shape
                                    };
                                    cutoutList.Add(cutout);
                                }
                                else
                                {
                                    string componentDesignator = null;
                                    // Only a simple-valued ICMIDX_ATTRIBUTE_HOLE_ASSOCIATED_PART
                                    // property names the associated component; any other kind
                                    // leaves it null.
                                    var attributeHoleAssociatedPart = FindUserProperty(itemInstance, "ICMIDX_ATTRIBUTE_HOLE_ASSOCIATED_PART");
                                    if (attributeHoleAssociatedPart is EDMDUserSimpleProperty)
                                        componentDesignator = ((EDMDUserSimpleProperty)attributeHoleAssociatedPart).Value;

                                    // Holes not tied to a component, meaning no associated part or
                                    // the value BOARD, get a Free-MCAD- prefix unless the name
                                    // already starts with Free-. So H1 becomes Free-MCAD-H1, while
                                    // Free-7 stays as it is. The BOARD value itself is kept as the
                                    // associated designator.
                                    if (componentDesignator == null || componentDesignator == "BOARD")
                                    {
                                        if (!designator.StartsWith("Free-"))
                                            designator = "Free-MCAD-" + designator;
                                    }
                                    var hole = new BoardHole()
                                    {
                                        Designator = designator,
                                        HoleType = holeType,
                                        AssociatedComponentDesignator = componentDesignator,

                                        Location = location,
                                        Rotation = rotation,
                                    };

                                    // A hole is plated exactly when its feature type is
                                    // PlatedCutout.
                                    hole.IsPlated = cutoutItem.InterStratumFeatureType == EDMDInterStratumFeatureType.PlatedCutout;

                                    // Circular holes store the diameter; square holes and slots
                                    // store width and height, such as 3000 by 1000 for the slot
                                    // traced in IsStadiumShape.
                                    if (holeType == HoleType.Circular)
                                        hole.Diameter = width;
                                    else
                                        hole.Size = new BoardPoint(width, height);

                                    holeList.Add(hole);
                                }
                            }
                        }
                    }
                }
            }
            // Both lists are always assigned, and are empty when no feature matched.
            holes = holeList;
            cutouts = cutoutList;
        }

        /// <summary>
        /// Builds the layer stack from the strata in stored order and picks the board outline. With
        /// a technology, Primary at an end of the stack means top and Secondary at an end means
        /// bottom. Without one, the last stratum is top, the first is bottom, and every layer is
        /// Dielectric. Strata without shape elements are dropped.
        /// </summary>
        private BoardLayer[] LoadLayers(EDMDDataSetIndexed dataSet, BoardUnitType unit, out ComplexShape boardOutline)
        {
            boardOutline = null;

            var strata = dataSet.FindObjectsOfType<EDMDStratum>();
            // No strata gives null rather than an empty array, and the outline stays null, so
            // LoadBoardData then skips computing a baseline translation.
            if (strata == null || strata.Length == 0)
                return null;

            var layers = new List<BoardLayer>();
            var topIsFirst = false;
            var firstLayerWithShapeLoaded = false;
            for (var i = 0; i < strata.Length; i++)
            {
                var stratum = strata[i];
                var layer = new BoardLayer()
                {
                    Name = stratum.Name
                };

                EDMDStratumTechnology technology = null;
                if (stratum.StratumTechnology != null)
                {
                    technology = dataSet.FindObjectById(stratum.StratumTechnology) as EDMDStratumTechnology;
                }

                // Only the outermost strata can be top or bottom; every inner stratum becomes
                // Internal.
                var emddPositionOnTopOrBottom = (i == 0) || (i == strata.Length - 1);
                var isTop = false;
                var isBottom = false;
                if (technology != null)
                {
                    isTop = (emddPositionOnTopOrBottom && (technology.LayerPositionType == EDMDLayerPositionType.Primary));
                    isBottom = (emddPositionOnTopOrBottom && (technology.LayerPositionType == EDMDLayerPositionType.Secondary));

                    // The GenericLayer purpose always means Dielectric; other purposes give Signal
                    // at an end of the stack and InternalPlane inside it.
                    if (technology.LayerPurpose == EDMDLayerPurpose.GenericLayer)
                        layer.LayerType = BoardLayerType.Dielectric;
                    else if (emddPositionOnTopOrBottom)
                        layer.LayerType = BoardLayerType.Signal;
                    else
                        layer.LayerType = BoardLayerType.InternalPlane;
                }
                else
                {
                    isTop = (i == strata.Length - 1);
                    isBottom = (i == 0);
                    layer.LayerType = BoardLayerType.Dielectric;
                }

                if (isTop)
                {
                    layer.LayerPosition = BoardLayerPosition.Top;
                }
                else if (isBottom)
                {
                    layer.LayerPosition = BoardLayerPosition.Bottom;
                    // topIsFirst is set only here, so it is true only when the bottom layer is
                    // stratum 0. A single stratum without a technology is marked top, never
                    // bottom, and leaves it false.
                    topIsFirst = (i == 0);
                }
                else
                {
                    layer.LayerPosition = BoardLayerPosition.Internal;
                }

                var shapeElements = stratum.ShapeElement;
                if (shapeElements != null && shapeElements.Length > 0)
                {
                    // Layer thickness is the largest Height among the stratum's shape elements,
                    // starting from 0.
                    var thickness = 0;
                    foreach (var shapeElementName in shapeElements)
                    {
                        // The ignore flag lets strata whose curve sets carry only bounds still
                        // contribute thickness.
                        var shapeshape = LoadBodyShape(dataSet, shapeElementName, unit, true);

                        if (shapeshape.Height > thickness)
                            thickness = shapeshape.Height;

                        // The outline comes from the first element with geometry on a Signal
                        // layer, in stored order. A lone shape is wrapped in a ComplexShape, so
                        // callers always get a complex outline. Without technologies no layer is
                        // Signal, so no outline is found.
                        if(shapeshape.Shape!=null && !firstLayerWithShapeLoaded && layer.LayerType == BoardLayerType.Signal)
                        {
                            firstLayerWithShapeLoaded = true;
                            var polygon = shapeshape;
                            if (polygon.Shape.ShapeType != GeometricShapeType.Complex)
                            {
                                var complexShape = new ComplexShape();
                                complexShape.Shapes = new GeometricShape[] { polygon.Shape };
                                boardOutline = complexShape;
                            }
                            else
                            {
                                boardOutline = (ComplexShape)polygon.Shape;
                            }
                        }
                    }
                    layer.Thickness = thickness;
                    layers.Add(layer);
                }
            }

            // The order is kept when the bottom was stratum 0 and reversed otherwise. With every
            // stratum kept, strata [Secondary, dielectric, Primary] stay as they are, while
            // [Primary, dielectric, Secondary] are reversed, so both list the bottom layer first.
            if (!topIsFirst)
                layers.Reverse();

            return layers.ToArray();
        }

        /// <summary>
        /// For each axis, takes the magnitude of the most negative outline coordinate, or 0 when
        /// none is negative. Example: outline points (-500, 200) and (1000, -300) give a
        /// translation of (500, 300).
        /// </summary>
        private BoardPoint DetermineCoordinateSystemTranslation(ComplexShape boardOutline)
        {
            // we move the design up to compensate all negative coordinates of the board shape
            var result = new BoardPoint();
            var shapePoints = IdxUtils.GetShapeOutlinePoints(boardOutline.Shapes);
            foreach (var point in shapePoints)
            {
                int t;
                if (point.X < 0)
                {
                    t = -point.X;
                    if (result.X < t)
                        result.X = t;
                }
                if (point.Y < 0)
                {
                    t = -point.Y;
                    if (result.Y < t)
                        result.Y = t;
                }
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the item array from the same item objects and changes them in place: a Removed
        /// hole whose designator is not on the current board becomes Added. For example, a removal
        /// of hole H5 reported while the current board has no H5 turns into an addition. Nothing
        /// happens when the imported data has no changes, as with a baseline.
        /// importContext.CurrentBoardData must be set whenever such a removed hole occurs.
        /// </summary>
        private void CorrectImportedChanges(ICollaborationData importedData, ICollaborationData currentBoardData)
        {
            var dataChanges = importedData.DataChanges;
            if (dataChanges == null)
                return;

            var items = new List<DataChangeItem>();
            foreach (var item in dataChanges.Items)
            {
                items.Add(item);

                // if proposed hole is added, mcad might not know about this hole and have the positive removal change as "Change", not "Added"
                // if that's the case, we manually update the change state.
                if (item.ChangeType == DataChangeType.Removed && item.BoardObject != null && item.BoardObject.ObjectType == BoardObjectType.Hole)
                {
                    var matchingObject = currentBoardData.GetBoardObjectByDesignator(item.ObjectDesignator);
                    if (matchingObject == null)
                        item.ChangeType = DataChangeType.Added;
                }
            }
            dataChanges.Items = items.ToArray();
        }

        /// <summary>
        /// Import entry point, with a required step order. The file kind is checked right after
        /// deserializing, and the unit is resolved before any geometry. Components and holes must
        /// exist before LoadChanges resolves designators against them. A saved collaboration state
        /// restores its stored translation. Other imports take the context's translation, which a
        /// baseline with an outline replaces with one computed from that outline. The chosen
        /// translation is finally applied to the whole model.
        /// </summary>
        public ICollaborationData LoadBoardData(Stream stream, DataImportContext importContext)
        {
            // The serializer's result must be an EDMDDataSet, or the cast throws; the indexed
            // wrapper supplies the lookups by id, name and type that every loader uses.
            var dataSet = new EDMDDataSetIndexed((EDMDDataSet)dataSerializationService.LoadData(stream));
            var importReason = importContext.ImportReason;

            EnsureLoadingCorrectFileType(dataSet.DataSet, importReason);

            var unit = GetLengthUnit(dataSet);
            var components = LoadBoardComponents(dataSet, unit);

            IEnumerable<BoardHole> holes;
            IEnumerable<BoardCutout> cutouts;
            LoadHolesAndCutouts(dataSet, unit, out holes, out cutouts);

            var boardData = new CollaborationData(components, holes, cutouts);
            boardData.Unit = unit;
            boardData.DesignFileName = GetDesignFileName(dataSet);

            if (importReason == DataImportReason.LoadCollaborationState)
            {
                boardData.WorkflowState = LoadWorkflowState(dataSet);
                boardData.LayersExportMode = LoadLayersExportMode(dataSet);
                boardData.CopperExportFeatures = LoadCopperExportFeatures(dataSet);
                boardData.CollaborationFlags = LoadCollaborationFlags(dataSet);
                boardData.DataChanges = LoadCollaborationDataChanges(dataSet);
                boardData.CoordinateSystemTranslation = LoadCoordinateSystemTranslation(dataSet);
            }
            else // it is either baseline or changes file
            {
                // LoadChanges receives the half-built boardData so that designators resolve
                // against the components and holes just loaded; CorrectImportedChanges then
                // compares removed holes with the current board from the context.
                boardData.DataChanges = LoadChanges(boardData, dataSet.DataSet, importReason);
                CorrectImportedChanges(boardData, importContext.CurrentBoardData);
                // Baselines and change files start from the caller's translation; for a baseline
                // with an outline, it is replaced after the layers are loaded.
                boardData.CoordinateSystemTranslation = importContext.CoordinateSystemTranslation;
            }

            ComplexShape outline;
            // Layers and outline load after the change handling; the outline feeds the baseline
            // translation computed next.
            var layers = LoadLayers(dataSet, unit, out outline);

            // For a baseline import with an outline, the translation is recomputed from the
            // outline's negative extent, such as (500, 300) for the points traced in
            // DetermineCoordinateSystemTranslation. A baseline without strata keeps the context's
            // value.
            boardData.BoardOutline = outline;
            boardData.BoardLayers = layers;

            // if outline is loaded and a new one is imported, then we compute its shift relative to zero to maintain the same coordinate system
            if(outline != null && importReason == DataImportReason.ImportBaseline)
                boardData.CoordinateSystemTranslation = DetermineCoordinateSystemTranslation(outline);

            // translate entire design to positive coords, if need
            IdxUtils.ApplyCoordinateSystemTranslation(boardData, boardData.CoordinateSystemTranslation);

            // The returned data already has the translation applied by
            // IdxUtils.ApplyCoordinateSystemTranslation, which runs for every import reason.
            return boardData;
        }
    }
}
