/*
 * Routes one harness wire or cable through the Creo routing API. Route finds the harness cable by
 * its remapped name and turns the wire's two ends into location references with
 * CreateEndpointLocation. It then routes from the FROM end, through intermediate connection-point
 * locations, to the TO end. The intermediate points come from GetOrderedConnectionPoints, which
 * walks the bundle segments that carry the cable from one end's connection points toward the
 * other's. Each endpoint resolves either to a pin coordinate system on a Creo connector or, for
 * bundle and inline connectors, to a harness datum point. After a successful route, the shared
 * connectionPointToLocationRef map is refreshed from the cable's interior locations, and a missing
 * cable is reported as deferred when an endpoint connector has no cabling ports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CreoApp.CreoHost;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
using NLog;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign
{
    public static partial class DelayedRouting
    {
        /// <summary>
        /// Picks the coordinate system named coordinateName, searching first the physical connector
        /// systems (only when preferPhysicalConnectorCsys is set), then the connector's own
        /// systems, then the physical ones as a fallback. Returns null when the connector is null
        /// or no name matches. Any selection found pairs the matched item with the connector, and
        /// the first match in a list wins.
        /// </summary>
        private static ProSelection ResolveConnectorSelectionForCoordinateSystem(ProAssembly asm, string connectorName, string coordinateName,
            ProConnector connector, string wireDesignator, string endpointLabel, bool preferPhysicalConnectorCsys = false)
        {
            if (connector == null)
                return null;

            List<ProGeometryItem> assemblyCoordinateSystems = connector.CoordinateSystems;
            List<ProModelitem> physicalCoordinateSystems =
                GetPhysicalConnectorCoordinateSystems(asm, connectorName, connector, out ProAssemblyComponent physicalComponent, out ProModel physicalModel);

            if (preferPhysicalConnectorCsys)
            {
                ProModelitem physicalCs = physicalCoordinateSystems.FirstOrDefault(c => CoordinateSystemNameMatches(c.ModelItemName, coordinateName));
                if (physicalCs != null)
                    return new ProSelection(physicalCs, connector);
            }

            ProGeometryItem assemblyCs = assemblyCoordinateSystems.FirstOrDefault(c => CoordinateSystemNameMatches(c.ModelItemName, coordinateName));

            if (assemblyCs != null)
                return new ProSelection(assemblyCs, connector);

            ProModelitem connectorCs = physicalCoordinateSystems.FirstOrDefault(c => CoordinateSystemNameMatches(c.ModelItemName, coordinateName));

            if (connectorCs != null)
            {
                return new ProSelection(connectorCs, connector);
            }

            return null;
        }

        /// <summary>
        /// Returns the intermediate connection points a link passes between its two ends, in walk
        /// order. The list is empty when either end's connector cannot be resolved or either end
        /// has no connection points. It is also empty when no bundle-segment walk reaches the far
        /// end with at least one point collected.
        /// </summary>
        static List<ConnectionPoint> GetOrderedConnectionPoints(ProAssembly asm, IHarnessDesign design, HarnessLink link, ProAssembly connectorSourceAsm = null, Dictionary<string, ProConnector> physicalConnectorPaths = null, Dictionary<string, string> connectorNameMap = null)
        {
            List<ConnectionPoint> cpList = new List<ConnectionPoint>();
            // The assembly connector list is read only when no physical path map is supplied or
            // the map is empty.
            IEnumerable<ProConnector> asmConnectors = physicalConnectorPaths != null && physicalConnectorPaths.Count > 0
                ? null
                : (connectorSourceAsm ?? asm).Connectors;
            // These two results are used only by the null check below: a route is attempted only
            // when both link ends resolve to a connector after name remapping.
            ProConnector connectorTo = ResolveConnector(RemapConnectorName(link.DesignatorFrom, connectorNameMap), asmConnectors, physicalConnectorPaths);
            ProConnector connectorFrom = ResolveConnector(RemapConnectorName(link.DesignatorTo, connectorNameMap), asmConnectors, physicalConnectorPaths);
            if (connectorFrom == null || connectorTo == null)
                return cpList;

            // Each end's connection points are matched on the logical, unremapped designators,
            // ignoring case in the current culture.
            IEnumerable<ConnectionPoint> cpsForConnectorFrom = design.ConnectionPoints.Where(c => c.Components.Any(cc => cc.Equals(link.DesignatorFrom, StringComparison.CurrentCultureIgnoreCase)));
            IEnumerable<ConnectionPoint> cpsForConnectorTo = design.ConnectionPoints.Where(c => c.Components.Any(cc => cc.Equals(link.DesignatorTo, StringComparison.CurrentCultureIgnoreCase)));

            if (!cpsForConnectorTo.Any() || !cpsForConnectorFrom.Any())
                return cpList;


            // A connection point whose components are all bundle or inline connectors, or that has
            // no components, counts as a routing guide and can be added to the result.
            List<string> inlineConnectorIds = design.Connectors.Where(c => c.Type == ConnectorType.Bundle || c.Type == ConnectorType.InlineRegular).Select(c => c.Designator).ToList();
            // Segments lacking either end id are dropped because the walk needs both ends to step
            // across a segment.
            List<BundleSegment> segments = (design.BundleSegments ?? new List<BundleSegment>()).Where(segment => !string.IsNullOrEmpty(segment.StartCPId) && !string.IsNullOrEmpty(segment.EndCPId)).ToList();

            // Every start/end pair is tried, returning on the first that yields a route. A walk
            // whose first segment already touches cpEnd collects nothing, so the search moves on
            // to the next pair.
            foreach (var cpstart in cpsForConnectorFrom)
            {
                foreach (var cpEnd in cpsForConnectorTo)
                {
                    // find correct sequence of bundle segments for the link/cable
                    BundleSegment matchingSegment = segments.FirstOrDefault(b => (
                            string.Equals(b.StartCPId, cpstart.Designator, StringComparison.OrdinalIgnoreCase) || string.Equals(b.EndCPId, cpstart.Designator, StringComparison.OrdinalIgnoreCase))
                            && SegmentContainsCable(b, link.Designator)
                            );
                    if (matchingSegment != null)
                    {
                        //When we have the first matching segment, we check the neighbors with finish the sequence
                        var currentCpId = cpstart.Designator;
                        // route holds the segments already walked so the next-segment lookup never
                        // reuses one, which ends the walk within as many steps as there are
                        // segments.
                        var route = new List<BundleSegment>() { matchingSegment };
                        // Example: with segments S1(A,B) and S2(B,C), cpstart A and cpEnd C, the
                        // walk takes S1 and moves currentCpId to B. B is added if it is a guide
                        // point, then S2 is found and touches C, so the loop stops with cpList
                        // [B]. This end test compares ids case-sensitively, while the segment
                        // lookups ignore case.
                        while (matchingSegment != null && (matchingSegment.StartCPId != cpEnd.Designator && matchingSegment.EndCPId != cpEnd.Designator))
                        {
                            //swap currentCpId if it was the end of the segment (the order is from start to end)
                            if (currentCpId == matchingSegment.StartCPId)
                                currentCpId = matchingSegment.EndCPId;
                            else
                                currentCpId = matchingSegment.StartCPId;
                            //check if the currentCpId is a regular connection point, not a bundle segment
                            var matchingCP = design.ConnectionPoints.FirstOrDefault(c => c.Designator == currentCpId);
                            // Stepping onto an id with no matching connection point adds nothing,
                            // but the walk still continues from that id.
                            if (matchingCP != null)
                            {
                                //add wire guide (the wire may be be already created for this connector)
                                if (!matchingCP.Components.Any(cid => !inlineConnectorIds.Contains(cid)))
                                    cpList.Add(matchingCP);
                            }

                            //next wire guide
                            matchingSegment = segments.FirstOrDefault(b => !route.Contains(b) && (string.Equals(b.StartCPId, currentCpId, StringComparison.OrdinalIgnoreCase) || string.Equals(b.EndCPId, currentCpId, StringComparison.OrdinalIgnoreCase)) && SegmentContainsCable(b, link.Designator));
                            // A null is appended when no next segment exists, and the loop
                            // condition then stops the walk.
                            route.Add(matchingSegment);
                        }

                        // A walk that ran out of segments before reaching cpEnd is not a route.
                        if (matchingSegment == null)
                            cpList.Clear();

                        // cpList is empty at the start of every pair: a walk that reaches cpEnd
                        // with points returns them, and a walk that fails clears them.
                        if (cpList.Any())
                        {
                            return cpList; //exit when we found the route
                        }
                    }
                }
            }
            // Reaching this line means no pair produced a route, so the list is empty.
            return cpList;
        }

        /// <summary>
        /// Uses the caller's harness path when one is given. Otherwise it builds a one-level path
        /// from asm to the first component from GetAssemblyComponents whose model name equals the
        /// harness's (case-sensitive), or returns null.
        /// </summary>
        private static ProAsmcomppath ResolveHarnessPath(ProAssembly asm, ProHarness harness, ProAsmcomppath harnessPath)
        {
            if (harnessPath != null)
                return harnessPath;

            var component = GetAssemblyComponents(asm)
                .FirstOrDefault(c => c.ComponentModel.ModelName == harness.ModelName);
            if (component == null)
                return null;

            return new ProAsmcomppath(asm, new[] { component.ModelItemId });
        }

        /// <summary>
        /// Builds a routing location reference for one wire end and returns IntPtr.Zero on any
        /// failure. endpointKind and endpointTarget describe what was tried, starting as "missing"
        /// and the logical designator. A connector found under creoName is used first, at the pin's
        /// coordinate system. Otherwise, a bundle or inline logical connector listed in
        /// nonPhysicalRoutingNodeDatumNames is routed at the first point of the harness datum
        /// feature with that name.
        /// </summary>
        static nint CreateEndpointLocation(ProAssembly asm, IHarnessDesign design, ProHarness harness, ProAsmcomppath harnessPath, ProRouting routing, string wireDesignator, string endpointLabel, string logicalDesignator, string creoName, string pinName,
            IEnumerable<ProConnector> asmConnectors, Dictionary<string, ProConnector> physicalConnectorPaths, Dictionary<string, string> nonPhysicalRoutingNodeDatumNames,
            out string endpointKind, out string endpointTarget, Action<ProSelection> captureEndpoint = null)
        {
            endpointKind = "missing";
            endpointTarget = logicalDesignator;

            Connector logicalConnector = design.Connectors.FirstOrDefault(c =>
                c.Designator.Equals(logicalDesignator, StringComparison.InvariantCultureIgnoreCase));

            ProConnector asmConnector = ResolveConnector(creoName, asmConnectors, physicalConnectorPaths);
            if (asmConnector != null)
            {
                endpointKind = "physical connector";
                endpointTarget = creoName;

                // The coordinate system name comes from the logical connector's pin whose ID
                // matches pinName. A missing logical connector, pin or CS returns zero, with
                // endpointKind already set to physical connector.
                string pinCoordinateName = logicalConnector?.Pins.FirstOrDefault(p => p.ID.Equals(pinName, StringComparison.InvariantCultureIgnoreCase))?.CS;
                if (pinCoordinateName == null)
                    return IntPtr.Zero;

                // Physical coordinate systems are searched first only when a non-empty physical
                // path map is in use.
                bool preferPhysicalConnectorCsys = physicalConnectorPaths != null && physicalConnectorPaths.Count > 0;
                ProSelection sel = ResolveConnectorSelectionForCoordinateSystem(asm, creoName, pinCoordinateName, asmConnector, wireDesignator, endpointLabel, preferPhysicalConnectorCsys);
                if (sel == null)
                    return IntPtr.Zero;

                // The capture callback receives the selection before the location is created, and
                // only connector endpoints reach it; datum-point endpoints never call it.
                sel.Highlight(1);
                captureEndpoint?.Invoke(sel);
                return routing.CreateLocationReference(ProCablelocationType.PRO_LOC_CONNECTOR, sel, true);
            }

            string datumName = null;
            // A logical connector of any other type, or one without an entry in the datum name
            // map, falls through to the zero result.
            if (logicalConnector != null &&
                (logicalConnector.Type == ConnectorType.Bundle || logicalConnector.Type == ConnectorType.InlineRegular) &&
                nonPhysicalRoutingNodeDatumNames != null &&
                nonPhysicalRoutingNodeDatumNames.TryGetValue(logicalDesignator, out datumName))
            {
                ProFeature feature = harness.DatumPoints.FirstOrDefault(p => p.ModelItemName.Equals(datumName, StringComparison.CurrentCultureIgnoreCase));
                if (feature == null)
                    return IntPtr.Zero;

                ProGeometryItem point = feature.GetGeometryItems(ProType.PRO_POINT).FirstOrDefault();
                ProAsmcomppath resolvedHarnessPath = ResolveHarnessPath(asm, harness, harnessPath);
                // The harness path must resolve even when the selection below does not use it.
                if (point == null || resolvedHarnessPath == null)
                    return IntPtr.Zero;

                endpointKind = $"non-physical {logicalConnector.Type}";
                endpointTarget = datumName;
                // Any non-null physical path map, even an empty one, makes the point selection
                // path-less; otherwise the point is selected through the harness path.
                ProSelection sel = physicalConnectorPaths != null
                    ? new ProSelection(point)
                    : new ProSelection(point, resolvedHarnessPath);
                sel.Highlight(1);
                return routing.CreateLocationReference(ProCablelocationType.PRO_LOC_POINT, sel, true);
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// Routes one wire and reports Routed, Deferred or Failed. With cableId set, the cable name
        /// is remapped and the wire name kept; otherwise the wire name is remapped. The harness
        /// cable looked up is cable:wire or the wire name alone, so cableId C1 and wire W3 look for
        /// C1:W3, with C1 possibly remapped.
        /// </summary>
        static RouteWireResult Route(ProAssembly asm, IHarnessDesign design, Wire wire, Dictionary<string, ProModelitem> connectionPointToLocationRef, string cableId=null, List<ConnectionPoint> connectionPointsToUse = null, ProHarness harness = null, ProAsmcomppath harnessPath = null, ProAssembly cablingAssembly = null, ProAssembly connectorSourceAsm = null, Dictionary<string, ProConnector> physicalConnectorPaths = null, ProAssembly cablingDataAssembly = null, Dictionary<string, string> connectorNameMap = null, Dictionary<string, string> nonPhysicalRoutingNodeDatumNames = null, bool deferWhenEndpointMappingMissing = false, Dictionary<string, string> objectNameMap = null, Action<ProCable, ReplacementRoutingEndpoint, ReplacementRoutingEndpoint> capturePhysicalRoute = null, Action beforeRoutingStart = null)
        {
            string cableName = cableId == null ? null : RemapObjectName(cableId, objectNameMap);
            string wireName = cableId == null ? RemapObjectName(wire.Designator, objectNameMap) : wire.Designator;
            string wiredesignator = cableName == null ? wireName : cableName + ":" + wireName;
            string fromCreoName = RemapConnectorName(wire.DesignatorFrom, connectorNameMap);
            string toCreoName = RemapConnectorName(wire.DesignatorTo, connectorNameMap);
            // Without an explicit harness, the first harness of asm is used; an assembly with no
            // harness fails at once.
            harness = harness ?? asm.Harnesses.FirstOrDefault();
            if (harness == null)
                return RouteWireResult.Failed;

            ProAssembly cablingAssemblyForRouting = cablingAssembly ?? asm;

            // A non-empty physical path map replaces the assembly's connector list as the source
            // of endpoint connectors and turns on connector-map logging for both ends.
            bool cableFromLoadedPhysicalMembers = physicalConnectorPaths != null && physicalConnectorPaths.Count > 0;
            IEnumerable<ProConnector> asmConnectors = cableFromLoadedPhysicalMembers
                ? (IEnumerable<ProConnector>)physicalConnectorPaths.Values
                : (connectorSourceAsm ?? asm).Connectors;
            if (cableFromLoadedPhysicalMembers)
            {
                ProConnector diagFromConnector = ResolveConnector(fromCreoName, asmConnectors, physicalConnectorPaths);
                ProConnector diagToConnector = ResolveConnector(toCreoName, asmConnectors, physicalConnectorPaths);
                LogRoutingConnectorMap(fromCreoName, diagFromConnector, cablingDataAssembly);
                LogRoutingConnectorMap(toCreoName, diagToConnector, cablingDataAssembly);
            }

            var z = harness.Cables.FirstOrDefault(c => c.Name.Equals(wiredesignator, System.StringComparison.InvariantCultureIgnoreCase));
            if (z == null)
            {
                // A missing cable becomes Deferred only when deferral is requested and an endpoint
                // lacks cabling ports; the list of missing mappings itself is discarded.
                if (deferWhenEndpointMappingMissing && TryGetMissingMappedEndpoints(fromCreoName, toCreoName, physicalConnectorPaths, cablingDataAssembly, out _))
                    return RouteWireResult.Deferred;

                return RouteWireResult.Failed;
            }

            ProArray aItemsToRoute = new List<ProCable> { z }.ToProArray();
            // Intermediate points are worked out before the routing session opens, with the wire
            // passed in as the link.
            var connectionPoints = connectionPointsToUse ?? GetOrderedConnectionPoints(asm, design, wire, connectorSourceAsm, physicalConnectorPaths, connectorNameMap);
            ReplacementRoutingEndpoint replacementFromEndpoint = null;
            ReplacementRoutingEndpoint replacementToEndpoint = null;

            beforeRoutingStart?.Invoke();

            // The using block disposes the session on every exit, including the early Failed
            // returns.
            using (var routing = ProRouting.Start(cablingAssemblyForRouting, aItemsToRoute))
            {
                if (routing == null) return RouteWireResult.Failed;

                // Both ends become location references before any routing step, so a bad TO end
                // fails the wire before the FROM end is routed through.
                nint fromLocation = CreateEndpointLocation(
                    asm,
                    design,
                    harness,
                    harnessPath,
                    routing,
                    wiredesignator,
                    "FROM",
                    wire.DesignatorFrom,
                    fromCreoName,
                    wire.PinFrom,
                    asmConnectors,
                    physicalConnectorPaths,
                    nonPhysicalRoutingNodeDatumNames,
                    out string fromEndpointKind,
                    out string fromEndpointTarget,
                    capturePhysicalRoute == null ? null : (Action<ProSelection>)(selection => replacementFromEndpoint = ReadReplacementRoutingEndpoint(selection)));
                if (fromLocation == IntPtr.Zero)
                    return RouteWireResult.Failed;

                nint toLocation = CreateEndpointLocation(
                    asm,
                    design,
                    harness,
                    harnessPath,
                    routing,
                    wiredesignator,
                    "TO",
                    wire.DesignatorTo,
                    toCreoName,
                    wire.PinTo,
                    asmConnectors,
                    physicalConnectorPaths,
                    nonPhysicalRoutingNodeDatumNames,
                    out string toEndpointKind,
                    out string toEndpointTarget,
                    capturePhysicalRoute == null ? null : (Action<ProSelection>)(selection => replacementToEndpoint = ReadReplacementRoutingEndpoint(selection)));
                if (toLocation == IntPtr.Zero)
                    return RouteWireResult.Failed;

                // Intermediate locations are optional: a null list only logs a warning, and the
                // wire is still routed end to end.
                List<nint> connpoints2 = GetLocationsForConnectionPoints(asm, design, harness, routing, wire.Designator, connectionPointToLocationRef, connectionPoints, harnessPath, connectorSourceAsm, physicalConnectorPaths, connectorNameMap);
                if (connpoints2 == null)
                {
                    MechatronicAddin.ErrorHandlingService.LogWarning($"Cannot find locations for connection points for wire '{wire.Designator}'", default(LogType), null, null, null);
                }

                // Order matters here: the FROM location, then each intermediate location in walk
                // order, then the TO location. A non-zero code at either end fails the wire, while
                // a failed intermediate only logs a warning.
                if (routing.RouteThroughtLocationCode(fromLocation) != 0)
                    return RouteWireResult.Failed;

                if (connpoints2 != null)
                {
                    foreach (nint location in connpoints2)
                    {
                        if (!routing.RouteThroughtLocation(location))
                            MechatronicAddin.ErrorHandlingService.LogWarning($"Failed to add a location while routing wire {wire.Designator}", default(LogType), null, null, null);
                    }
                }
                
                if (routing.RouteThroughtLocationCode(toLocation) != 0)
                    return RouteWireResult.Failed;

                // End is called explicitly only when a physical route is to be captured, and a
                // false result then fails the wire. Otherwise the session closes when the using
                // block disposes it.
                if (capturePhysicalRoute != null && !routing.End())
                    return RouteWireResult.Failed;
            }

            // Reached only when both ends were routed. The location map is refreshed from the
            // cable before capturePhysicalRoute receives the cable and the endpoints read from the
            // FROM and TO selections.
            UpdateConnectionPointToLocationDictionary(asm, z, connectionPoints, connectionPointToLocationRef);
            capturePhysicalRoute?.Invoke(z, replacementFromEndpoint, replacementToEndpoint);
            return RouteWireResult.Routed;
        }

        /// <summary>
        /// Reports whether either endpoint is in the physical path map but has no cabling
        /// coordinate systems in cablingDataAssembly. With no map or no data assembly, nothing is
        /// checked and the result is false.
        /// </summary>
        private static bool TryGetMissingMappedEndpoints(string fromCreoName, string toCreoName, Dictionary<string, ProConnector> physicalConnectorPaths, ProAssembly cablingDataAssembly, out List<string> missingMappings)
        {
            missingMappings = new List<string>();
            if (physicalConnectorPaths == null || cablingDataAssembly == null)
                return false;

            AddMissingMapping(fromCreoName, physicalConnectorPaths, cablingDataAssembly, missingMappings);
            AddMissingMapping(toCreoName, physicalConnectorPaths, cablingDataAssembly, missingMappings);
            return missingMappings.Any();
        }

        private static void AddMissingMapping(string connectorName, Dictionary<string, ProConnector> physicalConnectorPaths, ProAssembly cablingDataAssembly, List<string> missingMappings)
        {
            // Names that are empty or absent from the physical path map are not treated as missing
            // and add nothing.
            if (string.IsNullOrEmpty(connectorName) || !physicalConnectorPaths.TryGetValue(connectorName, out ProConnector pathConnector))
                return;

            bool hasCableMapping = false;
            string mappingDiagnostic;
            try
            {
                // A null port collection counts as zero ports. An exception from the lookup also
                // counts as missing, with the exception type name kept for the diagnostic.
                int portCount = pathConnector.CablingCoordinateSystems(cablingDataAssembly.Handle)?.Count ?? 0;
                hasCableMapping = portCount > 0;
                mappingDiagnostic = $"ports={portCount}";
            }
            catch (Exception ex)
            {
                hasCableMapping = false;
                mappingDiagnostic = $"ports=<{ex.GetType().Name}>";
            }

            // An entry reads like J1(context='X',ports=0) for connector J1 with no ports in a data
            // assembly named X.
            if (!hasCableMapping)
                missingMappings.Add($"{connectorName}(context='{cablingDataAssembly.ModelName}',{mappingDiagnostic})");
        }

        /// <summary>
        /// Maps connection points to the cable's interior location items. Each interior location is
        /// converted to design coordinates with height 0 and matched to the first connection point
        /// for which IsCloseTo with argument 20 holds. The match is stored under that point's
        /// designator, replacing any earlier entry.
        /// </summary>
        private static void UpdateConnectionPointToLocationDictionary(ProAssembly asm, ProCable cableToRoute, List<ConnectionPoint> connectionPoints, Dictionary<string, ProModelitem> connectionPointToLocationRef)
        {
            GeometryTransformService geometryTransformService = new GeometryTransformService(asm);

            //update all the dictionary with newly added wires (as they become available for routing) for the next wires that are connected to the dicionaries
            for (int i = 1; i < cableToRoute.Locations.Count - 1; i++)
            {
                // Indices start at 1 and stop before the last location, skipping the two wire
                // ends; a cable with fewer than three locations updates nothing.
                var geometry = cableToRoute.Locations.GetPoint(i);
                var type= cableToRoute.Locations.GetType(i);
                // Only the first two coordinates are converted, so the match ignores height.
                BoardPoint cplocation = new BoardPoint(geometryTransformService.CreoToAd(geometry[0]), geometryTransformService.CreoToAd(geometry[1]), 0);
                var cp = connectionPoints.FirstOrDefault(cp => cp.Location.IsCloseTo(cplocation, 20));
                if (cp != null)
                {
                    connectionPointToLocationRef[cp.Designator] = cableToRoute.Locations.GetProModelitem(i);
                }
            }
        }
    }
}
