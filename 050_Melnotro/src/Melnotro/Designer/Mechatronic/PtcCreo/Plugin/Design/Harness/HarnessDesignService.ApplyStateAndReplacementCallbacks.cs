using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
    /// <summary>
    /// The state one ApplyChanges call keeps between its steps and hands to the delayed continuation, and the
    /// callbacks the continuation calls back through (the replacement's live context, topology, association,
    /// retirement and completion), each over the worker methods the other pieces hold.
    /// </summary>
    internal partial class HarnessDesignService : IHarnessDesignService, IApplicationSpecific, IDeferredHarnessApplyCompletion
    {
        private bool isNewCreoHarnessStructure;
        private bool isFreshNewCreoAsmHarness;
        private ProAssembly cablingAssembly;
        private ProHarness harness;
        private DelayedRouting.DelayedChangesApplicationContext ctx;
        private HashSet<string> pendingLogicalConnectors;
        private List<Connector> connectorShapesChanged;
        private Dictionary<string, string> removedAddedOldNames;
        private IReadOnlyList<string> connectorReplacementNames = Array.Empty<string>();
        private Dictionary<string, Cable> addedCablesByDesignator;
        private Dictionary<string, bool> applyMemberAssignmentByConnectorDesignator = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);

        private List<ConnectionPoint> connectionPointsToRemove = new List<ConnectionPoint>();
        private List<ConnectionPoint> connectionPointsToAdd = new List<ConnectionPoint>();
        private ProModel connectionPointPlaneModel;
        private List<string> spliceIds = new List<string>();

        private Dictionary<string, int> replacementOldIds;
        private Dictionary<string, int> replacementNewIds;
        private Dictionary<string, string> replacementModelNames;
        private Dictionary<string, double[]> replacementPlacements;
        private Dictionary<string, Tuple<string, string>[]> replacementRequiredPins;
        private string replacementHarnessName;
        private int[] replacementHarnessIds;
        private List<ConnectorPathSnapshot> replacementPathIdentities;
        private HarnessAssemblyContext replacementLiveContext;

        /// <summary>
        /// Connectors whose cable members an existing new-structure harness assigns again on this apply: the
        /// ends of the wires whose route a bundle-segment change moved (each kept as one Modified wire change).
        /// </summary>
        private static Dictionary<string, bool> GetMemberAssignmentByConnectorDesignator(IEnumerable<DesignChangeItem> changes, bool applyMemberAssignment)
        {
            var result = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
            foreach (var wire in changes.Where(change => change.ObjectType == DataChangeObjectType.Wire && change.ChangeType == DataChangeType.Modified)
                         .Select(change => change.NewObject as Wire).Where(wire => wire != null))
            {
                foreach (var designator in new[] { wire.DesignatorFrom, wire.DesignatorTo }.Where(designator => !string.IsNullOrEmpty(designator)))
                    result[designator] = applyMemberAssignment;
            }
            return result;
        }

        /// <summary>
        /// Applies the connection-point changes to the harness (the removed datum points go, the added ones are
        /// placed on the plane model) and returns the solder point of each splice: the datum point of the
        /// connection point at it, among the incoming points stored on the harness.
        /// </summary>
        private Dictionary<string, string> GetNewCreoAsmSpliceSoldierPointNames()
        {
            if (connectionPointsToRemove.Any())
                RemoveConnectionPoints(harness, connectionPointsToRemove);
            if (connectionPointsToAdd.Any())
                AddConnectionPoints(cablingAssembly, connectionPointPlaneModel ?? cablingAssembly, harness, connectionPointsToAdd);

            var points = JsonConvertWrapper.DeserializeObject<List<ConnectionPoint>>(
                DocumentProperties.GetModelLongStringProperty(harness, "MelnotroMCAD_ConnectionPoints") ?? "") ?? new List<ConnectionPoint>();
            var datumNames = new HashSet<string>(harness.DatumPoints.Select(point => point.ModelItemName), StringComparer.OrdinalIgnoreCase);
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var splice in spliceIds)
            {
                var point = points.FirstOrDefault(cp => cp.Components.Contains(splice, StringComparer.OrdinalIgnoreCase) && datumNames.Contains(cp.Designator));
                if (point != null)
                    result[splice] = point.Designator;
            }
            return result;
        }

        #region Replacement continuation callbacks

        private void ReacquireReplacementLiveContext()
        {
            replacementLiveContext = ReacquireReplacementLiveContext(ctx, replacementHarnessName, replacementHarnessIds, replacementPathIdentities);
        }

        /// <summary>The connection points and splice solder points, built on the reacquired live harness.</summary>
        private Dictionary<string, string> BuildReplacementTopology()
        {
            cablingAssembly = ctx.CablingAssembly;
            harness = replacementLiveContext?.Harness ?? cablingAssembly.Harnesses.FirstOrDefault();
            connectionPointPlaneModel = cablingAssembly;
            return GetNewCreoAsmSpliceSoldierPointNames();
        }

        private void ValidateReplacementMaterialization()
        {
            ValidateReplacementMaterialization(
                replacementLiveContext?.Harness ?? ctx.CablingAssembly.Harnesses.FirstOrDefault(),
                ctx.ReplacedConnectorWireDesignators ?? Array.Empty<string>(),
                ctx.ObjectNameMap);
        }

        private bool VerifyReplacementAssociation()
        {
            return VerifyReplacementFinalAssociation(ctx.CablingAssembly, ctx.CablingDataAssembly ?? ctx.CablingAssembly,
                replacementNewIds, replacementModelNames, replacementRequiredPins, replacementOldIds);
        }

        private Dictionary<string, Creo12ConnectorDesignator.ReplacementMappingState> ReadReplacementMappings()
        {
            return ReadReplacementMappingStates(ctx.CablingAssembly, ctx.CablingDataAssembly ?? ctx.CablingAssembly,
                replacementNewIds, replacementModelNames, replacementRequiredPins, replacementOldIds);
        }

        /// <summary>
        /// The entry port of a connector's pin: a replaced connector's from its required pin plan, any other
        /// connector's from its registered physical coordinate systems.
        /// </summary>
        private string ResolveReplacementPinEntryPort(string connector, string pin)
        {
            if (replacementRequiredPins != null && replacementRequiredPins.TryGetValue(connector, out var plan))
                return plan.FirstOrDefault(port => string.Equals(port.Item1, pin, StringComparison.OrdinalIgnoreCase))?.Item2;

            var logical = ctx.IncomingData?.Connectors?.FirstOrDefault(item => string.Equals(item.Designator, connector, StringComparison.OrdinalIgnoreCase));
            var logicalPin = logical?.Pins.FirstOrDefault(item => string.Equals(item.ID, pin, StringComparison.OrdinalIgnoreCase));
            if (logicalPin == null)
                return null;
            var ports = BuildNewCreoAsmConnectorEntryPortNameMap(ctx.CablingAssembly, new[] { logical });
            return ports.TryGetValue(connector, out var pinPorts) && pinPorts.TryGetValue(string.IsNullOrEmpty(logicalPin.CS) ? logicalPin.ID : logicalPin.CS, out var port)
                ? port
                : null;
        }

        /// <summary>Calls the action for each replaced connector with its old occurrence id and its new occurrence's path.</summary>
        private IEnumerable<T> ForEachReplacement<T>(Func<string, int, ProConnector, T> action)
        {
            var results = new List<T>();
            foreach (var replacement in replacementNewIds)
            {
                using (var newPath = new ProConnector(ctx.CablingAssembly, new[] { replacement.Value }))
                {
                    results.Add(action(replacement.Key, replacementOldIds[replacement.Key], newPath));
                }
            }
            return results;
        }

        private bool VerifyReplacementOldOccurrencesAbsent()
        {
            return ForEachReplacement((refDes, oldId, newPath) =>
                Creo12ConnectorDesignator.ReadPhysicalRetirementState(ctx.CablingAssembly, newPath, oldId).PhysicalOccurrenceRetirementComplete).All(absent => absent);
        }

        private bool VerifyReplacementRetirementPostconditions()
        {
            ForEachReplacement((refDes, oldId, newPath) =>
            {
                Creo12ConnectorDesignator.RequireRetirementPostconditions(ctx.CablingAssembly, newPath, refDes, oldId);
                return true;
            }).ToList();
            return true;
        }

        private void RetireOldReplacementOccurrences()
        {
            ForEachReplacement((refDes, oldId, newPath) =>
                Creo12ConnectorDesignator.RetireOldPhysicalOccurrence(ctx.CablingAssembly, newPath, refDes, oldId)).ToList();
        }

        /// <summary>Hands the replacement's outcome (null on success) to whoever waits on the deferred completion.</summary>
        private void CompleteReplacement(Exception exception)
        {
            replacementApplyCompletion?.TrySetResult(exception);
        }

        #endregion

        /// <summary>Whether a connector end names the given designator (case ignored).</summary>
        private static bool ReferencesConnectorDesignator(string connectorDesignator, string designator)
        {
            return !string.IsNullOrEmpty(connectorDesignator) && string.Equals(connectorDesignator, designator, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>Names of the static harness parameters: the prefix of the required parameters' names.</summary>
    internal static class StaticHarness
    {
        public const string Prefix = "Harness";
    }

    internal static class HarnessDocumentExtensions
    {
        /// <summary>
        /// Marks a parameter of the project's saved harness design as required or not (its value "True" or
        /// "False") and saves the design; nothing happens while the project has no saved harness design.
        /// </summary>
        public static void ModifyRequiredHarnessParameters(this IDocumentService documentService, ProjectData project, string parameterName, bool required)
        {
            var design = documentService.GetSavedHarnessDesign(project, false, false);
            if (design == null)
                return;
            design.Parameters[parameterName] = required.ToString();
            documentService.UpdateSavedHarnessDesign(design);
        }
    }
}
