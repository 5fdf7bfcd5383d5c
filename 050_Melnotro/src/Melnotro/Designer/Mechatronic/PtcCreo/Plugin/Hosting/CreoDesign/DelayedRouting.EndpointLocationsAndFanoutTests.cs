/*
 * Builds cable-routing location references for a harness and classifies multicore and twisted
 * cables for fresh fan-out handling. GetLocationsForConnectionPoints walks a cable's connection
 * points. Inline-connector points become point references on a connector coordinate system.
 * Splice-only points become references on an existing cable location or on a harness datum point.
 * The other methods compare cable and wire endpoint pairs case-insensitively, and
 * ShouldDeferFreshFanoutTwist builds on GetFreshTwistParentsForCs0, which returns nothing unless
 * some design cable passes IsParentRoutedRegularMulticoreCable.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using CreoApp.CreoHost;
using System;
using System.Collections.Generic;
using System.Linq;

using static CreoApp.CreoHost.MechatronicAddin;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign
{
    public static partial class DelayedRouting
    {
        /// <summary>
        /// Returns one routing location handle per resolvable connection point, in connectionPoints
        /// order. Points that cannot be resolved are skipped, so the list can be shorter than the
        /// input. A missing inline connector or connector coordinate system makes the whole result
        /// null.
        /// </summary>
        private static List<nint> GetLocationsForConnectionPoints(ProAssembly asm, IHarnessDesign design, ProHarness harness, ProRouting routing,
            string cableDesignator, Dictionary<string, ProModelitem> connectionPointToLocationRef, List<ConnectionPoint> connectionPoints,
            ProAsmcomppath harnessPath = null, ProAssembly connectorSourceAsm = null,
            Dictionary<string, ProConnector> physicalConnectorPaths = null,
            Dictionary<string, string> connectorNameMap = null)
        {
            var harnessDatumsFeatures = harness.DatumPoints;
            var comps = GetAssemblyComponents(asm);
            // Only inline connectors tied to this cable's designator count, so an inline connector
            // belonging to another cable does not trigger the connector case.
            var inlineConnectorIds = design.Connectors
                .Where(c => c.Type == ConnectorType.Inline && c.InlineWiresDesignator == cableDesignator)
                .Select(c => c.Designator).ToList();
            var spliceIds = design.Connectors
                .Where(c => c.Type == ConnectorType.Splice)
                .Select(c => c.Designator).ToList();

            var locationRefs = new List<nint>();

            foreach (var cp in connectionPoints)
            {
                // A point with any non-splice component takes the connector case. A point whose
                // components are all splices, or that has no components at all, falls to the
                // design-point case, because Any on an empty list is false.
                if (cp.Components.Any(cid => !spliceIds.Contains(cid)))
                {
                    //connector case
                    var inlineConnectorId = cp.Components.FirstOrDefault(cid => inlineConnectorIds.Contains(cid));

                    // When no component is one of this cable's inline connectors, the point adds
                    // nothing and no warning is logged.
                    if (inlineConnectorId != null)
                    {
                        // A non-empty physical connector map takes precedence over assembly
                        // connectors. An empty map is treated like a null one.
                        var sourceConnectors = physicalConnectorPaths != null && physicalConnectorPaths.Count > 0
                            ? (IEnumerable<ProConnector>)physicalConnectorPaths.Values
                            : (connectorSourceAsm ?? asm).Connectors;
                        var connector = ResolveConnector(RemapConnectorName(inlineConnectorId, connectorNameMap), sourceConnectors, physicalConnectorPaths);

                        if (connector == null)
                        {
                            MechatronicAddin.ErrorHandlingService.LogWarning($"Cannot find connector '{inlineConnectorId}'");
                            // Returning null drops any references already created for earlier
                            // points and tells the caller the cable cannot be routed.
                            return null;
                        }
                        else
                        {
                            ProModelitem routingRefCs = null;
                            var connectorModelName = RemapConnectorName(inlineConnectorId, connectorNameMap);
                            if (physicalConnectorPaths != null && physicalConnectorPaths.Count > 0)
                            {
                                // The physical mirror's coordinate system is tried first only when
                                // a non-empty physical map was supplied.
                                routingRefCs = GetPhysicalConnectorCoordinateSystems(
                                    asm, connectorModelName, connector,
                                    out _, out _).FirstOrDefault();
                            }

                            // Fall back to the live connector ref when the parent-owned physical mirror does not expose a usable CS.
                            routingRefCs ??= connector.CoordinateSystems.FirstOrDefault();
                            // Third attempt: the physical lookup runs again even when no physical
                            // map was given, before giving up.
                            if (routingRefCs == null)
                            {
                                routingRefCs = GetPhysicalConnectorCoordinateSystems(
                                    asm, connectorModelName, connector,
                                    out _, out _).FirstOrDefault();
                                if (routingRefCs == null)
                                {
                                    MechatronicAddin.ErrorHandlingService.LogWarning($"Cannot find coordinate system for connector '{connector.Designator}'");
                                    return null;
                                }
                            }

                            // The selection pairs the chosen coordinate system with the connector,
                            // and the point reference is built from that selection.
                            var routingRef = new ProSelection(routingRefCs, connector);
                            routingRef.Highlight(1);
                            var locationRef = routing.CreateLocationReference(ProCablelocationType.PRO_LOC_POINT, routingRef, true);
                            locationRefs.Add(locationRef);
                        }
                    }
                }
                else
                {
                    //design point case
                    var path = harnessPath;
                    // Without an explicit harness path, the first assembly component whose model
                    // name equals the harness model name supplies a one-level path.
                    if (path == null)
                    {
                        var baseComp = comps.FirstOrDefault(c => c.ComponentModel.ModelName == harness.ModelName);
                        if (baseComp != null)
                        {
                            path = new ProAsmcomppath(asm, [baseComp.ModelItemId]);
                        }
                    }
                    if (path == null)
                    {
                        MechatronicAddin.ErrorHandlingService.LogWarning($"Cannot resolve harness component path while routing '{cableDesignator}'");
                        continue;
                    }
                    // An already known location for this point takes priority over a datum point.
                    // Its item id is reused on the harness as a cable location, giving a
                    // location-on-location reference.
                    if (connectionPointToLocationRef.TryGetValue(cp.Designator, out var ownerless))
                    {
                        var ownerSel = new ProModelitem(harness.Handle, ProType.PRO_CABLE_LOCATION,
                            ownerless.ModelItemId);
                        // This test and the one at the datum branch check only for null, so an
                        // empty physical map still selects without a component path, unlike the
                        // non-empty test used for connectors.
                        var ownerSelection = physicalConnectorPaths != null
                            ? new ProSelection(ownerSel, null)
                            : new ProSelection(ownerSel, path);
                        ownerSelection.Highlight(1);
                        var feat = routing.CreateLocationReference(ProCablelocationType.PRO_LOC_LOC,
                            ownerSelection, true);
                        locationRefs.Add(feat);
                        continue;
                    }
                    // Datum names are matched with current-culture ignore-case comparison, unlike
                    // the ordinal comparisons used elsewhere in this class.
                    var datum = harnessDatumsFeatures.FirstOrDefault(c => c.ModelItemName.Equals(cp.Designator, StringComparison.CurrentCultureIgnoreCase));
                    if (datum == null)
                    {
                        MechatronicAddin.ErrorHandlingService.LogWarning($"Failed to add a location while routing '{cableDesignator}'");
                        continue;
                    }

                    // Only the first point geometry of the datum feature is used.
                    var point = datum.GetGeometryItems(ProType.PRO_POINT).FirstOrDefault();
                    if (point == null)
                    {
                        MechatronicAddin.ErrorHandlingService.LogWarning($"Failed to add a location while routing '{cableDesignator}'");
                        continue;
                    }

                    var adaptedSelection = physicalConnectorPaths != null
                        ? new ProSelection(point, null)
                        : new ProSelection(point, path);
                    var datumLoc = routing.CreateLocationReference(ProCablelocationType.PRO_LOC_POINT, adaptedSelection, true);
                    locationRefs.Add(datumLoc);
                }
            }

            return locationRefs;
        }

        private static List<ProAssemblyComponent> GetAssemblyComponents(ProAssembly asm)
        {
            // Only features whose type equals this constant are converted to components, and they
            // keep the order returned by GetFeatures.
            const int componentFeatureType = 1000;
            var inspector = new AssemblyInspector(asm);
            var comps = new List<ProAssemblyComponent>();
            foreach (var feat in inspector.GetFeatures().Where(f => f.FeatureType == componentFeatureType))
            {
                comps.Add(ProAssemblyComponent.FromFeature(feat));
            }
            return comps;
        }

        /// <summary>
        /// True for a twisted cable with at least one connected wire whose endpoints differ from
        /// the cable's own pair. A null cable yields false because the null-conditional type check
        /// fails.
        /// </summary>
        private static bool IsFanoutTwist(Cable cable) =>
            cable?.Type == CableType.Twist &&
            cable.Wires.Where(wire => wire.IsConnected).Any(wire =>
                !AreSameConnectorPair(cable.DesignatorFrom, cable.DesignatorTo, wire.DesignatorFrom, wire.DesignatorTo));

        /// <summary>
        /// Example: a Wire-type cable with three wires, two of them connected, gives true. With one
        /// connected wire it gives false.
        /// </summary>
        internal static bool IsParentRoutedRegularMulticoreCable(Cable cable) =>
            cable is { Type: CableType.Wire, Wires: not null } &&
            cable.Wires.Count(wire => wire.IsConnected) > 1;

        /// <summary>
        /// The comparison ignores direction and case, so ("J1","J2") matches ("j2","J1"). Two null
        /// designators compare as equal.
        /// </summary>
        private static bool AreSameConnectorPair(string firstFrom, string firstTo, string secondFrom, string secondTo) =>
            (string.Equals(firstFrom, secondFrom, StringComparison.OrdinalIgnoreCase) &&
             string.Equals(firstTo, secondTo, StringComparison.OrdinalIgnoreCase)) ||
            (string.Equals(firstFrom, secondTo, StringComparison.OrdinalIgnoreCase) &&
             string.Equals(firstTo, secondFrom, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// Like IsFanoutTwist, but it also accepts Wire-type cables and returns false when Wires is
        /// null instead of reaching it.
        /// </summary>
        private static bool HasFanoutFamilyEndpoints(Cable cable) =>
            cable is { Type: CableType.Wire or CableType.Twist, Wires: { } wires } &&
            wires.Any(wire =>
                wire.IsConnected &&
                !AreSameConnectorPair(cable.DesignatorFrom, cable.DesignatorTo, wire.DesignatorFrom, wire.DesignatorTo));

        /// <summary>
        /// IsParentRoutedRegularMulticoreCable already requires Wire type, so the Twist branch of
        /// HasFanoutFamilyEndpoints never makes this true.
        /// </summary>
        internal static bool RequiresFreshFanoutPreservation(bool isFresh, Cable cable) =>
            isFresh &&
            IsParentRoutedRegularMulticoreCable(cable) &&
            HasFanoutFamilyEndpoints(cable);

        /// <summary>
        /// A null design gives an empty cable list and therefore an empty result.
        /// </summary>
        internal static IReadOnlyList<Cable> GetFreshTwistParentsForCs0(IHarnessDesign design, bool isFresh)
        {
            var cables = design?.Cables ?? [];
            // The twist parents are looked up only when the harness is fresh and at least one
            // Wire-type cable has more than one connected wire.
            if (!isFresh || !cables.Any(IsParentRoutedRegularMulticoreCable))
            {
                return [];
            }

            // Designators of the post-mapping replacement cables are collected case-insensitively,
            // and only Twist cables whose designator is in that set are returned.
            var replacementNames = new HashSet<string>(
                GetPostMappingReplacementCables(design).Select(parent => parent.Designator),
                StringComparer.OrdinalIgnoreCase);

            return cables
                .Where(parent =>
                    parent.Type == CableType.Twist &&
                    replacementNames.Contains(parent.Designator))
                .ToList();
        }

        internal static bool ShouldDeferFreshFanoutTwist(
            IHarnessDesign design,
            bool fresh,
            bool finalized,
            Cable cable)
        {
            // Deferral is considered only for a fresh, unfinalized twist cable that appears among
            // the fresh twist parents, matched by designator ignoring case.
            if (!fresh ||
                finalized ||
                cable == null ||
                !GetFreshTwistParentsForCs0(design, fresh).Any(parent =>
                    string.Equals(parent.Designator, cable.Designator, StringComparison.OrdinalIgnoreCase)))
            {
                return false;
            }

            var endpoints = new[] { cable.DesignatorFrom, cable.DesignatorTo };
            // Collects every distinct endpoint designator of the cable and its wires, ignoring
            // case, so each connector is checked once.
            var betaRoots = endpoints.Concat(cable.Wires.SelectMany(wire => new[]
                {
                    wire.DesignatorFrom,
                    wire.DesignatorTo,
                }))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToArray();

            // Deferral requires the cable's two ends to differ and every collected endpoint to
            // name at least one non-virtual design connector. Each wire must also get a non-null
            // anchor from GetFreshFanoutAnchor in both directions, with the two anchors different.
            // A cable with no wires passes the wire test, because All on an empty sequence is
            // true.
            return !string.Equals(endpoints[0], endpoints[1], StringComparison.OrdinalIgnoreCase) &&
                   !betaRoots.Any(root => !design.Connectors.Any(connector =>
                        string.Equals(connector.Designator, root, StringComparison.OrdinalIgnoreCase) &&
                        connector.Type != ConnectorType.Virtual)) &&
                   cable.Wires.All(wire =>
                        GetFreshFanoutAnchor(cable, wire.DesignatorFrom, wire.DesignatorTo) != null &&
                        GetFreshFanoutAnchor(cable, wire.DesignatorTo, wire.DesignatorFrom) != null &&
                        !string.Equals(
                            GetFreshFanoutAnchor(cable, wire.DesignatorFrom, wire.DesignatorTo),
                            GetFreshFanoutAnchor(cable, wire.DesignatorTo, wire.DesignatorFrom),
                            StringComparison.OrdinalIgnoreCase));
        }
    }
}
