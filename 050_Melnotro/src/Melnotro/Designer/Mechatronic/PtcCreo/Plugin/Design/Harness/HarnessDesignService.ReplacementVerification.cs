/*
 * Checks a connector replacement in a Creo cabling assembly at several stages: it picks which
 * accepted connector changes qualify for in-place replacement, matches each new connector's pins
 * to physical entry ports, confirms the old components are gone, reads the Cabling Data mapping
 * for each OLD/NEW pair, and confirms the required wires exist as harness cables. Replacements are
 * keyed by connector designator, compared case-insensitively, with OLD and NEW component ids held
 * in separate dictionaries. The pin plan built per designator has the same shape the mapping read
 * takes as its required pins. The mapping read also relies on the shared connectorPathRegistry.
 * Most failures throw InformationMessageException.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using CreoApp.CreoHost;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Windows.Forms;



namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
    internal partial class HarnessDesignService : IHarnessDesignService, IApplicationSpecific, IDeferredHarnessApplyCompletion
    {
        /// <summary>
        /// Returns one (pin ID, port name) pair per pin of the connector, in pin order, and throws
        /// unless each pin matches exactly one physical port on the given path.
        /// </summary>
        private static Tuple<string, string>[] GetReplacementPinPorts(
            CreoApp.CreoHost.ProAssembly cablingAssembly,
            Connector connector,
            CreoApp.CreoHost.ProConnector path)
        {
           // Only the port names are kept, so each pin's match is done on names alone.
           string[] physicalPorts = GetPhysicalConnectorCoordinateSystems(cablingAssembly, path)
               .Select(port => port.ModelItemName)
               .ToArray();

           return connector.Pins
               .Select(pin =>
               {
                   // A pin's CS wins when set, and its ID is the fallback; for example, a pin with
                   // ID "3" and an empty CS looks for port "3".
                   string expectedPort = string.IsNullOrEmpty(pin.CS) ? pin.ID : pin.CS;
                   string[] matches = physicalPorts
                       .Where(port => EntryPortNameMatches(port, expectedPort))
                       .ToArray();

                   // Zero matches and two or more matches both fail, so a pin is never bound to a
                   // guessed port.
                   if (matches.Length != 1)
                   {
                       throw new InformationMessageException(
                           $"Replacement '{connector.Designator}' pin '{pin.ID}' has no unique NEW entry port '{expectedPort}'.");
                   }

                   return Tuple.Create(pin.ID, matches[0]);
               })
               .ToArray();
        }

        /// <summary>
        /// Builds the pin-to-port plan for every NEW component, keyed case-insensitively by
        /// designator.
        /// </summary>
        private static Dictionary<string, Tuple<string, string>[]> GetReplacementRequiredPinPorts(
            CreoApp.CreoHost.ProAssembly cablingAssembly,
            IHarnessDesign design,
            IDictionary<string, int> newIds)
        {
            var plansByNewComponentId = new Dictionary<string, Tuple<string, string>[]>(StringComparer.OrdinalIgnoreCase);
            foreach (var replacement in newIds)
            {
                // Single throws when the design holds no connector with this designator or holds
                // more than one.
                var component = design.Connectors.Single(item =>
                    string.Equals(item.Designator, replacement.Key, StringComparison.OrdinalIgnoreCase));
                // The path holds just the one NEW component id and is disposed once its ports are
                // read.
                using (var path = new ProConnector(cablingAssembly, new[] { replacement.Value }))
                {
                    // Add throws if two keys in newIds differ only in case, since the result
                    // dictionary ignores case.
                    plansByNewComponentId.Add(replacement.Key, GetReplacementPinPorts(cablingAssembly, component, path));
                }
            }

            return plansByNewComponentId;
        }

        /// <summary>
        /// Throws for the first OLD designator whose component is still found, either as an
        /// assembly feature or as a model behind its id.
        /// </summary>
        private void VerifyReplacementPhysicalOldAbsence(CreoApp.CreoHost.ProAssembly cablingAssembly,
            IDictionary<string, int> oldIds)
        {
            var capturedIds = new HashSet<int>(oldIds.Values);
            // Features are gathered once and filtered to type 1000 with an id among the OLD ids,
            // so the loop below needs no repeated scans of the assembly.
            var components = new AssemblyInspector(cablingAssembly).GetFeatures()
                .Where(feature => feature.FeatureType == 1000 &&
                                 capturedIds.Contains(feature.ModelItemId))
                .ToList();
            foreach (var old in oldIds)
            {
                using (var path = new ProConnector(cablingAssembly, new[] { old.Value }))
                {
                    // The status and the returned model are both checked, so either sign that the
                    // component still resolves counts as present.
                    int status = path.ModelGet(out var model);
                    // A zero status alone is enough to fail, even when no feature or model was
                    // found.
                    if (components.Any(component => component.ModelItemId == old.Value) ||
                        status == 0 || model != null)
                    {
                        throw new InformationMessageException(
                            $"The replaced connector '{old.Key}' has not been removed.");
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when every pair's mapping is verified; an unreadable mapping throws
        /// instead of returning false.
        /// </summary>
        private bool VerifyReplacementFinalAssociation(
            CreoApp.CreoHost.ProAssembly cablingAssembly,
            CreoApp.CreoHost.ProAssembly cablingDataAssembly,
            IDictionary<string, int> replacementNewIds,
            IDictionary<string, string> replacementModelNames,
            IDictionary<string, Tuple<string, string>[]> replacementRequiredPins,
            IDictionary<string, int> oldIds)
        {
            var mappingStates = ReadReplacementMappingStates(
                cablingAssembly,
                cablingDataAssembly,
                replacementNewIds,
                replacementModelNames,
                replacementRequiredPins,
                oldIds);
            // Errors are checked before the All below, so a read failure is reported by name
            // rather than just making the result false.
            foreach (var state in mappingStates)
            {
                if (state.Value.Status == Creo12ConnectorDesignator.ReplacementMappingStatus.ERROR)
                {
                    throw new InformationMessageException(
                        $"Cannot read Cabling Data mapping for connector '{state.Key}': {state.Value.Error}");
                }
            }

            return mappingStates.Values.All(state => state.Verified);
        }

        /// <summary>
        /// Reads one mapping state per designator after checking that all inputs describe the same
        /// set of replacements.
        /// </summary>
        private Dictionary<string, Creo12ConnectorDesignator.ReplacementMappingState> ReadReplacementMappingStates(
            CreoApp.CreoHost.ProAssembly cablingAssembly,
            CreoApp.CreoHost.ProAssembly cablingDataAssembly,
            IDictionary<string, int> replacementNewIds,
            IDictionary<string, string> replacementModelNames,
            IDictionary<string, Tuple<string, string>[]> replacementRequiredPins,
            IDictionary<string, int> oldIds)
        {
            // The key sets of OLD ids, model names and required pins must each equal the NEW id
            // keys; SetEquals uses the HashSet's case-insensitive comparer, so "x1" and "X1" count
            // as the same key.
            if (cablingAssembly == null || cablingDataAssembly == null ||
                replacementNewIds == null || replacementNewIds.Count == 0 ||
                replacementModelNames == null || replacementRequiredPins == null || oldIds == null ||
                !new HashSet<string>(replacementNewIds.Keys, StringComparer.OrdinalIgnoreCase)
                    .SetEquals(oldIds.Keys) ||
                !new HashSet<string>(replacementNewIds.Keys, StringComparer.OrdinalIgnoreCase)
                    .SetEquals(replacementModelNames.Keys) ||
                !new HashSet<string>(replacementNewIds.Keys, StringComparer.OrdinalIgnoreCase)
                    .SetEquals(replacementRequiredPins.Keys))
            {
                throw new InformationMessageException("Replacement final association has no complete semantic OLD/NEW cohort.");
            }

            var mappingStates = new Dictionary<string, Creo12ConnectorDesignator.ReplacementMappingState>(StringComparer.OrdinalIgnoreCase);
            foreach (var replacement in replacementNewIds)
            {
                ConnectorPathEntry occurrence;
                // The registry entry must point at this NEW id as its component and as its only
                // member, and the NEW id must differ from the OLD one; for example, OLD 40 and NEW
                // 40 fail because nothing was replaced.
                if (!connectorPathRegistry.TryGetValue(replacement.Key, out occurrence) ||
                    occurrence.ComponentId != replacement.Value ||
                    occurrence.MemberIds == null ||
                    !occurrence.MemberIds.SequenceEqual(new[] { replacement.Value }) ||
                    replacement.Value == oldIds[replacement.Key])
                {
                    throw new InformationMessageException(
                        $"Reconstructed connector '{replacement.Key}' has no unique NEW occurrence path.");
                }

                // Each read gets both assemblies, the designator, the OLD and NEW ids, the
                // expected model name and the pin plan built for that designator.
                var mappingState = Creo12ConnectorDesignator.ReadReplacementMapping(
                    cablingAssembly,
                    cablingDataAssembly,
                    replacement.Key,
                    oldIds[replacement.Key],
                    replacement.Value,
                    replacementModelNames[replacement.Key],
                    replacementRequiredPins[replacement.Key]);
                mappingStates.Add(replacement.Key, mappingState);
            }

            return mappingStates;
        }

        /// <summary>
        /// Throws when the required wires do not map one-to-one onto harness cables by name; an
        /// empty requirement passes at once.
        /// </summary>
        private void ValidateReplacementMaterialization(
            CreoApp.CreoHost.ProHarness harness,
            IReadOnlyList<string> requiredWireDesignators,
            IDictionary<string, string> objectNameMap)
        {
            if (requiredWireDesignators.Count == 0)
            {
                return;
            }

            // A mapped Creo name is used as is; otherwise the corrected name is upper-cased.
            var expected = requiredWireDesignators
                .Select(name => objectNameMap != null && objectNameMap.TryGetValue(name, out string creoName)
                    ? creoName
                    : ChangeDetectionHelper.CorrectNameForCreo(name).ToUpper())
                .ToList();
            var physical = harness.Cables.Select(cable => cable.Name).ToList();
            // A name is missing when no cable name matches it, ignoring case.
            var missing = expected.Where(name => !physical.Any(actual => string.Equals(actual, name, StringComparison.OrdinalIgnoreCase))).ToList();
            // A name is ambiguous when two or more cable names match it, such as "W1" and "w1".
            var ambiguous = expected.Where(name => physical.Count(actual => string.Equals(actual, name, StringComparison.OrdinalIgnoreCase)) > 1).ToList();
            // Duplicate expected names also fail; for example, two designators mapped to the same
            // Creo name give a distinct count of 1 against a list count of 2.
            if (missing.Count != 0 || ambiguous.Count != 0 ||
                expected.Distinct(StringComparer.OrdinalIgnoreCase).Count() != expected.Count)
            {
                throw new InformationMessageException(
                    "Replacement wire materialization failed after the delayed retry. " +
                    "Routing and server success were stopped; reload the saved design before retrying.");
            }
        }

        /// <summary>
        /// Lists designators of accepted connector changes that can be replaced in place; an empty
        /// list means none qualify or the inputs are unusable.
        /// </summary>
        private static IReadOnlyList<string> GetNewCreoAsmConnectorsToReplaceInPlace(
            bool isNewCreoHarnessStructure,
            bool isFreshNewCreoAsmHarness,
            IHarnessDesign currentData,
            IHarnessDesign incomingData,
            IEnumerable<DesignChangeItem> directlyAcceptedChanges)
        {
            // Returns early unless the harness uses the new structure and is not fresh, and both
            // designs have cable and connector lists, non-null wire lists on every cable, and at
            // least one wire.
            if (!isNewCreoHarnessStructure ||
                isFreshNewCreoAsmHarness ||
                currentData?.Cables == null ||
                incomingData?.Cables == null ||
                currentData.Cables.Any(cable => cable == null || cable.Wires == null) ||
                incomingData.Cables.Any(cable => cable == null || cable.Wires == null) ||
                currentData.Wires?.Any() != true ||
                incomingData.Wires?.Any() != true ||
                currentData.Connectors == null ||
                incomingData.Connectors == null)
            {
                return Array.Empty<string>();
            }

            // Materialized once, because it is scanned again for every cable checked below.
            var acceptedChanges = (directlyAcceptedChanges ?? Enumerable.Empty<DesignChangeItem>()).ToArray();
            // A designator qualifies only if it appears exactly once and is Physical in both
            // designs, and each cable touching it has an accepted Remove on the current side and
            // an accepted Add on the incoming side. The count checks run first, so Single cannot
            // throw. A connector with no attached cables passes, because All on an empty sequence
            // is true.
            return acceptedChanges
                .Where(change => change.NewObject is Connector)
                .Select(change => ((Connector)change.NewObject).Designator)
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .Where(designator =>
                    currentData.Connectors.Count(connector =>
                        string.Equals(connector.Designator, designator, StringComparison.OrdinalIgnoreCase)) == 1 &&
                    incomingData.Connectors.Count(connector =>
                        string.Equals(connector.Designator, designator, StringComparison.OrdinalIgnoreCase)) == 1 &&
                    currentData.Connectors.Single(connector =>
                        string.Equals(connector.Designator, designator, StringComparison.OrdinalIgnoreCase)).Type == ConnectorType.Physical &&
                    incomingData.Connectors.Single(connector =>
                        string.Equals(connector.Designator, designator, StringComparison.OrdinalIgnoreCase)).Type == ConnectorType.Physical &&
                    currentData.Cables.Where(cable => IsCableConnectedToReplacedConnector(cable, new[] { designator }))
                        .All(cable => HasAcceptedCableLifecycle(acceptedChanges, cable.Designator, false)) &&
                    incomingData.Cables.Where(cable => IsCableConnectedToReplacedConnector(cable, new[] { designator }))
                        .All(cable => HasAcceptedCableLifecycle(acceptedChanges, cable.Designator, true)))
                .ToList();
        }

        /// <summary>
        /// True when some accepted change names this designator and has the matching type: Add on
        /// its new object when incoming, Remove on its old object otherwise.
        /// </summary>
        private static bool HasAcceptedCableLifecycle(
            IEnumerable<DesignChangeItem> acceptedChanges,
            string designator,
            bool incoming)
        {
            // A null or empty designator never matches, and objects that are not DesignatedObject
            // give a null designator and are skipped.
            return !string.IsNullOrEmpty(designator) && acceptedChanges.Any(change =>
                string.Equals(((incoming ? change.NewObject : change.OldObject) as DesignatedObject)?.Designator,
                    designator,
                    StringComparison.OrdinalIgnoreCase) &&
                change.ChangeType == (incoming ? DataChangeType.Add : DataChangeType.Remove));
        }
    }
}
