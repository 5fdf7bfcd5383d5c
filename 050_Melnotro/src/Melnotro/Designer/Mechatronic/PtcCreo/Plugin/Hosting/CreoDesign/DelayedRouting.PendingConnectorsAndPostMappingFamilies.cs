/*
 * Picks which harness cables need routing after design changes, reads the pending
 * logical-connector set stored on a Creo assembly, and checks that routed conductors in a Creo
 * harness end at the expected logical connector and pin. It also builds the post-mapping finalize
 * data: the parent cables whose conductors are replaced, their physical names after remapping
 * through the object name map, and the endpoints each conductor must reach.
 * GetPostMappingReplacementCables feeds GetPostMappingReplacementFamilies. Its families are
 * flattened into names or filtered by TryGetRegularMulticoreFamilies, and
 * VerifyDeferredConductorLogicalEnds compares expected endpoints with what the harness reports.
 * Both finalize-context accessors read the shared postMappingFinalizeContext field and accept it
 * only while finalize is pending and not completed.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using CreoApp.CreoHost;
using static CreoApp.CreoHost.MechatronicAddin;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign
{
    public static partial class DelayedRouting
    {
        /// <summary>
        /// Returns every incoming cable when routeAll is set; otherwise only cables whose
        /// designator appears among the changes. A null Cables list yields an empty list in both
        /// cases.
        /// </summary>
        private static IList<Cable> GetNewCreoAsmCablesToRoute(
            IHarnessDesign incomingData, IEnumerable<DesignChangeItem> changes, bool routeAll)
        {
            if (routeAll)
            {
                return (incomingData.Cables ?? new List<Cable>()).ToList();
            }

            // A cable change contributes its new object's designator, which is null when NewObject
            // is not a Cable and is then dropped. A cable pin change contributes its associated
            // component designator. Example: a cable update for "W1" and a pin change tied to "w2"
            // give {W1, w2}, so incoming W1, W2 and W3 yield W1 and W2 because the set ignores
            // case.
            var changedCableDesignators = new HashSet<string>(
                changes.Where(change => change.ObjectType == DataChangeObjectType.Cable)
                       .Select(change => (change.NewObject as Cable)?.Designator)
                       .Concat(
                           changes
                               .Where(change => change.ObjectType == DataChangeObjectType.CablePin
                                                && (change.ChangeSubType == DataChangeSubType.Insert
                                                    || !string.IsNullOrEmpty(change.AssociatedComponentDesignator)))
                               .Select(change => change.AssociatedComponentDesignator))
                       .Where(designator => !string.IsNullOrEmpty(designator)),
                StringComparer.OrdinalIgnoreCase);

            return (incomingData.Cables ?? new List<Cable>())
                .Where(cable => changedCableDesignators.Contains(cable.Designator))
                .ToList();
        }

        /// <summary>
        /// Compares the previous object name map against the current one and reports whether
        /// the value of any existing key changed. Keys that exist only in the current map are
        /// not counted as a change.
        /// Returns false when the previous map is missing or empty, or the current map is missing.
        /// </summary>
        private static bool HasNewCreoAsmObjectNamingChanged(
            IDictionary<string, string> previousObjectNameMap,
            IDictionary<string, string> currentObjectNameMap)
        {
            if (previousObjectNameMap == null || previousObjectNameMap.Count == 0) return false;
            if (currentObjectNameMap == null) return false;
            // Keys present only in the previous map fail TryGetValue and are not a change either.
            // Example: previous {A: X1} against current {A: x1, B: Y} gives false, while current
            // {A: X2} gives true.
            return previousObjectNameMap.Any(previous =>
                currentObjectNameMap.TryGetValue(previous.Key, out var current)
                && !string.Equals(previous.Value, current, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Reads the pending logical-connector designator set from the data assembly, falling back
        /// to the other assembly when the data assembly gives no result and is not the same model.
        /// Returns null when no set could be read.
        /// </summary>
        internal static HashSet<string> GetPendingLogicalConnectorDesignators(
            ProAssembly logicalDataAssembly, ProAssembly fallbackAssembly)
        {
            // A null data assembly is treated like a failed read, so only the fallback can supply
            // a set.
            var pendingFromDataAssembly = logicalDataAssembly == null
                ? null
                : ReadPendingLogicalConnectorDesignators(logicalDataAssembly);
            // The fallback is read only when the first result is null, meaning failure or a count
            // mismatch, not when it is an empty set. A fallback with the same Handle is skipped
            // because rereading it would give the same result.
            if (pendingFromDataAssembly == null && fallbackAssembly != null
                && fallbackAssembly.Handle != logicalDataAssembly?.Handle)
            {
                return ReadPendingLogicalConnectorDesignators(fallbackAssembly);
            }
            return pendingFromDataAssembly;
        }

        private static HashSet<string> ReadPendingLogicalConnectorDesignators(ProAssembly logicalDataAssembly)
        {
            // On failure or a count mismatch return null.
            int status = logicalDataAssembly.LogicalConnectorsGetCount(out int expectedCount);
            // Not-found is read as "no pending connectors": an empty set is returned rather than
            // null, so the caller does not try the fallback.
            if (status == (int)ProError.PRO_TK_E_NOT_FOUND)
            {
                return new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            }
            if (status != (int)ProError.PRO_TK_NO_ERROR)
            {
                return null;
            }
            var designators = new HashSet<string>(
                logicalDataAssembly.LogicalConnectors.Where(value => !string.IsNullOrEmpty(value)),
                StringComparer.OrdinalIgnoreCase);
            // Empty entries and entries equal apart from case shrink the set. Example: a reported
            // count of 3 with "J1", "j1" and "J2" gives a set of 2, so null is returned.
            return designators.Count == expectedCount ? designators : null;
        }

        internal static string FormatPendingLogicalConnectors(IEnumerable<string> pending)
        {
            // Sorting ignores case so the same set always logs the same text. Example: {"J2","J1"}
            // gives "[J1,J2]", an empty set gives "[]", and null gives "<unavailable>".
            return pending == null
                ? "<unavailable>"
                : "[" + string.Join(",", pending.OrderBy(value => value, StringComparer.OrdinalIgnoreCase)) + "]";
        }

        /// <summary>
        /// The connector comes from a ProConnector built on the selection's component path handle,
        /// and the pin from the model item's name. A null selection still returns an endpoint
        /// object, so the matching code gets a non-null value with nothing set.
        /// </summary>
        private static ActualLogicalEndpoint ReadLogicalEndpoint(ProSelection selection)
        {
            if (selection == null) return new ActualLogicalEndpoint();

            ProAsmcomppath asmPath = selection.Asmcomppath;
            ProModelitem modelItem = selection.ModelItem;
            string connector = null;
            if (asmPath != null)
            {
                ProConnector connectorPath = new ProConnector(asmPath.Handle);
                connector = connectorPath.Designator;
            }

            return new ActualLogicalEndpoint
            {
                Connector = connector,
                Pin = modelItem?.ModelItemName
            };
        }

        /// <summary>
        /// An expected pin also matches the same name with a "CS" prefix unless it already starts
        /// with "CS". Example: expected "5" matches "5" or "cs5", but expected "CS5" matches only
        /// "CS5" ignoring case.
        /// </summary>
        private static bool EntryPortNameMatches(string actualName, string expectedPin)
        {
            return string.Equals(actualName, expectedPin, StringComparison.OrdinalIgnoreCase)
                   || (!string.IsNullOrEmpty(expectedPin)
                       && !expectedPin.StartsWith("CS", StringComparison.OrdinalIgnoreCase)
                       && string.Equals(actualName, "CS" + expectedPin, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// A pin named "CS0" is always rejected, even when the expected pin is "0" or "CS0".
        /// </summary>
        private static bool LogicalEndpointMatches(ActualLogicalEndpoint actual, string expectedConnector, string expectedPin)
        {
            return actual != null
                   && string.Equals(actual.Connector, expectedConnector, StringComparison.OrdinalIgnoreCase)
                   && EntryPortNameMatches(actual.Pin, expectedPin)
                   && !string.Equals(actual.Pin, "CS0", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns true only if every expected conductor exists in the harness by name, ignoring
        /// case and taking the first match, and its end 1 matches From and its end 2 matches To
        /// with no swapping. The loop does not stop at the first mismatch, and an empty list yields
        /// true.
        /// </summary>
        private static bool VerifyDeferredConductorLogicalEnds(
            ProHarness harness,
            IReadOnlyList<ExpectedConductorEndpoint> expectedEndpoints)
        {
            bool allMatched = true;
            foreach (ExpectedConductorEndpoint expected in expectedEndpoints)
            {
                ProCable cable = harness.Cables.FirstOrDefault(candidate =>
                    string.Equals(candidate.Name, expected.PhysicalCableName, StringComparison.OrdinalIgnoreCase));
                ActualLogicalEndpoint end1 = cable == null ? null : ReadLogicalEndpoint(cable.LogicalEnd1);
                ActualLogicalEndpoint end2 = cable == null ? null : ReadLogicalEndpoint(cable.LogicalEnd2);
                bool matched = cable != null
                               && LogicalEndpointMatches(end1, expected.FromConnector, expected.FromPin)
                               && LogicalEndpointMatches(end2, expected.ToConnector, expected.ToPin);
                allMatched &= matched;
            }
            return allMatched;
        }

        /// <summary>
        /// Uses the same acceptance rules as TryGetActivePostMappingFinalizeContext, but without
        /// the assembly name checks and with the project id taken from CurrentProjectIdFor. On
        /// rejection it logs a warning and returns null.
        /// </summary>
        private static DelayedChangesApplicationContext GetPostMappingFinalizeContext()
        {
            DelayedChangesApplicationContext context = postMappingFinalizeContext;
            if (context == null
                || (!context.IsFreshNewCreoAsmHarness
                    && !context.IsExistingMemberAssignment
                    && !IsReplacementRoutingContext(context))
                || !context.PostMappingFinalizePending
                || context.PostMappingFinalizeCompleted
                || !HasLiveContextIdentity(context, CurrentProjectIdFor(context)))
            {
                MechatronicAddin.ErrorHandlingService.LogWarning(
                    "[PostMappingFinalize] continuation=STOP reason='no active Fresh finalize context'");
                return null;
            }
            return context;
        }

        /// <summary>
        /// A null or empty name returns null without a lookup, and AsAssembly is not called when no
        /// assembly model is found.
        /// </summary>
        private static ProAssembly FindFreshAssembly(string modelName)
        {
            return string.IsNullOrEmpty(modelName)
                ? null
                : ProModel.FindByName(modelName, ProModel.MdlType.PRO_ASSEMBLY)?.AsAssembly();
        }

        /// <summary>
        /// Null inputs return null, which is distinct from an empty dictionary. Entries with a null
        /// or empty id path are skipped. Keys that differ only in case overwrite earlier entries.
        /// </summary>
        private static Dictionary<string, ProConnector> ReacquirePhysicalConnectorPaths(
            ProAssembly cablingAssembly,
            IDictionary<string, int[]> pathIds)
        {
            if (cablingAssembly == null || pathIds == null) return null;
            var result = new Dictionary<string, ProConnector>(StringComparer.OrdinalIgnoreCase);
            foreach (KeyValuePair<string, int[]> entry in pathIds)
            {
                if (entry.Value == null || entry.Value.Length == 0) continue;
                result[entry.Key] = new ProConnector(cablingAssembly, entry.Value.ToArray());
            }
            return result;
        }

        /// <summary>
        /// The out context is set to the current field value even when the method returns false, so
        /// callers must check the result before using it. Top and cabling assembly names are
        /// compared ignoring case.
        /// </summary>
        internal static bool TryGetActivePostMappingFinalizeContext(
            string topAssemblyName,
            string cablingAssemblyName,
            string projectId,
            out DelayedChangesApplicationContext context)
        {
            DelayedChangesApplicationContext active = postMappingFinalizeContext;
            context = active;
            return active != null
                && (active.IsFreshNewCreoAsmHarness
                    || active.IsExistingMemberAssignment
                    || IsReplacementRoutingContext(active))
                && active.PostMappingFinalizePending
                && !active.PostMappingFinalizeCompleted
                && HasLiveContextIdentity(active, projectId)
                && string.Equals(active.TopAssemblyName, topAssemblyName, StringComparison.OrdinalIgnoreCase)
                && string.Equals(active.CablingAssemblyName, cablingAssemblyName, StringComparison.OrdinalIgnoreCase);
        }

        internal static bool IsRegularMulticoreCable(Cable cable)
        {
            // A null cable or a null or empty Wires list gives false.
            return cable?.Type == CableType.Cable && cable.Wires?.Any() == true;
        }

        /// <summary>
        /// Loose wires are remapped by designator. Each cable adds its remapped name plus
        /// "parent:wire" per wire, and the wire part is not remapped. Example: C1 mapped to P1 with
        /// wires 1 and 2 gives P1, P1:1 and P1:2. Empty names and case-insensitive duplicates are
        /// removed, keeping the first.
        /// </summary>
        internal static IReadOnlyList<string> GetExpectedMaterializedPhysicalCableNames(
            IHarnessDesign design,
            Dictionary<string, string> objectNameMap)
        {
            var names = (design?.Wires ?? new List<Wire>())
                .Select(wire => RemapObjectName(wire.Designator, objectNameMap));
            var cableNames = (design?.Cables ?? new List<Cable>()).SelectMany(cable =>
            {
                string physicalParentName = RemapObjectName(cable.Designator, objectNameMap);
                return new[] { physicalParentName }.Concat(
                    (cable.Wires ?? new List<Wire>()).Select(wire => physicalParentName + ":" + wire.Designator));
            });
            return names
                .Concat(cableNames)
                .Where(name => !string.IsNullOrEmpty(name))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();
        }

        /// <summary>
        /// When any regular multicore cable exists, the result is those cables plus Twist cables
        /// that IsFanoutTwist rejects and that share a route with at least one regular cable.
        /// Otherwise it is every Twist cable. Cables of type Cable without wires are never
        /// included.
        /// </summary>
        internal static IReadOnlyList<Cable> GetPostMappingReplacementCables(IHarnessDesign design)
        {
            List<Cable> cables = design?.Cables ?? new List<Cable>();
            List<Cable> regularMulticoreFamilies = cables.Where(IsRegularMulticoreCable).ToList();
            List<Cable> fanoutTwists = cables.Where(cable => cable.Type == CableType.Twist).ToList();
            if (regularMulticoreFamilies.Any())
            {
                List<Cable> shieldedSplitTwists = fanoutTwists.Where(twist => !IsFanoutTwist(twist))
                    .Where(twist => regularMulticoreFamilies.Any(regular =>
                        FindFreshSharedParentRoute(design, regular, twist) != null))
                    .ToList();
                return regularMulticoreFamilies.Concat(shieldedSplitTwists).ToList();
            }
            return fanoutTwists;
        }

        /// <summary>
        /// A route exists only when the two parents' non-empty end designators share exactly one
        /// connector. Example: regular J1→J2 and twist J2→J3 share J2, while J1→J2 and J2→J1 share
        /// two and give null.
        /// </summary>
        private static FreshSharedParentRoute FindFreshSharedParentRoute(
            IHarnessDesign design,
            Cable regularParent,
            Cable twistParent)
        {
            if (design == null || regularParent == null || twistParent == null) return null;
            var regularConnectors = new[] { regularParent.DesignatorFrom, regularParent.DesignatorTo }
                .Where(designator => !string.IsNullOrEmpty(designator)).ToArray();
            var twistConnectors = new[] { twistParent.DesignatorFrom, twistParent.DesignatorTo }
                .Where(designator => !string.IsNullOrEmpty(designator)).ToArray();
            List<string> shared = regularConnectors.Intersect(twistConnectors, StringComparer.OrdinalIgnoreCase)
                .Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            if (shared.Count != 1) return null;
            string sharedConnector = shared[0];
            // The first bundle segment that carries both cables and whose two connection points
            // resolve, with the shared connector on exactly one side, decides the route.
            foreach (BundleSegment segment in design.BundleSegments ?? new List<BundleSegment>())
            {
                if (!SegmentContainsCable(segment, regularParent.Designator)
                    || !SegmentContainsCable(segment, twistParent.Designator)) continue;
                ConnectionPoint start = design.ConnectionPoints?.FirstOrDefault(point =>
                    string.Equals(point.Designator, segment.StartCPId, StringComparison.OrdinalIgnoreCase));
                ConnectionPoint end = design.ConnectionPoints?.FirstOrDefault(point =>
                    string.Equals(point.Designator, segment.EndCPId, StringComparison.OrdinalIgnoreCase));
                if (start == null || end == null) continue;
                bool sharedAtStart = ContainsDesignator(start.Components, sharedConnector);
                bool sharedAtEnd = ContainsDesignator(end.Components, sharedConnector);
                // The shared connector on both sides or on neither side does not mark a junction,
                // so that segment is skipped.
                if (sharedAtStart == sharedAtEnd) continue;
                // The junction is the segment end that does not hold the shared connector.
                return new FreshSharedParentRoute
                {
                    RegularParent = regularParent,
                    TwistParent = twistParent,
                    SharedConnector = sharedConnector,
                    JunctionPoint = sharedAtStart ? end : start
                };
            }
            return null;
        }

        internal static IReadOnlyList<string> GetPostMappingReplacementPhysicalCableNames(
            IHarnessDesign design,
            Dictionary<string, string> objectNameMap)
        {
            // Flattens every family's conductor names into one list, with case-insensitive
            // duplicates removed.
            return GetPostMappingReplacementFamilies(design, objectNameMap)
                .SelectMany(family => family.PhysicalCableNames)
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();
        }

        /// <summary>
        /// Conductor physical names join the remapped parent name with the raw wire designator,
        /// while logical wire names use the unmapped parent designator. A parent with no wires
        /// yields a family whose ExpectedEndpoints list is empty.
        /// </summary>
        private static List<RegularMulticoreFamily> GetPostMappingReplacementFamilies(
            IHarnessDesign design,
            Dictionary<string, string> objectNameMap)
        {
            return GetPostMappingReplacementCables(design)
                .Select(parentCable =>
                {
                    string physicalParentName = RemapObjectName(parentCable.Designator, objectNameMap);
                    return new RegularMulticoreFamily
                    {
                        ParentCable = parentCable,
                        PhysicalParentName = physicalParentName,
                        ExpectedEndpoints = (parentCable.Wires ?? new List<Wire>())
                            .Select(wire => new ExpectedConductorEndpoint
                            {
                                PhysicalCableName = physicalParentName + ":" + wire.Designator,
                                LogicalWireName = parentCable.Designator + ":" + wire.Designator,
                                FromConnector = wire.DesignatorFrom,
                                FromPin = wire.PinFrom,
                                ToConnector = wire.DesignatorTo,
                                ToPin = wire.PinTo
                            }).ToList()
                    };
                })
                .ToList();
        }

        /// <summary>
        /// Families are built from the context's incoming data and name map. For an existing member
        /// assignment, only parents listed in ExistingMemberAssignmentFamilies are kept. The method
        /// succeeds only if at least one family remains and every family has an expected endpoint,
        /// and the out list is set even on failure.
        /// </summary>
        private static bool TryGetRegularMulticoreFamilies(
            DelayedChangesApplicationContext context,
            out List<RegularMulticoreFamily> families)
        {
            families = GetPostMappingReplacementFamilies(context?.IncomingData, context?.ObjectNameMap);
            if (context?.IsExistingMemberAssignment == true)
            {
                families = families.Where(family =>
                    context.ExistingMemberAssignmentFamilies.Contains(family.ParentCable.Designator)).ToList();
            }
            return families.Count > 0 && families.All(family => family.ExpectedEndpoints.Count > 0);
        }
    }
}
