/*
 * Applies the design changes scheduled for an assembly by routing wires and cables into its Creo
 * harness. It runs once a deferred change context exists. It resolves the assemblies and name maps
 * from that context and removes stale cable generations. In the connector-replacement flow it also
 * prepares the window, materialisation and topology. It then routes wires first, then shared and
 * grouped multicore parents, then every remaining cable. Afterwards it regenerates, saves, hands
 * replacement work to the harness-mapping continuation and logs what could not be routed. The
 * shared static state (the scheduled-change table and the pending finalize context) is read and
 * pruned in the finally block, so every exit leaves the table consistent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using CreoApp.CreoHost;
using static CreoApp.CreoHost.MechatronicAddin;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign
{
    public static partial class DelayedRouting
    {
        /// <summary>
        /// Does nothing unless a scheduled context matches the assembly. Exceptions are caught only
        /// in the replacement-routing context; in every other context they propagate after the
        /// finally block has pruned the scheduled entries.
        /// </summary>
        public static void ApplyChangesAsNeeded(ProAssembly assembly)
        {
            // Returning here happens before the try block, so no scheduled entry is removed and no
            // replacement state is cleared when no context is found.
            var context = FindScheduledContext(assembly);
            if (context == null)
            {
                return;
            }

            // Fallbacks cascade: with no top or cabling assembly in the context, both resolve to
            // the passed assembly. In that case isMultiCad is false because the two handles are
            // equal.
            var topAssembly = context.TopAssembly ?? assembly;
            var cablingAssembly = context.CablingAssembly ?? topAssembly;
            var isMultiCad = cablingAssembly.Handle != topAssembly.Handle;
            // Connectors are looked up in the cabling-data assembly when one exists, otherwise in
            // the cabling assembly. cablingDataAssembly itself stays null in that case and is
            // passed to Route as null.
            var connectorSourceAsm = context.CablingDataAssembly ?? cablingAssembly;
            var cablingDataAssembly = context.CablingDataAssembly;
            var connectorNameMap = context.ConnectorNameMap;
            var objectNameMap = context.ObjectNameMap;
            var physicalConnectorPaths = context.PhysicalConnectorPaths;
            var nonPhysicalRoutingNodeDatumNames = context.NonPhysicalRoutingNodeDatumNames;
            // Only the first harness of the cabling assembly is used; a null harness is tolerated
            // here but causes a throw in the replacement flow below.
            var harness = cablingAssembly.Harnesses.FirstOrDefault();
            var harnessComponentPath = context.HarnessComponentPath;
            ReplacementRoutingPathStorage replacementRoutingStore = null;
            // phase tracks the step reached and is reported to HandleReplacementRoutingFailure if
            // a replacement run throws, so it must be updated before each step it names.
            string phase = "Context";
            if (harness == null)
            {
                MechatronicAddin.ErrorHandlingService.LogWarning($"[Routing] No harness found in '{cablingAssembly.DisplayName}'. All route operations will be skipped.");
            }

            try
            {
            // Harness-cable changes made by the external property modifier are dropped up front.
            // Later loops also skip every other change from that modifier.
            var changes = new List<DesignChangeItem>(context.Changes.Where(change =>
                !(change.ElementAdmin.ModifierId == ExternalPropertyModifierId && IsHarnessCableChange(change))));
            // Everything is routed when the new-assembly flow sees its object naming change, or
            // when the context forces it; removal of stale generations below can also switch this
            // on.
            var routeAllNewCreoAsmCables = (context.IsNewCreoAsmHarnessFlow && HasNewCreoAsmObjectNamingChanged(context.PreviousObjectNameMap, context.ObjectNameMap)) || context.ForceRouteAll;
            // Shared across every Route call so wires touched by earlier routing are known to
            // later cable routing.
            var modifiedWires = new Dictionary<string, ProModelitem>();
            // Despite its name, this flag is set to true whenever something was actually removed
            // or routed. It later gates regeneration, saving and closing, not failure reporting.
            var failedToRouteWire = false;
            var failedWireNames = new List<string>();
            var deferredWireNames = new List<string>();
            var routedWireNames = new List<string>();
            var preservedWireNames = new List<string>();
            if (context.IsNewCreoAsmHarnessFlow)
            {
                // The two counts come from comparing current and previous object and spool name
                // maps. Any removal means the model changed and needs a save; removing a stale
                // generation also forces full routing so the removed cables get rebuilt.
                var staleGenerationCount = RemoveStaleNewCreoAsmCableGeneration(cablingAssembly, harness, context.ObjectNameMap, context.SpoolNameMap, context.PreviousObjectNameMap, context.PreviousSpoolNameMap, out var normalStaleCount);
                failedToRouteWire = staleGenerationCount > 0 || normalStaleCount > 0;
                if (staleGenerationCount > 0)
                {
                    routeAllNewCreoAsmCables = true;
                }
            }
            phase = "WindowContext";
            // Stays null outside replacement routing, so the materialisation call then receives no
            // continuation.
            Action windowContinuation = null;
            // The replacement window must be current and active, and its harness context verified,
            // before materialisation starts.
            if (IsReplacementRoutingContext(context))
            {
                if (harness == null)
                {
                    throw new InformationMessageException(
                        "Replacement harness is unavailable in the delayed continuation.");
                }
                var window = new ProWindow(cablingAssembly.WindowId);
                window.SetCurrent();
                window.Activate();
                RequireReplacementWindowContext(
                    ProWindow.ReadHarnessContext(cablingAssembly, topAssembly),
                    cablingAssembly);
                // The lambda captures this method's locals, so invoking it rebinds topAssembly,
                // cablingAssembly, harness and connectorSourceAsm from the context for all later
                // steps. It does not recompute isMultiCad; that happens again after topology is
                // built.
                windowContinuation = () =>
                {
                    topAssembly = context.TopAssembly;
                    cablingAssembly = context.CablingAssembly;
                    harness = cablingAssembly.Harnesses.FirstOrDefault();
                    connectorSourceAsm = context.CablingDataAssembly ?? cablingAssembly;
                };
            }
            phase = "Materialization";
            // Incoming cables are materialised unless this is a fresh harness whose
            // materialisation was already tried during the pull; a fresh harness not yet tried, or
            // any existing harness, is materialised.
            var materializeIncomingCables =
                !context.IsFreshNewCreoAsmHarness ||
                !context.MaterializationAttemptedDuringPull;
            // Outside the new-assembly flow an empty case-insensitive set is used, so later
            // lookups of materialised cables find nothing.
            var materializedIncomingCables = context.IsNewCreoAsmHarnessFlow
                ? EnsureNewCreoAsmIncomingCablesMaterialized(
                    cablingAssembly,
                    harness,
                    context.IncomingData,
                    objectNameMap,
                    materializeIncomingCables,
                    windowContinuation)
                : new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            // After validation and topology building, every derived value is re-read from the
            // context, so later routing uses the context's current assemblies, harness and
            // connector paths rather than those captured at entry.
            if (IsReplacementRoutingContext(context))
            {
                context.ReplacementValidateMaterialization();
                phase = "ConnectionPoints";
                nonPhysicalRoutingNodeDatumNames = context.ReplacementBuildTopology();
                context.NonPhysicalRoutingNodeDatumNames =
                    nonPhysicalRoutingNodeDatumNames;
                topAssembly = context.TopAssembly;
                cablingAssembly = context.CablingAssembly;
                harness = cablingAssembly.Harnesses.FirstOrDefault();
                isMultiCad = cablingAssembly.Handle != topAssembly.Handle;
                connectorSourceAsm = context.CablingDataAssembly ?? cablingAssembly;
                cablingDataAssembly = context.CablingDataAssembly;
                // The store supplies harness and connector paths for the rest of the run and is
                // disposed in the finally block on every exit.
                replacementRoutingStore =
                    ReplacementRoutingPathStorage.Create(context);
                harnessComponentPath = replacementRoutingStore.HarnessPath;
                physicalConnectorPaths =
                    replacementRoutingStore.ConnectorPaths;
            }
            phase = "Routing";

            if (context.IsNewCreoAsmHarnessFlow)
            {
                // A fresh harness whose post-mapping finalize has completed routes no wires one by
                // one here; its cables are routed as shared families further down.
                var newCreoAsmWiresToRoute = context.IsFreshNewCreoAsmHarness && context.PostMappingFinalizeCompleted
                    ? new List<Wire>()
                    : GetNewCreoAsmWiresToRoute(context.IncomingData, changes, routeAllNewCreoAsmCables);
                foreach (var wire in newCreoAsmWiresToRoute)
                {
                    // An unchanged bundle wire is kept instead of rerouted only if the harness
                    // already holds a cable with its remapped name and a positive length;
                    // otherwise it falls through to normal routing.
                    if (CanPreserveExistingBundleWireRoute(context,
                        wire, routeAllNewCreoAsmCables))
                    {
                        var physicalName = RemapObjectName(wire.Designator, objectNameMap);
                        var preservedCableObject = harness?.Cables.FirstOrDefault(candidate =>
                            string.Equals(candidate.Name, physicalName, StringComparison.OrdinalIgnoreCase));
                        if (preservedCableObject != null && preservedCableObject.Length > 0)
                        {
                            preservedWireNames.Add(wire.Designator);
                            continue;
                        }
                    }
                    // In the new-assembly flow, a wire whose endpoint mapping is missing is
                    // deferred rather than failed. The legacy branch below passes false for this.
                    var outcome = Route(cablingAssembly, context.IncomingData, wire, modifiedWires, null, null, harness, harnessComponentPath, cablingAssembly, connectorSourceAsm, physicalConnectorPaths, cablingDataAssembly, connectorNameMap, nonPhysicalRoutingNodeDatumNames, deferWhenEndpointMappingMissing: true, objectNameMap: objectNameMap,
                        capturePhysicalRoute: CaptureReplacementPhysicalRoute(context, wire),
                        beforeRoutingStart: CaptureReplacementPathInvariant(
                            context,
                            wire,
                            cablingAssembly,
                            harnessComponentPath,
                            physicalConnectorPaths));
                    // Any outcome other than Failed or Deferred counts as routed, which marks the
                    // model as changed and feeds the replacement physical-state validation.
                    if (outcome == RouteWireResult.Failed)
                    {
                        failedWireNames.Add(wire.Designator);
                    }
                    else if (outcome == RouteWireResult.Deferred)
                    {
                        deferredWireNames.Add(wire.Designator);
                    }
                    else
                    {
                        failedToRouteWire = true;
                        routedWireNames.Add(wire.Designator);
                    }
                }
            }
            else
            {
                // The legacy flow handles only changes from other modifiers and skips element
                // removals, so a removed wire is never routed here.
                foreach (var change in changes.Where(change => change.ElementAdmin.ModifierId != ExternalPropertyModifierId && change.ChangeType != DataChangeType.ElementRemoved))
                {
                    // Get the updated wire for the design change
                    var newWire = change.NewObject as Wire;

                    // A wire added to a cable is routed along that cable's ordered connection
                    // points. A wire whose cable is missing from the incoming data is only logged.
                    if (change.ChangeSubType == DataChangeSubType.CableWireAdded)
                    {
                        // find the cable object
                        var cable = context.IncomingData.Cables.FirstOrDefault(candidate => candidate.Designator == change.AssociatedComponentDesignator);
                        if (cable != null)
                        {
                            var orderedConnectionPoints = GetOrderedConnectionPoints(cablingAssembly, context.IncomingData, cable, connectorSourceAsm, physicalConnectorPaths, connectorNameMap);

                            var outcome = Route(cablingAssembly, context.IncomingData, newWire, modifiedWires, cable.Designator, orderedConnectionPoints, harness, harnessComponentPath, cablingAssembly, connectorSourceAsm, physicalConnectorPaths, cablingDataAssembly, connectorNameMap, nonPhysicalRoutingNodeDatumNames, false, objectNameMap, CaptureReplacementPhysicalRoute(context, newWire), CaptureReplacementPathInvariant(context, newWire, cablingAssembly, harnessComponentPath, physicalConnectorPaths));
                            if (outcome == RouteWireResult.Failed)
                            {
                                failedWireNames.Add(newWire.Designator);
                                MechatronicAddin.ErrorHandlingService.LogWarning("Failed to route the sub wire " + newWire.Designator);
                            }
                            else if (outcome == RouteWireResult.Deferred)
                            {
                                deferredWireNames.Add(newWire.Designator);
                            }
                            else
                            {
                                failedToRouteWire = true;
                                routedWireNames.Add(newWire.Designator);
                            }
                        }
                        else
                        {
                            MechatronicAddin.ErrorHandlingService.LogWarning("Failed to route the sub wire " + newWire.Designator + " due to cannot find cable " + change.AssociatedComponentDesignator);
                        }
                    }
                    else
                    {
                        // Only standalone wires, those with no associated component, are routed
                        // without connection points; other change subtypes on cable-owned wires
                        // are ignored.
                        if (string.IsNullOrEmpty(change.AssociatedComponentDesignator) && newWire != null)
                        {
                            var outcome = Route(cablingAssembly, context.IncomingData, newWire, modifiedWires, null, null, harness, harnessComponentPath, cablingAssembly, connectorSourceAsm, physicalConnectorPaths, cablingDataAssembly, connectorNameMap, nonPhysicalRoutingNodeDatumNames, false, objectNameMap, CaptureReplacementPhysicalRoute(context, newWire), CaptureReplacementPathInvariant(context, newWire, cablingAssembly, harnessComponentPath, physicalConnectorPaths));
                            if (outcome == RouteWireResult.Failed)
                            {
                                failedWireNames.Add(newWire.Designator);
                            }
                            else if (outcome == RouteWireResult.Deferred)
                            {
                                deferredWireNames.Add(newWire.Designator);
                            }
                            else
                            {
                                failedToRouteWire = true;
                                routedWireNames.Add(newWire.Designator);
                            }
                        }
                    }
                }
            }

            // Maps a failure reason to the cable designators that failed for it, so each reason is
            // logged once with all its cables.
            var failedCables = new Dictionary<string, List<string>>();
            var cablesWithPossibleLengthError = new List<string>();

            // Only the new-assembly flow collects the wires Route creates; null elsewhere, which
            // makes every successfully routed cable eligible for the length warning.
            var newCreoAsmNewWires = context.IsNewCreoAsmHarnessFlow ? new HashSet<string>(StringComparer.OrdinalIgnoreCase) : null;
            // Three sources: changed cables in the new-assembly flow before finalize; the regular
            // multicore parents of post-mapping replacement families after a fresh finalize;
            // otherwise legacy changes whose old and new objects are both cables.
            var cablesToRoute = context.IsNewCreoAsmHarnessFlow && !(context.IsFreshNewCreoAsmHarness && context.PostMappingFinalizeCompleted)
                ? GetNewCreoAsmCablesToRoute(context.IncomingData, changes, routeAllNewCreoAsmCables)
                : (context.IsNewCreoAsmHarnessFlow && context.IsFreshNewCreoAsmHarness && context.PostMappingFinalizeCompleted
                    ? GetPostMappingReplacementFamilies(context.IncomingData, context.ObjectNameMap)
                        .Where(family => IsRegularMulticoreCable(family.ParentCable))
                        .Select(family => family.ParentCable)
                        .ToList()
                    : changes
                        .Where(change => change.ElementAdmin.ModifierId != ExternalPropertyModifierId && change.ChangeType != DataChangeType.ElementRemoved && change.NewObject is Cable && change.OldObject is Cable)
                        .Select(change => change.NewObject as Cable)
                        .ToList());
            var routedFreshSharedChildren = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            // After a fresh finalize, regular multicore parents that share a route are routed
            // together as a trunk with branches. This runs only when the fan-driven topology is
            // allowed and the children are complete.
            if (context.IsFreshNewCreoAsmHarness && context.PostMappingFinalizeCompleted)
            {
                var regularMulticoreCables = cablesToRoute.Where(IsRegularMulticoreCable).ToList();
                var alignedTwistParents = cablesToRoute.Where(IsFanoutTwist).ToList();
                var sharedRouteCandidates = regularMulticoreCables
                    .SelectMany(cable => GetFreshSharedParentRoutes(
                        cablingAssembly,
                        context.IncomingData,
                        cable,
                        regularMulticoreCables,
                        alignedTwistParents))
                    .Where(candidate => candidate != null)
                    .ToList();
                foreach (var sharedRoute in sharedRouteCandidates
                    .Where(candidate => candidate.IsFreshFanDrivenTopologyAllowed)
                    .Where(candidate => candidate.ChildCompleteFor(candidate.LocalChildren))
                    .ToList())
                {
                    // Parents are marked before routing so the main cable loop skips them whether
                    // the shared route succeeds or fails.
                    foreach (var parent in sharedRoute.Parents)
                    {
                        routedFreshSharedChildren.Add(parent.Designator);
                    }

                    // A successful shared route marks the model changed and queues its parents for
                    // the length warning. A failure files all parents under the returned reason
                    // string.
                    if (TryRouteFreshSharedParentTrunkAndBranches(
                        cablingAssembly,
                        harness,
                        sharedRoute,
                        physicalConnectorPaths,
                        connectorNameMap,
                        objectNameMap,
                        out var sharedFailure))
                    {
                        failedToRouteWire = true;
                        cablesWithPossibleLengthError.AddRange(
                            sharedRoute.Parents.Select(parent => parent.Designator));
                        continue;
                    }

                    var failureKey = sharedFailure;
                    if (!failedCables.ContainsKey(failureKey))
                    {
                        failedCables[failureKey] = new List<string>();
                    }

                    failedCables[failureKey].AddRange(
                        sharedRoute.Parents.Select(parent => parent.Designator));
                    MechatronicAddin.ErrorHandlingService.LogWarning(
                        "[FreshSharedParentRouting] parents=[" +
                        string.Join(",", sharedRoute.Parents.Select(parent => parent.Designator)) +
                        "] result=Failed reason='" + sharedFailure + "'");
                }
            }

            var alreadyHandled = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            // For an existing new-assembly harness, parent-routed multicore cables with twists and
            // conductors that share a source counterpart identity are routed as one group.
            if (context.IsNewCreoAsmHarnessFlow && !context.IsFreshNewCreoAsmHarness)
            {
                var sourceCounterpartGroups = cablesToRoute
                    .Where(IsParentRoutedRegularMulticoreCable)
                    .Where(cable => HasAssociatedTwistAndConductors(context.IncomingData, cable))
                    .GroupBy(
                        cable => GetSourceCounterpartIdentity(cable))
                    .Select(group => group.ToList())
                    .ToList();
                // Groups of one are left to the main loop. For larger groups the first cable is
                // the source parent and the whole group is passed along, and every member is
                // marked handled so none is routed twice.
                foreach (var group in sourceCounterpartGroups
                    .Where(group => group.Count > 1)
                    .ToList())
                {
                    var sourceParent = group[0];
                    foreach (var cable in group)
                    {
                        alreadyHandled.Add(cable.Designator);
                    }
                    if (Route(cablingAssembly, context.IncomingData, sourceParent,
                        modifiedWires, failedWireNames, failedCables,
                        harness, harnessComponentPath, cablingAssembly,
                        connectorSourceAsm, physicalConnectorPaths,
                        cablingDataAssembly, connectorNameMap,
                        nonPhysicalRoutingNodeDatumNames,
                        newCreoAsmNewWires, materializedIncomingCables,
                        objectNameMap, false, false, group, false, true))
                    {
                        failedToRouteWire = true;
                        cablesWithPossibleLengthError.AddRange(group.Select(cable => cable.Designator));
                    }
                }
            }

            foreach (var cable in cablesToRoute)
            {
                // Fanout twists already completed in an earlier pass are never rerouted.
                if (context.CompletedFreshFanoutTwists.Contains(cable.Designator))
                {
                    continue;
                }
                // While a post-mapping finalize is pending, a fresh fanout twist is deferred by
                // recording the model item ids of its remapped parent name and each remapped wire
                // name. Single throws if a name matches zero or several harness cables.
                if (context.PostMappingFinalizePending && ShouldDeferFreshFanoutTwist(
                    context.IncomingData, context.IsFreshNewCreoAsmHarness,
                    context.PostMappingFinalizeCompleted, cable))
                {
                    var compositionParentName = RemapObjectName(cable.Designator, objectNameMap);
                    var harnessCables = harness.Cables;
                    foreach (var name in new[] { compositionParentName }.Concat(
                        cable.Wires.Select(wire => RemapObjectName(wire.Designator, objectNameMap))))
                    {
                        context.DeferredFreshFanoutIds[name] = harnessCables.Single(
                            candidate => string.Equals(candidate.Name, name, StringComparison.OrdinalIgnoreCase)).ModelItemId;
                    }
                    context.DeferredFreshFanoutTwists.Add(cable.Designator);
                    continue;
                }
                // Cables routed as shared fresh parents or as members of a source-counterpart
                // group were handled above, whatever their outcome.
                if (routedFreshSharedChildren.Contains(cable.Designator) ||
                    alreadyHandled.Contains(cable.Designator))
                {
                    continue;
                }
                var shouldRouteAddedTwistParent = ShouldRouteAddedExistingFanoutTwistParent(context, cable);
                RegularMulticoreFamily addedTwistFamily = null;
                Dictionary<string, int> addedTwistExpectedCounts = null;
                // An added twist parent on an existing fanout must pass preflight before routing.
                // A cable that fails preflight is reported under a fixed reason and never reaches
                // Route.
                if (shouldRouteAddedTwistParent &&
                    !PrepareExistingAddedTwistParent(
                    context,
                    cablingAssembly,
                    harness,
                    cable,
                    out addedTwistFamily,
                    out addedTwistExpectedCounts))
                {
                    const string addedTwistParentReason =
                        "Added twist parent requires verified mappings and own conductor pin assignments";
                    if (!failedCables.ContainsKey(addedTwistParentReason))
                    {
                        failedCables[addedTwistParentReason] = new List<string>();
                    }
                    failedCables[addedTwistParentReason].Add(cable.Designator);
                    MechatronicAddin.ErrorHandlingService.LogWarning(
                        "[ExistingAddedTwistParent] parent='" + cable.Designator +
                        "' state=STOP phase=Preflight reason='" +
                        addedTwistParentReason + "'.");
                    continue;
                }
                // The boolean arguments depend on the context: twist handling for added twist
                // parents or for fanout twists after a fresh finalize. Further flags cover
                // harness-type cables on a fresh harness before finalize, multicore cables after
                // it, and any existing new-assembly harness.
                if (Route(cablingAssembly, context.IncomingData, cable, modifiedWires, failedWireNames, failedCables, harness, harnessComponentPath, cablingAssembly, connectorSourceAsm, physicalConnectorPaths, cablingDataAssembly, connectorNameMap, nonPhysicalRoutingNodeDatumNames, newCreoAsmNewWires, materializedIncomingCables, objectNameMap, shouldRouteAddedTwistParent || (context.IsFreshNewCreoAsmHarness && context.PostMappingFinalizeCompleted && IsFanoutTwist(cable)), context.IsFreshNewCreoAsmHarness && !context.PostMappingFinalizeCompleted && cable.Type == CableType.Harness, null, context.IsFreshNewCreoAsmHarness && context.PostMappingFinalizeCompleted && cable.Type == CableType.Multicore, context.IsNewCreoAsmHarnessFlow && !context.IsFreshNewCreoAsmHarness))
                {
                    // After an added twist parent routes, its binding and conductor counts are
                    // checked against the values from preflight. A failed check reports the cable
                    // and skips the changed flag and length warning.
                    if (shouldRouteAddedTwistParent &&
                        !ValidateExistingAddedTwistParent(
                        context,
                        cablingAssembly,
                        harness,
                        addedTwistFamily,
                        addedTwistExpectedCounts))
                    {
                        const string addedTwistTransitionReason =
                            "Added twist parent CS0 or conductor completion could not be verified";
                        if (!failedCables.ContainsKey(addedTwistTransitionReason))
                        {
                            failedCables[addedTwistTransitionReason] = new List<string>();
                        }
                        failedCables[addedTwistTransitionReason].Add(cable.Designator);
                        MechatronicAddin.ErrorHandlingService.LogWarning(
                            "[ExistingAddedTwistParent] parent='" + cable.Designator +
                            "' state=STOP phase=AfterParentRoute reason='" +
                            addedTwistTransitionReason + "'.");
                        continue;
                    }

                    if (shouldRouteAddedTwistParent)
                    {
                        MechatronicAddin.ErrorHandlingService.Logger.Info(
                            "[ExistingAddedTwistParent] parent='" + cable.Designator +
                            "' state=BOUND parentCS0=True ownLogicalEnds=True physicalComplete=True.");
                    }
                    failedToRouteWire = true;
                    // Cables whose designator appears in newCreoAsmNewWires are left out of the
                    // length warning; outside the new-assembly flow the set is null, so every
                    // routed cable is included.
                    if (newCreoAsmNewWires == null || !newCreoAsmNewWires.Contains(cable.Designator))
                    {
                        cablesWithPossibleLengthError.Add(cable.Designator);
                    }
                }
            }
            // Regeneration runs only in the new-assembly flow and only after something changed;
            // replacement contexts use the connector-designator regeneration instead.
            if (failedToRouteWire && context.IsNewCreoAsmHarnessFlow)
            {
                if (IsReplacementRoutingContext(context))
                {
                    Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness.Creo12ConnectorDesignator.RegenerateReplacement(
                        cablingAssembly, false);
                }
                else
                {
                    RegenerateAfterNewCreoAsmRouting(cablingAssembly);
                }
            }

            // Runs whenever connector replacement touched wires, including outside the replacement
            // routing context, with the last argument true only in that non-replacement case.
            if ((context.ReplacedConnectorWireDesignators?.Count ?? 0) > 0)
            {
                phase = "RoutingPreAssociation";
                ValidateReplacementPhysicalState(
                    context,
                    harness,
                    routedWireNames,
                    !IsReplacementRoutingContext(context));
            }
            if (IsReplacementRoutingContext(context))
            {
                // Any failed, deferred or unroutable item aborts a replacement. Since the verified
                // flag is still false, the catch block sends this to
                // HandleReplacementRoutingFailure with the current phase.
                if (failedWireNames.Any() || failedCables.Any() ||
                    deferredWireNames.Any())
                {
                    throw new InformationMessageException(
                        "The connector replacement could not be completed because some wires or cables could not be routed.");
                }
                // Setting this before retirement changes how later exceptions are handled: from
                // here on, the catch block preserves the pending finalize instead of running
                // failure handling.
                context.ReplacementPhysicalRoutingVerified = true;
                phase = "PhysicalOldRetirement";
                RetireReplacementOldOccurrences(context);
                phase = "WaitingForUserMapping";
                context.PostMappingFinalizePending = true;
                // Publishing the context here lets the post-mapping finalizer pick it up. The
                // assemblies are then re-acquired and the derived locals refreshed before the
                // mapping continuation starts.
                postMappingFinalizeContext = context;
                ReacquireReplacementContext(context);
                topAssembly = context.TopAssembly;
                cablingAssembly = context.CablingAssembly;
                harness = cablingAssembly.Harnesses.FirstOrDefault();
                isMultiCad = cablingAssembly.Handle != topAssembly.Handle;
                HarnessMappingContinuation.Start(
                    topAssembly,
                    cablingAssembly,
                    harness,
                    false,
                    context.ProjectId,
                    false,
                    true);
                HarnessMappingContinuation.CaptureConnectorPaths(
                    context.PhysicalConnectorPaths);
                HarnessMappingContinuation.ArmAfterMappingCallbacks();
                MechatronicAddin.ErrorHandlingService.LogWarning(
                    GetReplacementMappingMessage(context));
            }
            
            // For Multi-CAD, there will ba a pre-compared version in current TopAssembly (after being reload by new Melnotro changes).
            // When Cabling assembly changes, we must save both TopAssembly and Cabling assembly to have this pre-compared version updated.

            if (failedToRouteWire)
            {
                // save Cabling assembly
                if (!IsReplacementRoutingContext(context))
                {
                    // Saving is skipped in replacement routing. Otherwise the cabling assembly is
                    // saved first and the top assembly too when it is a different model, so the
                    // top assembly's pre-compared version reflects the change.
                    cablingAssembly.Save();

                    if (context.TopAssembly != null && context.TopAssembly.Handle != cablingAssembly.Handle)
                    {
                        topAssembly.Save();
                    }
                }

                // A transition is pending when a fresh or replacement flow still awaits its
                // post-mapping finalize; this is passed to the close call so it can account for
                // that state.
                var transitionPending = (context.IsFreshNewCreoAsmHarness || IsReplacementRoutingContext(context)) &&
                    context.PostMappingFinalizePending && !context.PostMappingFinalizeCompleted;
                // The generated harness assembly is closed only in multi-CAD new-assembly runs
                // that changed something and ended with no failed wires or cables.
                if (context.IsNewCreoAsmHarnessFlow && isMultiCad && !failedWireNames.Any() && !failedCables.Any())
                {
                    CloseGeneratedNewCreoAsmHarnessAssembly(topAssembly, cablingAssembly, transitionPending);
                }
            }

            if (failedWireNames.Any())
            {
                MechatronicAddin.ErrorHandlingService.LogWarning("Unable to route the following wires: " + string.Join(",", failedWireNames));
            }

            if (failedCables.Any())
            {
                foreach (var cable in failedCables)
                {
                    // One warning per failure reason, listing every cable filed under it.
                    MechatronicAddin.ErrorHandlingService.LogWarning("Unable to route the following cables: " + string.Join(",", cable.Value) + ". The problem is: " + cable.Key);
                }
            }

            if (cablesWithPossibleLengthError.Any())
            {
                var failedPossibleError = string.Join(", ", cablesWithPossibleLengthError);
                MechatronicAddin.ErrorHandlingService.LogWarning($"The length of cables {failedPossibleError} is calculated based on the connection points only. For taking the segments inside of connectors into consideration, please initiate manual routing for those cables.");
            }

            // Removed connectors cannot be handled automatically, so their designators are
            // reported through the localized manual-action message.
            if (context.RemovedConnectorDesignators?.Count > 0)
            {
                var removedNames = string.Join(", ", context.RemovedConnectorDesignators);
                var removedMessage = string.Format(
                    Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties.LocalizedStrings.RemovedConnectorManualActionMessage,
                    removedNames);
                MechatronicAddin.ErrorHandlingService.LogWarning(removedMessage);
            }
            return;
            }
            catch (Exception exception) when (IsReplacementRoutingContext(context))
            {
                // Once retirement, saving or physical verification has been attempted, the model
                // has already changed. The finalize is therefore re-armed as pending and the
                // failure preserved instead of handled as an ordinary routing failure.
                if (context.ReplacementRetirementAttempted ||
                    context.ReplacementSaveAttempted ||
                    context.ReplacementPhysicalRoutingVerified)
                {
                    context.PostMappingFinalizeCompleted = false;
                    context.PostMappingFinalizePending = true;
                    postMappingFinalizeContext = context;
                    PreservePendingReplacementFailure(context, exception, true);
                    return;
                }
                // Non-informational exceptions are wrapped with their message, so the failure
                // handler always receives an InformationMessageException together with the phase
                // reached.
                HandleReplacementRoutingFailure(
                    context,
                    exception as InformationMessageException ??
                    new InformationMessageException(exception.Message),
                    phase);
                return;
            }
            finally
            {
                // Runs on every exit, including the early returns in the catch block.
                replacementRoutingStore?.Dispose();

                // Ordinary delayed routing retires only its own assembly/window snapshot. A
                // replacement worker retains every snapshot until its post-pull finalizer either
                // completes or restores after a compensated physical-retirement fault.
                if (IsReplacementRoutingContext(context))
                {
                    // When a verified replacement awaits its mapping finalize, only scheduled
                    // entries for the same project are dropped, and only those whose top assembly
                    // is a host top assembly with matching changed data. The replacement context
                    // itself is kept for the finalizer; any other outcome clears it.
                    if (context.PostMappingFinalizePending &&
                        context.ReplacementPhysicalRoutingVerified)
                    {
                        // ToList materialises the keys before removal, because removing entries
                        // while enumerating the table itself would throw.
                        foreach (var designator in changesScheduled
                            .Where(pair => pair.Value.ProjectId == context.ProjectId &&
                                CreoHostImpl.TopAssemblies.Any(item =>
                                    item.AssemblyDataChanged == changedData &&
                                    item.Assembly == pair.Value.TopAssembly))
                            .Select(pair => pair.Key)
                            .ToList())
                        {
                            changesScheduled.Remove(designator);
                        }
                    }
                    else
                    {
                        ClearReplacementRoutingContext(context);
                    }
                }
                else
                {
                    // Ordinary routing drops every scheduled entry for the same cabling assembly.
                    // It also drops entries with a snapshot root for which
                    // PathService.IsUnderOrSame holds against the cabling assembly's full path, so
                    // the same snapshot is not routed again.
                    foreach (var designator in changesScheduled
                        .Where(pair => pair.Value.CablingAssembly ==
                            context.CablingAssembly ||
                            (pair.Value.RoutingSnapshotRoot != null &&
                                context.CablingAssembly != null &&
                                PathService.IsUnderOrSame(
                                    context.CablingAssembly.FullPath,
                                    pair.Value.RoutingSnapshotRoot)))
                        .Select(pair => pair.Key)
                        .ToList())
                    {
                        changesScheduled.Remove(designator);
                    }
                }
            }
        }

    }
}
