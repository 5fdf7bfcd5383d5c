/*
 * Applies an incoming harness design to the open Creo model. It checks that no earlier connector
 * replacement is still pending, writes project data to the top-level assembly, and resolves or
 * creates the harness through the legacy or the newer assembly-based flow chosen from the Creo
 * version. It then removes, replaces, adds and maps connectors, cables and wires. Later work is
 * packed into a DelayedChangesApplicationContext that DelayedRouting schedules, and a routing
 * macro is queued afterwards. In-place connector replacements keep ids, names, placements and path
 * snapshots in instance fields that callbacks on that context read. Their failures are tagged with
 * the stage reached and rethrown.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
using Melnotro.Designer.Mechatronic.Contracts.Server;
using Melnotro.Designer.Mechatronic.Contracts.Settings;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Utils;
using CreoApp.CreoHost;
using NLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
    internal partial class HarnessDesignService : IHarnessDesignService, IApplicationSpecific, IDeferredHarnessApplyCompletion
    {
        /// <summary>
        /// Moves the model described by project from currentData to incomingData using the changes
        /// list. secondStageScheduled becomes true only once the save-and-macro step is reached,
        /// and a replacement failure sets it back to false. notacceptedchanges goes to the logical
        /// import and to the delayed context. progressData, when given, receives a two-step
        /// preparation phase and then a 1000-step apply phase.
        /// </summary>
        public void ApplyChanges(ProjectData project, IHarnessDesign currentData, IHarnessDesign incomingData, IList<DesignChangeItemsViewModel> changes, ServerSettingsLazyCache serverSettingCache, IList<DesignChangeItemsViewModel> notacceptedchanges, out bool secondStageScheduled, UiProgressData progressData = null)
        {
            // The using block wraps the whole apply, so every exit path, including the rethrows
            // below, leaves the logger scope through Dispose.
            using (new ScopesLogger(errorHandlingService, true))
            {
                // Assigned before anything can throw, because an out parameter must be set on
                // every normal return.
                secondStageScheduled = false;
                // This assembly is looked up only to check its structure and its pending
                // replacement state. The assembly that is edited is fetched again below and may be
                // created there if this lookup finds none.
                CreoApp.CreoHost.ProAssembly topLevelAssembly = CreoApp.CreoHost.CreoHostingService.GetAssembly(project.ModelName);

                Version creoVersion = Utils.CreoUtils.GetCreoVersion(errorHandlingService);
                // The structure check uses the Creo version read just before it. It runs before
                // any property is written, so an unsupported model stops the apply with nothing
                // changed.
                HarnessAssemblyContext.EnsureSupportedStructure(topLevelAssembly, creoVersion, errorHandlingService);
                // Counts as CTO integration only when the current design is a Creo assembly design
                // that uses the assembly structure. A null currentData fails the type pattern and
                // gives false.
                var isCtoIntegration = currentData is ICreoAsmHarnessDesign asmDesign && asmDesign.UsesAssemblyStructure;
                // A replacement left unfinished by a previous apply blocks this one. The Data keys
                // let callers recognise a replacement failure and the stage it belongs to.
                if (isCtoIntegration && DelayedRouting.HasPendingReplacementRouting(topLevelAssembly))
                {
                    throw new InformationMessageException(
                        "The previous connector replacement is still pending final association. Use Pull to resume that transaction before applying further changes.")
                    {
                        Data =
                        {
                            ["CreoHarnessReplacementFailure"] = true,
                            ["CreoHarnessReplacementStage"] = "PendingReplacementApply"
                        }
                    };
                }
                // The flow kind derived from the Creo version decides every later branch between
                // the legacy path and the newer assembly-based path.
                var harnessFlowKind = CreoHarnessFlowSelector.Select(creoVersion);
                // Connectors that look removed are detected only for the newer flow; the legacy
                // flow gets an empty array. This list is narrowed later by dropping the old
                // designators of removed/added pairs.
                var removedConnectorLikeDesignators = harnessFlowKind == CreoHarnessFlowKind.NewCreoAsm
                    ? DetectRemovedConnectorLikeDesignators(currentData?.Connectors, incomingData?.Connectors)
                    : Array.Empty<string>();

                // Incoming designators are corrected here, before any of them is written into
                // model properties, compared, or used as a dictionary key below.
                Naming.CorrectDesignators(incomingData);

                progressData?.StartNewProgress("Preparing for applying changes to harness", 2);

                // Flattens every view model's changes into one list. allChanges snapshots that
                // list as an array before shape changes are decomposed, so later checks on
                // allChanges still see the entries as reported.
                var notatedChangesList = changes.SelectMany(c => c.Changes).ToList();
                var allChanges = notatedChangesList.ToArray();
                // Where binds the list object held at this moment, so reassigning
                // notatedChangesList on the next line does not change what this query reads. The
                // query is enumerated lazily when connection points are collected after
                // materialization.
                var notatedConnectionPointChanges = notatedChangesList.Where(c => c.ObjectType == DataChangeObjectType.ConnectionPoint);
                // From here on the decomposed result replaces the working list. allChanges and the
                // connection-point query above keep the earlier list.
                notatedChangesList = DecomposeShapeChangedIntoAddRemove(notatedChangesList, currentData, incomingData);

                // The context starts with the current design and the project; its Assembly is
                // filled in next.
                var context = new HarnessContext
                {
                    HarnessData = currentData,
                    Project = project,
                };

                // If no top-level assembly exists under the model name, a new one is created.
                // Failure to create it ends the apply before any property is written.
                context.Assembly = CreoApp.CreoHost.CreoHostingService.GetAssembly(project.ModelName);
                if (context.Assembly == null)
                {
                    context.Assembly = CreoApp.CreoHost.CreoHostingService.NewAssembly(project.ModelName);
                    if (context.Assembly == null)
                    {
                        throw new InformationMessageException("Failed to apply changes: can't create assembly '" + project.ModelName + "'");
                    }

                    // Only a root created in this call under the newer flow gets principal units
                    // from the Creo configuration. Any failure there is logged and rethrown as an
                    // InformationMessageException with the same message.
                    if (harnessFlowKind == CreoHarnessFlowKind.NewCreoAsm)
                    {
                        try
                        {
                            if (CreoApp.CreoHost.ProUnitSystem.ApplyConfiguredPrincipalUnits(context.Assembly))
                            {
                                errorHandlingService.Logger.Info(
                                    $"[HarnessFlow] New root '{context.Assembly.ModelName}' principal units applied from Creo configuration.");
                            }
                        }
                        catch (Exception ex)
                        {
                            errorHandlingService.Logger.Error($"[HarnessFlow] {ex.Message}");
                            throw new InformationMessageException(ex.Message);
                        }
                    }
                }

                var asm = context.Assembly;
                // Project identity, project type and last acknowledgement are stored on the
                // top-level assembly, together with the serialized incoming data under the
                // twist-pairs key.
                asm.SetModelStringProperty(@"MelnotroMCAD_ProjectGuid", project.ID);
                asm.SetModelStringProperty(@"MelnotroMCAD_ProjectType", @"HarnessDesign");
                asm.SetDataTimeProperty(@"MelnotroMCAD_LastAcknoledgement", project.LastChangeNotificationAcknowledgement);
                asm.SetModelLongStringProperty(@"MelnotroMCAD_TwistPairs", incomingData.SerializedData);
                // Each parameter and property tuple becomes a long string property. Names get the
                // Melnotro_ prefix, and properties also get the project-properties prefix, before
                // passing through Naming.CorrectName.
                foreach (var p in incomingData.Parameters)
                {
                    asm.SetModelLongStringProperty(Naming.CorrectName("Melnotro_" + p.Item1), p.Item2);
                }
                foreach (var p in incomingData.Properties)
                {
                    asm.SetModelLongStringProperty(Naming.CorrectName(DesignConstants.ProjectPropertiesPrefix + "Melnotro_" + p.Item1), p.Item2);
                }

                // Initialize runs on the context before Update3dModels, which reads the
                // downloaded-models folder path from that same context.
                Initialize(context);

                Update3dModels(context.DownloadedModelsFolderPath, changes);

                // isNewCreoHarnessStructure and pendingLogicalConnectors are instance state, not
                // locals. They are set or reset on each call so values from a previous apply do
                // not carry over, and they outlive this call.
                isNewCreoHarnessStructure = harnessFlowKind == CreoHarnessFlowKind.NewCreoAsm;
                LegacyCreoHarnessFlow legacyCreoHarnessFlow = null;
                NewCreoAsmHarnessFlow newCreoAsmHarnessFlow = null;
                bool initialHarnessCreated = false;
                CablingDataMappingResult cablingDataMapping = null;
                pendingLogicalConnectors = null;
                // These flags are gathered during the apply and passed to the delayed context.
                // pendingPostMappingFinalize and the case-insensitive set of member-assignment
                // families decide whether a post-mapping finalize is pending.
                // pendingMaterializationGeometrySync records that cables were materialized for a
                // fresh harness.
                bool pendingPostMappingFinalize = false;
                bool pendingMaterializationGeometrySync = false;
                var pendingExistingMemberAssignments = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                HarnessAssemblyContext harnessAssemblyContext;
                bool harnessWasCreated;
                if (isNewCreoHarnessStructure)
                {
                    newCreoAsmHarnessFlow = new NewCreoAsmHarnessFlow(errorHandlingService, creoVersion);
                    // Probing without creation first shows whether a harness already existed. A
                    // null result means ResolveOrCreate on the next line has to create it, and
                    // that flag drives the default geometry set-up. Whether this apply counts as a
                    // fresh harness is taken separately, from the flow's own
                    // HarnessCreatedThisApply.
                    harnessWasCreated = HarnessAssemblyContext.Resolve(
                        asm,
                        createIfMissing: false,
                        project.ModelName,
                        errorHandlingService) == null;
                    harnessAssemblyContext = newCreoAsmHarnessFlow.ResolveOrCreate(asm, project.ModelName);
                    initialHarnessCreated = newCreoAsmHarnessFlow.HarnessCreatedThisApply;
                    LogNewCreoAsmBundleSegmentIdentity(incomingData);
                }
                else
                {
                    // The legacy flow reports creation through its out parameter instead of a
                    // separate probe.
                    legacyCreoHarnessFlow = new LegacyCreoHarnessFlow(errorHandlingService);
                    harnessAssemblyContext = legacyCreoHarnessFlow.ResolveOrCreate(asm, project.ModelName, out harnessWasCreated);
                }

                // Both flows must yield a context with a harness. A null context or a null harness
                // stops the apply before any connector, cable or wire is touched.
                harness = harnessAssemblyContext?.Harness;
                if (harness == null)
                {
                    throw new InformationMessageException("Failed to create harness");
                }

                cablingAssembly = harnessAssemblyContext.CablingAssembly;
                // A harness is fresh only in the newer flow, and only when it was created during
                // this apply. For a fresh harness a mapping continuation is started at once on the
                // top-level assembly, the cabling assembly and the harness, keyed by project ID.
                isFreshNewCreoAsmHarness = isNewCreoHarnessStructure && initialHarnessCreated;
                if (isFreshNewCreoAsmHarness)
                {
                    HarnessMappingContinuation.Start(
                        asm,
                        cablingAssembly,
                        harness,
                        isFreshNewCreoAsmHarness,
                        project.ID,
                        isExistingMemberAssignment: false);
                }

                // The chosen flow sets up default geometry and is told whether the harness was
                // just created.
                if (isNewCreoHarnessStructure)
                {
                    newCreoAsmHarnessFlow.InitializeDefaultGeometry(harnessAssemblyContext, harnessWasCreated);
                }
                else
                {
                    legacyCreoHarnessFlow.InitializeDefaultGeometry(harness, harnessWasCreated);
                }

                // Connector additions and removals are taken from the decomposed list. An entry
                // whose object is not a Connector becomes null through the as cast.
                var addedConnectors = notatedChangesList.Where(c => c.ChangeType == DataChangeType.Add && c.ObjectType == DataChangeObjectType.Connector).Select(c => c.NewObject as Connector).ToList();
                var removedConnectors = notatedChangesList.Where(c => c.ChangeType == DataChangeType.Remove && c.ObjectType == DataChangeObjectType.Connector).Select(c => c.OldObject as Connector).ToList();
                // The result is keyed by the new designator and holds the old designator as its
                // value, as the log lines below show with added taken from Keys and removed from
                // Values. allChanges is passed, so the method sees the changes before
                // decomposition.
                removedAddedOldNames = GetNewCreoAsmRemovedAddedConnectorTargets(
                    isNewCreoHarnessStructure && isCtoIntegration,
                    isFreshNewCreoAsmHarness,
                    currentData,
                    incomingData,
                    allChanges);
                // This preflight runs before any wire, cable or connector is removed. When it
                // reports an unsupported cohort, the apply throws with stage
                // RemovedAddedCohortPreflight and only the property writes above have been made.
                if (ShouldStopUnsupportedRemovedAddedCohort(
                        isNewCreoHarnessStructure && isCtoIntegration,
                        isFreshNewCreoAsmHarness,
                        currentData,
                        incomingData,
                        allChanges,
                        removedAddedOldNames))
                {
                    throw new InformationMessageException(
                        "Cannot safely apply this Removed/Added connector cohort while retaining its wires. Apply stopped before removing wires or connectors.")
                    {
                        Data =
                        {
                            ["CreoHarnessReplacementFailure"] = true,
                            ["CreoHarnessReplacementStage"] = "RemovedAddedCohortPreflight"
                        }
                    };
                }
                // Old designators that belong to a removed/added pair are retired after new
                // routing, so they are taken out of the removed list; Except also drops
                // duplicates. Example: removed [J1, J2, J2] with the pair {J5: J1} leaves [J2].
                removedConnectorLikeDesignators = removedConnectorLikeDesignators.Except(removedAddedOldNames.Values, StringComparer.OrdinalIgnoreCase).ToArray();
                // More than one pair is logged as a cohort. Those connectors then take their
                // placement from the incoming layout; see the placement sources below.
                if (removedAddedOldNames.Count > 1)
                {
                    errorHandlingService.Logger.Info(
                        $"[RemovedAddedCohort] removed=[{string.Join(",", removedAddedOldNames.Values)}], added=[{string.Join(",", removedAddedOldNames.Keys)}], placement=IncomingLayout, retirement=AfterAllNewRouting.");
                }
                foreach (var pair in removedAddedOldNames)
                {
                    errorHandlingService.Logger.Info(
                        $"[RemovedAddedLifecycle] old='{pair.Value}', new='{pair.Key}', mode=PhysicalFirst, oldRetirement=AfterNewRouting.");
                }
                // For each added connector, every removed connector with the same designator is
                // collected, so the list holds the old objects of connectors whose shape changed.
                // Example: Add J3 plus Remove J3 puts the old J3 here, while Add J4 without Remove
                // J4 adds nothing. The == comparison is ordinal and case-sensitive.
                connectorShapesChanged = addedConnectors.SelectMany(newConnector => removedConnectors.Where(oldConnector => oldConnector.Designator == newConnector.Designator)).ToList(); 

                // Keeps the incoming connection points that appear as Add entries, matched by
                // default equality with Contains. The query is lazy, so each consumer below
                // enumerates it again.
                var connectorPointsAdded = incomingData.ConnectionPoints.Where(c => notatedChangesList.Where(d => d.ChangeType == DataChangeType.Add && d.ObjectType == DataChangeObjectType.ConnectionPoint).Select(d => d.NewObject as ConnectionPoint).Contains(c));

                // The three detectors receive the working change list and both designs. They run
                // in this order before any removal step reads that list.
                DetectConnectionPointsChangesForConnectorShapesChanges(currentData, incomingData, notatedChangesList, connectorPointsAdded);
                DetectCableWireShapeChangeBasedOnConnectionPointAndBundleSegmentsChanges(harness, currentData, incomingData, notatedChangesList, connectorPointsAdded.SelectMany(c => c.Components));
                // preserveExistingWireObjects is true only for an existing harness in the newer
                // flow.
                DetectCableWireShapeChangeBasedOnBundleSegmentChanges(currentData, incomingData, notatedChangesList, preserveExistingWireObjects: isNewCreoHarnessStructure && !isFreshNewCreoAsmHarness);
                // Maps connector designators to whether an existing member assignment applies;
                // only an existing newer-flow harness passes true. The map is kept in an instance
                // field and read with TryGetValue, so a designator that is absent counts as false.
                applyMemberAssignmentByConnectorDesignator = GetMemberAssignmentByConnectorDesignator(notatedChangesList, isNewCreoHarnessStructure && !isFreshNewCreoAsmHarness);
                if (isNewCreoHarnessStructure)
                {
                    // Logged only in the newer flow. The counts read currentData.Connectors and
                    // currentData.Wires directly.
                    errorHandlingService.Logger.Info(
                        $"[IncrementalApply] mode={(isFreshNewCreoAsmHarness ? "InitialCreo12Asm" : "ExistingCreo12Asm")}, " +
                        $"existingConnectors={currentData.Connectors.Count}, newConnectors={addedConnectors.Count}, " +
                        $"existingWires={currentData.Wires.Count}, newWires={notatedChangesList.Count(c => c.ObjectType == DataChangeObjectType.Wire && c.ChangeType == DataChangeType.Add)}");
                }

                // Joins the names of connectors to be replaced in place with the new designators
                // of removed/added pairs, then deduplicates them ignoring case. The same list is
                // built again inside the try as connectorReplacementNames; this copy serves only
                // the ownership preflight.
                var replacementPreflightNames = GetNewCreoAsmConnectorsToReplaceInPlace(
                        isNewCreoHarnessStructure && isCtoIntegration,
                        isFreshNewCreoAsmHarness,
                        currentData,
                        incomingData,
                        allChanges)
                    .Concat(removedAddedOldNames.Keys)
                    .Distinct(StringComparer.OrdinalIgnoreCase)
                    .ToList();
                // Deletion ownership of the cabling assembly is required only when a shape-changed
                // connector is among those names. Any exception there is tagged
                // CdoOwnershipPreflight, reported to DelayedRouting, followed by restoring the
                // top-level context, and rethrown, all before anything is removed.
                if (isNewCreoHarnessStructure && isCtoIntegration && connectorShapesChanged.Count > 0)
                {
                    try
                    {
                        if (connectorShapesChanged.Any(connector => replacementPreflightNames.Contains(connector.Designator, StringComparer.OrdinalIgnoreCase)))
                        {
                            Creo12ConnectorDesignator.RequireDeletionOwnership(cablingAssembly);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An existing InformationMessageException is reused so its own Data
                        // entries survive; other exceptions are wrapped by message only.
                        var controlledException = ex as InformationMessageException ?? new InformationMessageException(ex.Message);
                        controlledException.Data["CreoHarnessReplacementFailure"] = true;
                        controlledException.Data["CreoHarnessReplacementStage"] = "CdoOwnershipPreflight";
                        DelayedRouting.HandleReplacementRoutingFailure(asm, controlledException, "CdoOwnershipPreflight");
                        RestoreNewCreoAsmTopLevelContext(asm);
                        throw controlledException;
                    }
                }

                // The incoming connection points and bundle segments are stored as JSON on the
                // harness before the change steps. The newer flow also stores wire segment state
                // on the harness context.
                harness.SetModelLongStringProperty(@"MelnotroMCAD_ConnectionPoints", JsonConvertWrapper.SerializeObject(incomingData.ConnectionPoints));
                harness.SetModelLongStringProperty(@"MelnotroMCAD_BundleSegments", JsonConvertWrapper.SerializeObject(incomingData.BundleSegments));
                if (isNewCreoHarnessStructure)
                {
                    WriteNewCreoAsmWireSegmentState(harnessAssemblyContext, incomingData);
                }

                // A new 1000-step progress phase starts for the apply itself.
                progressData?.StartNewProgress("Applying Changes...", 1000);

                // changesScheduled becomes true only after scheduling in the newer flow, and it
                // gates the cabling data mapping after the macro. existingMemberAssignment ends up
                // as ForceRouteAll on the delayed context.
                var changesScheduled = false;
                var existingMemberAssignment = false;
                // The cabling data assembly exists only in the newer flow. It is used for splice
                // designation, pending-connector lookup and row mapping, and is handed to the
                // delayed context.
                var cablingDataAssemblyForPostMappingValidation =
                    isNewCreoHarnessStructure ? newCreoAsmHarnessFlow.GetCablingDataAssembly(harnessAssemblyContext) : null;
                var physicalConnectorPaths = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                // Replacement state is reset before the try because the catch below chooses
                // between replacement handling and plain logging by
                // connectorReplacementNames.Count. An exception thrown before the names are
                // computed is therefore treated as a non-replacement failure.
                replacementOldIds = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                connectorReplacementNames = Array.Empty<string>();
                // attemptCompletion stays null until scheduling creates the completion source, so
                // earlier failures have no completion to report. attemptStage names the last stage
                // reached and is written into the failure's Data.
                TaskCompletionSource<Exception> attemptCompletion = null;
                var attemptStage = "Preflight";
                try
                {
                    // The object and spool name maps are read before any wire or cable is removed.
                    // They become the delayed context's PreviousObjectNameMap and
                    // PreviousSpoolNameMap, while the current maps are read again after the
                    // changes.
                    var pinAliasNameMap = isNewCreoHarnessStructure
                        ? ReadNewCreoAsmObjectNameMap(cablingAssembly)
                        : null;
                    var spoolNameMap = isNewCreoHarnessStructure
                        ? ReadNewCreoAsmSpoolNameMap(cablingAssembly)
                        : null;
                    connectorReplacementNames = GetNewCreoAsmConnectorsToReplaceInPlace(
                            isNewCreoHarnessStructure && isCtoIntegration,
                            isFreshNewCreoAsmHarness,
                            currentData,
                            incomingData,
                            allChanges)
                        .Concat(removedAddedOldNames.Keys)
                        .Distinct(StringComparer.OrdinalIgnoreCase)
                        .ToList();
                    // A new replacement is blocked while an earlier one is still running. The test
                    // is true only when a previous completion source exists and its task has not
                    // completed. With no earlier source, the null-conditional yields null, which
                    // is not equal to false.
                    if (connectorReplacementNames.Count > 0 && replacementApplyCompletion?.Task.IsCompleted == false)
                    {
                        throw new InformationMessageException("A connector replacement is still awaiting its delayed continuation or final association.");
                    }
                    // The affected connectors are the new names plus the old designators of
                    // removed/added pairs. The wire designators captured for them reach the
                    // delayed context as ReplacedConnectorWireDesignators.
                    var affectedConnectors = connectorReplacementNames.Concat(removedAddedOldNames.Values).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
                    var affectedConnectorWireDesignators = CaptureReplacementWireChanges(currentData, incomingData, notatedChangesList, affectedConnectors);
                    // Each prepared tuple holds a designator, its existing occurrence, and the
                    // model to place. An exception from this call reaches the catch with stage
                    // Preflight.
                    var providerPreparedConnectors = PrepareNewCreoAsmConnectorReplacements(
                        asm,
                        cablingAssembly,
                        currentData,
                        incomingData,
                        notatedChangesList,
                        connectorReplacementNames,
                        serverSettingCache,
                        removedAddedOldNames);
                    replacementPlacements = new Dictionary<string, double[]>(StringComparer.OrdinalIgnoreCase);
                    foreach (var replacement in providerPreparedConnectors)
                    {
                        // The old occurrence ids are recorded now, because the replacement loop
                        // below overwrites the tuple's second item with the new occurrence.
                        replacementOldIds.Add(replacement.Item1, replacement.Item2.ModelItemId);
                    }

                    // With more than one removed/added pair, placements come from the incoming
                    // layout for those connectors. With one pair or none, the dictionary is empty
                    // and every placement is captured from the existing occurrence.
                    var replacementPlacementSources = removedAddedOldNames.Count > 1
                        ? GetRemovedAddedLayoutPlacements(
                          cablingAssembly,
                          incomingData.Connectors.Where(connector => removedAddedOldNames.ContainsKey(connector.Designator)))
                        : new Dictionary<string, double[]>(StringComparer.OrdinalIgnoreCase);

                    foreach (var replacement in providerPreparedConnectors)
                    {
                        // A layout placement is used when present, with its status treated as 0;
                        // otherwise the placement is captured from the old occurrence. It is
                        // rejected on a nonzero status, on any NaN or infinite value, or when the
                        // element at index 15 differs from 1 by more than 1e-8. Indices 12 to 14
                        // are the values logged as x, y and z.
                        if ((replacementPlacementSources.TryGetValue(replacement.Item1, out var layoutPlacement)
                                ? 0
                                : replacement.Item2.CaptureReplacementPlacement(out layoutPlacement)) != 0
                            || layoutPlacement.Any(value => double.IsNaN(value) || double.IsInfinity(value))
                            || Math.Abs(layoutPlacement[15] - 1.0) > 1e-8)
                        {
                            throw new InformationMessageException($"Cannot capture placement for connector '{replacement.Item1}'.");
                        }
                        if (replacementPlacementSources.ContainsKey(replacement.Item1))
                        {
                            errorHandlingService.Logger.Info(
                                $"[RemovedAddedPlacement] new='{replacement.Item1}', source=IncomingLayout, " +
                                $"x={layoutPlacement[12]}, y={layoutPlacement[13]}, z={layoutPlacement[14]}.");
                        }
                        replacementPlacements.Add(replacement.Item1, layoutPlacement);
                    }
                    // Wires are removed before cables and before any connector is replaced, using
                    // the name map read before removal.
                    var removedWires = notatedChangesList
                        .Where(c => c.ObjectType == DataChangeObjectType.Wire && c.ChangeType == DataChangeType.Remove)
                        .Select(c => c.OldObject as Wire)
                        .ToList();
                    RemoveWires(cablingAssembly, harness, removedWires, pinAliasNameMap);
                    var removedCables = notatedChangesList.Where(c => c.ObjectType == DataChangeObjectType.Cable && c.ChangeType == DataChangeType.Remove)
                        .Select(c => c.OldObject as Cable).ToList();
                    // Added cables are indexed by designator ignoring case. Nulls and empty
                    // designators are skipped, and for duplicates the last one wins. Example:
                    // added cables C1 and then c1 leave only c1 under a single key.
                    addedCablesByDesignator = notatedChangesList.Where(c => c.ObjectType == DataChangeObjectType.Cable && c.ChangeType == DataChangeType.Add)
                        .Select(c => c.NewObject as Cable)
                        .Where(cable => cable != null && !string.IsNullOrEmpty(cable.Designator))
                        .GroupBy(cable => cable.Designator, StringComparer.OrdinalIgnoreCase)
                        .ToDictionary(group => group.Key, group => group.Last(), StringComparer.OrdinalIgnoreCase);
                    // Built only for an existing newer-flow harness; otherwise the map is null.
                    // Removed cables that are re-added under the same designator are grouped by
                    // the spool name of the added cable. A spool is kept only when all its cables
                    // carry the same wire count, with null Wires counting as 0. Example: re-added
                    // cables on spool S with 3 and 3 wires give S: 3, while 3 and 4 wires leave S
                    // out.
                    var cableWireCountsByDesignator = isNewCreoHarnessStructure && !isFreshNewCreoAsmHarness ? removedCables
                        .Where(cable => addedCablesByDesignator.ContainsKey(cable.Designator))
                        .Select(cable => addedCablesByDesignator[cable.Designator])
                        .GroupBy(cable => cable.SpoolName, StringComparer.OrdinalIgnoreCase)
                        .Where(group => group.Select(cable => cable.Wires?.Count ?? 0).Distinct().Count() == 1)
                        .ToDictionary(group => group.Key, group => group.First().Wires?.Count ?? 0, StringComparer.OrdinalIgnoreCase) : null;
                    RemoveCables(cablingAssembly, harness, removedCables, pinAliasNameMap);
                    foreach (var replacement in providerPreparedConnectors)
                    {
                        // Every replacement is first tried with checkOnly, so a connector that
                        // cannot be prepared stops the apply before any occurrence is swapped.
                        // Wires and cables are already removed at this point.
                        if (replacement.Item2.PrepareReplacementOccurrence(replacement.Item3.AsSolid(), replacementPlacements[replacement.Item1], checkOnly: true, out var provider) != 0)
                        {
                            throw new InformationMessageException($"Cannot prepare connector '{replacement.Item1}'. Reload the saved design before retrying.");
                        }
                    }
                    attemptStage = "Preparation";
                    // Connectors are replaced one at a time. Each one is prepared, its old
                    // designation released, its placement verified, its designator written and
                    // applied, and then the tuple and path registry are updated. The new
                    // occurrence must exist, must have an id other than the old one, and must use
                    // the prepared model's handle.
                    for (var connectorIndex = 0; connectorIndex < providerPreparedConnectors.Count; connectorIndex++)
                    {
                        var replacement = providerPreparedConnectors[connectorIndex];
                        var oldOccurrenceId = replacement.Item2.ModelItemId;
                        if (replacement.Item2.PrepareReplacementOccurrence(
                                replacement.Item3.AsSolid(),
                                replacementPlacements[replacement.Item1],
                                checkOnly: false,
                                out var provider) != 0
                            || provider == null
                            || provider.ModelItemId == oldOccurrenceId
                            || provider.ComponentModel?.Handle != replacement.Item3.Handle)
                        {
                            throw new InformationMessageException($"Cannot replace connector '{replacement.Item1}'. Reload the saved design before retrying.");
                        }

                        attemptStage = "ReleaseOldDesignation";
                        // The old occurrence is addressed by a one-element path in the cabling
                        // assembly, and that path is disposed right after undesignation.
                        using (var connectorPath = new ProConnector(cablingAssembly, new[] { oldOccurrenceId }))
                        {
                            if (Creo12ConnectorDesignator.Undesignate(connectorPath) != 0)
                            {
                                throw new InformationMessageException($"Cannot Undesignate the existing connector '{replacement.Item1}'. Reload the saved design before retrying.");
                            }
                        }

                        // The new occurrence's placement is compared element by element with the
                        // captured one; any difference above 1e-8 stops the apply.
                        if (provider.CaptureReplacementPlacement(out var restoredPlacement) != 0
                            || restoredPlacement.Where((value, index) => Math.Abs(value - replacementPlacements[replacement.Item1][index]) > 1e-8).Any())
                        {
                            throw new InformationMessageException(
                                $"Cannot verify placement for connector '{replacement.Item1}'. Reload the saved design before retrying.");
                        }
                        // The designator is written on the new occurrence and applied immediately
                        // through a one-member connector path entry. The using block disposes the
                        // selected path when it ends.
                        WriteNewCreoAsmConnectorOccurrenceDesignator(provider, replacement.Item1);
                        using (var selectedConnectorPath = new ProConnector(
                            cablingAssembly,
                            new[] { provider.ModelItemId }))
                        {
                            var immediateDesignation = new ConnectorPathEntry
                            {
                                ReferenceDesignator = replacement.Item1,
                                PhysicalModelName = replacement.Item3.ModelName,
                                RootAssemblyName = cablingAssembly.ModelName,
                                ComponentId = provider.ModelItemId,
                                MemberIds = new[] { provider.ModelItemId },
                                ConnectorPath = selectedConnectorPath
                            };
                            DesignatePhysicalConnectorImmediately(immediateDesignation, cablingAssembly);
                        }
                        // The tuple's second item now points at the new occurrence, and the
                        // registry checks after regeneration compare against it.
                        // physicalConnectorPaths records the new id under the designator.
                        providerPreparedConnectors[connectorIndex] = Tuple.Create(replacement.Item1, provider, replacement.Item3);
                        physicalConnectorPaths[replacement.Item1] = provider.ModelItemId;
                        // Any registry entry already held for this designator belongs to the old
                        // occurrence. Every key that shares that entry object or the same
                        // connector path handle is removed, then the old path is disposed, so
                        // later lookups cannot reach the replaced occurrence.
                        if (connectorPathRegistry.TryGetValue(replacement.Item1, out var obsoleteEntry))
                        {
                            foreach (var staleKey in connectorPathRegistry.Where(pair =>
                                         ReferenceEquals(pair.Value, obsoleteEntry) ||
                                         (pair.Value.ConnectorPath != null && (int)pair.Value.ConnectorPath.Handle == (int)obsoleteEntry.ConnectorPath.Handle)).Select(pair => pair.Key).ToList())
                            {
                                connectorPathRegistry.Remove(staleKey);
                            }
                            obsoleteEntry.ConnectorPath?.Dispose();
                        }
                    }

                    var notatedConnectorChanges = notatedChangesList.Where(c => c.ObjectType == DataChangeObjectType.Connector);
                    // Connectors removed outright exclude those replaced in place and the old
                    // designators of removed/added pairs. Those old occurrences are handed to the
                    // retirement callback on the delayed context instead.
                    var removedConnectorsFromHarness = notatedConnectorChanges
                        .Where(c => c.ChangeType == DataChangeType.Remove)
                        .Select(c => c.OldObject as Connector)
                        .Where(connector => !connectorReplacementNames.Contains(connector?.Designator, StringComparer.OrdinalIgnoreCase))
                        .Where(connector => !removedAddedOldNames.Values.Contains(connector?.Designator, StringComparer.OrdinalIgnoreCase))
                        .ToList();
                    RemoveConnectors(harnessAssemblyContext, removedConnectorsFromHarness);

                    // In the newer flow the cabling assembly is regenerated, using the replacement
                    // variant when replacements exist. The path registry is then cleared and
                    // rebuilt from the model, ignoring the old occurrence ids, and each replaced
                    // connector must resolve to its new id and model name.
                    if (isNewCreoHarnessStructure)
                    {
                        newCreoAsmHarnessFlow.ValidateBeforeConnectorRegistration(asm, harnessAssemblyContext);
                        if (connectorReplacementNames.Count > 0)
                        {
                            Creo12ConnectorDesignator.RegenerateReplacement(cablingAssembly);
                        }
                        else
                        {
                            cablingAssembly.Regenerate();
                        }
                        connectorPathRegistry.Clear();
                        RegisterExistingNewCreoAsmConnectorPaths(
                            cablingAssembly,
                            incomingData.Connectors,
                            new HashSet<int>(replacementOldIds.Values));
                        foreach (var replacement in providerPreparedConnectors)
                        {
                            if (!connectorPathRegistry.TryGetValue(replacement.Item1, out var replacementEntry)
                                || replacementEntry.ComponentId != replacement.Item2.ModelItemId
                                || !string.Equals(replacementEntry.PhysicalModelName, replacement.Item3.ModelName, StringComparison.OrdinalIgnoreCase))
                            {
                                throw new InformationMessageException(
                                    $"Cannot resolve replaced connector '{replacement.Item1}'. Apply stopped before placing another component.");
                            }
                        }
                        // Incoming connectors that did not resolve to a registered path are the
                        // ones still to be added. existingMemberAssignment is true when any of
                        // them is flagged in the member-assignment map.
                        var connectorsForMappingPreparation = incomingData.Connectors.Where(connector =>
                                connector != null &&
                                !string.IsNullOrEmpty(connector.Designator) &&
                                !connectorPathRegistry.ContainsKey(connector.Designator))
                            .ToList();
                        existingMemberAssignment = connectorsForMappingPreparation.Any(
                            connector => applyMemberAssignmentByConnectorDesignator.TryGetValue(connector.Designator, out var apply) && apply);
                        AddNewCreoAsmConnectors(
                            newCreoAsmHarnessFlow.GetConnectorTargetAssembly(asm, harnessAssemblyContext),
                            connectorsForMappingPreparation,
                            connectorShapesChanged,
                            serverSettingCache,
                            isFreshNewCreoAsmHarness);
                    }

                    // The model-name and entry-port maps are built only in the newer flow below.
                    // The logical import receives all three maps as they stand.
                    IDictionary<string, string> connectorNameMap = null;
                    IDictionary<string, string> connectorModelNameMap = null;
                    IDictionary<string, IDictionary<string, string>> connectorEntryPortNameMap = null;

                    // Any Add or Remove other than a connection point triggers regeneration and a
                    // logical schema import. Changes that are only shape or connection point
                    // changes skip this block.
                    if (notatedChangesList.Any(c => (c.ChangeType == DataChangeType.Add || c.ChangeType == DataChangeType.Remove) &&
                                                    c.ObjectType != DataChangeObjectType.ConnectionPoint))
                    {
                        if (isNewCreoHarnessStructure && connectorReplacementNames.Count > 0)
                        {
                            Creo12ConnectorDesignator.RegenerateReplacement(cablingAssembly);
                        }
                        else
                        {
                            cablingAssembly.Regenerate();
                        }
                        // Paths are registered again after regeneration. The physical
                        // designations, the connector state and the two name maps are then derived
                        // from the incoming connectors.
                        if (isNewCreoHarnessStructure)
                        {
                            RegisterExistingNewCreoAsmConnectorPaths(
                                cablingAssembly,
                                incomingData.Connectors,
                                new HashSet<int>(replacementOldIds.Values));
                            ApplyNewCreoAsmPhysicalConnectorDesignations(cablingAssembly, incomingData.Connectors);
                            WriteNewCreoAsmConnectorState(harnessAssemblyContext, incomingData.Connectors);
                            connectorModelNameMap = BuildNewCreoAsmConnectorModelNameMap(incomingData.Connectors);
                            connectorEntryPortNameMap = BuildNewCreoAsmConnectorEntryPortNameMap(cablingAssembly, incomingData.Connectors);
                        }

                        attemptStage = "LogicalImport";
                        // A nonzero result from the logical import stops the apply and puts the
                        // code in the message. Afterwards the reconstructed physical connectors
                        // are checked against the prepared replacements and their old ids.
                        var logicalImportResult = UpdateLogicalSchemaByDesing(
                            cablingAssembly,
                            asm,
                            incomingData,
                            notacceptedchanges,
                            connectorNameMap,
                            connectorModelNameMap,
                            connectorEntryPortNameMap,
                            isNewCreoHarnessStructure,
                            isNewCreoHarnessStructure,
                            cableWireCountsByDesignator);
                        if (logicalImportResult != 0)
                        {
                            throw new InformationMessageException($"Failed to import logical schema (code={logicalImportResult})");
                        }
                        ValidateReconstructedPhysicalConnectors(
                            cablingAssembly,
                            incomingData.Connectors,
                            providerPreparedConnectors,
                            replacementOldIds);

                        if (isNewCreoHarnessStructure)
                        {
                            // A separate harness window is opened for an existing harness only
                            // when three things hold. First, a connector was added, or a cable was
                            // added and a regular cable is missing from the harness. Second, some
                            // current connector is flagged for member assignment. Third, the
                            // cabling assembly has no window, shown by WindowId -1. Because &&
                            // binds tighter than ||, the cable test needs both of its parts.
                            if (!isFreshNewCreoAsmHarness
                                && (allChanges.Any(change =>
                                        change.ObjectType == DataChangeObjectType.Connector &&
                                        change.ChangeType == DataChangeType.Add) ||
                                    allChanges.Any(change =>
                                        change.ObjectType == DataChangeObjectType.Cable &&
                                        change.ChangeType == DataChangeType.Add) &&
                                    HasAddedMissingRegularCable(
                                        currentData,
                                        allChanges,
                                        harness.Cables.Select(cable => cable.Name),
                                        ReadNewCreoAsmObjectNameMap(cablingAssembly))) &&
                                currentData?.Connectors?.Any(connector =>
                                    applyMemberAssignmentByConnectorDesignator.TryGetValue(connector.Designator, out var apply) && apply) == true &&
                                cablingAssembly.WindowId == -1)
                            {
                                var existingHarnessWindow = ProWindow.Create(
                                    cablingAssembly.ModelName,
                                    ProModel.MdlType.PRO_ASSEMBLY);
                                // Failing to open the window stops the apply before splice
                                // preparation.
                                if (existingHarnessWindow == null || existingHarnessWindow.Id == -1)
                                {
                                    throw new InformationMessageException(
                                        $"Cannot create a separate window for harness '{cablingAssembly.ModelName}'.");
                                }
                                errorHandlingService.Logger.Debug(
                                    $"[ExistingHarnessWindow] phase=BeforeSplicePreparation assembly='{cablingAssembly.ModelName}' createdBeforeDisplay=True.");
                            }
                            // Splice connectors are designated against the cabling data assembly
                            // alongside the cabling assembly.
                            DesignateNewCreoAsmPhysicalSpliceConnectors(cablingAssembly, cablingDataAssemblyForPostMappingValidation, incomingData.Connectors);
                            // For a fresh harness, the pending logical connectors are classified
                            // to decide whether the user still has to map. A null pending list
                            // stops the apply.
                            if (isFreshNewCreoAsmHarness)
                            {
                                pendingLogicalConnectors = DelayedRouting.GetPendingLogicalConnectorDesignators(
                                    cablingDataAssemblyForPostMappingValidation ?? cablingAssembly,
                                    cablingAssembly);
                                var pendingLogicalConnectorsForDiagnostics =
                                    DelayedRouting.FormatPendingLogicalConnectors(pendingLogicalConnectors);
                                if (pendingLogicalConnectors == null)
                                {
                                    throw new InformationMessageException(
                                        $"Provisional harness manual-mapping gate failed: pending={pendingLogicalConnectorsForDiagnostics}, " +
                                        "reason='pending logical connector state unavailable'");
                                }
                                var incomingConnectors = (incomingData.Connectors ?? new List<Connector>())
                                    .Where(connector => connector != null && !string.IsNullOrEmpty(connector.Designator))
                                    .ToList();
                                // Ring and PinSplice connectors count as splices and every other
                                // type counts as physical. Example: incoming J1 and J2 (Normal,
                                // with J2 added) and S1 (PinSplice), with pending [J2, S1], give
                                // physical {J1, J2}, splices {S1}, added {J2} and pending physical
                                // {J2}.
                                var spliceRefDes = new HashSet<string>(
                                    incomingConnectors.Where(connector => connector.Type == ConnectorType.Ring || connector.Type == ConnectorType.PinSplice).Select(connector => connector.Designator),
                                    StringComparer.OrdinalIgnoreCase);
                                var physicalRefDes = new HashSet<string>(
                                    incomingConnectors.Where(connector => connector.Type != ConnectorType.Ring && connector.Type != ConnectorType.PinSplice).Select(connector => connector.Designator),
                                    StringComparer.OrdinalIgnoreCase);
                                var allConnectorRefDes = new HashSet<string>(physicalRefDes.Concat(spliceRefDes), StringComparer.OrdinalIgnoreCase);
                                var addedNormalConnectorRefDes = new HashSet<string>(
                                    notatedChangesList
                                        .Where(change => change.ObjectType == DataChangeObjectType.Connector && change.ChangeType == DataChangeType.Add)
                                        .Select(change => change.NewObject as Connector)
                                        .Where(connector => connector != null &&
                                                            connector.Type != ConnectorType.Ring &&
                                                            connector.Type != ConnectorType.PinSplice &&
                                                            !string.IsNullOrEmpty(connector.Designator))
                                        .Select(connector => connector.Designator),
                                    StringComparer.OrdinalIgnoreCase);
                                var pendingPhysicalRefDes = new HashSet<string>(
                                    pendingLogicalConnectors.Where(physicalRefDes.Contains),
                                    StringComparer.OrdinalIgnoreCase);
                                // Continuing the example, the result is preserved surviving [J1],
                                // unresolved added [J2], unresolved surviving [] and auto splices
                                // [], since S1 is pending. Unresolved splices is [S1] and
                                // unexpected is []. The two missing lists hold pending physical
                                // connectors or pending splices that have no path in the registry.
                                var preservedSurvivingRefDes = physicalRefDes
                                    .Where(designator => !addedNormalConnectorRefDes.Contains(designator))
                                    .OrderBy(designator => designator, StringComparer.OrdinalIgnoreCase)
                                    .ToList();
                                var unresolvedAddedRefDes = pendingPhysicalRefDes
                                    .Where(addedNormalConnectorRefDes.Contains)
                                    .OrderBy(designator => designator, StringComparer.OrdinalIgnoreCase)
                                    .ToList();
                                var unresolvedSurvivingRefDes = pendingPhysicalRefDes
                                    .Where(designator => !addedNormalConnectorRefDes.Contains(designator))
                                    .OrderBy(designator => designator, StringComparer.OrdinalIgnoreCase)
                                    .ToList();
                                var autoSplicePending = spliceRefDes
                                    .Where(designator => !pendingLogicalConnectors.Contains(designator, StringComparer.OrdinalIgnoreCase))
                                    .OrderBy(designator => designator, StringComparer.OrdinalIgnoreCase)
                                    .ToList();
                                var unresolvedSplicePending = pendingLogicalConnectors
                                    .Where(spliceRefDes.Contains)
                                    .OrderBy(designator => designator, StringComparer.OrdinalIgnoreCase)
                                    .ToList();
                                var unexpectedPreservedPending = pendingLogicalConnectors
                                    .Where(designator => !allConnectorRefDes.Contains(designator))
                                    .OrderBy(designator => designator, StringComparer.OrdinalIgnoreCase)
                                    .ToList();
                                var missingPhysicalRefDes = pendingPhysicalRefDes
                                    .Where(designator => !connectorPathRegistry.ContainsKey(designator))
                                    .OrderBy(designator => designator, StringComparer.OrdinalIgnoreCase)
                                    .ToList();
                                var missingPhysicalSpliceRefDes = unresolvedSplicePending
                                    .Where(designator => !connectorPathRegistry.ContainsKey(designator))
                                    .OrderBy(designator => designator, StringComparer.OrdinalIgnoreCase)
                                    .ToList();
                                // Pending names outside the incoming connectors, or pending names
                                // without a registered path, make the state INCONSISTENT and stop
                                // the apply. Otherwise any pending physical connector or splice
                                // gives WAITING_FOR_USER_MAPPING, and none gives READY. In the
                                // example, with J2 and S1 registered, the state is
                                // WAITING_FOR_USER_MAPPING.
                                var hasInconsistentManualMappingState =
                                    unexpectedPreservedPending.Any() ||
                                    missingPhysicalRefDes.Any() ||
                                    missingPhysicalSpliceRefDes.Any();
                                var manualMappingSubstate =
                                    hasInconsistentManualMappingState ? "INCONSISTENT" :
                                    pendingPhysicalRefDes.Any() || unresolvedSplicePending.Any() ? "WAITING_FOR_USER_MAPPING" : "READY";
                                errorHandlingService.Logger.Info(
                                    $"[ManualMappingGate] state={manualMappingSubstate} " +
                                    $"pending={pendingLogicalConnectorsForDiagnostics} " +
                                    $"preservedSurviving=[{string.Join(",", preservedSurvivingRefDes)}] " +
                                    $"unresolvedAdded=[{string.Join(",", unresolvedAddedRefDes)}] " +
                                    $"unresolvedSurviving=[{string.Join(",", unresolvedSurvivingRefDes)}] " +
                                    $"autoSplices=[{string.Join(",", autoSplicePending)}] " +
                                    $"unresolvedSplices=[{string.Join(",", unresolvedSplicePending)}] " +
                                    $"unexpected=[{string.Join(",", unexpectedPreservedPending)}] " +
                                    $"missingPhysical=[{string.Join(",", missingPhysicalRefDes)}] " +
                                    $"missingPhysicalSplices=[{string.Join(",", missingPhysicalSpliceRefDes)}] " +
                                    $"required=[{string.Join(",", pendingPhysicalRefDes.OrderBy(value => value, StringComparer.OrdinalIgnoreCase))}]");
                                if (hasInconsistentManualMappingState)
                                {
                                    throw new InformationMessageException(
                                        $"Provisional harness manual-mapping gate failed: pending={pendingLogicalConnectorsForDiagnostics}, " +
                                        $"required=[{string.Join(",", pendingPhysicalRefDes.OrderBy(value => value, StringComparer.OrdinalIgnoreCase))}], " +
                                        $"unresolvedSplices=[{string.Join(",", unresolvedSplicePending)}], " +
                                        $"unexpected=[{string.Join(",", unexpectedPreservedPending)}], " +
                                        $"missingPhysical=[{string.Join(",", missingPhysicalRefDes)}], " +
                                        $"missingPhysicalSplices=[{string.Join(",", missingPhysicalSpliceRefDes)}]");
                                }
                                // The mapping result lists the pending physical connectors
                                // followed by the pending splices; in the example, J2 and S1.
                                cablingDataMapping = new CablingDataMappingResult(
                                    pendingPhysicalRefDes.Concat(unresolvedSplicePending));
                                // A post-mapping finalize is pending only when the incoming design
                                // has post-mapping replacement cable names and some logical
                                // connector is still pending.
                                pendingPostMappingFinalize =
                                    DelayedRouting.GetPostMappingReplacementPhysicalCableNames(incomingData, ReadNewCreoAsmObjectNameMap(cablingAssembly)).Any() &&
                                    pendingLogicalConnectors.Any();
                                errorHandlingService.Logger.Info(
                                    $"[ProvisionalHarness] pendingLogicalConnectors=" +
                                    $"{pendingLogicalConnectorsForDiagnostics} " +
                                    "materialization=ALLOWED logicalEndsMayBeUnresolved=true");
                            }
                            else
                            {
                                // For an existing harness, Ring and Normal connectors are mapped
                                // by cabling data rows, leaving out the new designators of
                                // removed/added pairs. When replacements exist but nothing else is
                                // left to map, the result just lists the replacement names.
                                // Otherwise those names are appended to the manual mappings
                                // returned.
                                var physicalConnectorsForMapping = incomingData.Connectors
                                    .Where(connector => (connector.Type == ConnectorType.Ring || connector.Type == ConnectorType.Normal) &&
                                                        !removedAddedOldNames.ContainsKey(connector.Designator))
                                    .ToList();
                                if (providerPreparedConnectors.Count > 0 && physicalConnectorsForMapping.Count == 0)
                                {
                                    cablingDataMapping = new CablingDataMappingResult(connectorReplacementNames);
                                }
                                else
                                {
                                    cablingDataMapping = ApplyNewCreoAsmCablingDataRowMappings(cablingAssembly, cablingDataAssemblyForPostMappingValidation, physicalConnectorsForMapping);
                                    if (connectorReplacementNames.Count > 0)
                                    {
                                        cablingDataMapping = new CablingDataMappingResult(
                                            cablingDataMapping.ManualMappingRefDes.Concat(connectorReplacementNames));
                                    }
                                }
                            }
                        }
                    }

                    // Legacy pull can add new connectors before new cables/wires are created. Keep that path unchanged.
                    if (!isNewCreoHarnessStructure)
                    {
                        // Every connector marked Add in the working list is placed, together with
                        // the old objects of shape-changed connectors.
                        AddConnectors(asm,
                            notatedConnectorChanges.Where(c => c.ChangeType == DataChangeType.Add).Select(c => c.NewObject as Connector).ToList(),
                            connectorShapesChanged, serverSettingCache);
                    }

                    // Cable or wire additions lead to materialization. For an existing newer-flow
                    // harness that still needs manual mapping, every added cable whose designator
                    // is not in currentData is recorded as a pending member-assignment family. Add
                    // entries for wires cast to null and are skipped.
                    if (notatedChangesList.Any(c => c.ChangeType == DataChangeType.Add &&
                                                    (c.ObjectType == DataChangeObjectType.Cable ||
                                                     c.ObjectType == DataChangeObjectType.Wire)))
                    {
                        if (isNewCreoHarnessStructure && !isFreshNewCreoAsmHarness && cablingDataMapping?.ManualMappingRequired == true)
                        {
                            foreach (var added in notatedChangesList
                                         .Where(change => change.ChangeType == DataChangeType.Add)
                                         .Select(change => change.NewObject as Cable)
                                         .Where(cable => cable != null))
                            {
                                if (currentData?.Cables?.Any(cable =>
                                        string.Equals(cable.Designator, added.Designator, StringComparison.OrdinalIgnoreCase)) != true)
                                {
                                    pendingExistingMemberAssignments.Add(added.Designator);
                                }
                            }
                        }

                        // Spools target the top-level assembly when it is a separate model holding
                        // logical cables, and the cabling assembly otherwise. Only the legacy flow
                        // creates all logical spools here.
                        CreoApp.CreoHost.ProAssembly spoolCreationTarget =
                            asm.Handle != cablingAssembly.Handle && asm.LogicalCables.Any() ? asm : cablingAssembly;
                        if (isNewCreoHarnessStructure)
                        {
                            errorHandlingService.Logger.Info(
                                $"[SpoolCreation] NewCreoAsmHarnessFlow: skipping CreateAllLogicalSpools for '{spoolCreationTarget.ModelName}'. " +
                                $"CreateCablesFromLogical will materialize required spools with their cable/wire types.");
                        }
                        else
                        {
                            var logicalSpoolResult = spoolCreationTarget.CreateAllLogicalSpools();
                            errorHandlingService.Logger.Info(
                                $"[SpoolCreation] CreateAllLogicalSpools result: code={logicalSpoolResult} ({(logicalSpoolResult == 0 ? "OK" : "FAILED")}), " +
                                $"spoolCount={spoolCreationTarget.LogicalSpools.Count}.");
                        }

                        // Passed to the delayed context: true when materialization ran for a fresh
                        // harness.
                        pendingMaterializationGeometrySync = isFreshNewCreoAsmHarness;
                        attemptStage = "Materialization";
                        // With replacements, the harness context is read for the cabling and
                        // top-level assemblies before cables are created.
                        if (connectorReplacementNames.Count > 0)
                        {
                            ProWindow.ReadHarnessContext(cablingAssembly, asm);
                        }
                        var createdCables = harness.CreateCablesFromLogical();
                        // For a fresh harness, the connector paths are captured for the mapping
                        // continuation right after the cables are created.
                        if (isFreshNewCreoAsmHarness)
                        {
                            errorHandlingService.Logger.Info(
                                $"[ProvisionalHarness] CreateCablesFromLogical callCount=1 createdCount={createdCables}");
                            HarnessMappingContinuation.CaptureConnectorPaths(GetHarnessConnectorPaths());
                        }
                        else
                        {
                            errorHandlingService.Logger.Info(
                                $"[SpoolCreation] CreateCablesFromLogical result: createdCount={createdCables}, " +
                                $"cableCount={harness.Cables.Count}.");
                        }

                        // The cabling assembly is regenerated after materialization, using the
                        // replacement variant when replacements exist.
                        if (connectorReplacementNames.Count > 0)
                        {
                            Creo12ConnectorDesignator.RegenerateReplacement(cablingAssembly);
                        }
                        else
                        {
                            cablingAssembly.Regenerate();
                        }

                        if (connectorReplacementNames.Count == 0)
                        {
                            errorHandlingService.Logger.Info(
                                $"[SpoolCreation] Materialization completed: cablingAssembly='{cablingAssembly.ModelName}', harness='{harness.ModelName}', " +
                                $"cableCount={harness.Cables.Count}.");
                        }
                        if (isFreshNewCreoAsmHarness)
                        {
                            var expectedPhysicalCables =
                                DelayedRouting.GetExpectedMaterializedPhysicalCableNames(
                                    incomingData,
                                    ReadNewCreoAsmObjectNameMap(cablingAssembly));
                            var existingImmediateCables = new HashSet<string>(
                                harness.Cables.Select(cable => cable.Name),
                                StringComparer.OrdinalIgnoreCase);
                            // A fresh harness must have created exactly the expected number of
                            // physical cables, and every expected name must be present. Example:
                            // three expected with createdCount 2, or any expected name missing,
                            // stops the apply and lists the missing names.
                            if (createdCables != expectedPhysicalCables.Count ||
                                expectedPhysicalCables.Any(expectedCable => !existingImmediateCables.Contains(expectedCable)))
                            {
                                throw new InformationMessageException(
                                    $"Provisional Creo 12 harness materialization failed: createdCount={createdCables}, " +
                                    $"missing=[{string.Join(",", expectedPhysicalCables.Where(expectedCable => !existingImmediateCables.Contains(expectedCable)))}]");
                            }
                            var replacementFamilies = DelayedRouting.GetPostMappingReplacementCables(incomingData)
                                .Select(cable => cable.Designator)
                                .ToList();
                            errorHandlingService.Logger.Info(
                                $"[ProvisionalHarness] replacementFamilies=[{string.Join(",", replacementFamilies)}] " +
                                $"family=PROVISIONAL routing='regular-multicore-parents-only' " +
                                $"conductorLogicalEndGate=SKIPPED");
                        }
                    }

                    // Connection point removals come from the list as it was before decomposition.
                    // Only added points whose designator has geometry in the cabling assembly are
                    // kept. These lists, the splice designators and the plane model are kept in
                    // instance fields.
                    connectionPointsToRemove = notatedConnectionPointChanges.Where(c => c.ChangeType == DataChangeType.Remove)
                        .Select(c => c.OldObject as ConnectionPoint).ToList();
                    spliceIds = incomingData.Connectors.Where(c => c.Type == ConnectorType.Ring || c.Type == ConnectorType.PinSplice).Select(c => c.Designator).ToList();
                    connectionPointsToAdd = notatedConnectionPointChanges.Where(c => c.ChangeType == DataChangeType.Add)
                        .Select(c => c.NewObject as ConnectionPoint).Where(c => c != null && Utils.CreoUtils.GetGeometry(cablingAssembly, c.Designator) != null).ToList();
                    // Connection point planes belong to the cabling assembly in the newer flow and
                    // to the harness in the legacy flow.
                    connectionPointPlaneModel = isNewCreoHarnessStructure ? (CreoApp.CreoHost.ProModel)cablingAssembly : harness;

                    // Splice soldier point names are collected only when no connector is replaced
                    // in place; with replacements the value is null.
                    var nonPhysicalRoutingNodeDatumNames = connectorReplacementNames.Count > 0 ? null : GetNewCreoAsmSpliceSoldierPointNames();
                    var notatedConnectorWithShapeChanges = notatedChangesList.Where(c => c.ObjectType == DataChangeObjectType.Connector && c.ChangeType == DataChangeType.ShapeChanged);

                    // Connector shape changes still present after decomposition are handled by
                    // flow. The newer flow registers paths again and writes connector state from
                    // the new objects, while the legacy flow updates connector properties from the
                    // old and new objects.
                    if (notatedConnectorWithShapeChanges.Any())
                    {
                        if (isNewCreoHarnessStructure)
                        {
                            RegisterExistingNewCreoAsmConnectorPaths(
                                cablingAssembly,
                                incomingData.Connectors,
                                new HashSet<int>(replacementOldIds.Values));
                            WriteNewCreoAsmConnectorState(
                                harnessAssemblyContext,
                                notatedConnectorWithShapeChanges.Select(c => c.NewObject as Connector));
                        }
                        else
                        {
                            UpdateConnectorProperties(harnessAssemblyContext,
                                notatedConnectorWithShapeChanges.Select(c => c.OldObject as Connector),
                                notatedConnectorWithShapeChanges.Select(c => c.NewObject as Connector));
                        }
                    }

                    // Cables and wires with shape changes get their properties updated from the
                    // old and new objects. Each wire is passed with the designator of its change.
                    var notatedCablesWithShapeChanges = notatedChangesList.Where(c => c.ObjectType == DataChangeObjectType.Cable && c.ChangeType == DataChangeType.ShapeChanged);
                    if (notatedCablesWithShapeChanges.Any())
                    {
                        UpdateCableProperties(cablingAssembly, notatedCablesWithShapeChanges.Select(c => c.OldObject as Cable),
                            notatedCablesWithShapeChanges.Select(c => c.NewObject as Cable));
                    }

                    var notatedWiresWithShapeChanges = notatedChangesList.Where(c => c.ObjectType == DataChangeObjectType.Wire && c.ChangeType == DataChangeType.ShapeChanged);
                    if (notatedWiresWithShapeChanges.Any())
                    {
                        UpdateWireProperties(incomingData, cablingAssembly, harness, notatedWiresWithShapeChanges.Select(c => c.OldObject as Wire),
                            notatedWiresWithShapeChanges.Select(c => new Tuple<string, Wire>(c.ObjectDesignator, c.NewObject as Wire)));
                    }

                    // Defer geometric operations until Creo regeneration/macro execution
                    ctx = new DelayedRouting.DelayedChangesApplicationContext
                    {
                        Project = project,
                        Changes = notatedChangesList,

                        CurrentData = currentData,
                        IncomingData = incomingData,
                        NotAcceptedChanges = notacceptedchanges,
                        HarnessComponentPath = isNewCreoHarnessStructure ?
                            new ProAsmcomppath(cablingAssembly) :
                            harnessAssemblyContext.GetHarnessSelectionPath(),
                        CablingDataAssembly = cablingDataAssemblyForPostMappingValidation,
                        ConnectorNameMap = connectorNameMap != null ? new Dictionary<string, string>(connectorNameMap, StringComparer.OrdinalIgnoreCase) : null,
                        ObjectNameMap = isNewCreoHarnessStructure ? ReadNewCreoAsmObjectNameMap(cablingAssembly) : null,
                        SpoolNameMap = isNewCreoHarnessStructure ? ReadNewCreoAsmSpoolNameMap(cablingAssembly) : null,
                        PreviousObjectNameMap = pinAliasNameMap,
                        PreviousSpoolNameMap = spoolNameMap,
                        NonPhysicalRoutingNodeDatumNames = nonPhysicalRoutingNodeDatumNames,
                        IsNewCreoAsmHarnessFlow = isNewCreoHarnessStructure,
                        IsFreshNewCreoAsmHarness = isFreshNewCreoAsmHarness,
                        MaterializationAttemptedDuringPull = pendingMaterializationGeometrySync,
                        PostMappingFinalizePending =
                            isFreshNewCreoAsmHarness && pendingPostMappingFinalize ||
                            pendingExistingMemberAssignments.Count > 0,
                        ExistingMemberAssignmentFamilies = pendingExistingMemberAssignments,
                        ForceRouteAll = existingMemberAssignment,
                        RemovedConnectorDesignators = removedConnectorLikeDesignators,
                        ReplacedConnectorWireDesignators = affectedConnectorWireDesignators,
                        PhysicalConnectorPaths = isNewCreoHarnessStructure ?
                            RegisteredConnectorPaths()
                                .SelectMany(path => new[]
                                {
                                    new KeyValuePair<string, ProConnector>(path.PhysicalModelName, path.ConnectorPath),
                                    new KeyValuePair<string, ProConnector>(path.LogicalConnectorName, path.ConnectorPath),
                                    new KeyValuePair<string, ProConnector>(path.ReferenceDesignator, path.ConnectorPath)
                                })
                                .Where(path => !string.IsNullOrEmpty(path.Key))
                                .GroupBy(path => path.Key, StringComparer.OrdinalIgnoreCase)
                                .ToDictionary(group => group.Key, group => group.First().Value, StringComparer.OrdinalIgnoreCase) :
                            null
                    };

                    // The context just built carries both designs, the harness path, the name maps
                    // from before and after the changes, and the pending flags.
                    // PostMappingFinalizePending is true for a fresh harness with a pending
                    // finalize, or when any member-assignment family is pending.
                    // PhysicalConnectorPaths indexes each registered path under its physical
                    // model, logical connector and reference designator names, drops empty keys,
                    // and keeps the first path per key ignoring case.
                    attemptStage = "Scheduling";
                    // For replacements, a completion source is created whose continuations run
                    // asynchronously. It is stored in the field checked at the start of the next
                    // replacement, and its task is exposed as the deferred completion. Within this
                    // method, only the failure handlers set its result, passing the exception.
                    if (connectorReplacementNames.Count > 0)
                    {
                        var completion = new TaskCompletionSource<Exception>(TaskCreationOptions.RunContinuationsAsynchronously);
                        attemptCompletion = completion;
                        replacementApplyCompletion = completion;
                        replacementApplyProjectId = project.ID;
                        deferredApplyCompletion = completion.Task;
                        ctx.ReplacementConnectorDesignators = connectorReplacementNames;
                        // Old and new occurrence ids and model names are copied into dictionaries
                        // keyed by designator. The new ids come from the tuples updated in the
                        // replacement loop, and the required pin ports are derived from them.
                        ctx.ReplacementOldOccurrenceIds = new Dictionary<string, int>(
                            replacementOldIds,
                            StringComparer.OrdinalIgnoreCase);
                        replacementNewIds = providerPreparedConnectors.ToDictionary(
                            replacement => replacement.Item1,
                            replacement => replacement.Item2.ModelItemId,
                            StringComparer.OrdinalIgnoreCase);
                        replacementModelNames = providerPreparedConnectors.ToDictionary(
                            replacement => replacement.Item1,
                            replacement => replacement.Item3.ModelName,
                            StringComparer.OrdinalIgnoreCase);
                        replacementRequiredPins = GetReplacementRequiredPinPorts(
                            cablingAssembly,
                            incomingData,
                            replacementNewIds);

                        // The message lists the replaced designators in case-insensitive order.
                        // Without removed/added pairs, it is prefixed with the manual-action
                        // message and a blank line.
                        var replacementRefDes = string.Join(", ", connectorReplacementNames.OrderBy(name => name, StringComparer.OrdinalIgnoreCase));
                        ctx.ReplacementMappingMessage =
                            removedAddedOldNames.Count > 0
                                ? string.Format(LocalizedStrings.NewCreoAsmHarnessPullCompletedMessage, replacementRefDes)
                                : $"{string.Format(LocalizedStrings.RemovedConnectorManualActionMessage, replacementRefDes)}{Environment.NewLine}{Environment.NewLine}{string.Format(LocalizedStrings.NewCreoAsmHarnessPullCompletedMessage, replacementRefDes)}";
                        // The harness name, the component path ids and the path snapshots, with
                        // copied member id arrays, are kept for reacquiring the live context
                        // later. The cached live context is cleared, and the replacement steps are
                        // attached as callbacks.
                        replacementHarnessName = harness.ModelName;
                        replacementHarnessIds = harnessAssemblyContext.HarnessComponentPath?.ToArray();
                        replacementPathIdentities = RegisteredConnectorPaths().Select(path => new ConnectorPathSnapshot
                        {
                            ReferenceDesignator = path.ReferenceDesignator,
                            PhysicalModelName = path.PhysicalModelName,
                            LogicalConnectorName = path.LogicalConnectorName,
                            RootAssemblyName = path.RootAssemblyName,
                            MemberIds = path.MemberIds.ToArray()
                        }).ToList();
                        replacementLiveContext = null;
                        ctx.ReplacementReacquireLiveContext = ReacquireReplacementLiveContext;
                        ctx.ReplacementResolvePinEntryPort = ResolveReplacementPinEntryPort;
                        ctx.ReplacementBuildTopology = BuildReplacementTopology;
                        ctx.ReplacementValidateMaterialization = ValidateReplacementMaterialization;
                        ctx.ReplacementAssociationVerified = VerifyReplacementAssociation;
                        ctx.ReplacementReadMappings = ReadReplacementMappings;
                        ctx.ReplacementOldOccurrencesAbsent = VerifyReplacementOldOccurrencesAbsent;
                        ctx.ReplacementRetirementPostconditionsVerified = VerifyReplacementRetirementPostconditions;
                        ctx.ReplacementRetireOldOccurrences = RetireOldReplacementOccurrences;
                        ctx.ReplacementCompleted = CompleteReplacement;
                    }

                    // ScheduleApplyChanges hands the context to delayed routing. If the context
                    // then reports an existing member assignment, a non-fresh mapping continuation
                    // is started with the context's connector paths and its after-mapping
                    // callbacks are armed.
                    DelayedRouting.ScheduleApplyChanges(asm, cablingAssembly, ctx);
                    if (ctx.IsExistingMemberAssignment)
                    {
                        HarnessMappingContinuation.Start(
                            asm,
                            cablingAssembly,
                            harness,
                            isFreshNewCreoAsmHarness: false,
                            project.ID,
                            isExistingMemberAssignment: true);
                        HarnessMappingContinuation.CaptureConnectorPaths(ctx.PhysicalConnectorPaths);
                        HarnessMappingContinuation.ArmAfterMappingCallbacks();
                    }
                    // Only the newer flow counts as scheduled for the cabling data mapping done
                    // after the macro.
                    changesScheduled = isNewCreoHarnessStructure;
                }
                catch (Exception ex)
                {
                    // A failure during a replacement attempt is tagged with the last stage and
                    // reported to DelayedRouting. It is then delivered as the completion's result
                    // when a completion exists, the top-level context is restored, and it is
                    // rethrown with secondStageScheduled false. Any other failure is only logged,
                    // and the method goes on to saving and the macro.
                    if (connectorReplacementNames.Count > 0)
                    {
                        secondStageScheduled = false;
                        var replacementFailure = ex as InformationMessageException ?? new InformationMessageException(ex.Message);
                        replacementFailure.Data["CreoHarnessReplacementFailure"] = true;
                        replacementFailure.Data["CreoHarnessReplacementStage"] = attemptStage;
                        DelayedRouting.HandleReplacementRoutingFailure(asm, replacementFailure, attemptStage);
                        attemptCompletion?.TrySetResult(replacementFailure);
                        RestoreNewCreoAsmTopLevelContext(asm);
                        throw replacementFailure;
                    }
                    errorHandlingService.LogError(ex.Message, null);
                }
                try
                {
                    if (context.Assembly != null)
                    {
                        // Models are saved only when there are no replacements: the top-level
                        // assembly, plus the cabling assembly when it is a different model.
                        if (connectorReplacementNames.Count == 0)
                        {
                            context.Assembly.Save();
                            if (context.Assembly.Handle != harnessAssemblyContext.CablingAssembly.Handle)
                            {
                                harnessAssemblyContext.CablingAssembly.Save();
                            }
                        }

                        // The name of the last open window that shows a part is kept for the
                        // legacy macro choice below. It is null when no such window exists.
                        var lastActiveWindowName = ProWindow.OpenedWindows().LastOrDefault(w => w.GetModel()?.ModelType == ProModel.MdlType.PRO_PART)
                                                        ?.GetModel().ModelName;

                        // From here the second stage counts as scheduled; a replacement failure
                        // below sets it back to false.
                        secondStageScheduled = true;
                        if (isNewCreoHarnessStructure)
                        {
                            // The routing macro addresses the cabling assembly by its display name
                            // with .ASM.1 appended. With replacements, a nonzero result stops the
                            // continuation.
                            int logicalAfterMappingMacroResult = CreoApp.CreoHost.CreoApplication.ApiLoadMacro(string.Format(RoteWiresMacro, harnessAssemblyContext.CablingAssembly.DisplayName + ".ASM.1"));
                            if (connectorReplacementNames.Count > 0 && logicalAfterMappingMacroResult != 0)
                            {
                                throw new InformationMessageException("Cannot continue the connector replacement.");
                            }
                            // For a harness project scheduled in the newer flow, mapping not done
                            // during import is done now. A fresh harness lists all non-splice
                            // connectors as needing manual mapping, while an existing one maps
                            // cabling data rows for every incoming connector.
                            if (changesScheduled && project.ProjectType == ProjectType.Harness)
                            {
                                if (cablingDataMapping == null)
                                {
                                    RegisterExistingNewCreoAsmConnectorPaths(
                                        cablingAssembly,
                                        incomingData.Connectors,
                                        new HashSet<int>(replacementOldIds.Values));
                                    cablingDataMapping = isFreshNewCreoAsmHarness
                                        ? new CablingDataMappingResult(
                                            GetPhysicalConnectorRefDes(incomingData.Connectors.Where(connector =>
                                                connector.Type != ConnectorType.PinSplice &&
                                                connector.Type != ConnectorType.Ring)))
                                        : ApplyNewCreoAsmCablingDataRowMappings(cablingAssembly, cablingDataAssemblyForPostMappingValidation, incomingData.Connectors);
                                }
                                // When manual mapping is required, a fresh harness arms its
                                // after-mapping callbacks. Designators other than the replacement
                                // names are logged as a warning, because the replaced connectors
                                // already have their message on the delayed context.
                                if (cablingDataMapping?.ManualMappingRequired == true)
                                {
                                    if (isFreshNewCreoAsmHarness)
                                    {
                                        HarnessMappingContinuation.ArmAfterMappingCallbacks();
                                    }
                                    var missingManualMappings = cablingDataMapping.ManualMappingRefDes
                                        .Except(connectorReplacementNames, StringComparer.OrdinalIgnoreCase)
                                        .ToList();
                                    if (missingManualMappings.Count > 0)
                                    {
                                        var replacementMessage = string.Format(LocalizedStrings.NewCreoAsmHarnessPullCompletedMessage, string.Join(", ", missingManualMappings));
                                        errorHandlingService.LogWarning(replacementMessage);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The legacy flow runs cabling first. When the last part window's name
                            // equals the top-level assembly's display name, ignoring case, the
                            // macro closes that window before routing; otherwise it only routes.
                            RunCabling();

                            if (lastActiveWindowName?.Equals(context.Assembly.DisplayName, StringComparison.InvariantCultureIgnoreCase) == true)
                            {
                                CreoApp.CreoHost.CreoApplication.ApiLoadMacro(string.Format(CloseHarnessAndRoteWiresMacro, lastActiveWindowName + ".PRT.1", harnessAssemblyContext.CablingAssembly.DisplayName + ".ASM.1"));
                            }
                            else
                            {
                                CreoApp.CreoHost.CreoApplication.ApiLoadMacro(string.Format(RoteWiresMacro, harnessAssemblyContext.CablingAssembly.DisplayName + ".ASM.1"));
                            }
                        }
                    }

                    // In the newer flow, a normal run ends by returning to the top-level context.
                    if (isNewCreoHarnessStructure)
                    {
                        RestoreNewCreoAsmTopLevelContext(asm);
                    }
                }
                catch (Exception ex) when (connectorReplacementNames.Count > 0)
                {
                    // The exception filter lets this handler catch only during replacements;
                    // without them an exception here propagates unchanged. The failure is tagged
                    // ContinuationScheduling, reported to DelayedRouting and delivered as the
                    // completion's result when one exists.
                    secondStageScheduled = false;
                    var controlledException = ex as InformationMessageException ?? new InformationMessageException(ex.Message);
                    controlledException.Data["CreoHarnessReplacementFailure"] = true;
                    controlledException.Data["CreoHarnessReplacementStage"] = "ContinuationScheduling";
                    DelayedRouting.HandleReplacementRoutingFailure(asm, controlledException, "ContinuationScheduling");
                    attemptCompletion?.TrySetResult(controlledException);
                    throw controlledException;
                }
            }
        }
    }
}
