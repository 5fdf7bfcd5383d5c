/*
 * Finishes fan-out twists whose routing was put off. For each deferred cable designator it first
 * checks that the jacket and per-wire cables are still the unrouted items whose ids were captured
 * earlier. It then assigns each wire end to its conductor at the connector coordinate systems,
 * routes the jacket, and routes each wire's breakout to an anchor on the jacket. Between stages it
 * regenerates the assembly and looks cables up again by name. A designator moves from deferred to
 * completed only when the structure dump, cable state and logical ends all agree with the incoming
 * data; any mismatch or exception stops the whole run with false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness;
using CreoApp.CreoHost;
using Connector = Melnotro.Designer.Mechatronic.Contracts.Harness.Connector;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign
{
    public static partial class DelayedRouting
    {
        /// <summary>
        /// Returns true only after every deferred designator has been completed, and also when
        /// there are none. The first failing designator returns false at once, so it and any later
        /// ones stay in DeferredFreshFanoutTwists, while earlier successes stay completed.
        /// </summary>
        private static bool FinalizeDeferredFreshFanoutTwists(
            DelayedChangesApplicationContext context,
            ProAssembly assembly,
            ProHarness harness,
            Dictionary<string, ProConnector> paths)
        {
            // Loops over a snapshot because a success removes the designator from the collection
            // being enumerated.
            foreach (string designator in context.DeferredFreshFanoutTwists.ToList())
            {
                // Declared outside the try so the finally block can dispose every selection and
                // anchor made for this designator, whether the attempt ends with success, false or
                // an exception.
                var breakouts = new List<FreshFanoutBreakout>();
                Dictionary<string, ProModelitem> anchors = null;
                try
                {
                    // Single throws when no parent or more than one parent matches the designator.
                    // The catch below turns that into false.
                    Melnotro.Designer.Mechatronic.Contracts.Harness.Cable incomingCable = GetFreshTwistParentsForCs0(context.IncomingData, context.IsFreshNewCreoAsmHarness)
                        .Single(candidate => string.Equals(candidate.Designator, designator, StringComparison.OrdinalIgnoreCase));
                    // Re-evaluates the deferral decision against the current incoming data. A
                    // cable that no longer qualifies aborts the run rather than being skipped.
                    if (!ShouldDeferFreshFanoutTwist(context.IncomingData, true, false, incomingCable))
                    {
                        return false;
                    }

                    string parentName = RemapObjectName(designator, context.ObjectNameMap);
                    // The family is the jacket name first, then one "parent:wire" name per
                    // incoming wire. For example, cable W1 with wires A and B gives [W1, W1:A,
                    // W1:B]. The fixed order lets actualCables[0] below be the jacket.
                    List<string> expectedFamilyNames = new[] { parentName }
                        .Concat(incomingCable.Wires.Select(wire => parentName + ":" + ChangeDetectionHelper.CorrectNameForCreo(wire.Designator)))
                        .ToList();
                    List<ProCable> actualCables = expectedFamilyNames
                        .Select(familyName => harness.Cables.Single(cable => string.Equals(cable.Name, familyName, StringComparison.OrdinalIgnoreCase)))
                        .ToList();
                    foreach (ProCable actualCable in actualCables)
                    {
                        // Each family cable must still carry the model item id captured when it
                        // was deferred. A missing entry or a changed id means the cable was
                        // recreated or replaced, so the run aborts.
                        if (!context.DeferredFreshFanoutIds.TryGetValue(actualCable.Name, out int capturedModelitemId)
                            || capturedModelitemId != actualCable.ModelItemId)
                        {
                            return false;
                        }

                        // The native dump is written into a 64 KiB buffer, and its capacity is
                        // passed as the size limit.
                        var shellStructure = new StringBuilder(65536);
                        int shellReadCode = ReadTwistStructureNative(assembly.Handle, actualCable.Handle, shellStructure, shellStructure.Capacity);
                        string shellDump = shellStructure.ToString();
                        // Either marker string counts as "no locations yet"; any other locations
                        // text fails the preflight.
                        bool currentLocationsEmpty = shellDump.Contains("LOCATIONS code=-4 sizeCode=-4 count=-1")
                            || shellDump.Contains("LOCATIONS code=0 sizeCode=0 count=0");
                        // A read error, existing locations or an END_TYPE parameter means the
                        // cable is already routed or in an unexpected state.
                        if (shellReadCode != 0 || !currentLocationsEmpty || shellDump.Contains("PARAM name='END_TYPE'"))
                        {
                            return false;
                        }
                    }
                    ProCable parentCable = actualCables[0];
                    // Conductor order comes from the jacket as Creo holds it, with names corrected
                    // the same way as incoming wire designators so the two can be compared.
                    List<string> expectedConductorOrder = parentCable.WiresInOrdetOfConductors
                        .Select(wire => ChangeDetectionHelper.CorrectNameForCreo(wire))
                        .ToList();
                    // The jacket must have exactly one conductor per incoming wire and no repeated
                    // names under case-insensitive comparison. Otherwise the conductor numbers
                    // found below would be ambiguous.
                    if (expectedConductorOrder.Count != incomingCable.Wires.Count
                        || expectedConductorOrder.Distinct(StringComparer.OrdinalIgnoreCase).Count() != expectedConductorOrder.Count)
                    {
                        return false;
                    }
                    // Stores the resolved CS0 endpoint of both jacket ends for
                    // GetFreshJacketAnchors. If From and To are the same connector name, ignoring
                    // case, Add throws and the attempt fails.
                    var replacementEndpoints = new Dictionary<string, ReplacementRoutingEndpoint>(StringComparer.OrdinalIgnoreCase);
                    foreach (string connectorName in new[] { incomingCable.DesignatorFrom, incomingCable.DesignatorTo })
                    {
                        // paths must hold an entry for each end connector; a missing key throws
                        // and is caught as failure.
                        using (ProSelection unitEndpoint = ResolveConnectorSelectionForCoordinateSystem(
                            assembly, RemapConnectorName(connectorName, context.ConnectorNameMap), "CS0", paths[connectorName], parentName,
                            "JACKET_PREFLIGHT"))
                        {
                            ReplacementRoutingEndpoint endpoint = ReadReplacementRoutingEndpoint(unitEndpoint);
                            if (!ReplacementRoutingEndpointMatches(
                                endpoint, endpoint, assembly.Handle, paths[connectorName].ToArray(), "CS0"))
                            {
                                return false;
                            }
                            replacementEndpoints.Add(connectorName, endpoint);
                        }
                    }

                    foreach (Wire wire in incomingCable.Wires)
                    {
                        // Conductor ids are 1-based positions in the jacket order. For order [A,
                        // B, C], wire B gets 2. A name not found gives -1 + 1 = 0, which the next
                        // check rejects.
                        int expectedCs = expectedConductorOrder.FindIndex(member => string.Equals(member, ChangeDetectionHelper.CorrectNameForCreo(wire.Designator), StringComparison.OrdinalIgnoreCase)) + 1;
                        if (expectedCs <= 0)
                        {
                            return false;
                        }

                        // Each wire gives two ends. Each tuple holds the connector at that end,
                        // its pin, and the connector at the opposite end, which is used to pick
                        // the jacket anchor.
                        foreach (var end in new[]
                        {
                            Tuple.Create(wire.DesignatorFrom, wire.PinFrom, wire.DesignatorTo),
                            Tuple.Create(wire.DesignatorTo, wire.PinTo, wire.DesignatorFrom)
                        })
                        {
                            // The coordinate system for an end is the CS of the matching pin on
                            // the matching incoming connector. Single throws when the connector or
                            // pin is missing or duplicated.
                            string coordinate = context.IncomingData.Connectors.Single(connector => string.Equals(connector.Designator, end.Item1, StringComparison.OrdinalIgnoreCase))
                                .Pins.Single(pin => string.Equals(pin.ID, end.Item2, StringComparison.OrdinalIgnoreCase)).CS;
                            var breakout = new FreshFanoutBreakout
                            {
                                WireName = parentName + ":" + ChangeDetectionHelper.CorrectNameForCreo(wire.Designator),
                                ConductorId = expectedCs,
                                ConnectorName = end.Item1,
                                Coordinate = coordinate,
                                Anchor = GetFreshFanoutAnchor(incomingCable, end.Item1, end.Item3),
                                Connector = paths[end.Item1]
                            };
                            // Added before its selection is resolved so the finally block disposes
                            // the selection even if a later check in this loop fails.
                            breakouts.Add(breakout);
                            breakout.Selection = ResolveConnectorSelectionForCoordinateSystem(
                                assembly, RemapConnectorName(end.Item1, context.ConnectorNameMap), coordinate, breakout.Connector, breakout.WireName,
                                "BREAKOUT_PREFLIGHT");
                            ReplacementRoutingEndpoint endpoint = ReadReplacementRoutingEndpoint(breakout.Selection);
                            if (!ReplacementRoutingEndpointMatches(
                                endpoint, endpoint, assembly.Handle, breakout.Connector.ToArray(), coordinate))
                            {
                                return false;
                            }
                            // In this first pass every end is checked with the flag false. No call
                            // passes true until every end of every wire has resolved and returned
                            // 0.
                            if (breakout.Connector.EnsureCablingPinAssignment(
                                assembly, parentName, expectedCs, coordinate, false, out bool ignored) != 0)
                            {
                                return false;
                            }
                        }
                    }

                    // Second pass over all breakouts, now calling with the flag true. Any non-zero
                    // code aborts.
                    foreach (FreshFanoutBreakout breakout in breakouts)
                    {
                        if (breakout.Connector.EnsureCablingPinAssignment(
                            assembly, parentName, breakout.ConductorId, breakout.Coordinate,
                            true, out bool ignored) != 0)
                        {
                            return false;
                        }
                    }
                    // Regenerates so the pin assignments show up on the cables' logical ends,
                    // which are checked next.
                    assembly.Regenerate();

                    foreach (FreshFanoutBreakout breakout in breakouts)
                    {
                        // Each wire cable must have one of its two logical ends on the breakout's
                        // connector and coordinate before any geometry is routed.
                        ProCable cableBeforeUnits = harness.Cables.Single(cable => string.Equals(cable.Name, breakout.WireName, StringComparison.OrdinalIgnoreCase));
                        using (ProSelection end1 = cableBeforeUnits.LogicalEnd1)
                        using (ProSelection end2 = cableBeforeUnits.LogicalEnd2)
                        {
                            if (!LogicalEndpointMatches(ReadLogicalEndpoint(end1), breakout.ConnectorName, breakout.Coordinate)
                                && !LogicalEndpointMatches(ReadLogicalEndpoint(end2), breakout.ConnectorName, breakout.Coordinate))
                            {
                                return false;
                            }
                        }
                    }

                    List<string> createdTwistCs0Names = new List<string>();
                    var createdConnectorTerminals = new Dictionary<string, List<string>>();
                    // Routes only the jacket (routeFinalizedTwistParent true,
                    // routeFreshTwistConductors false), with fresh collections for created items.
                    // The wire breakouts are routed separately below.
                    if (!Route(
                        assembly, context.IncomingData, incomingCable,
                        new Dictionary<string, ProModelitem>(), createdTwistCs0Names, createdConnectorTerminals,
                        harness, context.HarnessComponentPath, assembly, assembly, paths, context.CablingDataAssembly ?? assembly,
                        context.ConnectorNameMap, context.NonPhysicalRoutingNodeDatumNames,
                        new HashSet<string>(), null,
                        context.ObjectNameMap, routeFinalizedTwistParent: true, routeFreshTwistConductors: false))
                    {
                        return false;
                    }
                    assembly.Regenerate();
                    // The jacket is looked up again after regeneration instead of reusing the
                    // earlier ProCable.
                    parentCable = harness.Cables.Single(cable => string.Equals(cable.Name, parentName, StringComparison.OrdinalIgnoreCase));
                    // The anchors are taken from the routed jacket and the endpoints stored
                    // earlier. They are keyed by the values GetFreshFanoutAnchor produced for each
                    // breakout; a missing key throws and is caught as failure.
                    anchors = GetFreshJacketAnchors(assembly, parentCable, paths, replacementEndpoints);
                    foreach (FreshFanoutBreakout breakout in breakouts)
                    {
                        ProCable breakoutCable = harness.Cables.Single(cable =>
                            string.Equals(cable.Name, breakout.WireName, StringComparison.OrdinalIgnoreCase));
                        // Each wire is routed on its own as a one-cable array, from its connector
                        // coordinate to its jacket anchor.
                        ProArray breakoutTwist = new List<ProCable> { breakoutCable }.ToProArray();
                        IntPtr breakoutTwistHandle = breakoutTwist.Handle;
                        // The inner finally frees the native array even on an early return. If the
                        // release fails, the exception it throws is caught by the outer catch and
                        // becomes false.
                        try
                        {
                        using (ProSelection anchor = new ProSelection(anchors[breakout.Anchor], null))
                        using (ProRouting routing = ProRouting.Start(assembly, breakoutTwist))
                        {
                            if (routing == null)
                            {
                                return false;
                            }

                            int breakoutTerminalCode = routing.RouteThroughtLocationCode(routing.CreateLocationReference(
                                ProCablelocationType.PRO_LOC_CONNECTOR, breakout.Selection, true));
                            // The anchor leg is attempted only when the connector leg succeeded.
                            // int.MinValue is a non-zero placeholder, so a failed first leg still
                            // fails the check below.
                            int jacketTerminalCode = breakoutTerminalCode == 0
                                ? routing.RouteThroughtLocationCode(routing.CreateLocationReference(
                                    ProCablelocationType.PRO_LOC_LOC, anchor, true))
                                : int.MinValue;
                            // Short-circuiting means End is called only when both legs returned 0.
                            bool terminalsEnded = jacketTerminalCode == 0 && routing.End();
                            if (breakoutTerminalCode != 0 || jacketTerminalCode != 0 || !terminalsEnded)
                            {
                                return false;
                            }
                        }
                        }
                        finally
                        {
                            if (FreeReplacementLocationArray(ref breakoutTwistHandle) != 0)
                            {
                                throw new InformationMessageException("Cannot release Fresh breakout cable array.");
                            }
                        }
                        // Regenerates after each breakout so the next one is routed against the
                        // updated assembly.
                        assembly.Regenerate();
                    }
                    parentCable = harness.Cables.Single(cable => string.Equals(cable.Name, parentName, StringComparison.OrdinalIgnoreCase));
                    // The jacket must map to CS0 at both end connectors. Its used CS0 ids are kept
                    // to compare with each conductor's ids.
                    if (!VerifyMappedFreshFanoutCable(
                        context, assembly, paths, parentCable,
                        new[]
                        {
                            Tuple.Create(incomingCable.DesignatorFrom, "CS0"),
                            Tuple.Create(incomingCable.DesignatorTo, "CS0")
                        },
                        out HashSet<int> parentUsedCs0Ids))
                    {
                        return false;
                    }
                    foreach (string familyName in expectedFamilyNames)
                    {
                        ProCable participant = harness.Cables.Single(item => string.Equals(item.Name, familyName, StringComparison.OrdinalIgnoreCase));
                        // Every family cable must read back with status 0 and exactly one endpoint
                        // marker, and keep its captured id. Its length must be finite and
                        // positive. In the location bitmask bit 1 must be set and bits 0 and 2–9
                        // clear: 2 passes, while 3 or 0 fail. Higher bits are not checked.
                        if (Creo12ConnectorDesignator.ReadReplacementCableState(participant, out double completedLength, out int completedLocations, out int completedEndpointMarkers) != 0
                            || completedEndpointMarkers != 1
                            || participant.ModelItemId != context.DeferredFreshFanoutIds[familyName]
                            || double.IsNaN(completedLength) || double.IsInfinity(completedLength) || completedLength <= 0.0
                            || (completedLocations & (1 << 1)) == 0
                            || (completedLocations & (1 << 0 | 1 << 2 | 1 << 3 | 1 << 4 | 1 << 5 | 1 << 6 | 1 << 7 | 1 << 8 | 1 << 9)) != 0)
                        {
                            return false;
                        }
                    }
                    foreach (Wire wire in incomingCable.Wires)
                    {
                        ProCable conductorParticipant = harness.Cables.Single(cable =>
                            string.Equals(cable.Name, parentName + ":" + ChangeDetectionHelper.CorrectNameForCreo(wire.Designator), StringComparison.OrdinalIgnoreCase));
                        if (!VerifyMappedFreshFanoutCable(
                            context, assembly, paths, conductorParticipant,
                            new[]
                            {
                                Tuple.Create(wire.DesignatorFrom, wire.PinFrom),
                                Tuple.Create(wire.DesignatorTo, wire.PinTo)
                            },
                            out HashSet<int> conductorUsedCs0Ids))
                        {
                            return false;
                        }
                        // Each conductor must share at least two used CS0 ids with the jacket.
                        if (parentUsedCs0Ids.Intersect(conductorUsedCs0Ids).Count() < 2)
                        {
                            return false;
                        }
                    }
                    // The logical-end check is repeated after routing to confirm that routing did
                    // not move any breakout off its connector coordinate.
                    foreach (FreshFanoutBreakout breakout in breakouts)
                    {
                        ProCable breakoutCable = harness.Cables.Single(cable => string.Equals(cable.Name, breakout.WireName, StringComparison.OrdinalIgnoreCase));
                        using (ProSelection end1 = breakoutCable.LogicalEnd1)
                        using (ProSelection end2 = breakoutCable.LogicalEnd2)
                        {
                            if (!LogicalEndpointMatches(ReadLogicalEndpoint(end1), breakout.ConnectorName, breakout.Coordinate)
                                && !LogicalEndpointMatches(ReadLogicalEndpoint(end2), breakout.ConnectorName, breakout.Coordinate))
                            {
                                return false;
                            }
                        }
                    }

                    var finalOriginRoute = new StringBuilder(65536);
                    if (ReadTwistStructureNative(assembly.Handle, parentCable.Handle, finalOriginRoute, finalOriginRoute.Capacity) != 0)
                    {
                        return false;
                    }
                    // Keeps only the END_TYPE parameter rows from the jacket's final structure
                    // dump. Before routing the preflight required that no such row existed.
                    List<string> endRows = finalOriginRoute.ToString().Split('\n')
                        .Where(line => line.StartsWith("PARAM name='END_TYPE'", StringComparison.Ordinal))
                        .ToList();
                    var incomingEnds = new[]
                    {
                        Tuple.Create(incomingCable.DesignatorFrom, "FROM"),
                        Tuple.Create(incomingCable.DesignatorTo, "TO")
                    };
                    // Exactly two end rows must exist. Each incoming end must match one row
                    // carrying its remapped reference designator, entry port CS0 and direction
                    // FROM or TO, compared case-insensitively only for the designator.
                    if (endRows.Count != incomingEnds.Length
                        || incomingEnds.Any(end => !endRows.Any(row => row.IndexOf("[REF_DES type=51 value='" +
                                RemapConnectorName(end.Item1, context.ConnectorNameMap) + "']", StringComparison.OrdinalIgnoreCase) >= 0
                            && row.Contains("[ENTRY_PORT type=51 value='CS0']")
                            && row.Contains("[DIRECTION type=51 value='" + end.Item2 + "']"))))
                    {
                        return false;
                    }
                    // Moving the designator only at this point keeps any partly finished twist in
                    // the deferred set.
                    context.CompletedFreshFanoutTwists.Add(designator);
                    context.DeferredFreshFanoutTwists.Remove(designator);
                }
                catch (Exception)
                {
                    // Any exception, including Single mismatches and missing dictionary keys, ends
                    // the whole run with false.
                    return false;
                }
                finally
                {
                    // Runs on success, failure and exception alike. It releases breakout
                    // selections, skipping those never resolved, and the anchor model items of
                    // this designator.
                    foreach (FreshFanoutBreakout breakout in breakouts)
                    {
                        breakout.Selection?.Dispose();
                    }
                    if (anchors != null)
                    {
                        foreach (ProModelitem anchor in anchors.Values)
                        {
                            anchor.Dispose();
                        }
                    }
                }
            }

            // Reached only when every snapshotted designator completed.
            return true;
        }
    }
}
