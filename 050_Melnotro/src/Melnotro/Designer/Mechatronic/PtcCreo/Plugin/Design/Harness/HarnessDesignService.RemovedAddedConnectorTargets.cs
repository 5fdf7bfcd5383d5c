/*
 * Detects when accepted harness changes amount to standard connectors being renamed rather than
 * truly replaced, and returns a case-insensitive map from each new connector designator to the old
 * one it takes over. It only applies to a new-structure Creo harness that is not fresh and has
 * wires but no cables or cable connectors. One removed and one added connector with no wire
 * changes go through a single-pair check. More than one removal, or one pair alongside wire
 * changes, goes to the cohort method, which pairs connectors by sorted designator. Any failed
 * check yields an empty map, so nothing is remapped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Harness;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
    internal partial class HarnessDesignService : IHarnessDesignService, IApplicationSpecific, IDeferredHarnessApplyCompletion
    {
        private static Dictionary<string, string> GetNewCreoAsmRemovedAddedConnectorTargets(
            bool isNewCreoHarnessStructure,
            bool isFreshNewCreoAsmHarness,
            IHarnessDesign currentData,
            IHarnessDesign incomingData,
            IEnumerable<DesignChangeItem> directlyAcceptedChanges)
        {
            DesignChangeItem[] removed;
            DesignChangeItem[] added;
            Connector oldConnector;
            Connector newConnector;
            // Keys and values are connector designators compared ignoring case. The map is empty
            // on every early return and holds one entry only when every check below passes.
            Dictionary<string, string> targets = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            // Cables must be non-null but empty on both sides, and wires non-null and non-empty.
            // Every connector must be non-null and not of type Cable, which also lets later
            // lambdas read connector designators without null checks.
            if (!isNewCreoHarnessStructure
                || isFreshNewCreoAsmHarness
                || currentData?.Cables == null
                || incomingData?.Cables == null
                || currentData.Cables.Any()
                || incomingData.Cables.Any()
                || currentData.Wires == null
                || !currentData.Wires.Any()
                || incomingData.Wires == null
                || !incomingData.Wires.Any()
                || currentData.Connectors == null
                || !currentData.Connectors.All(connector => connector != null && connector.Type != ConnectorType.Cable)
                || incomingData.Connectors == null
                || !incomingData.Connectors.All(connector => connector != null && connector.Type != ConnectorType.Cable))
            {
                return targets;
            }

            // A null change list counts as empty. The list is turned into an array because it is
            // filtered and searched several times below.
            DesignChangeItem[] changes = (directlyAcceptedChanges ?? Enumerable.Empty<DesignChangeItem>()).ToArray();
            // Only removals and additions of Standard connectors count; other changes stay in
            // changes and are checked separately.
            removed = changes
                .Where(change => change.ChangeType == DataChangeType.Remove
                    && change.OldObject is Connector connector
                    && connector.Type == ConnectorType.Standard)
                .ToArray();
            added = changes
                .Where(change => change.ChangeType == DataChangeType.Add
                    && change.NewObject is Connector connector
                    && connector.Type == ConnectorType.Standard)
                .ToArray();

            // Several removals, or a single pair together with any wire change, go to positional
            // cohort matching. For example, two removed and two added go to the cohort method, and
            // so do two removed and one added, which it then rejects for unequal counts.
            if (removed.Length > 1
                || (removed.Length == 1
                    && added.Length == 1
                    && changes.Any(change => change.ObjectType == DataChangeObjectType.Wire)))
            {
                return GetRemovedAddedConnectorCohortTargets(currentData, incomingData, removed, added);
            }

            // Past this point exactly one pair is needed. A connector ShapeChanged change rules
            // out a pure rename.
            if (removed.Length != 1
                || added.Length != 1
                || changes.Any(change => change.ChangeType == DataChangeType.ShapeChanged
                    && change.ObjectType == DataChangeObjectType.Connector))
            {
                return targets;
            }

            oldConnector = removed[0].OldObject as Connector;
            newConnector = added[0].NewObject as Connector;

            // The designators must be present and differ. Each must appear exactly once on its own
            // side and not at all on the other side, so the old name truly vanishes and the new
            // one truly appears.
            if (oldConnector == null
                || newConnector == null
                || oldConnector.Type != ConnectorType.Standard
                || newConnector.Type != ConnectorType.Standard
                || string.IsNullOrWhiteSpace(oldConnector.Designator)
                || string.IsNullOrWhiteSpace(newConnector.Designator)
                || string.Equals(oldConnector.Designator, newConnector.Designator, StringComparison.OrdinalIgnoreCase)
                || currentData.Connectors.Count(connector =>
                    connector.Type == ConnectorType.Standard
                    && connector.Type != ConnectorType.Cable
                    && string.Equals(connector.Designator, oldConnector.Designator, StringComparison.OrdinalIgnoreCase)) != 1
                || incomingData.Connectors.Count(connector =>
                    connector.Type == ConnectorType.Standard
                    && connector.Type != ConnectorType.Cable
                    && string.Equals(connector.Designator, newConnector.Designator, StringComparison.OrdinalIgnoreCase)) != 1
                || currentData.Connectors.Any(connector =>
                    string.Equals(connector.Designator, newConnector.Designator, StringComparison.OrdinalIgnoreCase))
                || incomingData.Connectors.Any(connector =>
                    string.Equals(connector.Designator, oldConnector.Designator, StringComparison.OrdinalIgnoreCase)))
            {
                return targets;
            }

            // Collects the designators of wires whose from or to end references the old connector
            // in the current design, and likewise for the new connector in the incoming design.
            string[] oldWireDesignators = currentData.Wires
                .Where(wire => ReferencesConnectorDesignator(wire.DesignatorFrom, oldConnector.Designator)
                    || ReferencesConnectorDesignator(wire.DesignatorTo, oldConnector.Designator))
                .Select(wire => wire.Designator)
                .ToArray();
            string[] newWireDesignators = incomingData.Wires
                .Where(wire => ReferencesConnectorDesignator(wire.DesignatorFrom, newConnector.Designator)
                    || ReferencesConnectorDesignator(wire.DesignatorTo, newConnector.Designator))
                .Select(wire => wire.Designator)
                .ToArray();

            // The two wire lists must be non-empty, free of blanks and duplicates, and equal as
            // sorted case-insensitive sequences. For example, old W1, W2 and new w2, W1 match,
            // while old W1, W2 and new W1 alone do not.
            if (oldWireDesignators.Length == 0
                || oldWireDesignators.Any(string.IsNullOrWhiteSpace)
                || newWireDesignators.Any(string.IsNullOrWhiteSpace)
                || oldWireDesignators.Distinct(StringComparer.OrdinalIgnoreCase).Count() != oldWireDesignators.Length
                || newWireDesignators.Distinct(StringComparer.OrdinalIgnoreCase).Count() != newWireDesignators.Length
                || !oldWireDesignators.OrderBy(name => name, StringComparer.OrdinalIgnoreCase)
                    .SequenceEqual(newWireDesignators.OrderBy(name => name, StringComparer.OrdinalIgnoreCase), StringComparer.OrdinalIgnoreCase))
            {
                return targets;
            }

            // The new designator is the key and points back to the old one it replaces.
            targets.Add(newConnector.Designator, oldConnector.Designator);

            return targets;
        }

        // Maps each added connector to the removed one at the same position in designator order,
        // only when both groups are unique and connect to the same set of wires.
        private static Dictionary<string, string> GetRemovedAddedConnectorCohortTargets(
            IHarnessDesign currentData,
            IHarnessDesign incomingData,
            DesignChangeItem[] removed,
            DesignChangeItem[] added)
        {
            Dictionary<string, string> targets = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            // Pairing is by position, so both groups must have the same size.
            if (removed.Length != added.Length)
            {
                return targets;
            }

            // A change whose object is not a Connector becomes null here and is rejected by the
            // next check.
            Connector[] oldConnectors = removed.Select(change => change.OldObject as Connector).ToArray();
            Connector[] newConnectors = added.Select(change => change.NewObject as Connector).ToArray();

            if (oldConnectors.Any(connector => connector == null || connector.Type != ConnectorType.Standard)
                || newConnectors.Any(connector => connector == null || connector.Type != ConnectorType.Standard))
            {
                return targets;
            }

            // Sorting both name lists lets index i pair the i-th old name with the i-th new name.
            // For example, old J2, J1 and new P1, P2 give P1 to J1 and P2 to J2.
            string[] oldNames = oldConnectors.Select(connector => connector.Designator).OrderBy(name => name, StringComparer.OrdinalIgnoreCase).ToArray();
            string[] newNames = newConnectors.Select(connector => connector.Designator).OrderBy(name => name, StringComparer.OrdinalIgnoreCase).ToArray();

            // No name may repeat within its group. Each old name must occur exactly once in the
            // current design and nowhere in the incoming one, and the reverse holds for new names.
            if (oldNames.Distinct(StringComparer.OrdinalIgnoreCase).Count() != oldNames.Length
                || newNames.Distinct(StringComparer.OrdinalIgnoreCase).Count() != newNames.Length
                || oldNames.Any(name => currentData.Connectors.Count(connector => string.Equals(connector.Designator, name, StringComparison.OrdinalIgnoreCase)) != 1
                    || incomingData.Connectors.Any(connector => string.Equals(connector.Designator, name, StringComparison.OrdinalIgnoreCase)))
                || newNames.Any(name => incomingData.Connectors.Count(connector => string.Equals(connector.Designator, name, StringComparison.OrdinalIgnoreCase)) != 1
                    || currentData.Connectors.Any(connector => string.Equals(connector.Designator, name, StringComparison.OrdinalIgnoreCase))))
            {
                return targets;
            }

            // Every wire on both sides must have a non-blank designator that is unique within its
            // design, so comparing wires by designator below refers to single, well-defined wires.
            if (currentData.Wires.Concat(incomingData.Wires).Any(wire => wire == null || string.IsNullOrWhiteSpace(wire.Designator))
                || currentData.Wires.Select(wire => wire.Designator).Distinct(StringComparer.OrdinalIgnoreCase).Count() != currentData.Wires.Count
                || incomingData.Wires.Select(wire => wire.Designator).Distinct(StringComparer.OrdinalIgnoreCase).Count() != incomingData.Wires.Count)
            {
                return targets;
            }

            string[] oldWireDesignators = currentData.Wires
                .Where(wire => IsWireConnectedToReplacedConnector(wire, oldNames))
                .Select(wire => wire.Designator)
                .ToArray();
            string[] newWireDesignators = incomingData.Wires
                .Where(wire => IsWireConnectedToReplacedConnector(wire, newNames))
                .Select(wire => wire.Designator)
                .ToArray();

            // The wires touching any old connector must be the same set as the wires touching any
            // new connector, and each connector in both groups must touch at least one wire.
            // SetEquals ignores order and case here.
            if (oldWireDesignators.Length == 0
                || !new HashSet<string>(oldWireDesignators, StringComparer.OrdinalIgnoreCase).SetEquals(newWireDesignators)
                || oldNames.Any(name => !currentData.Wires.Any(wire => IsWireConnectedToReplacedConnector(wire, new[] { name })))
                || newNames.Any(name => !incomingData.Wires.Any(wire => IsWireConnectedToReplacedConnector(wire, new[] { name }))))
            {
                return targets;
            }

            // Add cannot hit a duplicate key because newNames was shown to be distinct.
            for (int index = 0; index < newNames.Length; index++)
            {
                targets.Add(newNames[index], oldNames[index]);
            }

            return targets;
        }
    }
}
