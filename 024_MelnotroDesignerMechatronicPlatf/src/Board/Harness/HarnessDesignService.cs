/*
 * Reads the harness layout drawing that is the current schematic document into an IHarnessDesign
 * of connectors, wires, cables, connection points and bundle segments, and writes wire, cable and
 * bundle segment length changes back into that layout. The per-type dictionaries, keyed by object
 * unique id, are the shared state: BuildObjectsIndex fills them from the layout, the Collect
 * methods read them, and ResetIndex empties them. GetDesignData must run its steps in a fixed
 * order: board setup, indexing, components (which yield the pin-to-destination map), free wires,
 * connector filtering, cables and twists, connection points, bundle segments, splice pin
 * decomposition, position spreading, then validation. ApplyChanges rebuilds the index and edits
 * lengths inside start and end messages sent to the schematic robot manager. Upload3DModels pushes
 * one 3D model per display name and copies the resulting server id to every connector that shares
 * that name.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using PcbComponent = PCB.IPCB_Component;
using Melnotro.Designer.Mechatronic.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using SchFile = SCH.ISch_BasicContainer;
using SchLayoutDrawingFile = SCH.ISch_HarnessLayoutDrawing;
using HarnessWire = Melnotro.Designer.Mechatronic.Contracts.Harness.Wire;
using HarnessCable = Melnotro.Designer.Mechatronic.Contracts.Harness.Cable;
using HarnessBundleSegment = Melnotro.Designer.Mechatronic.Contracts.Harness.BundleSegment;
using SchWire = SCH.ISch_HarnessWireData;
using SchBundle = SCH.ISch_HarnessBundle;
using SchBundleSegment = SCH.ISch_HarnessBundleSubLineData;
using SchCable = SCH.ISch_HarnessCableData;
using SchTwist = SCH.ISch_HarnessTwistData;
using SchShield = SCH.ISch_HarnessShieldData;
using SchComponent = SCH.ISch_HarnessComponent;
using SchHarnessPin = SCH.ISch_HarnessPin;
using SchCP = SCH.ISch_HarnessLayoutConnectionPoint;
using SchHarnessCP = SCH.ISch_HarnessLayoutConnectionPointConnector;
using SchSplice = SCH.ISch_HarnessSpliceData;
using SchNotConnected = SCH.ISch_HarnessNoConnectData;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;

namespace Melnotro.Designer.Mechatronic.Platform.Board.Harness
{
    /// <summary>
    /// MEF exports this class as IHarnessDesignService, and the same composition fills the [Import]
    /// service fields below.
    /// </summary>
    [Export(typeof (IHarnessDesignService))]
    public class HarnessDesignService : IHarnessDesignService, IApplicationSpecific
    {
        /// <summary>
        /// Each index maps a layout object's unique id to that object, with one dictionary per
        /// object type. BuildObjectsIndex uses Add, so two objects with the same unique id would
        /// throw, and a lookup by an id that is not indexed fails quietly through TryGetValue in
        /// the collectors.
        /// </summary>
        private Dictionary<string, SchWire> wires = new Dictionary<string, SchWire>();
        private Dictionary<string, SchCable> cables = new Dictionary<string, SchCable>();
        private Dictionary<string, SchTwist> twists = new Dictionary<string, SchTwist>();
        private Dictionary<string, SchShield> shields = new Dictionary<string, SchShield>();
        private Dictionary<string, SchComponent> components = new Dictionary<string, SchComponent>();
        /// <summary>
        /// Connection points keyed by unique id; CollectConnectionPoints returns a dictionary with
        /// the same keys, so bundle end vertices, which report connection point unique ids, can be
        /// resolved to design connection points.
        /// </summary>
        private Dictionary<string, SchCP> cps = new Dictionary<string, SchCP>();
        private Dictionary<string, SchBundle> bundles = new Dictionary<string, SchBundle>();
        private Dictionary<string, SchSplice> splices = new Dictionary<string, SchSplice>();
        /// <summary>
        /// No-connect objects; CollectComponents turns each one into a single-pin connector of type
        /// Harness.
        /// </summary>
        private Dictionary<string, SchNotConnected> notconnected = new Dictionary<string, SchNotConnected>();
        /// <summary>
        /// PCB components loaded for 3D models, keyed by model name. The indexer assignment means a
        /// later component with the same model name replaces the earlier entry, and ResetIndex does
        /// not clear this dictionary.
        /// </summary>
        private Dictionary<string, PCB.IPCB_Component> pcbComponents = new Dictionary<string, PCB.IPCB_Component>();

        [Import] private IErrorHandlingService errorHandlingService;
        [Import] private IServerConnectionService serverConnectionService;
        [Import] private IRepositoryService repositoryService;
        [Import] private IHashingService hashingService;
        
        /// <summary>
        /// Board that InitializeBoard finds, opens or creates for each GetDesignData call;
        /// temporary PCB components are attached to it while models are exported, and GetDesignData
        /// destroys it at the end.
        /// </summary>
        private PCB.IPCB_Board board;
        /// <summary>
        /// Recreated at the start of every GetDesignData call; CleanParameters appends cleaner
        /// warnings, and they are logged once each, with duplicates and empty entries removed, just
        /// before the design is returned.
        /// </summary>
        private List<string> warnings;        
        
        /// <summary>
        /// Horizontal step between splice, harness and shield connectors that share one connection
        /// point; with three such connectors at a point whose X is 1000, their X values become
        /// 1000, 201000 and 401000.
        /// </summary>
        private const int SplicesSpreadDisatance = 200000;

        /// <summary>
        /// Message codes passed to the robot manager's SendMessage: the process pair brackets the
        /// whole ApplyChanges run, and the modify pair brackets each single wire or cable edit.
        /// </summary>
        private const int SCHMProcessStart = 8;
        private const int SCHMProcessEnd = 9;
        private const int SCHMBeginModify = 2;
        private const int SCHMEndModify = 3;

        /// <summary>
        /// Only changes of type Changed on wires, cables and bundle segments are applied, and only
        /// their Length is written. Wires are matched by name and cables by designator, both
        /// ignoring case, and the first match wins. Bundle segments are matched by their two end
        /// connection points. Objects that cannot be found are logged as warnings and skipped, so
        /// the remaining changes still run. Other change types and object types are ignored.
        /// </summary>
        public void ApplyChanges(ProjectData project, IHarnessDesign currentData, IHarnessDesign incomingData,
            IList<DesignChangeItemsViewModel> changes, ServerSettingsLazyCache serverSettingCache, IList<DesignChangeItemsViewModel> notacceptedchanges,
            out bool secondStageScheduled, UiProgressData progressData = null)
        {
            // The logger scope is disposed when the method returns or throws.
            using (var log = new ScopesLogger(errorHandlingService))
            {
                // The out parameter must be assigned on every path; this method never schedules a
                // second stage, so it is always false.
                secondStageScheduled = false;

                // Rebuilds the index from the layout as it is now, so lookups see the current
                // objects; no design is passed, so top-level layout parameters are not collected.
                BuildObjectsIndex();
                var robotManager = DXP.IClientHelper.GetServerModuleByName(DXP.GlobalVars.Client, "SCH") as SCH.ISch_RobotManager;
                // The start message is sent before the try block and the end message inside
                // finally, so the end message still goes out if applying any change throws.
                robotManager.SendMessage(null, null, SCHMProcessStart, null);
                try
                {
                    // Changes from every view model are flattened into one sequence and applied in
                    // their listed order.
                    foreach (var change in changes.SelectMany(c => c.Changes))
                    {
                        if (change.ChangeType == DataChangeType.Changed)
                        {
                            if (change.ObjectType == DataChangeObjectType.Wire)
                            {
                                Wire newwire = change.NewObject as Wire;
                                log.Debug("Applying length change for wire: " + newwire?.Designator);
                                // Linear search over all indexed wires, comparing the layout wire
                                // name with the incoming designator case-insensitively.
                                var schwire = wires.Values.FirstOrDefault(w => w.GetState_Name().Equals(newwire.Designator, StringComparison.InvariantCultureIgnoreCase));
                                
                                if (schwire != null)
                                {
                                    try
                                    {
                                        // Begin-modify is sent before the length is set and
                                        // end-modify in finally, so each begin is paired with an
                                        // end even when SetState_Length throws.
                                        robotManager.SendMessage(schwire, null, SCHMBeginModify, null);
                                        schwire.SetState_Length(newwire.Length);
                                        log.Debug($"Wire length is updated: {newwire?.Designator} {newwire.Length}");
                                    }
                                    finally
                                    {
                                        robotManager.SendMessage(schwire, null, SCHMEndModify, null);
                                    }
                                }
                                else
                                {
                                    errorHandlingService.LogWarning($"Cannot find the wire '{newwire.Designator}' to apply the change");
                                }
                            }

                            if (change.ObjectType == DataChangeObjectType.Cable)
                            {
                                Cable newcable = change.NewObject as Cable;
                                log.Debug("Applying length change for cable: " + newcable?.Designator);
                                // Cables are matched by their designator rather than by a name.
                                var schcable = cables.Values.FirstOrDefault(c => c.GetState_Designator().Equals(newcable.Designator, StringComparison.InvariantCultureIgnoreCase));

                                if (schcable != null)
                                {
                                    try
                                    {
                                        robotManager.SendMessage(schcable, null, SCHMBeginModify, null);
                                        schcable.SetState_Length(newcable.Length);
                                        log.Debug($"Cable length is updated: {newcable?.Designator} {newcable.Length}");
                                    }
                                    finally
                                    {
                                        robotManager.SendMessage(schcable, null, SCHMEndModify, null);
                                    }
                                }
                                else
                                {
                                    errorHandlingService.LogWarning($"Cannot find the cable '{newcable.Designator}' to apply the change");
                                }
                            }

                            // A bundle segment carries no layout id, so it is identified by the
                            // two connection points at its ends.
                            if (change.ObjectType == DataChangeObjectType.BundleSegment)
                            {
                                BundleSegment newbundleSegment = change.NewObject as BundleSegment;
                                log.Debug("Applying length change for bundle segment: " + newbundleSegment.StartCPId + " - " + newbundleSegment.EndCPId);

                                // Each connection point identifier string from the change is
                                // mapped back to the unique id used as the cps key. When no point
                                // matches, FirstOrDefault on the dictionary returns a default pair
                                // whose Key is null.
                                string cpstartid = cps.FirstOrDefault(cp => cp.Value.GetState_IdentifierString().Equals(newbundleSegment.StartCPId, StringComparison.InvariantCultureIgnoreCase)).Key;
                                string cpendid = cps.FirstOrDefault(cp => cp.Value.GetState_IdentifierString().Equals(newbundleSegment.EndCPId, StringComparison.InvariantCultureIgnoreCase)).Key;

                                // Either orientation matches: a segment from CP1 to CP2 finds a
                                // bundle whose vertex 1 is at CP2 and vertex 2 at CP1 as well as
                                // one stored the other way round.
                                var schbundle = bundles.Values.FirstOrDefault(b =>
                                    (b.GetState_EndVertex1ConnectedConnectionPointUniqueId() == cpstartid && b.GetState_EndVertex2ConnectedConnectionPointUniqueId() == cpendid) ||
                                    (b.GetState_EndVertex2ConnectedConnectionPointUniqueId() == cpstartid && b.GetState_EndVertex1ConnectedConnectionPointUniqueId() == cpendid));

                                if (schbundle != null)
                                {
                                    schbundle.SetState_Length(newbundleSegment.Length);
                                    log.Debug($"Bundle length is updated: {newbundleSegment.Length}");
                                }
                                else
                                {
                                    errorHandlingService.LogWarning($"Cannot find the bundle segment '{newbundleSegment.StartCPId} - {newbundleSegment.EndCPId}' to apply the change");
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // Sent in finally so every started process is ended, including when a change
                    // throws.
                    robotManager.SendMessage(null, null, SCHMProcessEnd, null);
                }
            }
        }

        /// <summary>
        /// Lazily yields the direct children of a schematic container through a schematic iterator.
        /// A null source yields an empty sequence, and each enumeration creates a new iterator, so
        /// the sequence can be walked again from the start.
        /// </summary>
        private static IEnumerable<SchFile> EnumerateSchObjects(SchFile source)
        {
            if (source == null)
            {
                yield break;
            }

            SCH.ISch_Iterator iter = SCH.ISch_BasicContainerHelper.SchIterator_Create(source);
            SchFile item = SCH.ISch_IteratorHelper.FirstSchObject(iter);
            while (item != null)
            {
                yield return item;
                item = SCH.ISch_IteratorHelper.NextSchObject(iter);
            }
        }

        /// <summary>
        /// Keeps children whose object id equals objectId and that also cast to T; children that
        /// fail the cast are dropped rather than yielded as null.
        /// </summary>
        private static IEnumerable<T> EnumerateSchObjects<T>(SchFile source, SCH.TObjectId objectId) where T : class
        {
            return EnumerateSchObjects(source)
                .Where(obj => SCH.ISch_BasicContainerHelper.GetState_ObjectId(obj) == objectId)
                .Select(obj => obj as T)
                .Where(obj => obj != null);
        }

        /// <summary>
        /// Returns null when there is no schematic server or when the current document is not a
        /// harness layout drawing.
        /// </summary>
        private SchLayoutDrawingFile GetCurrentLayout()
        {
            var schServer = SCH.GlobalVars.SchServer;
            SCH.ISch_Document document = schServer == null ? null : SCH.ISch_ServerInterfaceHelper.GetCurrentSchDocument(schServer);
            return document as SchLayoutDrawingFile;
        }

        /// <summary>
        /// Copies every Parameter child of source into destination.Parameters using its calculated
        /// value. A name that matches a value in HarnessUtils.UserParameterNames, ignoring case, is
        /// stored under that entry's key, and any other name is stored as it is. When two children
        /// map to the same key, the later child's value overwrites the earlier one.
        /// </summary>
        private void FillParameters(SchFile source, IWithParameters destination)
        {
            SCH.ISch_Iterator it = SCH.ISch_BasicContainerHelper.SchIterator_Create(source);
            SchFile child = SCH.ISch_IteratorHelper.FirstSchObject(it);
            string paramName;

            while (child != null)
            {
                SCH.TObjectId id = SCH.ISch_BasicContainerHelper.GetState_ObjectId(child);
                if (id == SCH.TObjectId.Parameter)
                {
                    SCH.ISch_Parameter p = child as SCH.ISch_Parameter;
                    paramName = p.GetState_Name();
                    // With no matching entry, FirstOrDefault returns a default pair whose Key is
                    // null, and the empty check below then picks the parameter's own name.
                    var startupDef = HarnessUtils.UserParameterNames
                        .FirstOrDefault(kvp => kvp.Value.Equals(paramName, StringComparison.OrdinalIgnoreCase))
                        .Key;
                    if (string.IsNullOrEmpty(startupDef))
                    {
                        destination.Parameters[paramName] = p.GetState_CalculatedValueString();
                    }
                    else
                    {
                        destination.Parameters[startupDef] = p.GetState_CalculatedValueString();
                    }
                }

                child = SCH.ISch_IteratorHelper.NextSchObject(it);
            }
        }

        /// <summary>
        /// Resolves each inline splice unique id on the layout wire to that splice's designator
        /// through the splices index, keeping the layout order. Ids that are not indexed are logged
        /// and skipped, so the index must already be built.
        /// </summary>
        private void FillInlineSplices(SchWire wire, HarnessWire hw)
        {
            for (int i = 0; i < wire.GetState_ConnectedInlineSplicesUniqueIdsCount(); i++)
            {
                string splice = wire.GetState_ConnectedInlineSplicesUniqueId(i);
                if (splices.TryGetValue(splice, out var sspl))
                {
                    hw.InlineSpliceIds.Add(sspl.GetState_Designator());
                }
                else
                {
                    errorHandlingService.LogWarning($"Inline splice cannot be resolved on wire {hw.Designator}");
                }
            }
        }

        /// <summary>
        /// Empties every per-type index except pcbComponents.
        /// </summary>
        private void ResetIndex()
        {
            wires.Clear();
            cables.Clear();
            twists.Clear();
            shields.Clear();
            components.Clear();
            cps.Clear();
            bundles.Clear();
            splices.Clear();
            notconnected.Clear();
        }

        /// <summary>
        /// Walks the top-level objects of the current layout and files each one into the index for
        /// its object id, clearing all indexes first. Object types without a case are ignored. When
        /// a design is given, top-level parameters are copied into design.Parameters, and a later
        /// parameter with the same name overwrites an earlier one.
        /// </summary>
        private void BuildObjectsIndex(HarnessDesign design = null)
        {
            SCH.ISch_Iterator iter = SCH.ISch_BasicContainerHelper.SchIterator_Create(GetCurrentLayout());

            ResetIndex();
            for (var obj = SCH.ISch_IteratorHelper.FirstSchObject(iter); obj != null; obj = SCH.ISch_IteratorHelper.NextSchObject(iter))
            {
                SCH.TObjectId t = SCH.ISch_BasicContainerHelper.GetState_ObjectId(obj);
                switch (t)
                {
                    case SCH.TObjectId.Wire:
                        SchWire w = obj as SchWire;
                        wires.Add(w.GetState_UniqueId(), w);
                        break;

                    case SCH.TObjectId.HarnessCable:
                        SchCable c = obj as SchCable;
                        cables.Add(c.GetState_UniqueId(), c);
                        break;

                    case SCH.TObjectId.Bundle:
                        SchBundle b = obj as SchBundle;
                        bundles.Add(b.GetState_UniqueId(), b);
                        break;

                    case SCH.TObjectId.HarnessComponent:
                        SchComponent comp = obj as SchComponent;
                        components.Add(comp.GetState_UniqueId(), comp);
                        break;

                    case SCH.TObjectId.HarnessSplice:
                        SchSplice s = obj as SchSplice;
                        splices.Add(s.GetState_UniqueId(), s);
                        break;

                    case SCH.TObjectId.HarnessTwist:
                        SchTwist t1 = obj as SchTwist;
                        twists.Add(t1.GetState_UniqueId(), t1);
                        break;

                    case SCH.TObjectId.HarnessNoConnect:
                        SchNotConnected ncon = obj as SchNotConnected;
                        notconnected.Add(ncon.GetState_UniqueId(), ncon);
                        break;

                    case SCH.TObjectId.HarnessShield:
                        SchShield s1 = obj as SchShield;
                        shields.Add(s1.GetState_UniqueId(), s1);
                        break;

                    case SCH.TObjectId.HarnessLayoutConnectionPoint:
                        SchCP cp = obj as SchCP;
                        cps.Add(cp.GetState_UniqueId(), cp);
                        break;

                    // Top-level parameters are kept only when a design is being built;
                    // ApplyChanges passes none.
                    case SCH.TObjectId.Parameter:
                        SCH.ISch_Parameter p = obj as SCH.ISch_Parameter;
                        if (design != null)
                        {
                            design.Parameters[p.GetState_Name()] = p.GetState_CalculatedValueString();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Places splice, harness and shield connectors on the first connection point whose
        /// Components list contains their designator, spreading connectors that share a point along
        /// X in the order they appear in design.Connectors. Connectors of type Connector and
        /// connectors that sit on no connection point keep the location they already have. Grouping
        /// is keyed by the ConnectionPoint object itself.
        /// </summary>
        private void AjustComponetPositionsByConnectionPoints(IHarnessDesign design)
        {
            var componentsToConnectionPoints = new Dictionary<ConnectionPoint, List<Connector>>();
            foreach (var component in design.Connectors.Where(c => c.Type == ConnectorType.Splice || c.Type == ConnectorType.Harness || c.Type == ConnectorType.Shield))
            {
                var connectionPoint = design.ConnectionPoints.FirstOrDefault(c => c.Components.Contains(component.Designator));
                if (connectionPoint != null)
                {
                    if (!componentsToConnectionPoints.TryGetValue(connectionPoint, out var associatedComponents))
                    {
                        associatedComponents = new List<Connector>();
                        componentsToConnectionPoints[connectionPoint] = associatedComponents;
                    }

                    // The offset is the number of connectors already placed on this point times
                    // the spread step; the first connector gets offset 0 and the second gets
                    // 200000.
                    component.Location = new BoardPoint(connectionPoint.Location.X + associatedComponents.Count * SplicesSpreadDisatance, connectionPoint.Location.Y);
                    associatedComponents.Add(component);
                }
            }
        }

        /// <summary>
        /// Builds the design from the current layout in a fixed order, because each step reads what
        /// earlier steps produced. Pins must exist before wires can resolve their ends, cables must
        /// exist before bundle segments can group wires by cable, and the index must still be
        /// populated while validation checks splices.
        /// </summary>
        public IHarnessDesign GetDesignData(ProjectData project, ServerSettingsLazyCache serverSettingCache, UiProgressData progressData = null)
        {
            using (var log = new ScopesLogger(errorHandlingService))
            {
                // Fresh warnings list for this run; CleanParameters adds to it during collection.
                warnings = new List<string>();
                var design = new HarnessDesign();
                // The board must exist before CollectComponents, which attaches temporary PCB
                // components to it when loading 3D models.
                InitializeBoard(project);
                // Passing the design also copies the layout's top-level parameters into
                // design.Parameters.
                BuildObjectsIndex(design);

                // Export folder for 3D model files; it is created if it does not exist yet.
                var exportPath = GetExportMbaModelsPath(project);
                // The returned map takes the unique id of each harness pin, splice or no-connect
                // to a pair of connector designator and pin id; wire end resolution depends on it.
                var pins = CollectComponents(design, exportPath);
                CollectWires(design, pins);
                // Runs after free wires are collected and before cables, so a harness connector
                // that only cable wires reach is removed here, because at this point design.Wires
                // holds only wires outside cables.
                FilterConnectors(design);
                // Harness cables and twists are both collected here; twists get
                // CableType.Flexable.
                CollectCables(design, pins);

                // A wire in a twist can also have been collected as a free wire; any free wire
                // sharing a designator with a twist wire is removed so the wire appears only
                // inside the twist.
                foreach (var cable in design.Cables.Where(c => c.Type == CableType.Flexable))
                {
                    foreach (var wire in cable.Wires)
                    {
                        var dw = design.Wires.FirstOrDefault(w => w.Designator == wire.Designator);
                        if (dw != null)
                        {
                            design.Wires.Remove(dw);
                        }
                    }
                }

                // Keyed by connection point unique id so that CollectBundleSegments can resolve
                // bundle end vertices.
                var connectionPoints = CollectConnectionPoints(design);
                CollectBundleSegments(design, connectionPoints);

                // Runs after cables so that splice pins are also created for wires inside cables
                // and twists.
                DecomposeSpliceConnections(design);

                AjustComponetPositionsByConnectionPoints(design);

                // Validation throws InformationMessageException on the first hard error, and then
                // the index reset, unit setting, board destruction and warning logging below do
                // not run; the logger scope is still disposed.
                ValidateDesign(design);

                // The index is cleared only after validation, because ValidateDesign reads the
                // splices index.
                ResetIndex();

                // An imperial unit system on the layout gives Imperial, and any other unit system
                // gives Metric.
                design.UIUnits = SCH.ISch_DocumentHelper.GetState_UnitSystem(GetCurrentLayout()) == SCH.TUnitSystem.Imperial ? BoardUnitType.Imperial : BoardUnitType.Metric;
                // The board is destroyed through the PCB server, which takes the object by
                // reference.
                if (board != null)
                {
                    object b = board;
                    PCB.GlobalVars.PCBServer.DestroyPCBObject(ref b);
                }

                // Each distinct, non-empty warning collected during the run is logged once.
                warnings.Distinct().Where(w => !string.IsNullOrEmpty(w)).ToList().ForEach(w => errorHandlingService.LogWarning(w));

                return design;
            }
        }

        /// <summary>
        /// Removes harness-type connectors, which CollectComponents creates from no-connect
        /// objects, when no wire in design.Wires names them at either end. Removals are gathered
        /// first because the connector list cannot change while it is being enumerated.
        /// </summary>
        private void FilterConnectors(HarnessDesign design)
        {
            var spliceForRemoving = new List<Connector>();
            foreach (var splice in design.Connectors.Where(c => c.Type == ConnectorType.Harness))
            {
                if (!design.Wires.Any(w => AreConnected(w, splice)))
                {
                    spliceForRemoving.Add(splice);
                }
            }

            foreach (var splice in spliceForRemoving)
            {
                design.Connectors.Remove(splice);
            }
        }

        /// <summary>
        /// Case-sensitive comparison of the connector designator with either end designator of the
        /// wire.
        /// </summary>
        private bool AreConnected(Wire wire, Connector connector)
        {
            return wire.DesignatorFrom.Equals(connector.Designator) || wire.DesignatorTo.Equals(connector.Designator);
        }

        /// <summary>
        /// Uses the global PCB server if present, otherwise looks up the "Pcb" module and starts
        /// that server when it is missing. The board is then found by the platform document path.
        /// If it is not open, the document is opened hidden and looked up again, and if that still
        /// fails an empty board object is created so later component creation has a board to attach
        /// to.
        /// </summary>
        private void InitializeBoard(ProjectData project)
        {
            var client = DXP.GlobalVars.Client;
            var pcbServer = PCB.GlobalVars.PCBServer;
            if (pcbServer == null)
            {
                var x = DXP.IClientHelper.GetServerModuleByName(client, "Pcb");
                if (x == null)
                {
                    client.StartServer("Pcb");
                    x = DXP.IClientHelper.GetServerModuleByName(client, "Pcb");
                }
                pcbServer = x as PCB.IPCB_ServerInterface;
            }
            // When the project is not a PlatformProjectData, the board path is null.
            var platformProject = project as PlatformProjectData;
            var boardPath = platformProject?.PlatformDocumentName;
            board = PCB.IPCB_ServerInterfaceHelper.GetPCBBoardByPath(pcbServer, boardPath);
            if (board == null)
            {
                DXP.IClientHelper.OpenDocumentShowOrHide(client, DXP.IClientHelper.ProductInfo(DXP.GlobalVars.Client).GetPCBDocumentKind(), boardPath, false);
                board = PCB.IPCB_ServerInterfaceHelper.GetPCBBoardByPath(pcbServer, boardPath);
                if (board == null)
                {
                    board = PCB.IPCB_ServerInterfaceHelper.PCBObjectFactory(PCB.GlobalVars.PCBServer, PCB.TObjectId.Board, PCB.TDimensionKind.eNoDimension, PCB.TObjectCreationMode.eCreate_Default) as PCB.IPCB_Board;
                }
            }
        }

        /// <summary>
        /// Replaces the single placeholder pin of each splice-type connector with one pin per wire
        /// end attached to it, counting free wires and wires inside cables. Pins are numbered from
        /// 1: ends where the wire starts at the splice come first, then ends where it finishes
        /// there. For example, W1 and W2 starting at S and W3 ending at S give pins 1, 2 and 3,
        /// with W1.PinFrom = "1", W2.PinFrom = "2" and W3.PinTo = "3". Shield-type splices keep
        /// their pin "1".
        /// </summary>
        private void DecomposeSpliceConnections(HarnessDesign design)
        {
            using (var log = new ScopesLogger(errorHandlingService))
            {
                log.Debug("Decomposing splice connections...");

                foreach (var splice in design.Connectors.Where(c => c.Type == ConnectorType.Splice))
                {
                    var wiresStart = design.Wires.Where(w => w.DesignatorFrom == splice.Designator).ToList();
                    var wiresEnd = design.Wires.Where(w => w.DesignatorTo == splice.Designator).ToList();

                    // Cable and twist wires are appended after free wires, so they receive the
                    // higher pin numbers within each group.
                    wiresStart.AddRange(design.Cables.SelectMany(c => c.Wires).Where(w => w.DesignatorFrom == splice.Designator));
                    wiresEnd.AddRange(design.Cables.SelectMany(c => c.Wires).Where(w => w.DesignatorTo == splice.Designator));

                    // The placeholder pin "1" created in CollectComponents is dropped before
                    // numbering, so a splice with no attached wires ends up with no pins.
                    splice.Pins.Clear();

                    int pinIndex = 1;
                    foreach (var wire in wiresStart)
                    {
                        var spliceToWire = new Pin { ID = pinIndex.ToString() };
                        wire.PinFrom = spliceToWire.ID;
                        splice.Pins.Add(spliceToWire);
                        pinIndex++;
                    }

                    foreach (var wire in wiresEnd)
                    {
                        var spliceToWire = new Pin { ID = pinIndex.ToString() };
                        wire.PinTo = spliceToWire.ID;
                        splice.Pins.Add(spliceToWire);
                        pinIndex++;
                    }
                }
            }
        }

        /// <summary>
        /// Turns every indexed bundle into a segment. The designator comes from the bundle
        /// description and the length from the bundle itself. Each connected end vertex is resolved
        /// through connectionPoints to a connection point designator, and an unconnected end leaves
        /// that id null. Wire names come from the bundle content. Any cable or twist that owns one
        /// of those wires is listed by cable id instead, and all of that cable's wire names are
        /// removed from WireIds. For example, content W1, W2, W3 with cable C1 = {W1, W2} gives
        /// CableIds [C1] and WireIds [W3].
        /// </summary>
        private void CollectBundleSegments(HarnessDesign design, Dictionary<string, ConnectionPoint> connectionPoints)
        {
            using (var log = new ScopesLogger(errorHandlingService))
            {
                log.Debug("Collecting bundle segments...");

                foreach (var bundle in bundles.Values)
                {
                    var hbs = new HarnessBundleSegment
                    {
                        Designator = bundle.GetState_DescriptionString(),
                        Length = bundle.GetState_Length()
                    };

                    // An end that reports a connection but whose id is not in connectionPoints is
                    // logged and left without an id.
                    if (bundle.GetState_IsEndVertex1ConnectedToAnyConnectionPoint())
                    {
                        if (connectionPoints.TryGetValue(bundle.GetState_EndVertex1ConnectedConnectionPointUniqueId(), out var cp))
                        {
                            hbs.StartCPId = cp.Designator;
                        }
                        else
                        {
                            errorHandlingService.LogWarning($"Connection point cannot be resolved for bundle segment");
                        }
                    }

                    if (bundle.GetState_IsEndVertex2ConnectedToAnyConnectionPoint())
                    {
                        if (connectionPoints.TryGetValue(bundle.GetState_EndVertex2ConnectedConnectionPointUniqueId(), out var cp))
                        {
                            hbs.EndCPId = cp.Designator;
                        }
                        else
                        {
                            errorHandlingService.LogWarning($"Connection point cannot be resolved for bundle segment");
                        }
                    }

                    // Bundle content is read from the current layout for each bundle, then walked
                    // sub-line by sub-line to collect the names of the wires it carries.
                    var bc = SCH.ISch_HarnessLayoutDrawingHelper.GetBundleContent(GetCurrentLayout(), bundle);

                    for (int i = 0; i < bc.GetSubLinesContentCount(); i++)
                    {
                        var scl = SCH.ISch_HarnessBundleContentHelper.GetSubLineContent(bc, i);
                        for (int j = 0; j < scl.GetSubLinesDataCount(); j++)
                        {
                            SCH.ISch_HarnessBundleSubLineContentHelper.GetSubLineData(scl, j);
                        }

                        for (int g = 0; g < scl.GetSubWiresDataCount(); g++)
                        {
                            var wire = SCH.ISch_HarnessBundleSubLineContentHelper.GetSubWireData(scl, g);
                            hbs.WireIds.Add(wire.GetState_Name());
                        }
                    }

                    // design.Cables holds both harness cables and twists at this point, so wires
                    // of a twist are also replaced by the twist's designator.
                    var precabscables = design.Cables
                        .Where(c => c.Wires.Any(w => hbs.WireIds.Contains(w.Designator)))
                        .ToList();

                    var wiresIdToExclude = precabscables.SelectMany(c => c.Wires.Select(w => w.Designator)).ToList();
                    hbs.CableIds.AddRange(precabscables.Select(c => c.Designator));

                    hbs.WireIds.RemoveAll(id => wiresIdToExclude.Contains(id));

                    // Parameter children are copied after the wire and cable lists are final; the
                    // segment is then added to the design.
                    FillParameters(bundle, hbs);
                    design.BundleSegments.Add(hbs);
                    log.Debug("Collected bundle: " + hbs.Designator + " Connection points: " + string.Join(", ", hbs.StartCPId, hbs.EndCPId) + " Cables: " + string.Join(", ", hbs.CableIds) + " Wires: " + string.Join(", ", hbs.WireIds));
                }
            }
        }

        /// <summary>
        /// Converts each indexed connection point into a ConnectionPoint named by its identifier
        /// string, with its layout location and parameters. Each attached object is looked up by
        /// unique id first among splices, then harness components, then no-connects, and its
        /// designator is added to Components. Harness components add their identifier string, the
        /// same value CollectComponents uses as the connector designator, so later code can match
        /// connectors to points by designator.
        /// </summary>
        private Dictionary<string, ConnectionPoint> CollectConnectionPoints(HarnessDesign design)
        {
            using (var log = new ScopesLogger(errorHandlingService))
            {
                log.Debug("Collecting connection points...");

                var connectionPoints = new Dictionary<string, ConnectionPoint>();
                foreach (var scp in cps)
                {
                    var cp = new ConnectionPoint { Designator = scp.Value.GetState_IdentifierString() };

                    for (int i = 0; i < scp.Value.GetState_ConnectorsCount(); i++)
                    {
                        var connector = SCH.ISch_HarnessLayoutConnectionPointHelper.GetState_Connector(scp.Value, i);
                        if (splices.TryGetValue(connector.GetState_UniqueId(), out var splice))
                        {
                            cp.Components.Add(splice.GetState_Designator());
                        }
                        else
                        {
                            if (components.TryGetValue(connector.GetState_UniqueId(), out var component))
                            {
                                cp.Components.Add(component.GetState_IdentifierString());
                            }
                            else
                            {
                                if (notconnected.TryGetValue(connector.GetState_UniqueId(), out var notcon))
                                {
                                    cp.Components.Add(notcon.GetState_Designator());
                                }
                                else
                                {
                                    // An attached object found in none of the three indexes is
                                    // logged and left out of Components.
                                    errorHandlingService.LogWarning($"Associated object is not found for connection point '{cp.Designator}'");
                                }
                            }
                        }
                    }

                    var location = SCH.ISch_GraphicalObjectHelper.GetState_Location(scp.Value);
                    cp.Location = new BoardPoint(location.X, location.Y);

                    FillParameters(scp.Value, cp);
                    // The returned map uses the same unique id key as cps, so it cannot receive
                    // duplicate keys.
                    connectionPoints.Add(scp.Key, cp);
                    design.ConnectionPoints.Add(cp);
                    log.Debug("Collected connection point: " + cp.Designator);
                }

                return connectionPoints;
            }
        }

        /// <summary>
        /// Builds harness cables first and then twists, adding both to design.Cables. Each one
        /// gathers its layout wires by unique id from the wires index, logging ids that cannot be
        /// resolved, then fills wires, end designators and parameters. Harness cables keep the
        /// cable length and comment; twists are typed Flexable, and their wires keep individual
        /// lengths instead.
        /// </summary>
        private void CollectCables(HarnessDesign design, Dictionary<string, Tuple<string, string>> pinToDestination)
        {
            using (var log = new ScopesLogger(errorHandlingService))
            {
                log.Debug("Collecting cables...");

                // Designators of every connector except harness-type ones, computed once after
                // FilterConnectors and passed to each cable's end assignment.
                var allConnectorsIds = design.Connectors.Where(c => c.Type != ConnectorType.Harness).Select(c => c.Designator).ToList();
                foreach (var scb in cables.Values)
                {
                    var hc = new HarnessCable
                    {
                        Designator = scb.GetState_Designator(),
                        Type = CableType.Harness,
                        Comment = scb.GetState_Comment(),
                        Length = scb.GetState_Length()
                    };

                    // This local list shadows the wires field, which is why the index is reached
                    // through this.wires.
                    var wires = new List<SchWire>();
                    for (int i = 0; i < scb.GetState_ConnectedWiresUniqueIdsCount(); i++)
                    {
                        if (this.wires.TryGetValue(scb.GetState_ConnectedWireUniqueId(i), out var wire))
                        {
                            wires.Add(wire);
                        }
                        else
                        {
                            errorHandlingService.LogWarning($"Wire cannot be resolved for the cable '{hc.Designator}'");
                        }
                    }

                    FillConnectionsAndWires(wires, hc, pinToDestination, allConnectorsIds);
                    FillParameters(scb, hc);
                    CleanParameters(hc);
                    design.Cables.Add(hc);

                    log.Debug($"Cable parameter is collected: {hc.Designator} {hc.Type} {hc.Comment} {hc.Length}");
                }

                foreach (var twist in twists.Values)
                {
                    var hc = new HarnessCable
                    {
                        Designator = twist.GetState_Designator(),
                        Type = CableType.Flexable,
                    };

                    var wires = new List<SchWire>();
                    for (int i = 0; i < twist.GetState_ConnectedWiresUniqueIdsCount(); i++)
                    {
                        if (this.wires.TryGetValue(twist.GetState_ConnectedWireUniqueId(i), out var wire))
                        {
                            wires.Add(wire);
                        }
                        else
                        {
                            errorHandlingService.LogWarning($"Wire cannot be resolved for the cable '{hc.Designator}'");
                        }
                    }

                    FillConnectionsAndWires(wires, hc, pinToDestination, allConnectorsIds);
                    FillParameters(twist, hc);
                    CleanParameters(hc);
                    design.Cables.Add(hc);

                    log.Debug($"Twist cable parameter is collected: {hc.Designator} {hc.Type}");
                }
            }
        }

        /// <summary>
        /// Collects only wires attached to no cable; wires inside cables are built separately by
        /// FillConnectionsAndWires. Color is the layout color value in uppercase hex, so a value of
        /// 255 becomes "FF".
        /// </summary>
        private void CollectWires(HarnessDesign design, Dictionary<string, Tuple<string, string>> pinToDestination)
        {
            using (var log = new ScopesLogger(errorHandlingService))
            {
                log.Debug("Collecting wires...");

                foreach (var wire in this.wires.Values.Where(w => w.GetState_ConnectedCablesUniqueIdsCount() == 0))
                {
                    var hw = new HarnessWire
                    {
                        Designator = wire.GetState_Name(),
                        Color = SCH.ISch_HarnessWireDataHelper.GetState_Color(wire).ToString("X"),
                        Length = wire.GetState_Length()
                    };

                    // End resolution needs the pin map, so CollectComponents must have run first.
                    FillConnections(wire, hw, pinToDestination);
                    FillParameters(wire, hw);
                    CleanParameters(hw);
                    FillInlineSplices(wire, hw);

                    design.Wires.Add(hw);
                    log.Debug($"Collected wire: {hw.Designator} {hw.Color} {hw.Length}");
                }
            }
        }

        /// <summary>
        /// Runs ParametersCleaner on the link and keeps its returned warnings for the end of
        /// GetDesignData; warnings must already be non-null, which GetDesignData ensures.
        /// </summary>
        private void CleanParameters(HarnessLink harnessLink)
        {
            var cleaner = new ParametersCleaner(harnessLink);
            warnings.AddRange(cleaner.Clean());
        }

        /// <summary>
        /// Creates connectors in three passes: harness components as type Connector, splices as
        /// Splice or, for ground style, Shield, and no-connects as Harness. Each pin registers its
        /// unique id in the returned map with its connector designator and pin id. Splices and
        /// no-connects register their own unique id with pin "1". Dictionary.Add throws if any
        /// unique id repeats across the three passes.
        /// </summary>
        private Dictionary<string, Tuple<string, string>> CollectComponents(HarnessDesign design, string exportPath)
        {
            using (var log = new ScopesLogger(errorHandlingService))
            {
                log.Debug("Collecting components...");

                var pinToDestination = new Dictionary<string, Tuple<string, string>>();

                foreach (var schComp in components.Values)
                {
                    var hc = new Connector
                    {
                        Designator = schComp.GetState_IdentifierString(),
                        Type = ConnectorType.Connector,
                        TypeId = schComp.GetState_DesignItemId(),
                        IsFromLocalPcbLibrary = string.IsNullOrEmpty(schComp.GetState_VaultGUID())
                    };

                    DXP.Point location = SCH.ISch_GraphicalObjectHelper.GetState_Location(schComp);
                    hc.Location = new BoardPoint(location.X, location.Y);

                    // Children are processed in layout order, and the implementation and image
                    // parameter branches both rewrite TypeId and ModelData, so the later child's
                    // result stands.
                    foreach (var component in EnumerateSchObjects(schComp))
                    {
                        SCH.TObjectId t = SCH.ISch_BasicContainerHelper.GetState_ObjectId(component);
                        switch (t)
                        {
                            case SCH.TObjectId.HarnessPin:
                                SCH.ISch_HarnessPin pin = component as SCH.ISch_HarnessPin;
                                var hm = new Pin
                                {
                                    ID = pin.GetState_Designator()
                                };
                                DXP.Point pinLocation = SCH.ISch_GraphicalObjectHelper.GetState_Location(pin);
                                hm.RelativeLocation = new BoardPoint(pinLocation.X, pinLocation.Y);

                                // Pin positions are stored relative to the component; a component
                                // at (1000, 2000) with a pin at (1500, 2000) gives (500, 0).
                                hm.RelativeLocation -= hc.Location;
                                FillParameters(pin, hm);
                                hc.Pins.Add(hm);
                                pinToDestination.Add(pin.GetState_UniqueId(), new Tuple<string, string>(hc.Designator, hm.ID));
                                break;
                            
                            case SCH.TObjectId.Parameter:
                                SCH.ISch_Parameter p = component as SCH.ISch_Parameter;
                                hc.Parameters[p.GetState_Name()] = p.GetState_CalculatedValueString();
                                break;
                            
                            case SCH.TObjectId.Implementation:
                                // The model export is skipped when a model has already been
                                // produced for this connector and its file still exists on disk.
                                if (hc.ModelData == null || !File.Exists(hc.ModelData.ModelFilePath))
                                {
                                    SCH.ISch_Implementation impl = component as SCH.ISch_Implementation;
                                    // A temporary PCB component is created on the board only to
                                    // load the library footprint, hash its 3D bodies and export
                                    // them; it is destroyed at the end of this branch.
                                    PcbComponent cmp = PCB.IPCB_ServerInterfaceHelper.PCBObjectFactory(PCB.GlobalVars.PCBServer, PCB.TObjectId.Component, PCB.TDimensionKind.eNoDimension, PCB.TObjectCreationMode.eCreate_Default) as PcbComponent;
                                    cmp.SetState_Board(board);

                                    // The pattern joins the vault fields with "|", for example
                                    // LibrarySource=Vault|VaultGUID=v|RevisionGUID=r, with
                                    // |ItemGUID=i appended only when the item GUID is not empty.
                                    var parts = new List<string>
                                    {
                                        "LibrarySource=Vault",
                                        "VaultGUID=" + impl.GetState_ModelVaultGUID(),
                                        "RevisionGUID=" + impl.GetState_ModelRevisionGUID()
                                    };

                                    if (!string.IsNullOrEmpty(impl.GetState_ModelItemGUID()))
                                    {
                                        parts.Add("ItemGUID=" + impl.GetState_ModelItemGUID());
                                    }

                                    var pattern = string.Join("|", parts);
                                    cmp.SetState_VaultGUID(impl.GetState_ModelVaultGUID());
                                    cmp.SetState_ItemRevisionGUID(impl.GetState_ModelRevisionGUID());
                                    cmp.SetState_ItemGUID(impl.GetState_ModelItemGUID());
                                    cmp.SetState_Pattern(pattern);

                                    // If loading by vault pattern fails, the model name alone is
                                    // tried as the pattern; if that fails too, a warning is logged
                                    // and the body export below still runs on whatever the
                                    // component holds.
                                    var loaded = cmp.LoadCompFromLibrary();
                                    if (!loaded)
                                    {
                                        errorHandlingService.Logger.Warn("Can't load component " + impl.GetState_ModelName() + " from Valt.");
                                        cmp.SetState_Pattern(impl.GetState_ModelName());
                                        if (!cmp.LoadCompFromLibrary())
                                        {
                                            errorHandlingService.LogWarning("Can't load component " + impl.GetState_ModelName() + " from library.");
                                        }
                                        else
                                        {
                                            pcbComponents[impl.GetState_ModelName()] = cmp;
                                        }
                                    }
                                    else
                                    {
                                        pcbComponents[impl.GetState_ModelName()] = cmp;   
                                    }
                                  
                                    var bodies = GroupUtil.GetChildComponentBodies(cmp).ToList();
                                    var exporter = new PcbExporter.Model3dBodyExporter(hashingService, errorHandlingService, impl.GetState_ModelName(), false, true, bodies);
                                    // The hash of the component bodies lets connectors with
                                    // identical models share one exported file instead of each
                                    // writing its own.
                                    var modelHash = exporter.CalculateComponentBodiesHash(bodies);

                                    // An earlier connector with the same TypeId and model hash is
                                    // looked up, and its ModelData is reused instead of exporting
                                    // again.
                                    var data = design.Connectors
                                        .FirstOrDefault(c => c.TypeId == hc.TypeId && c.ModelData != null && c.ModelData.ModelFileHash == modelHash);
                                    // TypeId becomes a combination of model name and design item
                                    // id via IdUtils.CreateTypeId.
                                    hc.TypeId = IdUtils.CreateTypeId(impl.GetState_ModelName(), schComp.GetState_DesignItemId());
                                    hc.ModelData = data != null ? data.ModelData : GetParasolidModelData(cmp, exportPath, impl.GetState_ModelName(), modelHash);
                                    object z = cmp;
                                    PCB.GlobalVars.PCBServer.DestroyPCBObject(ref z);
                                }
                                break;
                            
                            // An image parameter supplies its stored model hash and can save its
                            // own model file. The first implementation child of the component
                            // supplies the model name. Without an implementation child, the
                            // parameter is ignored.
                            case SCH.TObjectId.ImageParameter:
                                SCH.ISch_ImageParameter l = component as SCH.ISch_ImageParameter;
                                var impl1 = EnumerateSchObjects<SCH.ISch_Implementation>(schComp, SCH.TObjectId.Implementation).FirstOrDefault();
                                if (impl1 != null)
                                {
                                    var modelHashParameter = l.GetState_McadModelHash();
                                    var parameterData = design.Connectors.FirstOrDefault(c => c.TypeId == hc.TypeId && c.ModelData != null && c.ModelData.ModelFileHash == modelHashParameter);
                                    hc.TypeId = IdUtils.CreateTypeId(impl1.GetState_ModelName(), schComp.GetState_DesignItemId());
                                    hc.ModelData = parameterData != null ? parameterData.ModelData : GetParasolidModelData(l, exportPath, impl1.GetState_ModelName(), modelHashParameter);
                                }
                                break;
                        }
                    }

                    // If every pin id parses as an integer, pins are sorted numerically; otherwise
                    // they are sorted as strings. For example, "1", "2", "10" stays 1, 2, 10, but
                    // adding "A1" gives "1", "10", "2", "A1".
                    var hasNonIntPin = hc.Pins.Select(p => p.ID).ToList().Where(p =>
                    {
                        int temp;
                        return !int.TryParse(p, out temp);
                    }).Select(p => p).Any();

                    if (hasNonIntPin)
                    {
                        hc.Pins = hc.Pins.OrderBy(p => p.ID).ToList();
                    }
                    else
                    {
                        hc.Pins = hc.Pins.OrderBy(p => int.Parse(p.ID)).ToList();
                    }

                    design.Connectors.Add(hc);
                    log.Debug($"Connector is collected: {hc.Designator} {hc.Type} {hc.TypeId} {string.Join(", ", hc.Pins.Select(p => p.ID))}");
                }

                // Each splice becomes a one-pin connector whose TypeId is its unique id;
                // DecomposeSpliceConnections later replaces the pin of Splice-type connectors.
                foreach (var splice in splices.Values)
                {
                    var connector = new Connector
                    {
                        Designator = splice.GetState_Designator(),
                        Type = ConnectorType.Splice,
                        TypeId = splice.GetState_UniqueId()
                    };
                    var pin = new Pin { ID = "1" };

                    // Ground-style splices become Shield connectors and record the name of their
                    // inline wire when one is set and can be found in the wires index.
                    if (SCH.ISch_HarnessSpliceDataHelper.GetState_Style(splice) == SCH.THarnessSpliceStyle.Ground)
                    {
                        connector.Type = ConnectorType.Shield;

                        if (!string.IsNullOrEmpty(splice.GetState_ConnectedInlineWireUniqueId()))
                        {
                            if (wires.TryGetValue(splice.GetState_ConnectedInlineWireUniqueId(), out var schWire))
                            {
                                connector.InlineWiresDesignator = schWire.GetState_Name();
                            }
                            else
                            {
                                errorHandlingService.LogWarning($"A wire cannot be resolved for tap '{connector.Designator}'");
                            }
                        }
                    }

                    connector.Pins.Add(pin);
                    // Wires attached directly to the splice resolve through its unique id to pin
                    // "1".
                    pinToDestination.Add(splice.GetState_UniqueId(), new Tuple<string, string>(connector.Designator, pin.ID));
                    design.Connectors.Add(connector);

                    log.Debug($"Splise is collected: {connector.Designator} {connector.Type} {connector.TypeId} {string.Join(", ", connector.Pins.Select(p => p.ID))}");
                }

                // No-connect objects become one-pin Harness connectors, which FilterConnectors
                // later removes when no free wire uses them.
                foreach (var notconneted in notconnected.Values)
                {
                    var connector = new Connector
                    {
                        Designator = notconneted.GetState_Designator(),
                        Type = ConnectorType.Harness,
                        TypeId = notconneted.GetState_UniqueId()
                    };
                    var pin = new Pin { ID = "1" };

                    connector.Pins.Add(pin);
                    pinToDestination.Add(notconneted.GetState_UniqueId(), new Tuple<string, string>(connector.Designator, pin.ID));
                    design.Connectors.Add(connector);

                    log.Debug($"Not connected data is collected: {connector.Designator} {connector.Type} {connector.TypeId} {string.Join(", ", connector.Pins.Select(p => p.ID))}");
                }

                return pinToDestination;
            }
        }

        #region EDM extensions for Mechatronics
        /// <summary>
        /// Builds the model file path from the sanitized name plus ".x_t" inside the export folder,
        /// lets saveAction write the file there, and returns model data with a display name,
        /// extension, path and hash. Connectors whose names sanitize to the same file name write to
        /// the same path.
        /// </summary>
        private Board3dBodyModelData GetParasolidModelData(string fileName, string bodyModelsExportPath, string hash, Action<string> saveAction)
        {
            var extension = ".x_t";
            var modelFileNameSchemed = AdBoardUtil.RemoveIllegalCharactersInModelName(fileName) + extension;
            var modelExportPath = Path.Combine(bodyModelsExportPath, modelFileNameSchemed);
            saveAction(modelExportPath);
            return new Board3dBodyModelData
            {
                ModelDisplayName = AdBoardUtil.RemoveIllegalCharactersInModelName(fileName, false),
                ModelFileExtension = extension,
                ModelFilePath = modelExportPath,
                ModelFileHash = hash
            };
        }

        /// <summary>
        /// Saves the model embedded in an image parameter.
        /// </summary>
        private Board3dBodyModelData GetParasolidModelData(SCH.ISch_ImageParameter parameter, string bodyModelsExportPath, string fileName, string hash)
        {
            return GetParasolidModelData(fileName, bodyModelsExportPath, hash, (path) => parameter.SaveModelToFile(path));
        }

        /// <summary>
        /// Saves the bodies of a loaded PCB component as a part file.
        /// </summary>
        private Board3dBodyModelData GetParasolidModelData(PcbComponent component, string bodyModelsExportPath, string fileName, string hash)
        {
            return GetParasolidModelData(fileName, bodyModelsExportPath, hash, (path) => component.SaveModelToFileAsPart(path));
        }

        /// <summary>
        /// Export folder is the project folder plus the project name and "-EDM". If that path
        /// reaches 128 characters, at most the first 10 characters of the name are used, so
        /// "LongProjectName" becomes "LongProjec-EDM". The folder is created when it does not
        /// exist.
        /// </summary>
        private string GetExportMbaModelsPath(ProjectData platformProject)
        {
            var folder = platformProject.LocalFolder;
            var modelName = platformProject.Name;
            var exportPath = Path.Combine(folder, modelName + "-EDM");
            if (exportPath.Length >= 128)
            {
                int takenLen = Math.Min(10, modelName.Length);
                exportPath = Path.Combine(folder, modelName.Substring(0, takenLen) + "-EDM");
            }

            if (!Directory.Exists(exportPath))
            {
                Directory.CreateDirectory(exportPath);
            }

            return exportPath;
        }
        #endregion

        /// <summary>
        /// Builds one cable wire per layout wire with its ends, parameters and inline splices,
        /// copying wire lengths only for twists. It then sets the cable's end designators from its
        /// wires and reverses every wire whose From designator differs from the cable's. For
        /// example, with cable From J1, a wire from J2 pin 3 to J1 pin 5 becomes J1 pin 5 to J2 pin
        /// 3.
        /// </summary>
        private void FillConnectionsAndWires(List<SchWire> wires, HarnessCable cable, Dictionary<string, Tuple<string, string>> pinToDestination, List<string> notConnected)
        {
            using (var log = new ScopesLogger(errorHandlingService))
            {
                log.Debug("Filling connections for cable " + cable.Designator);

                foreach (var wire in wires)
                {
                    var hw = new HarnessWire
                    {
                        Designator = wire.GetState_Name()
                    };

                    FillConnections(wire, hw, pinToDestination);
                    FillParameters(wire, hw);
                    CleanParameters(hw);
                    FillInlineSplices(wire, hw);

                    if (cable.Type == CableType.Flexable)
                    {
                        hw.Length = wire.GetState_Length();
                    }
                    cable.Wires.Add(hw);
                }

                // The passed connector designator list is used when assigning the cable's From and
                // To, which must be set before the direction check below reads
                // cable.DesignatorFrom.
                cable.AssignDesignatorFromToByWires(notConnected);
                foreach (var wire in cable.Wires)
                {
                    if (wire.DesignatorFrom != cable.DesignatorFrom)
                    {
                        // The designator and pin move together, so after the swap each pin still
                        // belongs to the same connector.
                        var tmpDesigFrom = wire.DesignatorFrom;
                        var tmpPinFrom = wire.PinFrom;

                        wire.DesignatorFrom = wire.DesignatorTo;
                        wire.PinFrom = wire.PinTo;

                        wire.DesignatorTo = tmpDesigFrom;
                        wire.PinTo = tmpPinFrom;

                        log.Debug("Fill cable wire: " + wire.Designator + " " + wire.DesignatorFrom + " " + wire.PinFrom + " " + wire.DesignatorTo + " " + wire.PinTo);
                    }
                }
            }
        }

        /// <summary>
        /// Resolves each end of the layout wire that reports a connection into a connector
        /// designator and pin id. An exception while resolving one end is logged as an error and
        /// leaves that end unset, and ValidateDesign later reports the wire as not fully connected.
        /// </summary>
        private void FillConnections(SchWire source, HarnessWire wire, Dictionary<string, Tuple<string, string>> pinToDestination)
        {
            using (var log = new ScopesLogger(errorHandlingService))
            {
                log.Debug("Filling connections for wire " + wire.Designator);

                if (source.GetState_IsEndVertex1ConnectedToAnyObject())
                {
                    try
                    {
                        var end1 = SCH.ISch_HarnessWireDataHelper.GetState_EndVertex1ConnectedSchObject(source);
                        var endpoint1 = ConnectionFromObject(end1, source.GetState_EndVertex1ConnectedObjectUniqueId(), pinToDestination);
                        wire.DesignatorFrom = endpoint1.Item1;
                        wire.PinFrom = endpoint1.Item2;
                        log.Debug("DesignatorFrom: " + wire.DesignatorFrom + " PinFrom: " + wire.PinFrom);
                    }
                    catch (Exception)
                    {
                        errorHandlingService.LogError("Failed to resolve source connectivity for wire: " + wire.Designator);
                    }
                }

                if (source.GetState_IsEndVertex2ConnectedToAnyObject())
                {
                    try
                    {
                        var end2 = SCH.ISch_HarnessWireDataHelper.GetState_EndVertex2ConnectedSchObject(source);
                        var endpoint2 = ConnectionFromObject(end2, source.GetState_EndVertex2ConnectedObjectUniqueId(), pinToDestination);
                        wire.DesignatorTo = endpoint2.Item1;
                        wire.PinTo = endpoint2.Item2;
                        log.Debug("DesignatorTo: " + wire.DesignatorTo + " PinTo: " + wire.PinTo);
                    }
                    catch (Exception)
                    {
                        errorHandlingService.LogError("Failed to resolve destination connectivity for wire: " + wire.Designator);
                    }
                }
            }
        }

        /// <summary>
        /// Returns (null, null) for a null end or for any object other than a harness pin, splice
        /// or no-connect. For those three types it looks up the object's own unique id in the pin
        /// map first, then the unique id the wire vertex records, and returns the first hit.
        /// </summary>
        private Tuple<string, string> ConnectionFromObject(SchFile end, string uniqueId, Dictionary<string, Tuple<string, string>> pinToDestination)
        {
            var connectionData = new Tuple<string, string>(null, null);

            if (end == null)
            {
                return connectionData;
            }

            var objectId = SCH.ISch_BasicContainerHelper.GetState_ObjectId(end);
            switch (objectId)
            {
                case SCH.TObjectId.HarnessPin:
                case SCH.TObjectId.HarnessSplice:
                case SCH.TObjectId.HarnessNoConnect:
                    if (end != null && pinToDestination.TryGetValue(end.GetState_UniqueId(), out var data))
                    {
                        return data;
                    }

                    if (pinToDestination.TryGetValue(uniqueId, out data))
                    {
                        return data;
                    }

                    break;
            }
            return connectionData;
        }

        /// <summary>
        /// Checks the collected design. Incomplete wires and cables are logged as errors without
        /// stopping. The first failed hard check throws InformationMessageException, covering
        /// missing designators or type ids, duplicate names and wires shared between cables. Softer
        /// checks only log warnings. Twists without a twist rate are then turned into free wires.
        /// Name comparisons in the duplicate checks ignore case by upper-casing.
        /// </summary>
        private void ValidateDesign(IHarnessDesign design)
        {
            using (var log = new ScopesLogger(errorHandlingService))
            {
                log.Debug("Validating design...");

                List<HarnessWire> allWires = new List<HarnessWire>();
                allWires.AddRange(design.Wires);
                allWires.AddRange(design.Cables.SelectMany(c => c.Wires));

                // A wire counts as incomplete if any of its two end designators or two pins is
                // empty.
                List<string> wiresWithoutConnectors = allWires.Where(w => string.IsNullOrEmpty(w.DesignatorFrom) || string.IsNullOrEmpty(w.DesignatorTo) || string.IsNullOrEmpty(w.PinFrom) || string.IsNullOrEmpty(w.PinTo)).Select(w => w.Designator).Distinct().ToList();
                var cablesWithoutConnectors = design.Cables.Where(w => string.IsNullOrEmpty(w.DesignatorFrom) || string.IsNullOrEmpty(w.DesignatorTo)).Select(w => w.Designator).Distinct().ToList();

                if (wiresWithoutConnectors.Any())
                {
                    errorHandlingService.LogError("Wires " + string.Join(",", wiresWithoutConnectors) + " are not fully connected.");
                }

                if (cablesWithoutConnectors.Any())
                {
                    errorHandlingService.LogError("Cables " + string.Join(",", cablesWithoutConnectors) + " are not fully connected.");
                }

                if (allWires.Any(w => string.IsNullOrEmpty(w.Designator)))
                {
                    var exceptionMessage = string.Format(Melnotro.Designer.Mechatronic.Platform.Properties.LocalizedStrings.WarningDesignatorMissing0, "wires");
                    log.Debug(exceptionMessage);
                    throw new InformationMessageException(exceptionMessage);
                }

                if (design.Cables.Any(w => string.IsNullOrEmpty(w.Designator)))
                {
                    var exceptionMessage = string.Format(Melnotro.Designer.Mechatronic.Platform.Properties.LocalizedStrings.WarningDesignatorMissing0, "cables");
                    log.Debug(exceptionMessage);
                    throw new InformationMessageException(exceptionMessage);
                }


                if (design.Connectors.Any(w => string.IsNullOrEmpty(w.Designator)))
                {
                    var exceptionMessage = string.Format(Melnotro.Designer.Mechatronic.Platform.Properties.LocalizedStrings.WarningDesignatorMissing0, "connectors or splices");
                    log.Debug(exceptionMessage);
                    throw new InformationMessageException(exceptionMessage);
                }

                // A connector with an empty TypeId stops validation and is reported by designator.
                var noTypeId = design.Connectors.Where(w => string.IsNullOrEmpty(w.TypeId)).Select(w => w.Designator).ToList();
                if (noTypeId.Any())
                {
                    var exceptionMessage = "Some connectors or splices '" + string.Join(",", noTypeId) + "' are invalid, please replace them with valid ones.";
                    log.Debug("Validation error: " + exceptionMessage);
                    throw new InformationMessageException(exceptionMessage);
                }

                var duplicateCables = design.Cables.GroupBy(c => c.Designator.ToUpper()).Where(g => g.Count() > 1).Select(g => g.Key).ToList();
                if (duplicateCables.Any())
                {
                    var exceptionMessage = "Duplicate designators for cables: " + string.Join(",", duplicateCables) + ". All designators should be unique.";
                    log.Debug("Validation error: " + exceptionMessage);
                    throw new InformationMessageException(exceptionMessage);
                }

                var wirecomparer = new Contracts.Design.Harness.Utils.WireDesignatorComparer();
                var cableWires = design.Cables.Where(c => c.Type != CableType.Flexable).SelectMany(c => c.Wires);
                var twistWires = design.Cables.Where(c => c.Type == CableType.Flexable).SelectMany(c => c.Wires);
                // Wires from harness cables and twists are combined, and wires the comparer finds
                // in both are removed, so a wire that is in a cable and also in a twist is not
                // reported as conflicting here.
                var allCabledWires = cableWires.Union(twistWires).Except(cableWires.Intersect(twistWires, wirecomparer), wirecomparer);
                // A remaining wire conflicts when its designator appears, by exact match, in the
                // wire list of more than one cable or twist.
                var conflictedWires = allCabledWires.Where(w => design.Cables.Count(c => c.Wires.Select(wc => wc.Designator).Contains(w.Designator)) > 1).Select(w => w.Designator);
                if (conflictedWires.Any())
                {
                    var exceptionMessage = "Wires '" + string.Join(",", conflictedWires) + "' are included into more than one cable.";
                    log.Debug(exceptionMessage);
                    throw new InformationMessageException(exceptionMessage);
                }

                var duplicates = allCabledWires.GroupBy(w => w.Designator.ToUpper()).Where(g => g.Count() > 1).Select(g => g.Key).ToList();
                if (duplicates.Any())
                {
                    var exceptionMessage = "Duplicate designators for wires: " + string.Join(",", duplicates) + ". All designators should be unique.";
                    log.Debug(exceptionMessage);
                    throw new InformationMessageException(exceptionMessage);
                }

                List<string> allWiresIds = allWires.Select(w => w.Designator.ToUpper()).ToList();
                List<string> allCablesIds = design.Cables.Select(w => w.Designator.ToUpper()).ToList();

                // Any wire whose upper-cased designator equals a cable's is reported, once per
                // matching wire entry.
                var wiresAndCablesDuplicates = allWiresIds.Where(w => allCablesIds.Any(c => c == w)).ToList();
                if (wiresAndCablesDuplicates.Any())
                {
                    var exceptionMessage = "Duplicate designators for cable(s)/wire(s): " + string.Join(",", wiresAndCablesDuplicates) + ". All designators should be unique.";
                    log.Debug(exceptionMessage);
                    throw new InformationMessageException(exceptionMessage);
                }

                var wireConnectorDuplicates = design.Connectors.GroupBy(c => c.Designator.ToUpper()).Where(g => g.Count() > 1).Select(g => g.Key).ToList();
                if (wireConnectorDuplicates.Any())
                {
                    var exceptionMessage = "Duplicate designators for connectors or splices: " + string.Join(",", wireConnectorDuplicates) + ". All designators should be unique.";
                    log.Debug(exceptionMessage);
                    throw new InformationMessageException(exceptionMessage);
                }

                var connectionPointsDuplicates = design.ConnectionPoints.GroupBy(c => c.Designator.ToUpper()).Where(g => g.Count() > 1).Select(g => g.Key).ToList();
                if (connectionPointsDuplicates.Any())
                {
                    var exceptionMessage = "Duplicate designators for connection points: " + string.Join(",", connectionPointsDuplicates) + ". All designators should be unique.";
                    log.Debug(exceptionMessage);
                    throw new InformationMessageException(exceptionMessage);
                }

                foreach (var wire in allWires)
                {
                    CheckIfDesignatorNameIncludesSpaces(wire.Designator);
                    CheckInvalidHarnessParametersNames(wire.Designator, wire.Parameters);
                }

                foreach (var cable in design.Cables)
                {
                    CheckIfDesignatorNameIncludesSpaces(cable.Designator);
                    CheckInvalidHarnessParametersNames(cable.Designator, cable.Parameters);
                }

                foreach(var connector in design.Connectors)
                {
                    CheckIfDesignatorNameIncludesSpaces(connector.Designator);
                    CheckInvalidHarnessParametersNames(connector.Designator, connector.Parameters);
                }

                foreach (var cp in design.ConnectionPoints)
                {
                    CheckIfDesignatorNameIncludesSpaces(cp.Designator);
                }

                // Splices that appear in no connection point's Components only cause a warning.
                // This reads the splices index, which GetDesignData clears only after validation.
                var cpSplices = design.ConnectionPoints.SelectMany(cp => cp.Components).ToList();
                var spliceUnassigned = splices.Values.Select(s => s.GetState_Designator()).ToList().Except(cpSplices);
                if (spliceUnassigned.Any())
                {
                    errorHandlingService.LogWarning("Splice(s): " + string.Join(",", spliceUnassigned) + " are not assigned to connection points in layout diagramm");
                }

                var flexCables = new List<HarnessCable>();
                foreach (var cable in design.Cables)
                {
                    var thickness = HarnessUtils.GetThickness(cable);
                    if (thickness.HasValue)
                    {
                        // Cross-section areas are compared as π·(t/2)². A cable of thickness 4 has
                        // about 12.57 and two wires of thickness 2 have about 6.28 together, so
                        // they fit. Wires without a thickness are left out of the sum.
                        var cableDiameter = Math.PI * Math.Pow(thickness.Value / 2, 2);
                        var diameter = cable.Wires.Select(w => HarnessUtils.GetThickness(w)).Where(th => th.HasValue).Sum(d => Math.PI * Math.Pow(d.Value / 2, 2));
                        if (cableDiameter < diameter)
                        {
                            errorHandlingService.LogWarning("Wires do not fit into the cable " + cable.Designator);
                        }
                        if (thickness == 0)
                        {
                            errorHandlingService.LogWarning("Cable thickness is '0' for " + cable.Designator);
                        }
                    }

                    var cableminbend = HarnessUtils.GetMinBendRadius(cable);
                    if (cableminbend.HasValue)
                    {
                        // Reports wires whose own minimum bend radius is larger than the cable's;
                        // wires without a value are ignored.
                        var wiresWithMoreThenCableMinBend = cable.Wires.Where(w =>
                        {
                            var wiresminbend = HarnessUtils.GetMinBendRadius(w);
                            return wiresminbend.HasValue && wiresminbend > cableminbend;
                        }).Select(w => w.Designator);

                        if (wiresWithMoreThenCableMinBend.Any())
                        {
                            errorHandlingService.LogWarning("Minimum bending radius for wires " 
                                + string.Join(",", wiresWithMoreThenCableMinBend) + " is greater then minimum bending radius for cable " + cable.Designator);
                        }

                        if (cableminbend == 0)
                        {
                            errorHandlingService.LogWarning("Cable minimum bending radius is '0' for " + cable.Designator);
                        }
                    }

                    // A twist with no twists-per-length value is demoted to plain wires after this
                    // loop; Cables cannot be changed while it is being enumerated.
                    if (cable.Type == CableType.Flexable)
                    {
                        if (HarnessUtils.GetTwistsPerCoord(cable) == null)
                        {
                            var wiresWihoutTwistLen = string.Join(",", cable.Wires.Select(w => w.Designator));
                            errorHandlingService.LogWarning("The wire(s) " + wiresWihoutTwistLen + " are included into a twisted pair but there is no 'Twists Per Unit Length' property assigned. It is sent as a regular wire.");
                            flexCables.Add(cable);
                        }
                    }
                }
                // Each demoted twist leaves Cables, its wires join the free wires, and any bundle
                // segment listing it swaps the twist id for its wire designators.
                foreach(var cable in flexCables)
                {
                    design.Cables.Remove(cable);
                    design.Wires.AddRange(cable.Wires);

                    foreach (var busegment in design.BundleSegments.Where(s => s.CableIds.Contains(cable.Designator)))
                    {
                        busegment.CableIds.Remove(cable.Designator);
                        busegment.WireIds.AddRange(cable.Wires.Select(w => w.Designator));
                    }
                }
                // Runs after demotion, so wires from demoted twists are checked here too; cable
                // wires are not.
                foreach (var wire in design.Wires)
                {
                    var thickness = HarnessUtils.GetThickness(wire);
                    if (thickness == 0)
                    {
                        errorHandlingService.LogWarning("Wire thickness is '0' for " + wire.Designator);
                    }

                    var wiremminbend = HarnessUtils.GetMinBendRadius(wire);
                    if (wiremminbend == 0)
                    {
                        errorHandlingService.LogWarning("Wire minimum bending radius is '0' for " + wire.Designator);
                    }
                }

                if (!design.Cables.Any() && !design.Wires.Any())
                {
                    errorHandlingService.LogWarning("Design has no wires and cables, harness routing will not be created on MCAD side.");
                }
            }
        }

        /// <summary>
        /// Only warns; a null designator is skipped.
        /// </summary>
        private void CheckIfDesignatorNameIncludesSpaces(string designator)
        {
            if (designator != null && designator.Contains(" "))
            {
                var err = string.Format(Melnotro.Designer.Mechatronic.Platform.Properties.LocalizedStrings.WarningDesignatorNameIncludesSpaces, designator);
                errorHandlingService.LogWarning(err);
            }
        }

        /// <summary>
        /// Warns for each parameter whose name does not start with a letter.
        /// </summary>
        private void CheckInvalidHarnessParametersNames(string designator, Melnotro.Designer.Mechatronic.Contracts.Harness.Parameters parameters)
        {
            foreach (Tuple<String, String> param in parameters)
            {
                if (!char.IsLetter(param.Item1[0]))
                {
                    errorHandlingService.LogWarning(string.Format(Melnotro.Designer.Mechatronic.Platform.Properties.LocalizedStrings.MessageHarnessParameterNotValid, param.Item1, designator));
                }
            }
        }

        public bool IsDesignValid(IHarnessDesign design, List<string> warnings)
        {
            return true;
        }

        /// <summary>
        /// Reports support for every hosting application type.
        /// </summary>
        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return true;
        }

        /// <summary>
        /// Groups connector model data by display name and pushes only the first entry of each
        /// group. Every entry in the group is then given the ModelIdOnServer that the pushed entry
        /// holds after the push. For example, three connectors sharing one display name cause one
        /// upload and end up with the same server id. Connectors without model data are skipped.
        /// </summary>
        public void Upload3DModels(ProjectData project, IHarnessDesign designData)
        {
            var groupedById = designData.Connectors
                .Select(c => c.ModelData)
                .Where(m => m != null)
                .GroupBy(data => data.ModelDisplayName);

            var models = groupedById
                .Select(g => g.FirstOrDefault())
                .ToList();

            var connectionData = serverConnectionService.CheckConnectionStatus(true, false);

            repositoryService.Push3dBodyModels(connectionData, models, false);

            // The grouping query runs again here over the same connector ModelData objects, so
            // each group's first entry is the instance that was pushed.
            foreach (var group in groupedById)
            {
                var iam = models.FirstOrDefault(data => data.ModelDisplayName == group.Key);
                if (iam != null)
                {
                    foreach (var item in group)
                    {
                        item.ModelIdOnServer = iam.ModelIdOnServer;
                    }
                }
            }
        }

        public void ClearModelsImportData()
        {
        }
    }
}
