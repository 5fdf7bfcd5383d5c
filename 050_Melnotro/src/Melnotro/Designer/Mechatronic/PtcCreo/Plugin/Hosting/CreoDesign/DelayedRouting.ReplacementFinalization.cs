/*
 * Finishes a pending connector replacement in a Creo cabling assembly once the new connectors are
 * mapped. TryFinalizeReplacementAfterMapping settles the Cabling Data mapping, and it re-runs pin
 * rebinds where entry ports are missing. When the new connectors are associated,
 * CompleteReplacementAfterAssociation runs. It checks that the old occurrences are gone, completes
 * pin assignments for standalone wires, and validates every replaced wire end to end. It then
 * saves and marks the context as awaiting server commit. Almost every step calls
 * ReacquireReplacementContext first, because live model handles are re-resolved and compared with
 * the recorded identities before they are used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using CreoApp.CreoHost;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness;
namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign;
public static partial class DelayedRouting
{
    /// <summary>
    /// Throws at the first wire that cannot be proven connected to its expected connectors and
    /// pins. Returning normally means every wire in ReplacedConnectorWireDesignators passed.
    /// </summary>
    internal static void ValidateReplacementFinalState(DelayedChangesApplicationContext context)
    {
        if (context.ReplacementAssociationVerified?.Invoke() != true)
        {
            throw new InformationMessageException("Replacement final association is incomplete; server success remains deferred.");
        }

        // Mapping states are read once, after materialization is validated, and they are shared by
        // all wires in the loop below.
        context.ReplacementValidateMaterialization();
        var states = context.ReplacementReadMappings?.Invoke();
        var harness = context.CablingAssembly.Harnesses.FirstOrDefault();
        // Builds the expected endpoints from the incoming data. The physical cable name goes
        // through ObjectNameMap, while the logical name stays the incoming designator.
        var expectedWires = context.ReplacedConnectorWireDesignators.Select(designator =>
        {
            var candidates = context.IncomingData.Wires.Where(wire => string.Equals(wire.Designator, designator, StringComparison.OrdinalIgnoreCase)).ToList();
            // A designator with zero or several incoming definitions is rejected here. This is
            // what lets the Single lookup further down find exactly one definition.
            if (candidates.Count != 1) throw new InformationMessageException($"Replacement wire '{designator}' has no unique incoming endpoint definition.");
            var wire = candidates[0];
            return new ExpectedConductorEndpoint
            {
                PhysicalCableName = RemapObjectName(designator, context.ObjectNameMap),
                LogicalWireName = designator,
                FromConnector = wire.DesignatorFrom,
                FromPin = wire.PinFrom,
                ToConnector = wire.DesignatorTo,
                ToPin = wire.PinTo,
            };
        }).ToList();

        // Checked only after the expected list is built, so a missing unique incoming definition
        // is reported before a missing harness.
        if (harness is null) throw new InformationMessageException("Replacement final wire connectivity readback failed.");
        foreach (var expectedWire in expectedWires)
        {
            // Single throws if no cable or more than one cable in the harness has the remapped
            // name.
            var cable = harness.Cables.Single(item => string.Equals(item.Name, expectedWire.PhysicalCableName, StringComparison.OrdinalIgnoreCase));
            // The wire must read back with status 0 and connectivity exactly 1. The standalone pin
            // step also accepts 0, but this final check does not.
            if (Creo12ConnectorDesignator.ReadReplacementCableState(cable, out _, out _, out var connectivity) != 0 || connectivity != 1)
            {
                throw new InformationMessageException($"Wire '{expectedWire.LogicalWireName}' is not fully connected. Check the connector mapping in Cabling Data.");
            }
            var logicalEnd1 = cable.LogicalEnd1;
            var logicalEnd2 = cable.LogicalEnd2;
            var path1 = logicalEnd1?.Asmcomppath;
            var path2 = logicalEnd2?.Asmcomppath;
            int[]? expectedPath1 = null;
            int[]? expectedPath2 = null;
            var physicalEndpointsOwnedByPinOne = HasReplacementPhysicalEndpoints(context, context.IncomingData.Wires.Single(definition => string.Equals(definition.Designator, expectedWire.LogicalWireName, StringComparison.OrdinalIgnoreCase)), cable);
            // The && chain stops at the first failure. When this is true, both expected paths are
            // non-null, which the ! operators in the path comparison below rely on.
            var pathsMatch = context.PhysicalConnectorPathIds is not null
                && context.PhysicalConnectorPathIds.TryGetValue(expectedWire.FromConnector, out expectedPath1)
                && context.PhysicalConnectorPathIds.TryGetValue(expectedWire.ToConnector, out expectedPath2)
                && expectedPath1 is not null
                && expectedPath2 is not null;
            // The ternary binds looser than &&, so only the two null checks choose the branch.
            // With no logical ends, both pin ends must be assigned in the mapping states, or by
            // the retained-assignment fallback. With logical ends, those ends must verify, and
            // both assembly paths must be owned by the cabling assembly and equal the expected
            // path IDs element by element.
            var wireConnectionHealthy = logicalEnd1 is null && logicalEnd2 is null
                ? states is not null
                    && ReplacementEndAssigned(states, expectedWire.FromConnector, expectedWire.FromPin, cable.Name, (connector, pin, cableName) => ReadRetainedReplacementEndAssignment(context, connector, pin, cableName))
                    && ReplacementEndAssigned(states, expectedWire.ToConnector, expectedWire.ToPin, cable.Name, (connector, pin, cableName) => ReadRetainedReplacementEndAssignment(context, connector, pin, cableName))
                && physicalEndpointsOwnedByPinOne
                && pathsMatch
                : VerifyDeferredConductorLogicalEnds(harness, [expectedWire])
                && physicalEndpointsOwnedByPinOne
                && pathsMatch
                && path1?.OwnerGet()?.Handle == context.CablingAssembly.Handle
                && path2?.OwnerGet()?.Handle == context.CablingAssembly.Handle
                && path1.ToArray().SequenceEqual(expectedPath1!)
                && path2.ToArray().SequenceEqual(expectedPath2!);
            // The computed health flag is passed to HasValidRoutedCable, and a false return from
            // it fails the whole validation.
            if (!Creo12ConnectorDesignator.HasValidRoutedCable(cable, wireConnectionHealthy))
            {
                throw new InformationMessageException($"Cannot verify the connector connections for wire '{expectedWire.LogicalWireName}'.");
            }
        }
    }

    /// <summary>
    /// Treats an end as assigned only when exactly one cable with this name is listed on the pin. A
    /// duplicate entry for the same cable fails.
    /// </summary>
    private static bool ReplacementEndAssigned(Dictionary<string, Creo12ConnectorDesignator.ReplacementMappingState> states, string connector, string pin, string? cableName, Func<string, string, string, bool>? readRetainedAssignment)
    {
        if (states is null || string.IsNullOrEmpty(connector) || string.IsNullOrEmpty(pin) || string.IsNullOrEmpty(cableName))
        {
            return false;
        }
        // Connectors missing from the mapping states fall back to the retained-assignment reader.
        // With no reader, the end counts as unassigned.
        if (!states.TryGetValue(connector, out var state))
        {
            return readRetainedAssignment is not null && readRetainedAssignment(connector, pin, cableName);
        }
        // The prefix match includes the arrow, so pin "3" matches a required entry "3->…" but not
        // "31->…".
        return state.Verified
            && state.RequiredPins.Any(required => required.StartsWith($"{pin}->", StringComparison.Ordinal))
            && state.PinCables.TryGetValue(pin, out var names)
            && names.Count(name => string.Equals(name, cableName, StringComparison.OrdinalIgnoreCase)) == 1;
    }

    /// <summary>
    /// Fallback for connectors that were not replaced. Connectors listed in
    /// ReplacementOldOccurrenceIds are refused, as are any without a physical connector path.
    /// </summary>
    private static bool ReadRetainedReplacementEndAssignment(DelayedChangesApplicationContext context, string connector, string pin, string cableName)
    {
        if (context.ReplacementOldOccurrenceIds is null
            || context.ReplacementOldOccurrenceIds.ContainsKey(connector)
            || context.PhysicalConnectorPaths is null
            || !context.PhysicalConnectorPaths.TryGetValue(connector, out var physicalConnector))
        {
            return false;
        }
        var entryPort = context.ReplacementResolvePinEntryPort?.Invoke(connector, pin);
        if (string.IsNullOrEmpty(entryPort)) return false;
        // Passes false and requires result code 0 with the repair flag unset, so only an
        // assignment already in place counts.
        return physicalConnector.EnsureCablingPinAssignment(context.CablingAssembly, cableName, 0, entryPort!, false, out var repaired) == 0
            && !repaired;
    }

    /// <summary>
    /// Runs once per context. The ReplacementAwaitingServerCommit flag set below turns later calls
    /// into no-ops.
    /// </summary>
    private static void FinishReplacementApply(DelayedChangesApplicationContext context)
    {
        if (context.ReplacementAwaitingServerCommit)
        {
            return;
        }
        // The completion callback is captured before the flags change and is invoked last, with
        // null.
        var completed = context.ReplacementCompleted;
        context.PostMappingFinalizeCompleted = true;
        context.PostMappingFinalizePending = true;
        context.ReplacementAwaitingServerCommit = true;
        // Stores this context in the shared postMappingFinalizeContext field, like the pending
        // paths in TryFinalizeReplacementAfterMapping.
        postMappingFinalizeContext = context;
        completed?.Invoke(null);
    }

    /// <summary>
    /// Removes the old connector occurrences at most once per context. It sets
    /// ReplacementOldOccurrencesRetired only after a fresh census reports them absent.
    /// </summary>
    private static void RetireReplacementOldOccurrences(DelayedChangesApplicationContext context)
    {
        ReacquireReplacementContext(context);
        ValidateReplacementPhysicalRetirement(context);
        if (context.ReplacementRetireOldOccurrences is null || context.ReplacementOldOccurrencesAbsent is null)
        {
            throw new InformationMessageException("Physical OLD retirement requires a live physical mutation and occurrence census.");
        }
        // If the census already reports absence, no retirement call is made and the code goes
        // straight to re-verification.
        if (!context.ReplacementOldOccurrencesAbsent())
        {
            // A second attempt is refused. The flag is set before the retire call, so a call that
            // throws also counts as attempted.
            if (context.ReplacementRetirementAttempted)
            {
                throw new InformationMessageException("The previous connectors could not be removed. Check the current assembly before trying again.");
            }
            context.ReplacementRetirementAttempted = true;
            context.ReplacementRetireOldOccurrences();
        }
        // The live context is reacquired and validated again after the mutation, so the final
        // census reads current objects.
        ReacquireReplacementContext(context);
        ValidateReplacementPhysicalRetirement(context);
        if (!context.ReplacementOldOccurrencesAbsent())
        {
            throw new InformationMessageException("Cannot verify that the previous connectors have been removed.");
        }
        context.ReplacementOldOccurrencesRetired = true;
    }

    /// <summary>
    /// Throws unless the re-resolved top and cabling assemblies match both the recorded model names
    /// (case-insensitive) and the recorded handles.
    /// </summary>
    internal static void ReacquireReplacementContext(DelayedChangesApplicationContext context)
    {
        // The project and identity check runs before the resolver callback, so the callback is
        // never invoked for another project.
        if (!HasLiveContextIdentity(context, CurrentProjectIdFor(context)))
        {
            throw new InformationMessageException("The pending connector replacement belongs to a different project or assembly.");
        }
        if (context.ReplacementReacquireLiveContext is null)
        {
            throw new InformationMessageException("Replacement live semantic resolver is unavailable.");
        }
        context.ReplacementReacquireLiveContext();
        if (context.TopAssembly is null || context.CablingAssembly is null
            || !string.Equals(context.TopAssembly.ModelName, context.TopAssemblyName, StringComparison.OrdinalIgnoreCase)
            || !string.Equals(context.CablingAssembly.ModelName, context.CablingAssemblyName, StringComparison.OrdinalIgnoreCase)
            || context.TopAssembly.Handle != context.TopAssemblyIdentity
            || context.CablingAssembly.Handle != context.CablingAssemblyIdentity)
        {
            throw new InformationMessageException("Current replacement top/harness hierarchy is unavailable or ambiguous.");
        }
    }

    /// <summary>
    /// Returns true only when the replacement is fully completed and saved. It returns false if a
    /// run is already in progress, the commit is awaited, the mapping is unsettled, or association
    /// is not yet verified; in the last two cases it leaves the context pending. Validation
    /// failures throw.
    /// </summary>
    private static bool TryFinalizeReplacementAfterMapping(DelayedChangesApplicationContext context)
    {
        if (context.ReplacementFinalizationRunning || context.ReplacementAwaitingServerCommit)
        {
            return false;
        }

        // Re-entrancy guard. The finally block clears it on every exit, including exceptions.
        context.ReplacementFinalizationRunning = true;
        try
        {
            ReacquireReplacementContext(context);
            // Retirement must be recorded and also still be true in a fresh census. Otherwise the
            // replacement stops here without replaying deletion or routing.
            if (!context.ReplacementOldOccurrencesRetired || context.ReplacementOldOccurrencesAbsent?.Invoke() != true)
            {
                throw new InformationMessageException("Physical OLD retirement is not verified. The pending replacement cannot continue, and deletion or routing will not be replayed.");
            }
            if (!TrySettleReplacementMapping(context))
            {
                return KeepReplacementMappingPending(context);
            }
            // Regenerated and reacquired before checking association, so the check sees the
            // settled mapping.
            Creo12ConnectorDesignator.RegenerateReplacement(context.CablingAssembly, false);
            ReacquireReplacementContext(context);
            if (context.ReplacementAssociationVerified?.Invoke() != true)
            {
                // Same effect as KeepReplacementMappingPending: the context stays registered for a
                // later finalize attempt.
                context.PostMappingFinalizePending = true;
                postMappingFinalizeContext = context;
                return false;
            }
            CompleteReplacementAfterAssociation(context);
            return true;
        }
        finally
        {
            context.ReplacementFinalizationRunning = false;
        }
    }

    /// <summary>
    /// Marks the context as still pending and registers it in the shared field. Returns false so
    /// callers can return it directly.
    /// </summary>
    private static bool KeepReplacementMappingPending(DelayedChangesApplicationContext context)
    {
        context.PostMappingFinalizePending = true;
        postMappingFinalizeContext = context;
        return false;
    }

    /// <summary>
    /// Returns true only when all mapping states are verified. WAITING, or a failed or repeated
    /// rebind, returns false. ERROR, or an incomplete state read, throws.
    /// </summary>
    private static bool TrySettleReplacementMapping(DelayedChangesApplicationContext context)
    {
        // Cleared on every call, so a reason from an earlier attempt does not survive a later one.
        context.ReplacementPendingReason = null;
        var states = context.ReplacementReadMappings?.Invoke();
        // A count mismatch means some connector has no state. Equal counts with different keys
        // make the indexer below throw instead.
        if (states is null || states.Count != context.ReplacementConnectorDesignators.Count)
        {
            throw new InformationMessageException("Cannot read the complete replacement connector mapping.");
        }
        var attempted = new HashSet<int>();
        foreach (var designator in context.ReplacementConnectorDesignators)
        {
            var state = states[designator];
            if (state.Status == Creo12ConnectorDesignator.ReplacementMappingStatus.ERROR)
            {
                throw new InformationMessageException($"Cannot read Cabling Data mapping for connector '{designator}': {state.Error}");
            }
            if (state.Status == Creo12ConnectorDesignator.ReplacementMappingStatus.WAITING)
            {
                return false;
            }
            if (state.Status == Creo12ConnectorDesignator.ReplacementMappingStatus.DESIGNATED_ENTRY_PORTS_MISSING)
            {
                // Attempts are keyed by NewId. A second designator with the same NewId in the same
                // call returns false instead of rebinding again.
                if (!attempted.Add(state.NewId)) return false;
                var pinRebind = Creo12ConnectorDesignator.ApplyReplacementPinRebind(
                    context.CablingAssembly,
                    state,
                    HasLiveContextIdentity(context, CurrentProjectIdFor(context)));
                var attemptedPinRebind = pinRebind.Attempted;
                var applyCode = pinRebind.ApplyCode;
                var applyError = pinRebind.Error;
                var resultState = state;
                // After a rebind, the model is regenerated and the states are re-read. The local
                // states variable is replaced, so the final All check uses the fresh readback.
                if (attemptedPinRebind)
                {
                    try
                    {
                        Creo12ConnectorDesignator.RegenerateReplacement(context.CablingAssembly, false);
                        ReacquireReplacementContext(context);
                        states = context.ReplacementReadMappings!();
                        resultState = states[designator];
                    }
                    catch (Exception ex)
                    {
                        // Failures during regeneration or readback are folded into the error text,
                        // so they lead to the pending reason instead of propagating.
                        applyError = ex.GetType().FullName + ": " + ex.Message;
                    }
                }
                // Moves to the next connector only if the rebind was attempted, returned code 0,
                // produced no error, and the re-read state is verified.
                if (attemptedPinRebind && applyCode == 0 && string.IsNullOrEmpty(applyError) && resultState.Verified)
                {
                    continue;
                }
                context.ReplacementPendingReason =
                    $"Connector '{designator}' is designated on its new part in Cabling Data, but its pin entry ports could not be completed automatically. Complete the connector mapping in Cabling Data. The replacement remains pending and was not saved.";
                return false;
            }
        }
        // States with statuses not handled above must also be verified here.
        return states.Values.All(state => state.Verified);
    }

    /// <summary>
    /// Fixes missing pin assignments in place for replaced wires that belong to no incoming cable.
    /// It throws if any cable occurrence ID changes in the process.
    /// </summary>
    private static void CompleteReplacementStandalonePinAssignments(DelayedChangesApplicationContext context)
    {
        if (context.ReplacementAssociationVerified?.Invoke() != true)
        {
            throw new InformationMessageException("Standalone wire completion requires verified current NEW mapping.");
        }
        var harness = context.CablingAssembly.Harnesses.FirstOrDefault();
        if (harness is null)
        {
            throw new InformationMessageException("Standalone wire completion requires current harness and verified NEW mapping.");
        }
        var cables = harness.Cables.ToList();
        var assignments = new List<Tuple<ProConnector, string, string>>();
        // Occurrence IDs are recorded for every replaced wire, not only standalone ones. All of
        // them are re-checked after regeneration.
        var preAssociationOccurrenceIds = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        foreach (var designator in context.ReplacedConnectorWireDesignators)
        {
            var wires = context.IncomingData.Wires.Where(wire => string.Equals(wire.Designator, designator, StringComparison.OrdinalIgnoreCase)).ToList();
            var cableName = RemapObjectName(designator, context.ObjectNameMap);
            var cablesByName = cables.Where(cable => string.Equals(cable.Name, cableName, StringComparison.OrdinalIgnoreCase)).ToList();
            if (wires.Count != 1 || cablesByName.Count != 1)
            {
                throw new InformationMessageException($"Replacement wire '{designator}' is missing or duplicated before pin completion.");
            }
            preAssociationOccurrenceIds[cableName] = cablesByName[0].ModelItemId;
            // Connectivity 0 or 1 is accepted here, because pins may still be unassigned before
            // this completion step.
            if (Creo12ConnectorDesignator.ReadReplacementCableState(cablesByName[0], out _, out _, out var connectivity) != 0
                || connectivity is not (0 or 1))
            {
                throw new InformationMessageException($"Cannot verify the connections for wire '{designator}'.");
            }
            // A wire is standalone only if no incoming cable lists it as a member and its Creo
            // cable type is WIRE.
            var isStandaloneWire = !(context.IncomingData.Cables ?? new List<Cable>()).Any(parent => parent.Wires?.Any(member => string.Equals(member.Designator, designator, StringComparison.OrdinalIgnoreCase)) == true)
                && cablesByName[0].Type == ProCableType.PRO_CABLETYPE_WIRE;
            if (!isStandaloneWire)
            {
                continue;
            }
            var definition = wires[0];
            var endpoints = new[]
            {
                System.Tuple.Create(definition.DesignatorFrom, definition.PinFrom),
                System.Tuple.Create(definition.DesignatorTo, definition.PinTo),
            };
            for (var endpointIndex = 0; endpointIndex < endpoints.Length; endpointIndex++)
            {
                var endpoint = endpoints[endpointIndex];
                if (string.IsNullOrEmpty(endpoint.Item1)
                    || string.IsNullOrEmpty(endpoint.Item2)
                    || !context.PhysicalConnectorPaths.TryGetValue(endpoint.Item1, out var physicalConnector))
                {
                    throw new InformationMessageException($"Replacement wire '{designator}' has no current connector/pin identity.");
                }
                var entryPort = context.ReplacementResolvePinEntryPort?.Invoke(endpoint.Item1, endpoint.Item2);
                if (string.IsNullOrEmpty(entryPort))
                {
                    throw new InformationMessageException($"Replacement wire '{designator}' pin '{endpoint.Item2}' has no unique expected entry-port CSYS.");
                }
                // First pass: passes false and records only endpoints whose out flag reports a
                // needed repair. Any endpoint that cannot be checked throws before anything is
                // written.
                if (physicalConnector.EnsureCablingPinAssignment(context.CablingAssembly, cableName, 0, entryPort!, false, out var needsRepair) != 0)
                {
                    throw new InformationMessageException($"Cannot verify the pin assignments for wire '{designator}'.");
                }
                if (needsRepair)
                {
                    assignments.Add(Tuple.Create(physicalConnector, cableName, entryPort!));
                }
            }
        }
        // Second pass: applies the recorded repairs with true, only after every endpoint of every
        // wire has been checked.
        foreach (var assignment in assignments)
        {
            if (assignment.Item1.EnsureCablingPinAssignment(context.CablingAssembly, assignment.Item2, 0, assignment.Item3, true, out _) != 0)
            {
                throw new InformationMessageException($"Cannot update the pin assignments for wire '{assignment.Item2}'.");
            }
        }
        Creo12ConnectorDesignator.RegenerateReplacement(context.CablingAssembly, false);
        ReacquireReplacementContext(context);
        var standaloneCompletedCables = context.CablingAssembly.Harnesses.FirstOrDefault()?.Cables;
        // Each recorded cable name must still appear exactly once with the same ModelItemId after
        // regeneration.
        if (standaloneCompletedCables is null || preAssociationOccurrenceIds.Any(item =>
            standaloneCompletedCables.Count(cable => string.Equals(cable.Name, item.Key, StringComparison.OrdinalIgnoreCase)) != 1
            || standaloneCompletedCables.Single(cable => string.Equals(cable.Name, item.Key, StringComparison.OrdinalIgnoreCase)).ModelItemId != item.Value))
        {
            throw new InformationMessageException("Replacement wire occurrence identity changed during in-place pin completion.");
        }
    }

    /// <summary>
    /// The order matters here. It confirms old absence and new association, completes standalone
    /// pins, and validates every wire. Only then does it save the cabling assembly, plus the top
    /// assembly if that is a separate model, and mark the apply as finished.
    /// </summary>
    private static void CompleteReplacementAfterAssociation(DelayedChangesApplicationContext context)
    {
        ReacquireReplacementContext(context);
        if (!context.ReplacementOldOccurrencesRetired
            || context.ReplacementOldOccurrencesAbsent?.Invoke() != true)
        {
            throw new InformationMessageException("OLD physical occurrences are no longer verified absent; post-mapping completion was stopped.");
        }
        if (context.ReplacementAssociationVerified?.Invoke() != true)
        {
            throw new InformationMessageException("Current logical connectors are not verified against the NEW occurrences.");
        }
        // Regenerated and reacquired before pin completion, so the completion step reads current
        // cables.
        Creo12ConnectorDesignator.RegenerateReplacement(context.CablingAssembly, false);
        ReacquireReplacementContext(context);
        CompleteReplacementStandalonePinAssignments(context);
        ReacquireReplacementContext(context);
        var harness = context.CablingAssembly.Harnesses.FirstOrDefault();
        if (harness is null)
        {
            throw new InformationMessageException("Current harness is unavailable before routing-completeness validation.");
        }
        ValidateReplacementPreAssociationState(context, harness, context.ReplacedConnectorWireDesignators);
        // Final-state validation runs twice, before and after a reacquire. Both the current
        // handles and freshly resolved ones must pass.
        ValidateReplacementFinalState(context);
        ReacquireReplacementContext(context);
        ValidateReplacementFinalState(context);
        // Old absence and the retirement postconditions are re-checked immediately before saving.
        if (context.ReplacementOldOccurrencesAbsent?.Invoke() != true
            || context.ReplacementRetirementPostconditionsVerified?.Invoke() != true)
        {
            throw new InformationMessageException("Final NEW mapping, COMPLETE wires or OLD physical absence are no longer verified; Save is deferred.");
        }
        Creo12ConnectorDesignator.RequireHealthyCdo(context.CablingAssembly);
        // Set before saving, so a save that throws still leaves the attempt recorded.
        context.ReplacementSaveAttempted = true;
        Creo12ConnectorDesignator.SaveReplacement(context.CablingAssembly);
        // Compares handles so that the same model is not saved twice.
        if (context.TopAssembly.Handle != context.CablingAssembly.Handle)
        {
            Creo12ConnectorDesignator.SaveReplacement(context.TopAssembly);
        }
        FinishReplacementApply(context);
    }
}
