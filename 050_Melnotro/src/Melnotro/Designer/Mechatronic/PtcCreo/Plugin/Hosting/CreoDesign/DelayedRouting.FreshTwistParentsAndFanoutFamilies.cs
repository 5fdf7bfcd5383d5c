/*
 * Checks, after delayed routing changes, that freshly created twisted parent cables and multicore
 * fan-out families in a Creo harness match the incoming data, returning false on any mismatch or
 * exception. FinalizeFreshTwistParentCs0 finds each pending parent cable and its per-wire child
 * cables by name and snapshots their lengths and model item ids. It then completes connector end
 * assignments for each wire's conductor part, regenerates the assembly, and re-reads everything to
 * confirm nothing moved or changed identity. VerifyMappedFreshFanoutCable is the shared check: it
 * validates a cable's replacement state, collects routing endpoint references from its location
 * features, and requires every expected connector end to appear among them.
 * TryPreserveMappedFreshFanoutFamilies runs that check on the parent and wire cables of each
 * qualifying family and reports which parents passed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using CreoApp.CreoHost;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign
{
    public static partial class DelayedRouting
    {
        /// <summary>
        /// Returns true only when every pending parent passes all checks, and also when there are
        /// no pending parents. It stops at the first failure, so assignments already made for
        /// earlier parents or wires are left in place.
        /// </summary>
        private static bool FinalizeFreshTwistParentCs0(
            DelayedChangesApplicationContext context,
            ProAssembly assembly,
            ProHarness harness,
            IDictionary<string, ProConnector> connectorPaths)
        {
            foreach (Cable parent in GetFreshTwistParentsForCs0(
                context.IncomingData, context.IsFreshNewCreoAsmHarness))
            {
                // Parents whose designator is already recorded in CompletedFreshFanoutTwists are
                // skipped.
                if (context.CompletedFreshFanoutTwists.Contains(parent.Designator)) continue;

                try
                {
                    // Harness cable names are looked up under the remapped name, not the raw
                    // designator.
                    var parentName = RemapObjectName(parent.Designator, context.ObjectNameMap);
                    var physical = harness.Cables;
                    // Single throws when zero or several cables match case-insensitively; the
                    // catch at the end of the loop turns that into false.
                    var parentCable = physical.Single(item =>
                        string.Equals(item.Name, parentName, StringComparison.OrdinalIgnoreCase));
                    // Index 0 is the parent and index i+1 is the child for wire i, named
                    // "parent:wire". For example, parent "W1" with wires "A" and "B" gives [W1,
                    // W1:A, W1:B]; the loop below relies on this offset.
                    var cables = new List<ProCable> { parentCable }
                        .Concat(parent.Wires.Select(wire => physical.Single(item =>
                            string.Equals(item.Name, parentName + ":" + wire.Designator,
                                StringComparison.OrdinalIgnoreCase))))
                        .ToList();

                    // Snapshot taken before any assignment, keyed by cable name, holding
                    // (ModelItemId, length) for comparison after Regenerate. A duplicate name
                    // makes Add throw, which is caught and returns false.
                    var expectedLengths = new Dictionary<string, Tuple<int, double>>(
                        StringComparer.OrdinalIgnoreCase);
                    foreach (var cable in cables)
                    {
                        double length;
                        int schema;
                        int availability;
                        // A cable is accepted only if the state read returns 0, availability is 1,
                        // the length is finite and positive, the schema has bit value 2 set, and
                        // no bit of mask 1021 is set. The same test appears again after
                        // regeneration and in VerifyMappedFreshFanoutCable.
                        if (Creo12ConnectorDesignator.ReadReplacementCableState(
                                cable, out length, out schema, out availability) != 0
                            || availability != 1
                            || double.IsNaN(length) || double.IsInfinity(length) || length <= 0.0
                            || (schema & 2) == 0
                            || (schema & 1021) != 0)
                            return false;
                        expectedLengths.Add(cable.Name,
                            Tuple.Create(cable.ModelItemId, length));
                    }

                    // Holds ends whose first-pass assignment reported a nonzero logical value;
                    // they are replayed with the flag set to true only after every wire has passed
                    // its first pass.
                    var deferredAssignments = new List<Tuple<ProConnector, int, string>>();
                    // Conductor order comes from the parent cable and is normalized the same way
                    // as wire designators, so that IndexOf can match them.
                    var explicitPartNames = parentCable.WiresInOrdetOfConductors
                        .Select(member => ChangeDetectionHelper
                            .CorrectNameForCreo(member).ToUpperInvariant())
                        .ToList();
                    // Requires a one-to-one mapping: equal counts and no duplicate names, so each
                    // wire resolves to exactly one conductor position.
                    if (explicitPartNames.Count != parent.Wires.Count
                        || explicitPartNames.Distinct().Count() != explicitPartNames.Count)
                        return false;

                    for (var i = 0; i < parent.Wires.Count; i++)
                    {
                        var wire = parent.Wires[i];
                        var wireKey = ChangeDetectionHelper.CorrectNameForCreo(
                            wire.Designator).ToUpperInvariant();
                        // cpart is the 1-based conductor position. With names [A, B] and wire B,
                        // IndexOf gives 1, so cpart is 2; a missing name gives -1 + 1 = 0 and is
                        // rejected.
                        var cpart = explicitPartNames.IndexOf(wireKey) + 1;
                        if (cpart <= 0) return false;

                        HashSet<int> wireLocations;
                        // Each child cable is verified, reading single references, before any of
                        // its ends are assigned.
                        if (!VerifyMappedFreshFanoutCable(
                            context, assembly, connectorPaths, cables[i + 1],
                            new[]
                            {
                                Tuple.Create(wire.DesignatorFrom, wire.PinFrom),
                                Tuple.Create(wire.DesignatorTo, wire.PinTo)
                            }, out wireLocations, true)) return false;

                        foreach (var end in new[]
                        {
                            Tuple.Create(wire.DesignatorFrom, wire.PinFrom),
                            Tuple.Create(wire.DesignatorTo, wire.PinTo)
                        })
                        {
                            // The indexer throws if the designator has no connector; that
                            // exception is caught below as a failure.
                            var connector = connectorPaths[end.Item1];
                            Int32 logical;
                            Int32 physicalNew;
                            // First pass with the flag false; any nonzero status aborts the whole
                            // check.
                            if (connector.EnsureCompleteCableEndAssignment(
                                    assembly, parentCable, cpart, end.Item2,
                                    false, out logical, out physicalNew)
                                != 0)
                                return false;
                            if (logical != 0)
                                deferredAssignments.Add(Tuple.Create(connector, cpart, end.Item2));
                        }
                    }

                    // Second pass with the flag true, run only for the ends the first pass
                    // deferred.
                    foreach (var assignment in deferredAssignments)
                    {
                        Int32 logical;
                        Int32 physicalNew;
                        if (assignment.Item1.EnsureCompleteCableEndAssignment(
                                assembly, parentCable, assignment.Item2, assignment.Item3,
                                true, out logical, out physicalNew)
                            != 0)
                            return false;
                    }

                    // Regenerates so that the read-back below sees the effect of the assignments.
                    assembly.Regenerate();

                    // Re-fetches the cable collection after regeneration instead of reusing the
                    // earlier one.
                    physical = harness.Cables;
                    foreach (var expected in expectedLengths)
                    {
                        var actual = physical.Single(item =>
                            string.Equals(item.Name, expected.Key,
                                StringComparison.OrdinalIgnoreCase));
                        double length;
                        int schema;
                        int availability;
                        // After regeneration, each cable must keep its ModelItemId and have a
                        // length within 1e-9 of the snapshot, so the assignments may not recreate
                        // or reroute any cable.
                        if (Creo12ConnectorDesignator.ReadReplacementCableState(
                                actual, out length, out schema, out availability) != 0
                            || availability != 1
                            || actual.ModelItemId != expected.Value.Item1
                            || double.IsNaN(length) || double.IsInfinity(length) || length <= 0.0
                            || Math.Abs(length - expected.Value.Item2) > 1e-9
                            || (schema & 2) == 0
                            || (schema & 1021) != 0)
                            return false;
                    }

                    // Re-verifies each child's routing and then checks that its logical ends point
                    // at the wire's connector pins.
                    for (var i = 0; i < parent.Wires.Count; i++)
                    {
                        var wire = parent.Wires[i];
                        var actual = physical.Single(item =>
                            string.Equals(item.Name, parentName + ":" + wire.Designator,
                                StringComparison.OrdinalIgnoreCase));
                        HashSet<int> wireLocations;
                        if (!VerifyMappedFreshFanoutCable(
                                context, assembly, connectorPaths, actual,
                                new[]
                                {
                                    Tuple.Create(wire.DesignatorFrom, wire.PinFrom),
                                    Tuple.Create(wire.DesignatorTo, wire.PinTo)
                                }, out wireLocations, true))
                            return false;

                        using (var logicalFrom = actual.LogicalEnd1)
                        using (var logicalTo = actual.LogicalEnd2)
                        {
                            var readFrom = ReadLogicalEndpoint(logicalFrom);
                            var readTo = ReadLogicalEndpoint(logicalTo);
                            // Both orientations are accepted: ends in the listed from/to order or
                            // swapped. Anything else fails.
                            var oriented = LogicalEndpointMatches(readFrom, wire.DesignatorFrom, wire.PinFrom)
                                && LogicalEndpointMatches(readTo, wire.DesignatorTo, wire.PinTo);
                            var swapped = LogicalEndpointMatches(readFrom, wire.DesignatorTo, wire.PinTo)
                                && LogicalEndpointMatches(readTo, wire.DesignatorFrom, wire.PinFrom);
                            if (!oriented && !swapped) return false;
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception, including lookup failures from Single or the dictionary,
                    // becomes false.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Validates one cable against its expected (connector, pin) ends. locationIds receives the
        /// model item id of every location visited. When readSingleReferences is true, splice
        /// locations are also read, and references come from ReadLocationReferences instead of a
        /// recursive element-tree walk.
        /// </summary>
        private static bool VerifyMappedFreshFanoutCable(
            DelayedChangesApplicationContext context, ProAssembly assembly,
            IDictionary<string, ProConnector> connectorPaths, ProCable cable,
            IEnumerable<Tuple<string, string>> expectedEnds,
            out HashSet<int> locationIds,
            bool readSingleReferences = false)
        {
            // Assigned first so the out set is never null, even on an early false, though it may
            // then be partial.
            locationIds = new HashSet<int>();
            double length;
            int schema;
            int availability;
            if (Creo12ConnectorDesignator.ReadReplacementCableState(
                    cable, out length, out schema, out availability) != 0
                || availability != 1
                || double.IsNaN(length) || double.IsInfinity(length) || length <= 0.0
                || (schema & 2) == 0
                || (schema & 1021) != 0)
                return false;

            // References from all locations are pooled, so an expected end may be satisfied by any
            // location of the cable.
            var references = new List<ReplacementRoutingEndpoint>();
            var locations = cable.Locations;
            try
            {
                // Fewer than two locations fails; the finally block still releases the array.
                if (locations == null || locations.Count < 2) return false;
                for (var i = 0; i < locations.Count; i++)
                {
                    var location = locations.GetProModelitem(i);
                    locationIds.Add(location.ModelItemId);
                    var type = locations.GetType(i);
                    if (type == ProCablelocationType.PRO_LOC_SELECTION
                        || (readSingleReferences
                            && type == ProCablelocationType.PRO_LOC_SPLICE))
                    {
                        // The element tree is extracted from the feature that owns the location
                        // and is disposed when the using block ends.
                        using (var element = new ProFeature(
                                location.Owner.Handle,
                                ProType.PRO_FEATURE,
                                location.ModelItemId)
                            .ElemtreeExtract(out int status))
                        {
                            if (element == null || status != 0)
                                return false;
                            // Single-reference path: each selection the callback receives becomes
                            // one endpoint; the returned counts are not used.
                            if (readSingleReferences)
                            {
                                int visitedCount;
                                int startparts;
                                int ordinary;
                                if (ProConnector.ReadLocationReferences(element,
                                        selection => references.Add(
                                            ReadReplacementRoutingEndpoint(selection)),
                                        out visitedCount, out startparts, out ordinary)
                                    != 0)
                                    return false;
                                // Skips the recursive walk below for this location.
                                continue;
                            }
                            // The recursive walk uses a set of visited handles so that each
                            // element is processed once. Exceptions thrown in callbacks are stored
                            // in failure instead of being propagated, and only the last one is
                            // kept.
                            Exception failure = null;
                            var visited = new HashSet<IntPtr>();
                            Action<ProElement> visit = null;
                            visit = candidate =>
                            {
                                try
                                {
                                    if (!visited.Add(candidate.Handle)) return;
                                    candidate.ForeachElementReference(
                                        (ProReference reference) =>
                                        {
                                            try
                                            {
                                                using (var selection = reference.ToSelection())
                                                    references.Add(
                                                        ReadReplacementRoutingEndpoint(selection));
                                            }
                                            catch (Exception ex) { failure = ex; }
                                        });
                                    candidate.ForeachChild(child => visit(child));
                                    candidate.ForeachElementArray(child => visit(child));
                                }
                                catch (Exception ex) { failure = ex; }
                            };
                            visit(element);
                            // Any stored exception fails the check after the walk finishes.
                            if (failure != null) return false;
                        }
                    }
                }
            }
            finally
            {
                // Runs on every exit, including early returns and exceptions.
                ReleaseReplacementLocationArray(locations);
            }

            foreach (var end in expectedEnds)
            {
                ProConnector connector;
                if (!connectorPaths.TryGetValue(end.Item1, out connector)) return false;
                // A "CS0" pin maps directly to "CS0". Otherwise the connector definition is found
                // by designator and the pin by ID, and the pin's CS is used. A missing definition
                // or pin yields null and fails at the next check; duplicates make SingleOrDefault
                // throw to the caller.
                var coordinate = string.Equals(end.Item2, "CS0",
                        StringComparison.OrdinalIgnoreCase)
                    ? "CS0"
                    : context.IncomingData.Connectors.SingleOrDefault(definition =>
                            string.Equals(definition.Designator, end.Item1,
                                StringComparison.OrdinalIgnoreCase))
                        ?.Pins.SingleOrDefault(pin => string.Equals(
                            pin.ID, end.Item2, StringComparison.OrdinalIgnoreCase))?.CS;
                if (string.IsNullOrEmpty(coordinate)) return false;

                // Builds the expected selection for the connector after remapping its name through
                // ConnectorNameMap.
                using (var expected = ResolveConnectorSelectionForCoordinateSystem(
                    assembly,
                    RemapConnectorName(end.Item1, context.ConnectorNameMap),
                    coordinate,
                    connector,
                    cable.Name,
                    "PRESERVE_READBACK",
                    true))
                {
                    var expectedSnapshot = ReadReplacementRoutingEndpoint(expected);
                    // Each expected end needs at least one pooled reference rooted in this
                    // assembly, with the same model handle as the expected selection, that also
                    // satisfies ReplacementRoutingEndpointMatches.
                    if (!references.Any(reference => reference != null
                        && expectedSnapshot != null
                        && (IntPtr)reference.RootHandle == assembly.Handle
                        && (IntPtr)reference.ModelHandle == expectedSnapshot.ModelHandle
                        && ReplacementRoutingEndpointMatches(reference, expectedSnapshot,
                            assembly.Handle, connector.ToArray(), coordinate)))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks only the families for which RequiresFreshFanoutPreservation holds. preserved
        /// collects the parent designators whose parent and all wires passed; on a false return it
        /// still holds the families that passed before the failure.
        /// </summary>
        private static bool TryPreserveMappedFreshFanoutFamilies(
            DelayedChangesApplicationContext context, ProAssembly assembly, ProHarness harness,
            IDictionary<string, ProConnector> connectorPaths,
            IReadOnlyList<RegularMulticoreFamily> families,
            out HashSet<string> preserved)
        {
            preserved = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            var fanout = families.Where(family => RequiresFreshFanoutPreservation(
                context.IsFreshNewCreoAsmHarness, family.ParentCable)).ToList();
            // With no qualifying families, returns true with an empty set.
            if (fanout.Count == 0) return true;

            try
            {
                var cables = harness.Cables;
                foreach (var family in fanout)
                {
                    var parent = cables.SingleOrDefault(cable =>
                        string.Equals(cable.Name, family.PhysicalParentName,
                            StringComparison.OrdinalIgnoreCase));
                    HashSet<int> parentLocations;
                    // The parent must reach CS0 on both end connectors. The default
                    // readSingleReferences is false here, so references come from the recursive
                    // walk.
                    if (parent == null || !VerifyMappedFreshFanoutCable(
                        context, assembly, connectorPaths, parent,
                        new[]
                        {
                            Tuple.Create(family.ParentCable.DesignatorFrom, "CS0"),
                            Tuple.Create(family.ParentCable.DesignatorTo, "CS0")
                        }, out parentLocations)) return false;

                    foreach (var end in family.ExpectedEndpoints)
                    {
                        var wire = cables.SingleOrDefault(cable =>
                            string.Equals(cable.Name, end.PhysicalCableName,
                                StringComparison.OrdinalIgnoreCase));
                        HashSet<int> wireLocations;
                        if (wire == null || !VerifyMappedFreshFanoutCable(
                            context, assembly, connectorPaths, wire,
                            new[]
                            {
                                Tuple.Create(end.FromConnector, end.FromPin),
                                Tuple.Create(end.ToConnector, end.ToPin)
                            }, out wireLocations)) return false;
                        // The parent and each wire must share at least two location ids. For
                        // example, parent {10, 11, 12} and wire {11, 12, 40} share two and pass,
                        // while wire {12, 40} shares one and fails.
                        if (parentLocations.Intersect(wireLocations).Count() < 2) return false;
                    }
                    // Added only after every expected endpoint of the family has passed.
                    preserved.Add(family.ParentCable.Designator);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
