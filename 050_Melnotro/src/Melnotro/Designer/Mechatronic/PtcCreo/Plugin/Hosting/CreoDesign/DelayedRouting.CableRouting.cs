/*
 * Routes one logical cable, or a group of regular multicore cables, through a Creo harness. Route
 * first matches each logical cable to a physical harness cable by its remapped name. Twisted
 * fan-out cables and single-conductor regular cables are then routed conductor by conductor. Other
 * cables open a routing session from the source connector's CS0 system, through via locations, to
 * the destination connector's CS0 system. When that session throws an InformationMessageException,
 * Route tries per-conductor routing and groups failed cables in failedcables by reason. The helper
 * methods resolve a connector's CS0 selection, pick a junction's first resolvable component, and
 * find a location that a set of parent cables share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CreoApp.CreoHost;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Contracts;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;

using Pro = CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign
{
    public static partial class DelayedRouting
    {
        private static bool Route(
            CreoApp.CreoHost.ProAssembly asm,
            IHarnessDesign design,
            Cable cable,
            Dictionary<string, CreoApp.CreoHost.ProModelitem> connectionPointToLocationRef,
            List<string> failedWires,
            Dictionary<string, List<string>> failedcables,
            CreoApp.CreoHost.ProHarness? harness = null,
            CreoApp.CreoHost.ProAsmcomppath? harnessPath = null,
            CreoApp.CreoHost.ProAssembly? cablingAssembly = null,
            CreoApp.CreoHost.ProAssembly? connectorSourceAsm = null,
            Dictionary<string, CreoApp.CreoHost.ProConnector>? physicalConnectorPaths = null,
            CreoApp.CreoHost.ProAssembly? cablingDataAssembly = null,
            Dictionary<string, string>? connectorNameMap = null,
            Dictionary<string, string>? nonPhysicalRoutingNodeDatumNames = null,
            ISet<string>? handledNewCreoAsmWireFallbackCables = null,
            ISet<string>? unmaterializedCableConductors = null,
            Dictionary<string, string>? objectNameMap = null,
            bool routeFinalizedTwistParent = false,
            bool routeFreshTwistConductors = false,
            IList<Cable>? regularMulticoreGroup = null,
            bool routeFinalizedRegularParent = false,
            bool reuseExistingConnectorLocations = false)
        {
            // When no harness is passed, the first harness of the assembly is used. With none at
            // all, the method returns false without adding anything to failedWires or
            // failedcables.
            harness ??= asm.Harnesses.FirstOrDefault();
            if (harness == null)
            {
                return false;
            }

            // The group is used only when it holds more than one cable, so a null or one-element
            // group routes just this cable. For example, a group of three parents routes all three
            // physical cables in one session.
            var cablesToRoute = regularMulticoreGroup != null && regularMulticoreGroup.Count > 1
                ? regularMulticoreGroup
                : new List<Cable> { cable };
            var physicalCablesToRoute = cablesToRoute
                .Select(cableDefinition =>
                {
                    // Logical designators are remapped through objectNameMap and then matched
                    // against harness cable names, ignoring case.
                    var physicalDesignator = RemapObjectName(cableDefinition.Designator, objectNameMap);
                    return harness.Cables.FirstOrDefault(candidate =>
                        candidate.Name.Equals(physicalDesignator, StringComparison.InvariantCultureIgnoreCase));
                })
                .ToList();
            // If any cable in the group has no physical counterpart, the whole route is abandoned
            // with false and no failure is recorded.
            if (physicalCablesToRoute.Any(physicalCable => physicalCable == null))
            {
                return false;
            }

            var physicalCableDesignator = RemapObjectName(cable.Designator, objectNameMap);
            // This is the first matched cable of the group, not necessarily the one for the cable
            // argument. It is used below only to decide whether the physical cable is multicore.
            var physicalCable = physicalCablesToRoute.First()!;
            var creocable = physicalCablesToRoute.ToProArray();
            // The endpoints are computed once and reused by every conductor route, the via lookup
            // and the final location-dictionary update.
            var endPoints = GetOrderedConnectionPoints(
                asm,
                design,
                cable,
                connectorSourceAsm,
                physicalConnectorPaths,
                connectorNameMap);

            // Twisted fan-out branch: it runs only when a fallback set is supplied and this call
            // is not routing a finalized twist parent. Each conductor is routed on its own instead
            // of the parent cable.
            if (handledNewCreoAsmWireFallbackCables != null &&
                cable.Type == CableType.Twisted &&
                (routeFreshTwistConductors || IsFanoutTwist(cable)) &&
                !routeFinalizedTwistParent)
            {
                var anyFailed = false;
                foreach (var conductor in cable.Wires)
                {
                    // Conductor keys join the remapped parent name and the conductor designator
                    // with a colon, e.g. "W1" and "3" give "W1:3".
                    var conductorDesignator = physicalCableDesignator + ":" + conductor.Designator;
                    if (unmaterializedCableConductors != null &&
                        unmaterializedCableConductors.Contains(conductorDesignator))
                    {
                        anyFailed = true;
                        failedWires.Add(conductor.Designator);
                        continue;
                    }

                    // This calls the wire-level Route overload, passing the logical parent
                    // designator and the shared endpoints. Any result other than Routed counts as
                    // a failure here.
                    var conductorResult = Route(
                        asm,
                        design,
                        conductor,
                        connectionPointToLocationRef,
                        cable.Designator,
                        endPoints,
                        harness,
                        harnessPath,
                        cablingAssembly,
                        connectorSourceAsm,
                        physicalConnectorPaths,
                        cablingDataAssembly,
                        connectorNameMap,
                        nonPhysicalRoutingNodeDatumNames,
                        false,
                        objectNameMap,
                        null,
                        null);
                    if (conductorResult != RouteWireResult.Routed)
                    {
                        anyFailed = true;
                        failedWires.Add(conductor.Designator);
                    }
                }

                // A partial success still returns false. Failed conductors stay in failedWires,
                // and the parent is also listed under the fan-out reason below.
                if (!anyFailed)
                {
                    return true;
                }

                // The failure bucket is created on first use, so several cables that fail for the
                // same reason share one list.
                if (!failedcables.TryGetValue("Cannot initialize fan-out twist conductors", out var wirelist))
                {
                    wirelist = new List<string>();
                    failedcables["Cannot initialize fan-out twist conductors"] = wirelist;
                }

                wirelist.Add(cable.Designator);
                return false;
            }

            // Multicore is derived from the physical cable's conductor list. More than one entry
            // skips the per-conductor branch below.
            var multicored = physicalCable.WiresInOrdetOfConductors.Count > 1;
            // Regular per-conductor branch: it needs a fallback set, a cable that is neither
            // parent-routed multicore nor physically multicore, and no finalized regular parent.
            if (handledNewCreoAsmWireFallbackCables != null &&
                cable.Type == CableType.Regular &&
                !IsParentRoutedRegularMulticoreCable(cable) &&
                !multicored &&
                !routeFinalizedRegularParent)
            {
                var anyFailed = false;
                // A fresh local dictionary receives the location references from these conductor
                // routes. It is dropped after the loop, so the shared connectionPointToLocationRef
                // is left untouched.
                var verificationConnectionPoints = new Dictionary<string, ProModelitem>();
                foreach (var conductor in cable.Wires)
                {
                    var conductorDesignator = physicalCableDesignator + ":" + conductor.Designator;
                    if (unmaterializedCableConductors != null &&
                        unmaterializedCableConductors.Contains(conductorDesignator))
                    {
                        anyFailed = true;
                        failedWires.Add(conductor.Designator);
                        continue;
                    }

                    var conductorResult = Route(
                        asm,
                        design,
                        conductor,
                        verificationConnectionPoints,
                        cable.Designator,
                        endPoints,
                        harness,
                        harnessPath,
                        cablingAssembly,
                        connectorSourceAsm,
                        physicalConnectorPaths,
                        cablingDataAssembly,
                        connectorNameMap,
                        nonPhysicalRoutingNodeDatumNames,
                        false,
                        objectNameMap,
                        null,
                        null);
                    if (conductorResult != RouteWireResult.Routed)
                    {
                        anyFailed = true;
                        failedWires.Add(conductor.Designator);
                    }
                }
                // As in the twist branch, one failed conductor makes the whole cable fail under
                // the fixed reason below.
                if (!anyFailed)
                {
                    return true;
                }

                if (!failedcables.TryGetValue("Cannot initialize cable conductors", out var wirelist))
                {
                    wirelist = new List<string>();
                    failedcables["Cannot initialize cable conductors"] = wirelist;
                }
                wirelist.Add(cable.Designator);
                return false;
            }

            // Assembly components are listed once and searched for both the source and destination
            // connectors.
            var components = GetAssemblyComponents(asm);
            var from = RemapConnectorName(cable.DesignatorFrom, connectorNameMap);
            var to = RemapConnectorName(cable.DesignatorTo, connectorNameMap);
            // The session runs in the cabling assembly when one is given, otherwise in the top
            // assembly.
            var routingAssembly = cablingAssembly ?? asm;
            try
            {
                // The using block disposes the session when the block ends, including when one of
                // the exceptions below is thrown.
                using (var routing = CreoApp.CreoHost.ProRouting.Start(routingAssembly, creocable))
                {
                    // Physical connector paths are preferred when the map is non-empty. Otherwise
                    // connectors come from connectorSourceAsm, falling back to asm.
                    var cablingConnectorCandidates = physicalConnectorPaths is {Count: > 0}
                        ? (IEnumerable<ProConnector>)physicalConnectorPaths.Values
                        : (connectorSourceAsm ?? asm).Connectors;
                    var connector1 = ResolveConnector(from, cablingConnectorCandidates, physicalConnectorPaths);
                    if (connector1 == null)
                    {
                        // The text of each InformationMessageException thrown here becomes the
                        // failedcables key in the catch block.
                        throw new InformationMessageException("Cannot find the source connector");
                    }
                    LogRoutingConnectorMap(from, connector1, cablingDataAssembly);

                    // A connector belongs to the component whose ModelItemId equals the first
                    // element of the connector's path array.
                    var component1 = components.FirstOrDefault(c => c.ModelItemId == connector1.ToArray()[0]);

                    if (component1 == null)
                    {
                        throw new InformationMessageException("Cannot find the component for source connector");
                    }

                    var inspector2 = new AssemblyInspector(component1.ComponentModel);
                    // The source component must own a coordinate-system feature named exactly
                    // "CS0"; this comparison is case-sensitive.
                    var feature1 = inspector2.GetFeatures().FirstOrDefault(f =>
                        f.FeatureType == (int)ProFeatureType.PRO_FEAT_CSYS && f.ModelItemName == "CS0");

                    if (feature1 == null)
                    {
                        throw new InformationMessageException("Cannot find the source point");
                    }

                    var item1 = component1.ComponentModel.GetModelItemByName(ProType.PRO_CSYS, "CS0");
                    // The selection pairs the CS0 item with the connector path, so the location is
                    // placed at that connector's instance.
                    var location1 = new CreoApp.CreoHost.ProSelection(item1, connector1);
                    location1.Highlight(1);

                    var connector2 = ResolveConnector(to, cablingConnectorCandidates, physicalConnectorPaths);
                    if (connector2 == null)
                    {
                        throw new InformationMessageException("Cannot find the destination connector");
                    }
                    LogRoutingConnectorMap(to, connector2, cablingDataAssembly);

                    // The destination is resolved the same way as the source, with its own
                    // exception messages.
                    var component2 = components.FirstOrDefault(c => c.ModelItemId == connector2.ToArray()[0]);
                    if (component2 == null)
                    {
                        throw new InformationMessageException("Cannot find the component for destination connector");
                    }

                    var inspector3 = new AssemblyInspector(component2.ComponentModel);
                    var feature2 = inspector3.GetFeatures().FirstOrDefault(f =>
                        f.FeatureType == (int)ProFeatureType.PRO_FEAT_CSYS && f.ModelItemName == "CS0");

                    if (feature2 == null)
                    {
                        throw new InformationMessageException("Cannot find the destination point");
                    }

                    var item2 = component2.ComponentModel.GetModelItemByName(ProType.PRO_CSYS, "CS0");
                    var location2 = new CreoApp.CreoHost.ProSelection(item2, connector2);
                    location2.Highlight(1);
                    // Existing connector locations are reused only for regular cables, when the
                    // flag is set and a fallback set is supplied. Otherwise new connector location
                    // references are created.
                    var reuseExistingConnectorRefs = reuseExistingConnectorLocations &&
                                                    handledNewCreoAsmWireFallbackCables != null &&
                                                    cable.Type == CableType.Regular;

                    var location1Ref = reuseExistingConnectorRefs
                        ? CreateExistingConnectorLocationReference(
                            routing,
                            harness,
                            cable.Designator,
                            "source",
                            location1)
                        : routing.CreateLocationReference(ProCablelocationType.PRO_LOC_CONNECTOR, location1, true);
                    var location2Ref = reuseExistingConnectorRefs
                        ? CreateExistingConnectorLocationReference(
                            routing,
                            harness,
                            cable.Designator,
                            "target",
                            location2)
                        : routing.CreateLocationReference(ProCablelocationType.PRO_LOC_CONNECTOR, location2, true);

                    // Via locations come from the shared connection-point map and the ordered
                    // endpoints. A null result only logs a warning, and the cable is then routed
                    // straight from source to destination.
                    var via = GetLocationsForConnectionPoints(
                        asm,
                        design,
                        harness,
                        routing,
                        cable.Designator,
                        connectionPointToLocationRef,
                        endPoints,
                        harnessPath,
                        connectorSourceAsm,
                        physicalConnectorPaths,
                        connectorNameMap);

                    if (via == null)
                    {
                        MechatronicAddin.ErrorHandlingService.LogWarning(
                            $"Cannot find locations for connection points for cable '{cable.Designator}'");
                    }

                    // Locations are added in order: source, each via in sequence, then
                    // destination. A missing source or destination aborts the session, while a
                    // failed via is only logged.
                    if (!routing.RouteThroughtLocation(location1Ref))
                    {
                        throw new InformationMessageException($"Cannot add source location for cable '{cable.Designator}'");
                    }

                    if (via != null)
                    {
                        foreach (var connectionPoint in via)
                        {
                            if (!routing.RouteThroughtLocation(connectionPoint))
                            {
                                MechatronicAddin.ErrorHandlingService.LogWarning($"Failed to add a location while routing cable '{cable.Designator}'");
                            }
                        }
                    }

                    if (!routing.RouteThroughtLocation(location2Ref))
                    {
                        throw new InformationMessageException(
                            $"Unable to add destination location for cable '{cable.Designator}'");
                    }
                }

                // This runs after the session block has ended and the routing session has been
                // disposed. It records each routed cable's locations in the same map that
                // GetLocationsForConnectionPoints reads.
                foreach (var routedCable in physicalCablesToRoute)
                {
                    UpdateConnectionPointToLocationDictionary(
                        asm,
                        routedCable,
                        endPoints,
                        connectionPointToLocationRef);
                }
            }
            catch (InformationMessageException e)
            {
                // Conductor fallback is allowed only with a fallback set, and not for
                // parent-routed multicore cables or finalized twist or regular parents.
                var canRouteHiddenConductors = handledNewCreoAsmWireFallbackCables != null &&
                                               !IsParentRoutedRegularMulticoreCable(cable) &&
                                               !routeFinalizedTwistParent &&
                                               !routeFinalizedRegularParent;
                if (canRouteHiddenConductors)
                {
                    // Success is judged by whether failedWires grew. Here only a Failed result
                    // counts, unlike the earlier branches that reject any result other than
                    // Routed. For example, four conductors with one Failed add one entry, so the
                    // cable is not marked handled.
                    var oldFailureCount = failedWires.Count;
                    foreach (var conductor in cable.Wires)
                    {
                        var conductorDesignator = physicalCableDesignator + ":" + conductor.Designator;
                        if (unmaterializedCableConductors != null &&
                            unmaterializedCableConductors.Contains(conductorDesignator))
                        {
                            // Unmaterialized conductors are not routed here and count as failures
                            // in this fallback.
                            failedWires.Add(conductor.Designator);
                            continue;
                        }

                        if (Route(
                                asm,
                                design,
                                conductor,
                                connectionPointToLocationRef,
                                cable.Designator,
                                endPoints,
                                harness,
                                harnessPath,
                                cablingAssembly,
                                connectorSourceAsm,
                                physicalConnectorPaths,
                                cablingDataAssembly,
                                connectorNameMap,
                                nonPhysicalRoutingNodeDatumNames,
                                false,
                                objectNameMap,
                                null,
                                null) ==
                            RouteWireResult.Failed)
                        {
                            failedWires.Add(conductor.Designator);
                        }
                    }

                    if (failedWires.Count == oldFailureCount)
                    {
                        // A fully rerouted cable is marked handled and returns true, without being
                        // added to failedcables.
                        handledNewCreoAsmWireFallbackCables.Add(cable.Designator);
                        return true;
                    }
                }

                // The exception message is the bucket key, and every cable of the group is listed
                // under it, not just the cable argument.
                if (!failedcables.TryGetValue(e.Message, out var wirelist))
                {
                    wirelist = new List<string>();
                    failedcables[e.Message] = wirelist;
                }

                foreach (var groupCable in cablesToRoute)
                {
                    wirelist.Add(groupCable.Designator);
                }

                // Group failures log every parent designator. A single cable instead logs that its
                // wires are routed in its place.
                if (cablesToRoute.Count > 1)
                {
                    MechatronicAddin.ErrorHandlingService.LogWarning(
                        $"[RegularMulticoreGroupRouting] parents=[{string.Join(",", cablesToRoute.Select(groupCable => groupCable.Designator))}], result=Failed, reason='{e.Message}'.");
                }
                else
                {
                    MechatronicAddin.ErrorHandlingService.LogWarning(
                        $"Adding cable wires instead of failed cable '{cable.Designator}'");
                }

                // Without a fallback set, every conductor is routed here with no unmaterialized
                // check, even after the per-conductor attempt is skipped.
                if (handledNewCreoAsmWireFallbackCables == null)
                {
                    foreach (var conductor in cable.Wires)
                    {
                        if (Route(
                                asm,
                                design,
                                conductor,
                                connectionPointToLocationRef,
                                cable.Designator,
                                endPoints,
                                harness,
                                harnessPath,
                                cablingAssembly,
                                connectorSourceAsm,
                                physicalConnectorPaths,
                                cablingDataAssembly,
                                connectorNameMap,
                                nonPhysicalRoutingNodeDatumNames,
                                false,
                                objectNameMap,
                                null,
                                null) ==
                            RouteWireResult.Failed)
                        {
                            failedWires.Add(conductor.Designator);
                        }
                    }
                }

                // With a fallback set the failed cable returns false. Without one, execution falls
                // through to true, with the failures already recorded in failedcables and
                // failedWires.
                if (handledNewCreoAsmWireFallbackCables != null)
                {
                    return false;
                }
            }

            // True covers a completed session, and also the failure path when no fallback set was
            // supplied.
            return true;
        }

        /// <summary>
        /// Builds the CS0 selection for a named connector. The remapped name is tried first, then
        /// the raw logical name. Null is returned when the connector, its owning component or a CS0
        /// coordinate-system feature is missing; the feature match here ignores case.
        /// </summary>
        private static CreoApp.CreoHost.ProSelection? GetConnectorCs0Selection(
            CreoApp.CreoHost.ProAssembly cablingAssembly,
            string? logicalConnectorName,
            Dictionary<string, CreoApp.CreoHost.ProConnector>? physicalConnectorPaths,
            Dictionary<string, string>? connectorNameMap)
        {
            var remappedName = RemapConnectorName(logicalConnectorName, connectorNameMap);
            var candidates = physicalConnectorPaths is {Count: > 0}
                ? (IEnumerable<ProConnector>)physicalConnectorPaths.Values
                : cablingAssembly.Connectors;
            var connector = ResolveConnector(remappedName, candidates, physicalConnectorPaths) ??
                            ResolveConnector(logicalConnectorName, candidates, physicalConnectorPaths);
            if (connector == null)
            {
                return null;
            }

            var component = GetAssemblyComponents(cablingAssembly)
                .FirstOrDefault(candidate => candidate.ModelItemId == connector.ToArray()[0]);
            if (component == null)
            {
                return null;
            }

            var feature = new AssemblyInspector(component.ComponentModel).GetFeatures().FirstOrDefault(feature =>
                feature.FeatureType == (int)ProFeatureType.PRO_FEAT_CSYS &&
                string.Equals(feature.ModelItemName, "CS0", StringComparison.OrdinalIgnoreCase));
            if (feature == null)
            {
                return null;
            }

            return new CreoApp.CreoHost.ProSelection(
                component.ComponentModel.GetModelItemByName(ProType.PRO_CSYS, "CS0"),
                connector);
        }

        /// <summary>
        /// Returns the CS0 selection of the first component designator of the junction that
        /// resolves. A null junction point or an empty component list yields null.
        /// </summary>
        private static CreoApp.CreoHost.ProSelection? GetSharedJunctionSelection(
            CreoApp.CreoHost.ProAssembly cablingAssembly,
            ConnectionPoint? junctionPoint,
            Dictionary<string, CreoApp.CreoHost.ProConnector>? physicalConnectorPaths,
            Dictionary<string, string>? connectorNameMap)
        {
            foreach (var componentDesignator in junctionPoint?.Components ?? new List<string>())
            {
                var selection = GetConnectorCs0Selection(
                    cablingAssembly,
                    componentDesignator,
                    physicalConnectorPaths,
                    connectorNameMap);
                if (selection != null)
                {
                    return selection;
                }
            }

            return null;
        }

        /// <summary>
        /// Searches the physical cable's locations from last to first for one whose cables include
        /// every expected parent name, ignoring case. Cables with fewer than two locations give
        /// null. For example, with expected {A, B}, where location 3 holds only A and location 2
        /// holds A, B and C, the item at location 2 is returned.
        /// </summary>
        private static CreoApp.CreoHost.ProModelitem? GetCommittedSharedJunctionLocation(
            CreoApp.CreoHost.ProAssembly cablingAssembly,
            CreoApp.CreoHost.ProCable physicalCable,
            ISet<string> expectedParentNames)
        {
            var locations = physicalCable?.Locations;
            if (locations == null || locations.Count < 2)
            {
                return null;
            }

            for (var locationIndex = locations.Count - 1; locationIndex >= 0; locationIndex--)
            {
                var cablesOnLocation = locations
                    .GetCables(cablingAssembly, locationIndex)
                    ?.Select(cable => cable.Name)
                    .Where(name => !string.IsNullOrEmpty(name))
                    .ToHashSet(StringComparer.OrdinalIgnoreCase);
                // A location whose cable list cannot be read is skipped. An empty expected set
                // matches the last readable location.
                if (cablesOnLocation == null || !expectedParentNames.All(cablesOnLocation.Contains))
                {
                    continue;
                }

                return locations.GetProModelitem(locationIndex);
            }

            return null;
        }
    }
}
