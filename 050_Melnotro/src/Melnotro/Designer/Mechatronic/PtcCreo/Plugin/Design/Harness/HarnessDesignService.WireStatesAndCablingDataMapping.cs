/*
 * Turns a harness design into per-wire state records and reads such state back as JSON from model
 * properties, looking on the cabling assembly first and then on the harness. The stored wire state
 * is used to restore wire endpoints that came back incomplete from the model. Connectors are
 * mapped to cabling data with up to three designation attempts, re-reading the pending logical
 * connector list after each one, with the previously active window restored at the end. A map from
 * connector designator to physical model name is also built for the registered connectors of a
 * design.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using CreoApp;
using CreoApp.CreoHost;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
    internal partial class HarnessDesignService : IHarnessDesignService, IApplicationSpecific, IDeferredHarnessApplyCompletion
    {
        /// <summary>
        /// Lazily yields one state per wire, loose wires first and then each cable's conductors;
        /// the design's lists are read only when the result is enumerated, so a null list
        /// contributes nothing instead of failing.
        /// </summary>
        private static IEnumerable<NewCreoAsmWireState> BuildNewCreoAsmWireStates(Melnotro.Designer.Mechatronic.Contracts.Harness.IHarnessDesign design)
        {
            // Loose wires get no parent cable and conductor index 0, which sets them apart from
            // cable conductors, whose indices start at 1.
            foreach (var wire in design.Wires ?? Enumerable.Empty<Melnotro.Designer.Mechatronic.Contracts.Harness.Wire>())
            {
                yield return CreateNewCreoAsmWireState(wire, null, 0);
            }

            foreach (var cable in design.Cables ?? Enumerable.Empty<Melnotro.Designer.Mechatronic.Contracts.Harness.Cable>())
            {
                var cableWires = cable.Wires ?? new List<Melnotro.Designer.Mechatronic.Contracts.Harness.Wire>();
                // Conductor indices are 1-based positions in the cable's wire list; for cable C1
                // holding wires [a, b], a gets index 1 and b gets index 2.
                for (int index = 0; index < cableWires.Count; index++)
                {
                    yield return CreateNewCreoAsmWireState(
                        cableWires[index],
                        cable.Designator,
                        index + 1);
                }
            }
        }

        /// <summary>
        /// Copies the wire's designator, both endpoint designators and pins into a new state,
        /// tagging it with the owning cable (null for loose wires) and the conductor position.
        /// </summary>
        private static NewCreoAsmWireState CreateNewCreoAsmWireState(Melnotro.Designer.Mechatronic.Contracts.Harness.Wire wire,
                                                                     string parentCableDesignator,
                                                                     int conductorIndex)
        {
            return new NewCreoAsmWireState
            {
                Designator = wire.Designator,
                ParentCableDesignator = parentCableDesignator,
                DesignatorFrom = wire.DesignatorFrom,
                PinFrom = wire.PinFrom,
                DesignatorTo = wire.DesignatorTo,
                PinTo = wire.PinTo,
                ConductorIndex = conductorIndex,
                Parameters = CloneParameters(wire.Parameters)
            };
        }

        /// <summary>
        /// Returns a new Parameters list holding new tuples with the same two items, so later
        /// additions or removals on the wire's own list do not change the stored state; a null
        /// input gives an empty list.
        /// </summary>
        private static Melnotro.Designer.Mechatronic.Contracts.Harness.Parameters CloneParameters(Melnotro.Designer.Mechatronic.Contracts.Harness.Parameters parameters)
        {
            var clone = new Melnotro.Designer.Mechatronic.Contracts.Harness.Parameters();
            if (parameters != null)
            {
                clone.AddRange(parameters.Select(parameter => Tuple.Create(parameter.Item1, parameter.Item2)));
            }
            return clone;
        }

        /// <summary>
        /// Builds a case-insensitive lookup of stored wire states keyed by parent cable and wire
        /// designator, for matching wires read back from the model against what was stored.
        /// </summary>
        private static Dictionary<string, NewCreoAsmWireState> BuildNewCreoAsmWireStateMap(
            CreoApp.CreoHost.ProAssembly cablingAssembly,
            CreoApp.CreoHost.ProHarness harness)
        {
            // The cabling assembly property wins; the harness property is read only when the first
            // is missing, empty or deserializes to null, and an empty list is used when both are
            // absent.
            var states = ReadNewCreoAsmModelState<List<NewCreoAsmWireState>>(
                cablingAssembly,
                NewCreoAsmWireStateStorage) ??
                ReadNewCreoAsmModelState<List<NewCreoAsmWireState>>(
                    harness,
                    NewCreoAsmWireStateStorage) ??
                new List<NewCreoAsmWireState>();

            // States without a designator cannot be keyed and are dropped; when keys collide
            // ignoring case, for example "C1|W2" and "c1|w2", the first state in stored order is
            // kept.
            return states
                .Where(state => !string.IsNullOrEmpty(state.Designator))
                .GroupBy(
                    state => MakeNewCreoAsmWireStateKey(state.ParentCableDesignator, state.Designator),
                    StringComparer.OrdinalIgnoreCase)
                .ToDictionary(group => group.Key,
                              group => group.First(),
                              StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Same lookup for cable states, keyed only by cable designator, with the same fallback
        /// order, the same dropping of unnamed states and the same first-wins rule on
        /// case-insensitive duplicates.
        /// </summary>
        private static Dictionary<string, NewCreoAsmCableState> BuildNewCreoAsmCableStateMap(
            CreoApp.CreoHost.ProAssembly cablingAssembly,
            CreoApp.CreoHost.ProHarness harness)
        {
            var states = ReadNewCreoAsmModelState<List<NewCreoAsmCableState>>(
                cablingAssembly,
                NewCreoAsmCableStateStorage) ??
                ReadNewCreoAsmModelState<List<NewCreoAsmCableState>>(
                    harness,
                    NewCreoAsmCableStateStorage) ??
                new List<NewCreoAsmCableState>();

            return states
                .Where(state => !string.IsNullOrEmpty(state.Designator))
                .GroupBy(state => state.Designator, StringComparer.OrdinalIgnoreCase)
                .ToDictionary(group => group.Key,
                              group => group.First(),
                              StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Joins cable and wire designators with "|", treating null as empty: wire W3 in cable C1
        /// gives "C1|W3" and a loose W3 gives "|W3", so the same wire designator can appear in
        /// several cables without a clash.
        /// </summary>
        private static string MakeNewCreoAsmWireStateKey(string parentCableDesignator,
                                                         string wireDesignator)
        {
            return (parentCableDesignator ?? string.Empty) + "|" + (wireDesignator ?? string.Empty);
        }

        /// <summary>
        /// Returns null, never throws for absence, when the model is null or the property text is
        /// empty, which lets callers chain fallbacks with ??.
        /// </summary>
        private static T ReadNewCreoAsmModelState<T>(CreoApp.CreoHost.ProModel model,
                                                    string propertyName)
            where T : class
        {
            if (model == null)
            {
                return null;
            }

            var json = DocumentProperties.GetModelLongStringProperty(model, propertyName);
            return string.IsNullOrEmpty(json)
                ? null
                : Melnotro.Designer.Mechatronic.JsonConvertWrapper.DeserializeObject<T>(json);
        }

        /// <summary>
        /// Connection points use the same cabling-assembly-then-harness fallback and default to an
        /// empty list.
        /// </summary>
        private static List<ConnectionPoint> ReadNewCreoAsmConnectionPoints(
            CreoApp.CreoHost.ProAssembly cablingAssembly,
            CreoApp.CreoHost.ProHarness harness)
        {
            return ReadNewCreoAsmModelState<List<ConnectionPoint>>(
                       cablingAssembly,
                       "MelnotroMCAD_ConnectionPoints") ??
                   ReadNewCreoAsmModelState<List<ConnectionPoint>>(
                       harness,
                       "MelnotroMCAD_ConnectionPoints") ??
                   new List<ConnectionPoint>();
        }

        /// <summary>
        /// Bundle segments follow the same fallback order and empty-list default.
        /// </summary>
        private static List<BundleSegment> ReadNewCreoAsmBundleSegments(
            CreoApp.CreoHost.ProAssembly cablingAssembly,
            CreoApp.CreoHost.ProHarness harness)
        {
            return ReadNewCreoAsmModelState<List<BundleSegment>>(
                       cablingAssembly,
                       "MelnotroMCAD_BundleSegments") ??
                   ReadNewCreoAsmModelState<List<BundleSegment>>(
                       harness,
                       "MelnotroMCAD_BundleSegments") ??
                   new List<BundleSegment>();
        }

        /// <summary>
        /// Returns true when the read wire already matches the stored endpoints or has just been
        /// overwritten from the stored state; false means the wire is left as read, either because
        /// an input is null or because the read connectivity is preferred.
        /// </summary>
        private static bool NormalizeNewCreoAsmWireConnectivity(Melnotro.Designer.Mechatronic.Contracts.Harness.Wire wire,
                                                                NewCreoAsmWireState storedState,
                                                                ISet<string> knownLogicalConnectorDesignators)
        {
            if (wire == null || storedState == null)
            {
                return false;
            }

            var storedWire = storedState.ToWire();
            // Endpoints that already agree, as judged by HasSameExtremities, need no change and
            // count as normalized.
            if (wire.HasSameExtremities(storedWire))
            {
                return true;
            }

            if (!ShouldUseStoredNewCreoAsmWireConnectivity(
                    wire,
                    storedWire,
                    knownLogicalConnectorDesignators))
            {
                return false;
            }

            // Overwrites the read endpoints with the stored ones.
            RestoreNewCreoAsmWireConnectivity(wire, storedState);
            return true;
        }

        /// <summary>
        /// Copies both endpoint designators and pins from the stored state, including its
        /// orientation, so a read wire B-&gt;A can become A-&gt;B after this call.
        /// </summary>
        private static void RestoreNewCreoAsmWireConnectivity(
            Melnotro.Designer.Mechatronic.Contracts.Harness.Wire wire,
            NewCreoAsmWireState storedState)
        {
            wire.DesignatorFrom = storedState.DesignatorFrom;
            wire.PinFrom = storedState.PinFrom;
            wire.DesignatorTo = storedState.DesignatorTo;
            wire.PinTo = storedState.PinTo;
        }

        /// <summary>
        /// Decides whether stored endpoints should replace the read ones: always when either read
        /// end is not a known logical connector, otherwise only when both ends name the same
        /// connectors as the stored wire, in either direction, and a pin is missing.
        /// </summary>
        private static bool ShouldUseStoredNewCreoAsmWireConnectivity(
            Melnotro.Designer.Mechatronic.Contracts.Harness.Wire readWire,
            Melnotro.Designer.Mechatronic.Contracts.Harness.Wire storedWire,
            ISet<string> knownLogicalConnectorDesignators)
        {
            bool fromIsKnownEndpoint = IsKnownNewCreoAsmLogicalEndpoint(readWire.DesignatorFrom, knownLogicalConnectorDesignators);
            bool toIsKnownEndpoint = IsKnownNewCreoAsmLogicalEndpoint(readWire.DesignatorTo, knownLogicalConnectorDesignators);
            // A read end that is empty or not among the known logical connectors is taken as
            // unreliable, so the stored connectivity is used.
            if (!fromIsKnownEndpoint || !toIsKnownEndpoint)
            {
                return true;
            }

            // Designators are compared ignoring case, in both directions; for example read A->B
            // against stored B->A matches in reverse orientation.
            bool sameOrientation = string.Equals(readWire.DesignatorFrom, storedWire.DesignatorFrom, StringComparison.OrdinalIgnoreCase) &&
                                   string.Equals(readWire.DesignatorTo, storedWire.DesignatorTo, StringComparison.OrdinalIgnoreCase);
            bool reverseOrientation = string.Equals(readWire.DesignatorFrom, storedWire.DesignatorTo, StringComparison.OrdinalIgnoreCase) &&
                                      string.Equals(readWire.DesignatorTo, storedWire.DesignatorFrom, StringComparison.OrdinalIgnoreCase);
            // Both ends are valid connectors, but they differ from the stored pair, so the read
            // wire is treated as rewired and kept.
            if (!sameOrientation && !reverseOrientation)
            {
                return false;
            }

            // Same connectors but a missing pin: with read A->B where PinTo is empty and stored
            // B:3->A:1, this returns true and the stored pins are restored.
            return string.IsNullOrEmpty(readWire.PinFrom) || string.IsNullOrEmpty(readWire.PinTo);
        }

        private static bool IsKnownNewCreoAsmLogicalEndpoint(string designator, ISet<string> knownLogicalConnectorDesignators)
        {
            return !string.IsNullOrEmpty(designator) && knownLogicalConnectorDesignators.Contains(designator);
        }

        /// <summary>
        /// Maps each registered connector of the design to cabling data and returns the reference
        /// designators that stayed unmapped after all attempts; a null assembly or connector list
        /// gives the empty result without touching any window.
        /// </summary>
        private CablingDataMappingResult ApplyNewCreoAsmCablingDataRowMappings(
            CreoApp.CreoHost.ProAssembly cablingAssembly,
            CreoApp.CreoHost.ProAssembly cablingDataAssembly,
            IEnumerable<Melnotro.Designer.Mechatronic.Contracts.Harness.Connector> connectors)
        {
            if (cablingAssembly == null || connectors == null)
            {
                return CablingDataMappingResult.Empty;
            }

            // Without a separate cabling data assembly, logical data is read from the cabling
            // assembly itself, and every step that depends on the two handles differing is
            // skipped.
            var logicalDataAssembly = cablingDataAssembly ?? cablingAssembly;
            // Only design connectors that have a registered connector path take part; others never
            // appear in the unmapped list.
            var entries = GetRegisteredConnectorEntries(GetPhysicalConnectorRefDes(connectors));
            var unmappedConnectors = new List<string>();

            // Remembers the active window so it can be reactivated in finally, even when
            // designation or regeneration throws.
            ProWindow previousWindow = ProWindow.CurrentGet();
            // An assembly that already has a window reuses it; otherwise a new assembly window is
            // created for it.
            ProWindow cablingWindow = cablingAssembly.WindowId > 0
                ? new ProWindow(cablingAssembly.WindowId)
                : ProWindow.Create(cablingAssembly.ModelName, ProModel.MdlType.PRO_ASSEMBLY);
            try
            {
                cablingWindow?.Activate();

                // A connector counts as mapped once it is no longer in the pending logical
                // connector set; when that set cannot be read (null), its cabling coordinate
                // systems are checked instead.
                HashSet<string> pendingLogicalConnectors = GetPendingNewCreoAsmLogicalConnectorDesignators(
                    logicalDataAssembly,
                    cablingAssembly);
                foreach (var entry in entries)
                {
                    bool alreadyMapped = pendingLogicalConnectors != null
                        ? !pendingLogicalConnectors.Contains(entry.ReferenceDesignator)
                        : IsNewCreoAsmCablingDataMapped(cablingAssembly, entry.ConnectorPath);
                    if (alreadyMapped)
                    {
                        continue;
                    }

                    // First attempt: designate from the logical data assembly.
                    Creo12ConnectorDesignator.DesignateFromLogical(
                        logicalDataAssembly,
                        entry.ConnectorPath,
                        entry.ReferenceDesignator);

                    // Regeneration runs before the pending set is re-read, and the set is read
                    // again after every attempt because each designation can remove entries from
                    // it.
                    cablingAssembly.Regenerate();
                    if (logicalDataAssembly.Handle != cablingAssembly.Handle)
                    {
                        logicalDataAssembly.Regenerate();
                    }

                    pendingLogicalConnectors = GetPendingNewCreoAsmLogicalConnectorDesignators(
                        logicalDataAssembly,
                        cablingAssembly);
                    bool mapped = pendingLogicalConnectors != null
                        ? !pendingLogicalConnectors.Contains(entry.ReferenceDesignator)
                        : IsNewCreoAsmCablingDataMapped(cablingAssembly, entry.ConnectorPath);
                    // Second attempt, only when logical data lives in a separate assembly:
                    // designate from the cabling assembly itself and regenerate both assemblies.
                    if (!mapped && logicalDataAssembly.Handle != cablingAssembly.Handle)
                    {
                        Creo12ConnectorDesignator.DesignateFromLogical(
                            cablingAssembly,
                            entry.ConnectorPath,
                            entry.ReferenceDesignator);

                        cablingAssembly.Regenerate();
                        logicalDataAssembly.Regenerate();
                        pendingLogicalConnectors = GetPendingNewCreoAsmLogicalConnectorDesignators(
                            logicalDataAssembly,
                            cablingAssembly);
                        mapped = pendingLogicalConnectors != null
                            ? !pendingLogicalConnectors.Contains(entry.ReferenceDesignator)
                            : IsNewCreoAsmCablingDataMapped(cablingAssembly, entry.ConnectorPath);
                    }

                    // Last attempt: designate through the connector path with all parameters.
                    if (!mapped)
                    {
                        entry.ConnectorPath.DesignateWithAllParams(
                            true,
                            entry.ReferenceDesignator);

                        cablingAssembly.Regenerate();
                        if (logicalDataAssembly.Handle != cablingAssembly.Handle)
                        {
                            logicalDataAssembly.Regenerate();
                        }

                        pendingLogicalConnectors = GetPendingNewCreoAsmLogicalConnectorDesignators(
                            logicalDataAssembly,
                            cablingAssembly);
                        mapped = pendingLogicalConnectors != null
                            ? !pendingLogicalConnectors.Contains(entry.ReferenceDesignator)
                            : IsNewCreoAsmCablingDataMapped(cablingAssembly, entry.ConnectorPath);
                    }

                    // A connector still pending after every attempt is reported, and the loop goes
                    // on with the remaining entries.
                    if (!mapped)
                    {
                        unmappedConnectors.Add(entry.ReferenceDesignator);
                    }
                }
            }
            finally
            {
                previousWindow?.Activate();
            }

            return new CablingDataMappingResult(unmappedConnectors);
        }

        /// <summary>
        /// Reads the pending set from the logical data assembly and tries the fallback assembly
        /// only when that read returned null and the fallback is a different assembly; null
        /// therefore means that neither read could be trusted.
        /// </summary>
        private HashSet<string> GetPendingNewCreoAsmLogicalConnectorDesignators(
            CreoApp.CreoHost.ProAssembly logicalDataAssembly,
            CreoApp.CreoHost.ProAssembly fallbackAssembly)
        {
            var pendingLogicalConnectors = logicalDataAssembly != null
                ? ReadPendingNewCreoAsmLogicalConnectorDesignators(logicalDataAssembly)
                : null;
            if (pendingLogicalConnectors != null ||
                fallbackAssembly == null ||
                fallbackAssembly.Handle == logicalDataAssembly?.Handle)
            {
                return pendingLogicalConnectors;
            }

            return ReadPendingNewCreoAsmLogicalConnectorDesignators(fallbackAssembly);
        }

        /// <summary>
        /// Returns the pending logical connector designators ignoring case, an empty set for return
        /// code -4, and null for any other nonzero code or an incomplete list, so that callers fall
        /// back to the coordinate-system check.
        /// </summary>
        private HashSet<string> ReadPendingNewCreoAsmLogicalConnectorDesignators(
            CreoApp.CreoHost.ProAssembly logicalDataAssembly)
        {
            int result = logicalDataAssembly.LogicalConnectorsGetCount(out int logicalConnectorsCount);
            if (result == -4)
            {
                return new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            }

            if (result != 0)
            {
                errorHandlingService.Logger.Warn(string.Format(
                    "[ManualMapping] Could not read pending logical connectors from '{0}': code={1}.",
                    logicalDataAssembly.ModelName,
                    result));
                return null;
            }

            // Empty designators and case-only duplicates shrink the set, so they also make its
            // size differ from the reported count and give null below.
            var logicalConnectors = new HashSet<string>(
                logicalDataAssembly.LogicalConnectors.Where(designator => !string.IsNullOrEmpty(designator)),
                StringComparer.OrdinalIgnoreCase);
            if (logicalConnectors.Count != logicalConnectorsCount)
            {
                errorHandlingService.Logger.Warn(string.Format(
                    "[ManualMapping] Pending logical connector list in '{0}' is incomplete: expected={1}, read={2}.",
                    logicalDataAssembly.ModelName,
                    logicalConnectorsCount,
                    logicalConnectors.Count));
                return null;
            }

            return logicalConnectors;
        }

        /// <summary>
        /// A connector counts as mapped when it has at least one cabling coordinate system relative
        /// to the cabling assembly; any exception is logged and treated as unmapped, so the caller
        /// goes on to its next attempt.
        /// </summary>
        private bool IsNewCreoAsmCablingDataMapped(
            CreoApp.CreoHost.ProAssembly cablingAssembly,
            CreoApp.CreoHost.ProConnector connectorPath)
        {
            try
            {
                return connectorPath != null
                    && (connectorPath.CablingCoordinateSystems(cablingAssembly.Handle)?.Any() ?? false);
            }
            catch (Exception ex)
            {
                errorHandlingService.Logger.Warn(
                    "[ManualMapping] Could not read Cabling Data mapping state: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Collects the distinct, non-empty designators of the given connectors that have an entry
        /// in the connector path registry, ignoring case; null connectors or a null list give an
        /// empty set.
        /// </summary>
        private static HashSet<string> GetPhysicalConnectorRefDes(IEnumerable<Melnotro.Designer.Mechatronic.Contracts.Harness.Connector> connectors)
        {
            return new HashSet<string>(
                (connectors ?? Enumerable.Empty<Melnotro.Designer.Mechatronic.Contracts.Harness.Connector>())
                .Where(connector => connector != null)
                .Select(connector => connector.Designator)
                .Where(designator => !string.IsNullOrEmpty(designator) && connectorPathRegistry.ContainsKey(designator)),
                StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Collects every non-empty connector designator ignoring case, without the registry filter
        /// used for physical connectors.
        /// </summary>
        private static HashSet<string> GetNewCreoAsmCablingComponentRefDes(IEnumerable<Melnotro.Designer.Mechatronic.Contracts.Harness.Connector> connectors)
        {
            return new HashSet<string>(
                connectors.Select(connector => connector.Designator)
                          .Where(designator => !string.IsNullOrEmpty(designator)),
                StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Entries come in the order of the registered connector paths, restricted to the requested
        /// designators, with paths lacking a registry entry dropped and only the first entry kept
        /// per designator ignoring case.
        /// </summary>
        private static List<ConnectorPathEntry> GetRegisteredConnectorEntries(ISet<string> designRefDes)
        {
            return RegisteredConnectorPaths()
                .Where(path => designRefDes.Contains(path.ReferenceDesignator))
                .Select(path => connectorPathRegistry.TryGetValue(path.ReferenceDesignator, out var entry) ? entry : null)
                .Where(entry => entry != null)
                .GroupBy(entry => entry.ReferenceDesignator, StringComparer.OrdinalIgnoreCase)
                .Select(group => group.First())
                .ToList();
        }

        /// <summary>
        /// Maps each registered design connector to its physical model name; connectors without one
        /// are left out and listed in a single warning after the populated count is logged.
        /// </summary>
        private Dictionary<string, string> BuildNewCreoAsmConnectorModelNameMap(IEnumerable<Melnotro.Designer.Mechatronic.Contracts.Harness.Connector> connectors)
        {
            var entries = GetRegisteredConnectorEntries(GetPhysicalConnectorRefDes(connectors));
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var missing = new List<string>();

            foreach (var entry in entries)
            {
                if (string.IsNullOrEmpty(entry.PhysicalModelName))
                {
                    missing.Add(entry.ReferenceDesignator + ":physical model name unavailable");
                    continue;
                }

                // The indexer assigns rather than adds, but entries are already distinct by
                // designator, so no value is overwritten here.
                result[entry.ReferenceDesignator] = entry.PhysicalModelName;
            }

            errorHandlingService.Logger.Info(string.Format(
                "[NwfModelName] connector MODEL_NAME populated: count={0}.",
                result.Count));
            if (missing.Any())
            {
                errorHandlingService.Logger.Warn(
                    "[NwfModelName] Missing MODEL_NAME for physical connector(s): " +
                    string.Join(", ", missing) + ".");
            }

            return result;
        }
    }
}
