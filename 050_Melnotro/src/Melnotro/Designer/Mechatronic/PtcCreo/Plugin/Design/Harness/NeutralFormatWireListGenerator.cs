/*
 * Builds a neutral-format text wire list from a harness design, concatenating five sections
 * separated by blank lines: wire spools, cable spools, connectors, connected wires and connected
 * cables. Optional dictionaries rename spools, connectors and wire or cable designators through
 * Remap, which keeps the original name when no mapping applies. Connectors take one of two paths.
 * Without a connector name map they may receive model-name and entry-port parameters. With a
 * connector name map only their designators are renamed. Every entity's parameters pass through
 * one shared formatter, and two flags pick a sorted connector order and whether some cables'
 * parent ATTACH line is dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Harness;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
    internal static class NeutralFormatWireListGenerator
    {
        internal static string Generate(
            IHarnessDesign design,
            IDictionary<string, string> connectorNameMap = null,
            IDictionary<string, string> connectorModelNameMap = null,
            IDictionary<string, IDictionary<string, string>> connectorEntryPortNameMap = null,
            IDictionary<string, string> spoolNameMap = null,
            IDictionary<string, string> objectNameMap = null,
            bool omitUnsupportedParentCableAttach = false,
            bool deterministicConnectorOrder = false)
        {
            // The header line is written first, and the sections follow in a fixed order that the
            // rest of this method keeps.
            string wireListContent = "!CoDesigner Harness Definition";
            wireListContent += Environment.NewLine;

            // Each wire in the design gets a spool block, connected or not, and nothing here
            // merges wires that share a spool name.
            foreach (var wire in design.Wires)
            {
                wireListContent += ConvertToNeutralWireFormatWireSpool(wire, spoolNameMap);
            }

            wireListContent += Environment.NewLine;

            foreach (var cable in design.Cables)
            {
                wireListContent += ConvertToNeutralWireFormatCableSpool(cable, spoolNameMap);
            }

            wireListContent += Environment.NewLine;

            // Designators are sorted case-insensitively first, with an ordinal tie-break so names
            // differing only in case still get a fixed order. For example, J2, j1 and J1 come out
            // as J1, j1, J2, because 'J' sorts before 'j' ordinally.
            var connectorsInOutputOrder = deterministicConnectorOrder
                ? design.Connectors.OrderBy(connector => connector.Designator, StringComparer.OrdinalIgnoreCase).ThenBy(connector => connector.Designator, StringComparer.Ordinal).ToList()
                : design.Connectors;

            // Without a connector name map, the model-name and entry-port maps are used. With one,
            // only the renaming overload runs and those two maps are not consulted for connectors.
            if (connectorNameMap == null)
            {
                foreach (var connector in connectorsInOutputOrder)
                {
                    wireListContent += ConvertToNeutralWireFormatWithModelName(connector, connectorModelNameMap, connectorEntryPortNameMap);
                }
            }
            else
            {
                foreach (var connector in connectorsInOutputOrder)
                {
                    wireListContent += ConvertToNeutralWireFormat(connector, connectorNameMap);
                }
            }

            wireListContent += Environment.NewLine;

            // Only connected wires and cables get connection blocks, while their spools were
            // already written above regardless of connection.
            foreach (var wire in design.Wires.Where(w => w.IsConnected))
            {
                wireListContent += ConvertToNeutralWireFormat(wire, connectorNameMap, spoolNameMap, objectNameMap);
            }

            wireListContent += Environment.NewLine;

            foreach (var cable in design.Cables.Where(c => c.IsConnected))
            {
                wireListContent += ConvertToNeutralWireFormat(cable, connectorNameMap, spoolNameMap, objectNameMap, omitUnsupportedParentCableAttach);
            }

            return wireListContent;
        }

        /// <summary>
        /// Falls back to the input name when the name is null or empty, the map is null, or the key
        /// is missing. With a map {J1: X1}, "J1" becomes "X1" and "J2" stays "J2".
        /// </summary>
        private static string Remap(string name, IDictionary<string, string> map)
        {
            string mapped;
            return string.IsNullOrEmpty(name) || map == null || !map.TryGetValue(name, out mapped) ? name : mapped;
        }

        private static string RemapSpool(string name, IDictionary<string, string> spoolNameMap)
        {
            return Remap(name, spoolNameMap);
        }

        private static string RemapObject(string name, IDictionary<string, string> objectNameMap)
        {
            return Remap(name, objectNameMap);
        }

        private static string ConvertToNeutralWireFormatWithModelName(
            Connector connector,
            IDictionary<string, string> connectorModelNameMap = null,
            IDictionary<string, IDictionary<string, string>> connectorEntryPortNameMap = null)
        {
            var wireListContent = $"NEW CONNECTOR  {connector.Designator}{Environment.NewLine}";
            var modelNameParameterIsApplied = false;
            // The entry-port map for this connector is looked up by its unmapped designator and
            // stays null when absent, which later makes pins fall back to their raw CS value.
            IDictionary<string, string> entryPortNameMap = null;
            if (connectorEntryPortNameMap != null)
            {
                connectorEntryPortNameMap.TryGetValue(connector.Designator, out entryPortNameMap);
            }

            string modelName;
            // The model name is applied only when a non-empty entry exists for the designator, and
            // it fills both MODEL_NAME and DESCRIPTION.
            if (connectorModelNameMap != null && connectorModelNameMap.TryGetValue(connector.Designator, out modelName) && !string.IsNullOrEmpty(modelName))
            {
                wireListContent += $"PARAMETER MODEL_NAME {modelName}{Environment.NewLine}";
                wireListContent += $"PARAMETER DESCRIPTION {modelName}{Environment.NewLine}";
                modelNameParameterIsApplied = true;
            }

            // When the model name was injected, the connector's own MODEL_NAME and DESCRIPTION
            // parameters are excluded so each appears only once.
            wireListContent += modelNameParameterIsApplied
                ? ConvertToNeutralWireFormat(connector.Parameters, "MODEL_NAME", "DESCRIPTION")
                : ConvertToNeutralWireFormat(connector.Parameters);

            wireListContent += $"PARAMETER NUM_OF_PINS {connector.Pins.Count}{Environment.NewLine}";

            for (int i = 0; i < connector.Pins.Count; i++)
            {
                var pin = connector.Pins[i];
                wireListContent += $"PIN {pin.ID} {Environment.NewLine}";
                wireListContent += $"PARAMETER LOGICAL_NAME {pin.ID}{Environment.NewLine}";
                // With a model name applied, each pin's own ENTRY_PORT and DESIGNATED_ENTRY_PORT
                // are suppressed. They are re-emitted below only if the pin has a non-empty CS, so
                // a pin without CS ends up with neither.
                wireListContent += modelNameParameterIsApplied
                    ? ConvertToNeutralWireFormat(pin.Parameters, "DESIGNATED_ENTRY_PORT", "ENTRY_PORT")
                    : ConvertToNeutralWireFormat(pin.Parameters);

                if (modelNameParameterIsApplied && !string.IsNullOrEmpty(pin.CS))
                {
                    string mappedEntryPort;
                    // CS is translated through the connector's entry-port map when it has an
                    // entry, otherwise it is written as is.
                    var entryPort = entryPortNameMap != null && entryPortNameMap.TryGetValue(pin.CS, out mappedEntryPort)
                        ? mappedEntryPort
                        : pin.CS;

                    wireListContent += $"PARAMETER ENTRY_PORT {entryPort}{Environment.NewLine}";
                    wireListContent += $"PARAMETER DESIGNATED_ENTRY_PORT TRUE{Environment.NewLine}";
                }
            }

            return wireListContent;
        }

        /// <summary>
        /// This path renames the connector designator but writes all parameters unfiltered and adds
        /// no model-name or entry-port lines.
        /// </summary>
        private static string ConvertToNeutralWireFormat(Connector connector, IDictionary<string, string> connectorNameMap)
        {
            string designator = Remap(connector.Designator, connectorNameMap);
            var wireListContent = $"NEW CONNECTOR  {designator}{Environment.NewLine}";

            wireListContent += ConvertToNeutralWireFormat(connector.Parameters);
            wireListContent += $"PARAMETER NUM_OF_PINS {connector.Pins.Count}{Environment.NewLine}";

            for (int i = 0; i < connector.Pins.Count; i++)
            {
                var pin = connector.Pins[i];
                wireListContent += $"PIN {pin.ID} {Environment.NewLine}";
                wireListContent += $"PARAMETER LOGICAL_NAME {pin.ID}{Environment.NewLine}";
                wireListContent += ConvertToNeutralWireFormat(pin.Parameters);
            }

            return wireListContent;
        }

        /// <summary>
        /// Both end designators go through the connector map and the wire designator through the
        /// object map. Pin identifiers are written unchanged.
        /// </summary>
        private static string ConvertToNeutralWireFormat(Wire wire, IDictionary<string, string> connectorNameMap = null, IDictionary<string, string> spoolNameMap = null, IDictionary<string, string> objectNameMap = null)
        {
            string designatorFrom = Remap(wire.DesignatorFrom, connectorNameMap);
            string designatorTo = Remap(wire.DesignatorTo, connectorNameMap);

            string wireListContent = $"NEW WIRE {RemapObject(wire.Designator, objectNameMap)} {RemapSpool(wire.SpoolName, spoolNameMap)}{Environment.NewLine}";
            wireListContent += $"ATTACH {designatorFrom} {wire.PinFrom} {designatorTo} {wire.PinTo}{Environment.NewLine}";
            wireListContent += Environment.NewLine;

            return wireListContent;
        }

        private static string ConvertToNeutralWireFormatWireSpool(Wire wire, IDictionary<string, string> spoolNameMap)
        {
            var wireListContent = $"NEW WIRE_SPOOL {RemapSpool(wire.SpoolName, spoolNameMap)}{Environment.NewLine}";
            wireListContent += $"PARAMETER TYPE WIRE{Environment.NewLine}";

            wireListContent += ConvertToNeutralWireFormat(wire.Parameters);
            return wireListContent;
        }

        private static string ConvertToNeutralWireFormatCableSpool(Cable cable, IDictionary<string, string> spoolNameMap)
        {
            // The header carries the conductor count, and the conductors below are numbered from 1
            // in the order of cable.Wires.
            var wireListContent = $"NEW CABLE_SPOOL {RemapSpool(cable.SpoolName, spoolNameMap)} {cable.Wires.Count} {Environment.NewLine}";

            wireListContent += ConvertToNeutralWireFormat(cable.Parameters);
            for (int i = 0; i < cable.Wires.Count; i++)
            {
                var wire = cable.Wires[i];
                wireListContent += $"CONDUCTOR {i + 1}{Environment.NewLine}";
                wireListContent += $"PARAMETER TYPE WIRE{Environment.NewLine}";
                wireListContent += ConvertToNeutralWireFormat(wire.Parameters);
            }

            return wireListContent;
        }

        /// <summary>
        /// Writes the cable header, an optional cable-level ATTACH, then one CONDUCTOR block per
        /// connected inner wire.
        /// </summary>
        private static string ConvertToNeutralWireFormat(Cable cable, IDictionary<string, string> connectorNameMap = null, IDictionary<string, string> spoolNameMap = null, IDictionary<string, string> objectNameMap = null, bool omitUnsupportedParentCableAttach = false)
        {
            string designatorFrom = Remap(cable.DesignatorFrom, connectorNameMap);
            string designatorTo = Remap(cable.DesignatorTo, connectorNameMap);

            string wireListContent = $"NEW CABLE {RemapObject(cable.Designator, objectNameMap)} {RemapSpool(cable.SpoolName, spoolNameMap)}{Environment.NewLine}";

            // The parent ATTACH is kept unless the omit flag is set and the cable qualifies for
            // omission.
            if (!omitUnsupportedParentCableAttach || !ShouldOmitParentCableAttach(cable))
            {
                // The cable-level attach names only the two connectors, with empty quoted pin
                // fields.
                wireListContent += $"ATTACH {designatorFrom} \"\" {designatorTo} \"\" {Environment.NewLine}";
            }

            // Conductor numbers use the wire's position, not a running count of connected wires.
            // With wires 0 and 2 connected and wire 1 not, the output has CONDUCTOR 1 and
            // CONDUCTOR 3, matching the spool numbering.
            for (int ix = 0; ix < cable.Wires.Count; ix++)
            {
                var wire = cable.Wires[ix];
                if (wire.IsConnected)
                {
                    string wireDesignatorFrom = Remap(wire.DesignatorFrom, connectorNameMap);
                    string wireDesignatorTo = Remap(wire.DesignatorTo, connectorNameMap);

                    wireListContent += $"CONDUCTOR {ix + 1}{Environment.NewLine}";
                    wireListContent += $"ATTACH {wireDesignatorFrom} {wire.PinFrom} {wireDesignatorTo} {wire.PinTo}{Environment.NewLine}";
                    // The NAME value is the inner wire's designator as stored; the object map is
                    // applied only to the cable designator.
                    wireListContent += $"PARAMETER NAME {wire.Designator}{Environment.NewLine}";
                }
            }

            return wireListContent;
        }

        private static bool ShouldOmitParentCableAttach(Cable cable)
        {
            // && binds tighter than ||, so this reads (non-null and multi-signal) or fanout twist.
            // IsFanoutTwist handles a null cable itself.
            return cable != null && cable.Type == CableType.MultiSignalCable || IsFanoutTwist(cable);
        }

        private static bool IsFanoutTwist(Cable cable)
        {
            if (cable?.Type != CableType.FanoutTwist)
            {
                return false;
            }

            // Unconnected wires are ignored, so a fanout twist with no connected wires is not
            // treated as one. For cable J1→J2, a wire J2→J1 counts as the same pair, while a wire
            // J1→J3 makes this true.
            return cable.Wires
                .Where(wire => wire.IsConnected)
                .Any(wire => !AreSameConnectorPair(cable.DesignatorFrom, cable.DesignatorTo, wire.DesignatorFrom, wire.DesignatorTo));
        }

        /// <summary>
        /// Compares case-insensitively and accepts both orientations of the pair.
        /// </summary>
        private static bool AreSameConnectorPair(string firstFrom, string firstTo, string secondFrom, string secondTo)
        {
            return string.Equals(firstFrom, secondFrom, StringComparison.OrdinalIgnoreCase) &&
                string.Equals(firstTo, secondTo, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(firstFrom, secondTo, StringComparison.OrdinalIgnoreCase) &&
                string.Equals(firstTo, secondFrom, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// These two parameters are skipped when their value is empty, instead of being written as
        /// an empty quoted value.
        /// </summary>
        private static readonly IEnumerable<string> optionalParameters =
            new List<string>() { HarnessUtils.MassPerUnitLengthPropertyName, HarnessUtils.MassUnitPropertyName };

        /// <summary>
        /// Excluded names are matched case-insensitively against the Creo-mapped name, not the
        /// stored name, and a null exclusion array counts as empty.
        /// </summary>
        private static string ConvertToNeutralWireFormat(Parameters parameters, params string[] excludedParameterNames)
        {
            string parametersContent = "";
            var excludedParameters = new HashSet<string>(excludedParameterNames ?? Array.Empty<string>(), StringComparer.OrdinalIgnoreCase);

            foreach (var parameter in parameters)
            {
                if (excludedParameters.Contains(ParameterMapper.MapParameterNameToCreo(parameter.Item1)))
                {
                    continue;
                }

                // The value is uppercased before correction, and the final output uppercases it
                // again.
                var value = ChangeDetectionHelper.CorrectValueCreo(parameter.Item2?.ToUpper());

                if (string.IsNullOrEmpty(value))
                {
                    if (optionalParameters.Contains(parameter.Item1))
                    {
                        continue;
                    }
                    // Other empty values are written as two quote characters so the parameter line
                    // still has a value field.
                    value = "\"\"";
                }

                // The name is mapped to its Creo name, uppercased and corrected. For example, the
                // mass-per-unit-length property is written as DENSITY.
                parametersContent += $"PARAMETER {ChangeDetectionHelper.CorrectNameForCreo(ParameterMapper.MapParameterNameToCreo(parameter.Item1).ToUpper())}  {value.ToUpper()} {Environment.NewLine}";
            }

            return parametersContent;
        }
    }
}
