/*
 * Works out bundle segment lengths from CREO harness geometry and holds the nested state types
 * used by the harness design service. UpdateLengthUsingLocations finds the segment's start and end
 * connection points and walks every harness cable routed through the segment. For each one it
 * places both ends from connector coordinate systems, connection point positions or named datum
 * points, and asks the cable for the length between them. It stores the shortest positive length
 * after GeometryTransformService converts it. For wires created in a new assembly,
 * TryGetNewCreoAsmWireStateForCable and ResolveNewCreoAsmLogicalObjectName turn physical CREO
 * names into logical names and per-wire state, which can replace endpoint designators or supply a
 * connector-to-connector wire length directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;

using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Design.Harness;
using CreoApp.CreoHost;
using NLog;



namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
    internal partial class HarnessDesignService : IHarnessDesignService, IApplicationSpecific, IDeferredHarnessApplyCompletion
    {
        /// <summary>
        /// Static, so all instances of the service share one registry; keys ignore case, so "J1"
        /// and "j1" reach the same entry.
        /// </summary>
        private static readonly Dictionary<string, ConnectorPathEntry> connectorPathRegistry = new Dictionary<string, ConnectorPathEntry>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Harness design whose UsesAssemblyStructure is always true; JsonIgnore keeps that
        /// computed flag out of JSON output.
        /// </summary>
        private sealed class CreoAsmHarnessDesign : HarnessDesign, ICreoAsmHarnessDesign
        {
            [Newtonsoft.Json.JsonIgnore]
            public bool UsesAssemblyStructure => true;
        }

        private sealed class ConnectorPathEntry
        {
            public string ReferenceDesignator { get; set; }
            public string PhysicalModelName { get; set; }
            public string LogicalConnectorName { get; set; }
            public string RootAssemblyName { get; set; }
            public int ComponentId { get; set; }
            /// <summary>
            /// These three codes start at int.MinValue rather than 0, so an entry that was never
            /// given a code can be told apart from one set to 0.
            /// </summary>
            public int DesignationCode { get; set; } = int.MinValue;
            public int IsConnectorBefore { get; set; } = int.MinValue;
            public int IsConnectorAfter { get; set; } = int.MinValue;
            public int[] MemberIds { get; set; }
            public ProConnector ConnectorPath { get; set; }
        }

        /// <summary>
        /// Carries the naming, member ids and connector path of an entry, without its component id
        /// or the three integer codes.
        /// </summary>
        private sealed class ConnectorPathSnapshot
        {
            public string ReferenceDesignator { get; set; }
            public string PhysicalModelName { get; set; }
            public string LogicalConnectorName { get; set; }
            public string RootAssemblyName { get; set; }
            public int[] MemberIds { get; set; }
            public ProConnector ConnectorPath { get; set; }
        }

        private sealed class CablingDataMappingResult
        {
            /// <summary>
            /// Shared instance with no reference designators, so ManualMappingRequired is false.
            /// </summary>
            public static readonly CablingDataMappingResult Empty = new CablingDataMappingResult(Enumerable.Empty<string>());

            public CablingDataMappingResult(IEnumerable<string> manualMappingRefDes)
            {
                // A null input gives an empty list, and designators that differ only in case
                // collapse to the first one seen, e.g. ["X1","x1","X2"] becomes ["X1","X2"].
                ManualMappingRefDes = (manualMappingRefDes?.Distinct(StringComparer.OrdinalIgnoreCase).ToList() ?? new List<string>());
            }

            public IReadOnlyList<string> ManualMappingRefDes { get; }

            public bool ManualMappingRequired => ManualMappingRefDes.Any();
        }

        /// <summary>
        /// State of a wire created in a new CREO assembly; UpdateLengthUsingLocations reads
        /// DesignatorFrom and DesignatorTo from it in place of the connector designators CREO
        /// reports.
        /// </summary>
        private sealed class NewCreoAsmWireState
        {
            public string Designator { get; set; }
            public string ParentCableDesignator { get; set; }
            public string DesignatorFrom { get; set; }
            public string PinFrom { get; set; }
            public string DesignatorTo { get; set; }
            public string PinTo { get; set; }
            public int ConductorIndex { get; set; }
            public Parameters Parameters { get; set; }

            /// <summary>
            /// ParentCableDesignator and ConductorIndex are not carried into the Wire; Parameters
            /// go through CloneParameters instead of being assigned as the same reference.
            /// </summary>
            public Wire ToWire()
            {
                return new Wire
                {
                    Designator = Designator,
                    DesignatorFrom = DesignatorFrom,
                    PinFrom = PinFrom,
                    DesignatorTo = DesignatorTo,
                    PinTo = PinTo,
                    Parameters = HarnessDesignService.CloneParameters(Parameters)
                };
            }
        }

        private sealed class NewCreoAsmCableState
        {
            public string Designator { get; set; }
            public CableType Type { get; set; }
            public Parameters Parameters { get; set; }
        }

        /// <summary>
        /// Returns false only when the segment's start or end id matches no connection point;
        /// otherwise returns true, even when no length was found, in which case a warning is added
        /// to warnings. hasLength ends true if any cable gave a length, false if some cable gave
        /// only non-positive lengths, and null if no cable produced a result.
        /// </summary>
        private bool UpdateLengthUsingLocations(ProAssembly assembly, ProHarness harness, BundleSegment bundleSegment, List<ConnectionPoint> connectionPoints, out bool? hasLength, List<string> warnings, IDictionary<string, NewCreoAsmWireState> newCreoAsmWireStates = null, IDictionary<string, string> newCreoAsmLogicalObjectNames = null)
        {
            hasLength = null;
            var startConnectionPoint = connectionPoints.FirstOrDefault(cp => cp.Designator.Equals(bundleSegment.StartCPId, StringComparison.InvariantCultureIgnoreCase));
            var endConnectionPoint = connectionPoints.FirstOrDefault(cp => cp.Designator.Equals(bundleSegment.EndCPId, StringComparison.InvariantCultureIgnoreCase));

            // Leaves the segment, hasLength and warnings untouched.
            if (startConnectionPoint == null || endConnectionPoint == null)
                return false;

            // Used only at the end to convert the chosen CREO length into the stored unit.
            GeometryTransformService geometryTransformService = new GeometryTransformService(harness);
            List<double> lengths = new List<double>();
            foreach (var cable in harness.Cables)
            {
                // Conductor names look like "cable:conductor", so the first part is the parent
                // cable; a wire name with no colon is kept whole, e.g. "C2:3" gives "C2" and "W5"
                // gives "W5".
                string[] extremities = cable.Name.Split(':');
                string logicalCableName = ResolveNewCreoAsmLogicalObjectName(extremities[0], newCreoAsmLogicalObjectNames);
                // A wire counts only if its logical name is in WireIds, and a cable or conductor
                // only if its parent cable name is in CableIds. Cables of any other type always
                // pass. For example, conductor "C2:3" is measured when CableIds holds "C2".
                if ((cable.Type != ProCableType.PRO_CABLETYPE_WIRE || bundleSegment.WireIds.Any(id => id.Equals(logicalCableName, StringComparison.CurrentCultureIgnoreCase))) &&
                    (cable.Type != ProCableType.PRO_CABLETYPE_CABLE || bundleSegment.CableIds.Any(id => id.Equals(logicalCableName, StringComparison.CurrentCultureIgnoreCase))) &&
                    (cable.Type != ProCableType.PRO_CABLETYPE_CONDUCTOR || bundleSegment.CableIds.Any(id => id.Equals(logicalCableName, StringComparison.CurrentCultureIgnoreCase))))
                {
                    double[] startCoords;
                    double[] endCoords;
                    bool isCpStartComponent = false;
                    bool isCpEndComponent = false;

                    // Looked up before the branch so both the handle-less path and the
                    // coordinate-system path can use the new-wire state.
                    bool hasNewCreoAsmWireState = TryGetNewCreoAsmWireStateForCable(cable, newCreoAsmWireStates, newCreoAsmLogicalObjectNames, out NewCreoAsmWireState newCreoAsmWireState);
                    // At least one logical end lacks a component path handle, so the ends are
                    // placed from the connection points themselves.
                    if (cable.LogicalEnd1?.Asmcomppath?.Handle == null || cable.LogicalEnd2?.Asmcomppath?.Handle == null)
                    {
                        // A new wire whose From and To connectors sit on this segment's two
                        // points, in either direction, adds its full cable length without any
                        // geometry.
                        if (hasNewCreoAsmWireState && this.IsNewCreoAsmConnectorSegmentForWire(startConnectionPoint, endConnectionPoint, newCreoAsmWireState))
                        {
                            hasLength = true;
                            lengths.Add(cable.Length);
                            continue;
                        }

                        // A point carrying components is placed at its connector position and
                        // flagged as a component end; a free point uses its harness coordinates.
                        if (startConnectionPoint.Components.Any())
                        {
                            startCoords = GetConnectionPointPosition(assembly, startConnectionPoint);
                            isCpStartComponent = true;
                        }
                        else
                        {
                            startCoords = GetFreeConnectionPointCoords(harness, startConnectionPoint);
                        }

                        if (endConnectionPoint.Components.Any())
                        {
                            endCoords = GetConnectionPointPosition(assembly, endConnectionPoint);
                            isCpEndComponent = true;
                        }
                        else
                        {
                            endCoords = GetFreeConnectionPointCoords(harness, endConnectionPoint);
                        }

                        if (startCoords == null || endCoords == null)
                        {
                            // This failure is only logged, so the cable is skipped without adding
                            // to the caller's warnings.
                            this.errorHandlingService.Logger.Warn("Cannot find extremities of cable " + cable.Name + ".");
                            continue;
                        }
                    }
                    else
                    {
                        // Wraps each end's component path handle as a ProConnector so its
                        // designator can be matched against the connection point component lists.
                        ProConnector refDesCS1 = cable.LogicalEnd1?.Asmcomppath?.Handle != null ? new ProConnector(cable.LogicalEnd1.Asmcomppath.Handle) : null;
                        ProConnector refDesCS2 = cable.LogicalEnd2?.Asmcomppath?.Handle != null ? new ProConnector(cable.LogicalEnd2.Asmcomppath.Handle) : null;

                        if (refDesCS1 == null || refDesCS2 == null)
                        {
                            this.errorHandlingService.Logger.Warn("Cannot determine length for " + startConnectionPoint.Designator + " - " + endConnectionPoint.Designator +
                            " bundle segment by cable/wire " + cable.Name);
                            continue;
                        }

                        string logicalConnectorNameForCable1 = refDesCS1.Designator;
                        string logicalConnectorNameForCable2 = refDesCS2.Designator;
                        // For a new wire, the state's From and To designators replace the ones
                        // CREO reports for the two ends.
                        if (hasNewCreoAsmWireState)
                        {
                            logicalConnectorNameForCable1 = newCreoAsmWireState.DesignatorFrom;
                            logicalConnectorNameForCable2 = newCreoAsmWireState.DesignatorTo;
                        }

                        // Both ends' coordinate-system positions are read before it is known which
                        // connection point each end belongs to.
                        double[] refDesCS1Coords = GetCSPositionInHarness(assembly, cable.LogicalEnd1);
                        double[] refDesCS2Coords = GetCSPositionInHarness(assembly, cable.LogicalEnd2);

                        bool isCpRefDesCs1Component = startConnectionPoint.Components.Any(c => c.Equals(logicalConnectorNameForCable1, StringComparison.InvariantCultureIgnoreCase));
                        bool isCpRefDesCs2Component = startConnectionPoint.Components.Any(c => c.Equals(logicalConnectorNameForCable2, StringComparison.InvariantCultureIgnoreCase));

                        bool isCsEndRefDesCs1Component = endConnectionPoint.Components.Any(c => c.Equals(logicalConnectorNameForCable1, StringComparison.InvariantCultureIgnoreCase));
                        bool isCsEndRefDesCs2Component = endConnectionPoint.Components.Any(c => c.Equals(logicalConnectorNameForCable2, StringComparison.InvariantCultureIgnoreCase));


                        // A point counts as a component end if either cable end's connector is
                        // listed among its components.
                        isCpStartComponent = isCpRefDesCs1Component || isCpRefDesCs2Component;
                        isCpEndComponent = isCsEndRefDesCs1Component || isCsEndRefDesCs2Component;

                        if (isCpStartComponent)
                        {
                            // When both ends match the start point, end 1 is used here, while the
                            // end point prefers end 2, so a cable with both ends on the same
                            // connector does not give identical start and end coordinates.
                            startCoords = isCpRefDesCs1Component ? refDesCS1Coords : refDesCS2Coords;
                        }
                        // CablePath(ProConnectoor) coord fetching by GetDatumPoint
                        else
                        {
                            // A point without a matching connector is placed at the harness datum
                            // point whose name equals its designator, using that feature's first
                            // point geometry.
                            ProFeature cpFeature = harness.DatumPoints.FirstOrDefault(f => f.ModelItemName.Equals(startConnectionPoint.Designator, StringComparison.CurrentCultureIgnoreCase));
                            if (cpFeature == null)
                            {
                                this.errorHandlingService.Logger.Warn("Cannot determine length for " + startConnectionPoint.Designator + " - " + endConnectionPoint.Designator +
                                    " bundle segment by cable/wire " + cable.Name + " due to " + startConnectionPoint.Designator + " missing");
                                continue;
                            }
                            startCoords = cpFeature.GetGeometryItems(ProType.PRO_POINT).FirstOrDefault().ToPointCoords();
                        }

                        if (isCpEndComponent)
                        {
                            endCoords = isCsEndRefDesCs2Component ? refDesCS2Coords : refDesCS1Coords;
                        }
                        // CablePath(ProConnectoor) coord fetching by GetDatumPoint
                        else
                        {
                            ProFeature cpFeature = harness.DatumPoints.FirstOrDefault(f => f.ModelItemName.Equals(endConnectionPoint.Designator, StringComparison.CurrentCultureIgnoreCase));
                            if (cpFeature == null)
                            {
                                this.errorHandlingService.Logger.Warn("Cannot determine length for " + startConnectionPoint.Designator + " - " + endConnectionPoint.Designator +
                                        " bundle segment by cable/wire " + cable.Name + " due to " + endConnectionPoint.Designator + " missing");
                                continue;
                            }
                            endCoords = cpFeature.GetGeometryItems(ProType.PRO_POINT).FirstOrDefault().ToPointCoords();
                        }
                    }

                    // Shared check for both branches before asking the cable for a length.
                    if (startCoords == null || endCoords == null)
                    {
                        this.errorHandlingService.Logger.Warn("Cannot determine length for " + startConnectionPoint.Designator + " - " + endConnectionPoint.Designator +
                            " bundle segment by cable/wire " + cable.Name + " cannot find start and end points");
                        continue;
                    }

                    // The component flags go with each coordinate so GetLengthBetweenLocations
                    // knows which ends came from connectors.
                    double length = cable.GetLengthBetweenLocations(assembly, startCoords, isCpStartComponent, endCoords, isCpEndComponent);

                    if (length <= 0)
                    {
                        // Only sets false when nothing was recorded yet, so an earlier true from
                        // another cable is kept.
                        if (!hasLength.HasValue)
                            hasLength = false;
                        this.errorHandlingService.Logger.Warn("Cannot determine length for " + startConnectionPoint.Designator + " - " + endConnectionPoint.Designator +
                        " bundle segment by cable/wire " + cable.Name);
                    }
                    else
                    {
                        hasLength = true;
                        lengths.Add(length);
                    }
                }
            }
            // The shortest measured cable wins, e.g. lengths 120.5 and 98.2 keep 98.2, which
            // CreoToAdLong converts and the int cast then truncates toward zero.
            if (lengths.Any())
            {
                bundleSegment.Length = (int)geometryTransformService.CreoToAdLong(lengths.Min());
                // CalculatedLength is kept equal to the length just computed.
                bundleSegment.CalculatedLength = bundleSegment.Length;
            }
            else
            {
                // A point with more than one component is described as "Connector (J1, J2)";
                // otherwise its NameForUI is used.
                string startConnectionPointDescription = (startConnectionPoint.Components.Count() > 1) ? "Connector (" + String.Join(", ", startConnectionPoint.Components) + ")" : startConnectionPoint.NameForUI;
                string endConnectionPointDescription = (endConnectionPoint.Components.Count() > 1) ? "Connector (" + String.Join(", ", endConnectionPoint.Components) + ")" : endConnectionPoint.NameForUI;
                // This goes into the caller's warnings, unlike the per-cable messages, which are
                // only logged; the method still returns true.
                warnings.Add("Cannot determine the length for '" + startConnectionPointDescription + " - " + endConnectionPointDescription + "' bundle segment by any cable/wire");
            }

            return true;
        }

        /// <summary>
        /// True when the wire joins the two points in either direction, e.g. a wire From J1 To J2
        /// matches a start point listing J2 and an end point listing J1.
        /// </summary>
        private bool IsNewCreoAsmConnectorSegmentForWire(ConnectionPoint startConnectionPoint, ConnectionPoint endConnectionPoint, NewCreoAsmWireState wireState)
        {
            // Any null argument means no match rather than an exception.
            if (startConnectionPoint == null || endConnectionPoint == null || wireState == null)
                return false;

            bool sameDirection = startConnectionPoint.Components.Any(c => c.Equals(wireState.DesignatorFrom, StringComparison.InvariantCultureIgnoreCase)) &&
                                 endConnectionPoint.Components.Any(c => c.Equals(wireState.DesignatorTo, StringComparison.InvariantCultureIgnoreCase));
            bool reverseDirection = startConnectionPoint.Components.Any(c => c.Equals(wireState.DesignatorTo, StringComparison.InvariantCultureIgnoreCase)) &&
                                    endConnectionPoint.Components.Any(c => c.Equals(wireState.DesignatorFrom, StringComparison.InvariantCultureIgnoreCase));

            return sameDirection || reverseDirection;
        }

        /// <summary>
        /// Resolves a newly created CREO ASM wire from a semantic cable name and conductor index.
        /// </summary>
        /// <param name="cable">The CREO cable or wire node being matched against the newly created local wire set.</param>
        /// <param name="newCreoAsmWireStates">Mapping rules between transient CREO ASM cable names and final local wire states.</param>
        /// <param name="newCreoAsmLogicalObjectNames">Physical-to-logical object name map captured during the newly created ASM save snapshot.</param>
        /// <param name="wireState">Output metadata describing the new local wire that should be used as the effective logical endpoint for this CREO cable.</param>
        /// <returns>True when the cable name is semantically mapped to a newly created local wire.</returns>
        private bool TryGetNewCreoAsmWireStateForCable(ProCable cable, IDictionary<string, NewCreoAsmWireState> newCreoAsmWireStates, IDictionary<string, string> newCreoAsmLogicalObjectNames, out NewCreoAsmWireState wireState)
        {
            wireState = null;
            if (cable == null || newCreoAsmWireStates == null)
                return false;

            // A wire's key is built from no parent cable and the wire's logical name.
            if (cable.Type == ProCableType.PRO_CABLETYPE_WIRE)
            {
                string logicalWireName = ResolveNewCreoAsmLogicalObjectName(cable.Name, newCreoAsmLogicalObjectNames);
                return newCreoAsmWireStates.TryGetValue(MakeNewCreoAsmWireStateKey(null, logicalWireName), out wireState);
            }

            // Only conductor names with exactly two colon-separated parts are looked up, e.g.
            // "C2:3" uses the logical name of "C2" and conductor "3"; any other shape or cable
            // type returns false.
            if (cable.Type == ProCableType.PRO_CABLETYPE_CONDUCTOR)
            {
                string[] extremities = cable.Name.Split(':');
                if (extremities.Length == 2)
                {
                    string logicalCableName = ResolveNewCreoAsmLogicalObjectName(extremities[0], newCreoAsmLogicalObjectNames);
                    return newCreoAsmWireStates.TryGetValue(MakeNewCreoAsmWireStateKey(logicalCableName, extremities[1]), out wireState);
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the mapped logical name when the map has the physical name as a key; a null or
        /// empty name, a null map or a missing key returns the physical name unchanged.
        /// </summary>
        private string ResolveNewCreoAsmLogicalObjectName(string physicalObjectName, IDictionary<string, string> newCreoAsmLogicalObjectNames)
        {
            return string.IsNullOrEmpty(physicalObjectName) || newCreoAsmLogicalObjectNames == null ? physicalObjectName : (newCreoAsmLogicalObjectNames.TryGetValue(physicalObjectName, out string logicalObjectName) ? logicalObjectName : physicalObjectName);
        }

    }
}
