/*
 * Holds the state for harness routing changes that are applied later, in the host CAD session,
 * rather than at once. A static map keeps one DelayedChangesApplicationContext per string key;
 * each context carries the current and incoming harness designs, the change lists, assembly
 * handles and names, name maps, flow flags and the caller-supplied callbacks and captured paths
 * for connector replacement. ReplacementRoutingEndpoint turns a host selection into plain values
 * so it can be compared after the selection is gone, and ReplacementPhysicalRoute pairs two such
 * endpoints for one cable. ReplacementRoutingPathStorage rebuilds host path objects from the
 * captured id arrays and owns their disposal. The remaining private types are data carriers for
 * fresh fan-out and multicore family handling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Newtonsoft.Json;
using NLog;
using CreoApp.CreoHost;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness;
using System.ComponentModel;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign
{
    public static partial class DelayedRouting
    {
        /// <summary>
        /// Static, so scheduled contexts persist across calls until an entry is removed; keys use
        /// the default comparer, which is ordinal and case-sensitive.
        /// </summary>
        private static Dictionary<string, DelayedChangesApplicationContext> changesScheduled = new Dictionary<string, DelayedChangesApplicationContext>();
        /// <summary>
        /// Mutable bag of state for one delayed application; every settable member starts null,
        /// false or zero until assigned, and only the three fan-out collections at the end are
        /// created with the object.
        /// </summary>
        public class DelayedChangesApplicationContext
        {
            public ProjectData Project { get; set; }
            /// <summary>The folder the routing's models were saved from (null when not known); scheduled contexts under it are dropped with it.</summary>
            public string RoutingSnapshotRoot { get; set; }

            public IHarnessDesign CurrentData { get; set; }

            public IHarnessDesign IncomingData { get; set; }

            public IList<DesignChangeItem> Changes { get; set; }

            public IList<Melnotro.Designer.Mechatronic.Contracts.DesignChangeItemsViewModel> NotAcceptedChanges { get; set; }

            public ProAssembly TopAssembly { get; set; }

            public ProAssembly CablingAssembly { get; set; }

            public string TopAssemblyName { get; set; }

            public string CablingAssemblyName { get; set; }

            public string CablingDataAssemblyName { get; set; }

            public string ProjectId { get; set; }

            public IntPtr TopAssemblyIdentity { get; set; }

            public IntPtr CablingAssemblyIdentity { get; set; }

            public ProAsmcomppath HarnessComponentPath { get; set; }

            public ProAssembly CablingDataAssembly { get; set; }

            public Dictionary<string, string> ConnectorNameMap { get; set; }

            public Dictionary<string, string> ObjectNameMap { get; set; }

            public Dictionary<string, string> SpoolNameMap { get; set; }

            public Dictionary<string, string> PreviousObjectNameMap { get; set; }

            public Dictionary<string, string> PreviousSpoolNameMap { get; set; }

            public Dictionary<string, ProConnector> PhysicalConnectorPaths { get; set; }

            public Dictionary<string, int[]> PhysicalConnectorPathIds { get; set; }

            public Dictionary<string, string> NonPhysicalRoutingNodeDatumNames { get; set; }

            public bool IsNewCreoAsmHarnessFlow { get; set; }

            public bool IsFreshNewCreoAsmHarness { get; set; }

            public bool MaterializationAttemptedDuringPull { get; set; }

            public bool PostMappingFinalizePending { get; set; }

            public bool PostMappingFinalizeCompleted { get; set; }

            public bool PostMappingReplacementAttempted { get; set; }

            public HashSet<string> PreservedFreshFanoutFamilies { get; set; }

            public ISet<string> ExistingMemberAssignmentFamilies { get; set; }

            /// <summary>
            /// True only when the new-harness flow is on, the harness is not fresh and the family
            /// set has at least one entry; a null set gives a null count, and null &gt; 0 is false,
            /// so it reads as false.
            /// </summary>
            public bool IsExistingMemberAssignment => IsNewCreoAsmHarnessFlow && !IsFreshNewCreoAsmHarness && ExistingMemberAssignmentFamilies?.Count > 0;

            public bool ForceRouteAll { get; set; }

            public IReadOnlyList<string> RemovedConnectorDesignators { get; set; }

            public IReadOnlyList<string> ReplacedConnectorWireDesignators { get; set; }

            public IReadOnlyList<string> ReplacementConnectorDesignators { get; set; }

            /// <summary>
            /// The delegates from here down are stored but never invoked by this class; they stay
            /// null until a caller assigns them.
            /// </summary>
            public Func<Dictionary<string, string>> ReplacementBuildTopology { get; set; }

            public Action ReplacementValidateMaterialization { get; set; }

            public string ReplacementMappingMessage { get; set; }

            public string ReplacementPendingReason { get; set; }

            public bool ReplacementAwaitingServerCommit { get; set; }

            public bool ReplacementFinalizationRunning { get; set; }

            public Action ReplacementReacquireLiveContext { get; set; }

            public Func<bool> ReplacementOldOccurrencesAbsent { get; set; }

            public Func<bool> ReplacementRetirementPostconditionsVerified { get; set; }

            public bool ReplacementPhysicalRoutingVerified { get; set; }

            public Action ReplacementRetireOldOccurrences { get; set; }

            public bool ReplacementRetirementAttempted { get; set; }

            public bool ReplacementSaveAttempted { get; set; }

            public bool ReplacementOldOccurrencesRetired { get; set; }

            public Func<bool> ReplacementAssociationVerified { get; set; }

            internal Func<Dictionary<string, Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness.Creo12ConnectorDesignator.ReplacementMappingState>> ReplacementReadMappings { get; set; }

            public Func<string, string, string> ReplacementResolvePinEntryPort { get; set; }

            public Action<Exception> ReplacementCompleted { get; set; }

            public IDictionary<string, int> ReplacementOldOccurrenceIds { get; set; }

            public Dictionary<string, ReplacementPhysicalRoute> ReplacementPhysicalRoutes { get; set; }

            public int[] ReplacementExpectedHarnessPathIds { get; set; }

            public Dictionary<string, int[]> ReplacementExpectedConnectorPathIds { get; set; }

            /// <summary>
            /// Get-only and created per context, so these three are never null; names match
            /// ignoring case, so "W1" and "w1" count as one twist.
            /// </summary>
            public HashSet<string> DeferredFreshFanoutTwists { get; } = new HashSet<string>(
                StringComparer.OrdinalIgnoreCase);

            public HashSet<string> CompletedFreshFanoutTwists { get; } = new HashSet<string>(
                StringComparer.OrdinalIgnoreCase);

            public Dictionary<string, int> DeferredFreshFanoutIds { get; } = new Dictionary<string, int>(
                StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Snapshot of one routing endpoint, stored as handles, ids and names rather than as the
        /// host selection itself.
        /// </summary>
        public sealed class ReplacementRoutingEndpoint
        {
            public IntPtr RootHandle { get; set; }
            public IntPtr ModelHandle { get; set; }
            public string ModelName { get; set; }
            public int[] MemberIds { get; set; }
            public int ItemId { get; set; }
            public ProType ItemType { get; set; }
            public string CoordinateName { get; set; }
            public bool Verified { get; set; }

            /// <summary>
            /// Lets a caller fill the properties directly without a selection.
            /// </summary>
            public ReplacementRoutingEndpoint() { }

            /// <summary>
            /// The endpoint a location reference's selection stands for, read at once (the selection is only
            /// valid while it is visited); verify asks the host to verify the selection, else it counts as verified.
            /// </summary>
            public ReplacementRoutingEndpoint(ProSelection selection, bool verify)
            {
                using ProAsmcomppath path = selection.Asmcomppath;
                using ProModelitem item = selection.ModelItem;
                // A missing path or owner leaves the handle as IntPtr.Zero instead of throwing.
                RootHandle = path?.OwnerGet()?.Handle ?? IntPtr.Zero;
                ModelHandle = item?.Owner?.Handle ?? IntPtr.Zero;
                ModelName = item?.Owner?.ModelName;
                // Null when the selection has no component path; Matches treats that the same as
                // an empty path.
                MemberIds = path?.ToArray();
                // -1 and PRO_TYPE_UNUSED mark a selection with no model item, so two item-less
                // endpoints with the same root and path still match each other.
                ItemId = item?.ModelItemId ?? -1;
                ItemType = item?.ModelItemType ?? ProType.PRO_TYPE_UNUSED;
                CoordinateName = item?.ModelItemName;
                // Short-circuits: with verify false the host is never asked and the endpoint
                // counts as verified; with verify true the host's answer is stored.
                Verified = !verify || selection.Verify();
            }

            /// <summary>Whether the other endpoint is the same item: same root, component path, model and item.</summary>
            public bool Matches(ReplacementRoutingEndpoint other)
            {
                // Handles and ids compare exactly, model names ignore case, and null member ids
                // equal an empty array. ModelHandle, CoordinateName and Verified are not compared,
                // so endpoints differing only there still match. Example: members [4,9], model
                // "CONN_A", item 12 matches [4,9], "conn_a", 12 with the same type and root.
                return other != null && other.RootHandle == RootHandle
                    && (other.MemberIds ?? Array.Empty<int>()).SequenceEqual(MemberIds ?? Array.Empty<int>())
                    && string.Equals(other.ModelName, ModelName, StringComparison.OrdinalIgnoreCase)
                    && other.ItemId == ItemId && other.ItemType == ItemType;
            }
        }

        /// <summary>
        /// One cable's physical route, identified by owner name and cable id, between two captured
        /// endpoints.
        /// </summary>
        public sealed class ReplacementPhysicalRoute
        {
            public string CableOwnerName { get; set; }
            public int CableId { get; set; }
            public ReplacementRoutingEndpoint From { get; set; }
            public ReplacementRoutingEndpoint To { get; set; }
        }

        /// <summary>
        /// Owns the host path objects rebuilt from the captured ids; whoever gets it from Create
        /// must dispose it.
        /// </summary>
        private sealed class ReplacementRoutingPathStorage : IDisposable
        {
            public ProAsmcomppath HarnessPath { get; private set; }
            public Dictionary<string, ProConnector> ConnectorPaths { get; } = new Dictionary<string, ProConnector>(
                StringComparer.OrdinalIgnoreCase);

            public static ReplacementRoutingPathStorage Create(DelayedChangesApplicationContext context)
            {
                // Both captured id sets are needed; if either is null nothing is built and the
                // caller gets an information message.
                if (context.ReplacementExpectedHarnessPathIds == null ||
                    context.ReplacementExpectedConnectorPathIds == null)
                {
                    throw new InformationMessageException(
                        "Replacement routing has no captured semantic path identities.");
                }

                ReplacementRoutingPathStorage storage = new ReplacementRoutingPathStorage();
                try
                {
                    // ToArray passes a fresh copy, so the context's captured ids are not handed to
                    // the host object.
                    storage.HarnessPath = new ProAsmcomppath(
                        context.CablingAssembly, context.ReplacementExpectedHarnessPathIds.ToArray());

                    // Keys connectors by their joined id path, ordinal. Example: "J1" at [3,7] and
                    // "J2" at [3,7] both give "3,7", so one ProConnector is built and both keys
                    // point to it.
                    Dictionary<string, ProConnector> connectorsByIdentity =
                        new Dictionary<string, ProConnector>(StringComparer.Ordinal);
                    foreach (KeyValuePair<string, int[]> expected in context.ReplacementExpectedConnectorPathIds)
                    {
                        // A null or empty path cannot locate a connector, so the whole build fails
                        // instead of skipping the entry.
                        if (expected.Value == null || expected.Value.Length == 0)
                        {
                            throw new InformationMessageException(
                                $"Connector '{expected.Key}' has no captured physical path.");
                        }

                        string identity = string.Join(",", expected.Value);
                        if (!connectorsByIdentity.TryGetValue(identity, out ProConnector connector))
                        {
                            connector = new ProConnector(context.CablingAssembly, expected.Value.ToArray());
                            connectorsByIdentity.Add(identity, connector);
                        }
                        // ConnectorPaths ignores case, so input keys differing only by case make
                        // Add throw, which the catch below handles.
                        storage.ConnectorPaths.Add(expected.Key, connector);
                    }
                    return storage;
                }
                catch
                {
                    // Disposes whatever was built before the failure, then rethrows the original
                    // exception unchanged.
                    storage.Dispose();
                    throw;
                }
            }

            /// <summary>
            /// Nulls the path and clears the map, so a second call finds nothing left to dispose.
            /// </summary>
            public void Dispose()
            {
                HarnessPath?.Dispose();
                HarnessPath = null;
                // Distinct collapses keys that share one connector instance, so a shared connector
                // is disposed once, not once per key.
                foreach (ProConnector connector in ConnectorPaths.Values.Distinct())
                {
                    connector.Dispose();
                }
                ConnectorPaths.Clear();
            }
        }
        #region == Fresh replacement fan-out twisted-wire authoring ==

        /// <summary>
        /// One conductor's breakout at a connector, holding live host connector and selection
        /// objects with the names used to find them.
        /// </summary>
        private sealed class FreshFanoutBreakout
        {
            public string WireName { get; set; }
            public int ConductorId { get; set; }
            public string ConnectorName { get; set; }
            public string Coordinate { get; set; }
            public string Anchor { get; set; }
            public ProConnector Connector { get; set; }
            public ProSelection Selection { get; set; }
        }

        /// <summary>
        /// Expected from and to connector and pin for one conductor, by physical cable name and
        /// logical wire name.
        /// </summary>
        private sealed class ExpectedConductorEndpoint
        {
            public string PhysicalCableName { get; set; }
            public string LogicalWireName { get; set; }
            public string FromConnector { get; set; }
            public string FromPin { get; set; }
            public string ToConnector { get; set; }
            public string ToPin { get; set; }
            /// <summary>The incoming conductor the endpoint was taken from.</summary>
            public Wire Wire { get; set; }
        }

        /// <summary>
        /// A multicore cable with the conductor endpoints expected under it.
        /// </summary>
        private sealed class RegularMulticoreFamily
        {
            public Cable ParentCable { get; set; }
            public string PhysicalParentName { get; set; }
            public List<ExpectedConductorEndpoint> ExpectedEndpoints { get; set; }
            /// <summary>
            /// The parent's name comes first, then each endpoint's cable name in list order,
            /// without removing repeats; a null endpoint list makes enumeration throw.
            /// </summary>
            public IEnumerable<string> PhysicalCableNames => new[] { PhysicalParentName }.Concat(
                ExpectedEndpoints.Select(endpoint => endpoint.PhysicalCableName));
        }

        private sealed class FreshSharedParentRoute
        {
            public Cable RegularParent { get; set; }
            public Cable TwistParent { get; set; }
            public string SharedConnector { get; set; }
            public ConnectionPoint JunctionPoint { get; set; }
            /// <summary>
            /// Always two entries, either of which may be null; LocalChildren skips the null ones
            /// and treats null wire lists as empty.
            /// </summary>
            public IReadOnlyList<Cable> Parents => new[] { RegularParent, TwistParent };
            /// <summary>The parents' conductors, routed as branches from the junction.</summary>
            public IReadOnlyList<Wire> LocalChildren => Parents.Where(parent => parent != null).SelectMany(parent => parent.Wires ?? new List<Wire>()).ToList();
            /// <summary>A shared trunk needs both parents, the connector they share and a junction to branch at.</summary>
            public bool IsFreshFanDrivenTopologyAllowed => RegularParent != null && TwistParent != null && !string.IsNullOrEmpty(SharedConnector) && JunctionPoint != null;

            /// <summary>Whether every given child has both ends and one of them at the shared connector.</summary>
            public bool ChildCompleteFor(IEnumerable<Wire> children)
            {
                // A null sequence becomes an empty list, and an empty list is never complete.
                var list = children?.ToList() ?? new List<Wire>();
                // Each child must be connected and have either end at the shared connector,
                // ignoring case. Example: shared "J5", a connected child from "j5" to "J8" passes;
                // one unconnected child makes the result false.
                return list.Count > 0 && list.All(child => child.IsConnected &&
                    (string.Equals(child.DesignatorFrom, SharedConnector, StringComparison.OrdinalIgnoreCase) ||
                     string.Equals(child.DesignatorTo, SharedConnector, StringComparison.OrdinalIgnoreCase)));
            }
        }

        private sealed class ActualLogicalEndpoint
        {
            public string Connector { get; set; }
            public string Pin { get; set; }

            /// <summary>
            /// "&lt;null&gt;" when both parts are null or empty, otherwise "Connector/Pin" with
            /// null parts shown as "&lt;null&gt;". Examples: "J1" and null give "J1/&lt;null&gt;";
            /// "" and "5" give "/5".
            /// </summary>
            public override string ToString() =>
                !string.IsNullOrEmpty(Connector) || !string.IsNullOrEmpty(Pin)
                    ? (Connector ?? "<null>") + "/" + (Pin ?? "<null>")
                    : "<null>";
        }

        #endregion == Fresh replacement fan-out twisted-wire authoring ==
    }
}
