/*
 * Checks, assigns and then re-checks which connector pins the conductors of multicore cable
 * families land on in a cabling assembly, once connector mapping is done.
 * VerifyMappingCompleteConnectorGate acts as the gate. It compares each designator's physical
 * connector against the pins of its logical connector, or asks the context's delegates in a
 * replacement run. CompleteExistingMemberPinAssignments writes the pin assignments in two passes.
 * RemoveProvisionalCableFamilies deletes the provisional cables.
 * CompleteFreshFanoutMemberAssignments and FinalizeExistingMemberAssignments both follow the same
 * order: take a snapshot, assign, regenerate, then compare against the snapshot. Progress is
 * shared through flags on the context, which finalization sets only when every check passes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness;
using CreoApp.CreoHost;
using static CreoApp.CreoHost.MechatronicAddin;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign
{
    public static partial class DelayedRouting
    {
        /// <summary>
        /// Returns true only when every designator named by the families has a matching physical
        /// connector. That connector must report connector code 1, and its coordinate-system names
        /// must match the expected pin names one for one. Replacement contexts use the context's
        /// delegates instead.
        /// </summary>
        internal static bool VerifyMappingCompleteConnectorGate(
            DelayedChangesApplicationContext context,
            ProAssembly cablingAssembly,
            IDictionary<string, ProConnector> physicalConnectorPaths)
        {
            if (IsReplacementRoutingContext(context))
            {
                // In a replacement run, the gate stays closed while finalization is running, while
                // a server commit is pending, after finalization has completed, or until the old
                // occurrences are retired.
                if (context.ReplacementFinalizationRunning ||
                    context.ReplacementAwaitingServerCommit ||
                    context.PostMappingFinalizeCompleted ||
                    !context.ReplacementOldOccurrencesRetired)
                {
                    return false;
                }
                // The delegates are queried only after the context is reacquired. A null delegate
                // counts as not verified.
                ReacquireReplacementContext(context);
                return context.ReplacementOldOccurrencesAbsent != null &&
                    context.ReplacementOldOccurrencesAbsent() &&
                    context.ReplacementAssociationVerified != null &&
                    context.ReplacementAssociationVerified();
            }
            if (context?.IncomingData == null || cablingAssembly == null || physicalConnectorPaths == null)
            {
                return false;
            }

            List<RegularMulticoreFamily> families;
            if (!TryGetRegularMulticoreFamilies(context, out families))
            {
                return false;
            }

            // Designators come from both ends of every expected endpoint plus the parent cable's
            // ends, with empties dropped and case-insensitive duplicates removed. For example,
            // endpoints X1→X2 and X2→X3 with parent X1→X3 give [X1, X2, X3].
            var designators = families.SelectMany(family => family.ExpectedEndpoints).ToList()
                .SelectMany(endpoint => new[] { endpoint.FromConnector, endpoint.ToConnector })
                .Concat(families.SelectMany(family => new[] { family.ParentCable.DesignatorFrom, family.ParentCable.DesignatorTo }))
                .Where(designator => !string.IsNullOrEmpty(designator))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .OrderBy(designator => designator, StringComparer.OrdinalIgnoreCase)
                .ToList();
            // An empty designator list leaves this false. The &= below lets a single failing
            // connector fail the gate, while every designator is still evaluated.
            bool verified = designators.Count > 0;
            foreach (string designator in designators)
            {
                // A null Connectors list is treated as empty, so the logical connector is simply
                // not found.
                Connector logicalConnector = (context.IncomingData.Connectors ?? new List<Connector>())
                    .FirstOrDefault(connector => string.Equals(connector.Designator, designator, StringComparison.OrdinalIgnoreCase));
                // Each pin's expected port is its CS name, falling back to ID when CS is empty.
                // For example, pins {CS="CS1"} and {CS="", ID="3"} give ["3", "CS1"].
                var expectedPorts = (logicalConnector?.Pins ?? new List<Pin>())
                    .Select(pin => string.IsNullOrEmpty(pin.CS) ? pin.ID : pin.CS)
                    .Where(name => !string.IsNullOrEmpty(name))
                    .Distinct(StringComparer.OrdinalIgnoreCase)
                    .OrderBy(name => name, StringComparer.OrdinalIgnoreCase)
                    .ToList();
                ProConnector physicalConnector;
                physicalConnectorPaths.TryGetValue(designator, out physicalConnector);
                // int.MinValue marks a missing physical connector and can never equal the required
                // code 1.
                int physicalCode = physicalConnector == null
                    ? int.MinValue
                    : physicalConnector.CablingIsConnectorCode(cablingAssembly.Handle);
                var actualPorts = physicalConnector == null
                    ? new List<string>()
                    : physicalConnector.CablingCoordinateSystems(cablingAssembly.Handle)
                        .Select(port => port.ModelItemName)
                        .Where(name => !string.IsNullOrEmpty(name))
                        .Distinct(StringComparer.OrdinalIgnoreCase)
                        .OrderBy(name => name, StringComparer.OrdinalIgnoreCase)
                        .ToList();
                // Matching goes through EntryPortNameMatches rather than plain string equality.
                var missingPorts = expectedPorts.Where(expected =>
                    !actualPorts.Any(actual => EntryPortNameMatches(actual, expected))).ToList();
                // The counts must also be equal, so extra physical ports fail the check. For
                // example, expected [CS1, CS2] and actual [CS1, CS2, CS3] leave nothing missing,
                // but 3 ≠ 2 gives false.
                bool connectorVerified = physicalConnector != null &&
                    logicalConnector != null &&
                    expectedPorts.Count > 0 &&
                    physicalCode == 1 &&
                    actualPorts.Count == expectedPorts.Count &&
                    missingPorts.Count == 0;
                verified &= connectorVerified;
            }
            return verified;
        }

        /// <summary>
        /// Deletes the member and parent cables of the families, then regenerates. It returns true
        /// only if none of the expected names remains in the harness afterwards.
        /// </summary>
        private static bool RemoveProvisionalCableFamilies(
            ProAssembly cablingAssembly,
            ProHarness harness,
            IReadOnlyList<RegularMulticoreFamily> families)
        {
            var expectedNames = families.SelectMany(family => family.PhysicalCableNames)
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();
            // ToDictionary throws if two matching cables share a name, ignoring case.
            Dictionary<string, ProCable> existingByName = harness.Cables
                .Where(cable => expectedNames.Contains(cable.Name, StringComparer.OrdinalIgnoreCase))
                .ToDictionary(cable => cable.Name, StringComparer.OrdinalIgnoreCase);
            var missingProvisionalNames = expectedNames.Where(name => !existingByName.ContainsKey(name)).ToList();
            // If any expected cable is absent, the method warns and stops before anything is
            // removed.
            if (missingProvisionalNames.Any())
            {
                MechatronicAddin.ErrorHandlingService.LogWarning(
                    "[PostMappingReplacement] removal=STOP missingProvisional=[" +
                    string.Join(",", missingProvisionalNames) + "]");
                return false;
            }
            // Member cables come before parent cables, so members are removed first.
            var cablesToRemove = families.SelectMany(family => family.ExpectedEndpoints)
                .Select(endpoint => endpoint.PhysicalCableName)
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .Select(name => existingByName[name])
                .Concat(families.Select(family => family.PhysicalParentName)
                    .Distinct(StringComparer.OrdinalIgnoreCase)
                    .Select(name => existingByName[name]))
                .ToList();
            try
            {
                foreach (ProCable cable in cablesToRemove)
                {
                    // ToList copies the child features before removal changes the collection.
                    // Children are removed before their cable.
                    foreach (ProFeature feature in cable.GetChildrenFeatures().ToList())
                        feature.Remove();
                    cable.Remove();
                }
                cablingAssembly.Regenerate();
            }
            catch (Exception)
            {
                // An exception here returns false even though some cables may already be gone.
                return false;
            }

            // The list holds expected names still present in the first harness. With no harness it
            // falls back to all expected names, which reports failure whenever any names were
            // expected.
            List<string> missingAfter = cablingAssembly.Harnesses
                .FirstOrDefault()?.Cables
                .Where(cable => expectedNames.Contains(cable.Name, StringComparer.OrdinalIgnoreCase))
                .Select(cable => cable.Name)
                .ToList() ?? expectedNames;
            return !missingAfter.Any();
        }

        /// <summary>
        /// Does nothing and returns true unless the harness is a fresh new one, finalization is
        /// pending and not completed, and deferred fanout twists exist. Otherwise it snapshots each
        /// cable's state, assigns pins, regenerates, and requires the logical ends and every
        /// snapshot value to be preserved.
        /// </summary>
        private static bool CompleteFreshFanoutMemberAssignments(
            DelayedChangesApplicationContext context,
            ProAssembly assembly,
            ProHarness harness,
            IDictionary<string, ProConnector> connectorPaths,
            IReadOnlyList<RegularMulticoreFamily> families)
        {
            if (!context.IsFreshNewCreoAsmHarness ||
                !context.PostMappingFinalizePending ||
                context.PostMappingFinalizeCompleted ||
                context.DeferredFreshFanoutTwists == null ||
                context.DeferredFreshFanoutTwists.Count == 0)
                return true;
            var persistableFamilies = families
                .Where(family => IsRegularMulticoreCable(family.ParentCable) &&
                    RequiresFreshFanoutPreservation(true, family.ParentCable))
                .ToList();
            if (persistableFamilies.Count == 0)
                return true;
            // A CS0 pin on either end of any endpoint rejects the whole batch before anything is
            // changed.
            if (persistableFamilies.SelectMany(family => family.ExpectedEndpoints)
                .Any(end => string.Equals(end.FromPin, "CS0", StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(end.ToPin, "CS0", StringComparison.OrdinalIgnoreCase)))
                return false;

            try
            {
                // Keyed by cable name. Each entry holds the model item id, length, mask and fresh
                // value.
                var originalState = new Dictionary<string, Tuple<int, double, int, int>>(StringComparer.OrdinalIgnoreCase);
                foreach (string name in persistableFamilies.SelectMany(family => family.PhysicalCableNames))
                {
                    var matches = harness.Cables.Where(candidate =>
                        string.Equals(candidate.Name, name, StringComparison.OrdinalIgnoreCase)).ToList();
                    // Zero matches or duplicate names both fail.
                    if (matches.Count != 1)
                        return false;
                    ProCable cable = matches[0];
                    int readValue = Creo12ConnectorDesignator.ReadReplacementCableState(
                        cable, out double length, out int mask, out int freshValue);
                    // A cable is accepted only with read code 0, a finite positive length, mask
                    // bit 2 set, none of the bits in 960 (64|128|256|512) set, and a fresh value
                    // of 0 or 1.
                    if (readValue != 0 ||
                        double.IsNaN(length) || double.IsInfinity(length) || length <= 0 ||
                        (mask & 2) == 0 ||
                        (mask & 960) != 0 ||
                        (freshValue != 0 && freshValue != 1))
                        return false;
                    // Add throws on a name repeated across families, and the catch turns that into
                    // false.
                    originalState.Add(name, Tuple.Create(
                        cable.ModelItemId, length, mask, freshValue));
                }

                // Pins are assigned only after every cable has passed the state check above.
                if (!CompleteExistingMemberPinAssignments(assembly, harness, persistableFamilies, connectorPaths))
                    return false;
                assembly.Regenerate();

                bool logicalEndsPreserved = VerifyDeferredConductorLogicalEnds(
                    harness, persistableFamilies.SelectMany(
                        family => family.ExpectedEndpoints).ToList());
                bool fanoutPreserved = true;
                foreach (var entry in originalState)
                {
                    var matches = harness.Cables.Where(candidate =>
                        string.Equals(candidate.Name, entry.Key, StringComparison.OrdinalIgnoreCase)).ToList();
                    if (matches.Count != 1)
                        return false;
                    ProCable cable = matches[0];
                    int readValue = Creo12ConnectorDesignator.ReadReplacementCableState(
                        cable, out double length, out int mask, out int freshValue);
                    // After assignment, each cable must keep its id, exact length and mask. Its
                    // fresh value may stay the same or move from 0 to 1, but not from 1 to 0. For
                    // example, (42, 120.0, 2, 0) followed by (42, 120.0, 2, 1) passes.
                    fanoutPreserved &= readValue == 0 &&
                        cable.ModelItemId == entry.Value.Item1 &&
                        length.Equals(entry.Value.Item2) &&
                        mask == entry.Value.Item3 &&
                        (freshValue == entry.Value.Item4 ||
                            (entry.Value.Item4 == 0 && freshValue == 1));
                }
                // Every cable is compared even after one fails, and both conditions must hold.
                return logicalEndsPreserved && fanoutPreserved;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// First pass: calls EnsureCablingPinAssignment with false for both ends of every member,
        /// queuing each target whose assignment changed. Second pass: repeats only the queued
        /// targets with true. Any nonzero return stops with false, and changes already made stay in
        /// place.
        /// </summary>
        private static bool CompleteExistingMemberPinAssignments(
            ProAssembly assembly,
            ProHarness harness,
            IReadOnlyList<RegularMulticoreFamily> families,
            IDictionary<string, ProConnector> connectorPaths)
        {
            // ToDictionary throws on a duplicate cable name, and both callers catch that
            // exception.
            var cableByName = harness.Cables.ToDictionary(
                cable => cable.Name, StringComparer.OrdinalIgnoreCase);
            var cableTargets = new List<Tuple<ProConnector, string, int, string>>();
            foreach (RegularMulticoreFamily family in families)
            {
                ProCable parent;
                if (!cableByName.TryGetValue(family.PhysicalParentName, out parent))
                    return false;
                List<string> routeMembers = parent.WiresInOrdetOfConductors
                    .Select(name => ChangeDetectionHelper.CorrectNameForCreo(name).ToUpperInvariant())
                    .ToList();
                // The route must list exactly one member per expected endpoint with no duplicates,
                // so each member has a single position.
                if (routeMembers.Count != family.ExpectedEndpoints.Count ||
                    routeMembers.Distinct().Count() != routeMembers.Count)
                    return false;
                foreach (ExpectedConductorEndpoint endpoint in family.ExpectedEndpoints)
                {
                    if (!cableByName.ContainsKey(endpoint.PhysicalCableName))
                        return false;
                    // The member name is the physical cable name with the parent name and one
                    // following character removed. For example, parent "W1" and cable "W1-B" give
                    // "B". A cable name shorter than that throws.
                    string memberName = endpoint.PhysicalCableName.Substring(
                        family.PhysicalParentName.Length + 1);
                    // The position is one-based, and a member not found gives 0 and fails. For
                    // example, with route [A, B, C] and member "b", the position is 2, assuming
                    // CorrectNameForCreo leaves the names unchanged.
                    int oneBasedPosition = routeMembers.IndexOf(
                        ChangeDetectionHelper.CorrectNameForCreo(memberName).ToUpperInvariant()) + 1;
                    if (oneBasedPosition <= 0)
                        return false;
                    foreach (Tuple<string, string> designatorPort in new[]
                    {
                        Tuple.Create(endpoint.FromConnector, endpoint.FromPin),
                        Tuple.Create(endpoint.ToConnector, endpoint.ToPin)
                    })
                    {
                        ProConnector connector;
                        // Each end needs a designator, a pin name and a connector in the map,
                        // otherwise the whole assignment fails.
                        if (string.IsNullOrEmpty(designatorPort.Item1) ||
                            string.IsNullOrEmpty(designatorPort.Item2) ||
                            !connectorPaths.TryGetValue(designatorPort.Item1, out connector))
                            return false;
                        bool targetChanged;
                        if (connector.EnsureCablingPinAssignment(
                                assembly,
                                family.PhysicalParentName,
                                oneBasedPosition,
                                designatorPort.Item2,
                                false,
                                out targetChanged) != 0)
                            return false;
                        // Only targets that changed are queued for the refresh pass.
                        if (targetChanged)
                            cableTargets.Add(Tuple.Create(
                                connector, family.PhysicalParentName,
                                oneBasedPosition, designatorPort.Item2));
                    }
                }
            }

            foreach (Tuple<ProConnector, string, int, string> target in cableTargets)
            {
                bool targetRefreshed;
                if (target.Item1.EnsureCablingPinAssignment(
                        assembly,
                        target.Item2,
                        target.Item3,
                        target.Item4,
                        true,
                        out targetRefreshed) != 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns early if an attempt was already made. If reacquisition, family lookup or the
        /// gate fails, it returns without setting the flag, so a later call can try again.
        /// </summary>
        private static void FinalizeExistingMemberAssignments(
            DelayedChangesApplicationContext context)
        {
            if (context.PostMappingReplacementAttempted)
                return;
            try
            {
                ProAssembly cablingAssembly;
                ProHarness harness;
                Dictionary<string, ProConnector> connectorPaths;
                List<RegularMulticoreFamily> families;
                if (!TryReacquirePostMappingHarness(context, out cablingAssembly,
                        out harness, out connectorPaths) ||
                    !TryGetRegularMulticoreFamilies(context, out families) ||
                    !VerifyMappingCompleteConnectorGate(
                        context, cablingAssembly, connectorPaths))
                    return;
                // The flag is set before any change, so a failure after this point is never
                // retried on this context.
                context.PostMappingReplacementAttempted = true;
                // Snapshots the name→id map and the sorted, distinct child feature ids to compare
                // after regeneration.
                var physicalTopology = harness.Cables.ToDictionary(
                    cable => cable.Name, cable => cable.ModelItemId,
                    StringComparer.OrdinalIgnoreCase);
                int[] harnessFeatureIds = harness.Cables
                    .SelectMany(cable => cable.GetChildrenFeatures())
                    .Select(feature => feature.ModelItemId)
                    .Distinct()
                    .OrderBy(id => id)
                    .ToArray();
                List<ExpectedConductorEndpoint> endpoints = families
                    .SelectMany(family => family.ExpectedEndpoints)
                    .ToList();
                if (!CompleteExistingMemberPinAssignments(
                        cablingAssembly, harness, families, connectorPaths))
                {
                    MechatronicAddin.ErrorHandlingService.LogWarning(
                        "[ExistingMemberPinAssignment] result=FAIL; conductor assignment was not completed.");
                    return;
                }
                cablingAssembly.Regenerate();
                // The assembly, harness and connector map are fetched again, and every after-state
                // check reads from them.
                if (!TryReacquirePostMappingHarness(context, out cablingAssembly,
                        out harness, out connectorPaths))
                    return;
                var physicalAfter = harness.Cables.ToDictionary(
                    cable => cable.Name, cable => cable.ModelItemId,
                    StringComparer.OrdinalIgnoreCase);
                int[] harnessFeatureIdsAfter = harness.Cables
                    .SelectMany(cable => cable.GetChildrenFeatures())
                    .Select(feature => feature.ModelItemId)
                    .Distinct()
                    .OrderBy(id => id)
                    .ToArray();
                // Every cable must keep its name and model item id. A recreated cable with a new
                // id fails.
                bool topologyPreserved =
                    physicalTopology.Count == physicalAfter.Count &&
                    physicalTopology.All(item => physicalAfter.TryGetValue(
                        item.Key, out int after) && after == item.Value);
                // Both arrays are sorted and distinct, so SequenceEqual acts as set equality.
                bool harnessFeaturesPreserved =
                    harnessFeatureIds.SequenceEqual(harnessFeatureIdsAfter);
                bool constraintsReestablished = VerifyMappingCompleteConnectorGate(
                    context, cablingAssembly, connectorPaths);
                bool logicalEndsPreserved = VerifyDeferredConductorLogicalEnds(
                    harness, endpoints);
                if (!topologyPreserved || !harnessFeaturesPreserved ||
                    !constraintsReestablished || !logicalEndsPreserved)
                {
                    MechatronicAddin.ErrorHandlingService.LogWarning(
                        "[ExistingMemberPinAssignment] Could not validate conductor pin assignments after connector mapping.");
                    return;
                }
                // Reached only when every check passes. Save runs last, so if it throws, the flags
                // are already set and only a warning is logged.
                context.PostMappingFinalizeCompleted = true;
                context.PostMappingFinalizePending = false;
                postMappingFinalizeContext = null;
                cablingAssembly.Save();
            }
            catch (Exception ex)
            {
                MechatronicAddin.ErrorHandlingService.LogWarning(
                    "[ExistingMemberPinAssignment] result=FAIL error='" + ex.Message + "'");
            }
        }
    }
}
