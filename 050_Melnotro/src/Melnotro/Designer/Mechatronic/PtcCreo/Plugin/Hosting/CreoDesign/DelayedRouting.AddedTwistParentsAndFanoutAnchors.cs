/*
 * Covers three jobs for a newly added regular multicore fanout-twist cable that is not yet in the
 * current data. It decides whether the cable should take this routing path, prepares its existing
 * parent in a Creo harness, and later validates that parent. Preparation builds the expected
 * conductor endpoints with remapped names and checks connectors and CS0 selections. It also
 * records each physical cable's model item id by name, completes pin assignments and regenerates.
 * Validation regenerates again, requires those same name-to-id pairs, and checks cable state and
 * ends. Two helpers resolve fanout anchors: a parent endpoint by designator, or cable location
 * items on a fresh jacket.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Newtonsoft.Json;
using CreoApp.CreoHost;
using NLog;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign
{
    public static partial class DelayedRouting
    {
        /// <summary>
        /// Gate for this path, and every check must pass. The flow must be the new-assembly harness
        /// flow, not a fresh harness, with no pending post-mapping finalize and no replacement
        /// routing. The cable must be a connected multicore with more than one fully pinned wire,
        /// distinct wire designators and two different endpoints. It must not yet exist in
        /// CurrentData, and every cable and wire endpoint must be a non-connectorless connector
        /// there. The changes must hold no Delete of that designator and must hold an Add of it as
        /// a regular multicore.
        /// </summary>
        internal static bool ShouldRouteAddedExistingFanoutTwistParent(
            DelayedChangesApplicationContext context,
            Cable cable)
        {
            // A null context fails here, because `?.` yields null and null is not true.
            if (context?.IsNewCreoAsmHarnessFlow != true ||
                context.IsFreshNewCreoAsmHarness ||
                context.PostMappingFinalizePending ||
                IsReplacementRoutingContext(context))
            {
                return false;
            }

            // All designator comparisons are case-insensitive. An equal from/to pair such as
            // "X1"/"x1" counts as a loop and is rejected.
            return cable != null &&
                   cable.Type == CableType.RegularMulticore &&
                   !string.IsNullOrEmpty(cable.Designator) &&
                   cable.IsConnected &&
                   !string.Equals(
                       cable.DesignatorFrom,
                       cable.DesignatorTo,
                       StringComparison.OrdinalIgnoreCase) &&
                   cable.Wires?.Count > 1 &&
                   cable.Wires.All(wire =>
                       wire != null &&
                       wire.IsConnected &&
                       !string.IsNullOrEmpty(wire.Designator) &&
                       !string.IsNullOrEmpty(wire.PinFrom) &&
                       !string.IsNullOrEmpty(wire.PinTo)) &&
                   cable.Wires
                       .Select(wire => wire.Designator)
                       .Distinct(StringComparer.OrdinalIgnoreCase)
                       .Count() == cable.Wires.Count &&
                   IsFanoutTwist(cable) &&
                   context.CurrentData != null &&
                   context.CurrentData.Cables?.Any(parent =>
                       string.Equals(
                           parent.Designator,
                           cable.Designator,
                           StringComparison.OrdinalIgnoreCase)) != true &&
                   new[]
                   {
                       cable.DesignatorFrom,
                       cable.DesignatorTo
                   }.Concat(cable.Wires.SelectMany(wire => new[]
                   {
                       wire.DesignatorFrom,
                       wire.DesignatorTo
                   })).All(name =>
                       context.CurrentData.Connectors?.Any(connector =>
                           connector.Type != ConnectorType.Connectorless &&
                           string.Equals(
                               connector.Designator,
                               name,
                               StringComparison.OrdinalIgnoreCase)) == true) &&
                   context.Changes?.Any(change =>
                       change?.ObjectType == DataChangeObjectType.Harness &&
                       change.ChangeType == DataChangeType.Delete &&
                       change.OldObject is Cable deleted &&
                       string.Equals(
                           deleted.Designator,
                           cable.Designator,
                           StringComparison.OrdinalIgnoreCase)) != true &&
                   context.Changes?.Any(change =>
                       change?.ObjectType == DataChangeObjectType.Harness &&
                       change.ChangeType == DataChangeType.Add &&
                       change.NewObject is Cable added &&
                       added.Type == CableType.RegularMulticore &&
                       string.Equals(
                           added.Designator,
                           cable.Designator,
                           StringComparison.OrdinalIgnoreCase)) == true;
        }

        /// <summary>
        /// Maps each wire to its expected physical cable name, remapped connectors and raw pins.
        /// The parent name goes through the same object-name map, so later harness lookups use
        /// physical names.
        /// </summary>
        private static RegularMulticoreFamily BuildExistingAddedTwistFamily(
            DelayedChangesApplicationContext context,
            Cable cable)
        {
            var parentName = RemapObjectName(
                cable.Designator,
                context.ObjectNameMap);

            return new RegularMulticoreFamily
            {
                ParentCable = cable,
                PhysicalParentName = parentName,
                ExpectedEndpoints = cable.Wires
                    .Select(wire => new ExpectedConductorEndpoint
                    {
                        Wire = wire,
                        PhysicalCableName = RemapObjectName(
                            wire.Designator,
                            context.ObjectNameMap),
                        FromConnector = RemapConnectorName(
                            wire.DesignatorFrom,
                            context.ConnectorNameMap),
                        ToConnector = RemapConnectorName(
                            wire.DesignatorTo,
                            context.ConnectorNameMap),
                        FromPin = wire.PinFrom,
                        ToPin = wire.PinTo
                    })
                    .ToList()
            };
        }

        /// <summary>
        /// Returns false at the first failed check, leaving family and ids filled only as far as
        /// the checks reached. On success, ids maps each physical cable name to the model item id
        /// seen before pin completion and regeneration, which is the form
        /// ValidateExistingAddedTwistParent takes.
        /// </summary>
        private static bool PrepareExistingAddedTwistParent(
            DelayedChangesApplicationContext context,
            ProAssembly assembly,
            ProHarness harness,
            Cable cable,
            out RegularMulticoreFamily family,
            out Dictionary<string, int> ids)
        {
            family = BuildExistingAddedTwistFamily(context, cable);
            ids = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            // Pins must be real conductor pins. An endpoint whose pin is CS0 or empty stops
            // preparation before any harness change.
            if (context.PhysicalConnectorPaths == null ||
                family.ExpectedEndpoints.Any(end =>
                    string.IsNullOrEmpty(end.FromPin) ||
                    string.IsNullOrEmpty(end.ToPin) ||
                    string.Equals(end.FromPin, "CS0", StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(end.ToPin, "CS0", StringComparison.OrdinalIgnoreCase)))
            {
                return false;
            }

            // Each connector is checked once. The cable's own endpoints and all wire endpoints are
            // deduplicated case-insensitively after remapping, so a connector shared by many wires
            // is looked up only once.
            foreach (string name in new[]
                     {
                         RemapConnectorName(
                             cable.DesignatorFrom,
                             context.ConnectorNameMap),
                         RemapConnectorName(
                             cable.DesignatorTo,
                             context.ConnectorNameMap)
                     }
                         .Concat(family.ExpectedEndpoints.SelectMany(end => new[]
                         {
                             end.FromConnector,
                             end.ToConnector
                         }))
                         .Distinct(StringComparer.OrdinalIgnoreCase))
            {
                // A connector missing from the physical path map, or whose cabling code for this
                // assembly is not 1, stops preparation.
                if (!context.PhysicalConnectorPaths.TryGetValue(
                        name,
                        out var connector) ||
                    connector.CablingIsConnectorCode(assembly.Handle) != 1)
                {
                    return false;
                }
            }

            // These are the unremapped designators. GetConnectorCs0Selection receives the name map
            // and the paths itself, and each selection is disposed right after it is verified.
            foreach (string name in new[]
                     {
                         cable.DesignatorFrom,
                         cable.DesignatorTo
                     })
            {
                using (var selection = GetConnectorCs0Selection(
                           assembly,
                           name,
                           context.PhysicalConnectorPaths,
                           context.ConnectorNameMap))
                {
                    if (selection == null || !selection.Verify())
                    {
                        return false;
                    }
                }
            }

            var cables = harness.Cables;
            foreach (var physicalName in family.PhysicalCableNames)
            {
                // Exactly one harness cable must carry each physical name. Zero or several matches
                // return false, because the id recorded here must identify the cable
                // unambiguously.
                var items = cables
                    .Where(item => string.Equals(
                        item.Name,
                        physicalName,
                        StringComparison.OrdinalIgnoreCase))
                    .ToList();
                if (items.Count != 1)
                {
                    return false;
                }

                ids.Add(physicalName, items[0].ModelItemId);
            }

            // Pin completion runs on a one-family array. Regeneration follows only if it succeeds.
            if (!CompleteExistingMemberPinAssignments(
                    assembly,
                    harness,
                    new[] { family },
                    context.PhysicalConnectorPaths))
            {
                return false;
            }

            assembly.Regenerate();

            // The cable list is read again after regeneration, so the check compares against the
            // regenerated model and not the earlier list.
            var after = harness.Cables;
            // Succeeds only if the logical ends verify and every recorded name still resolves to a
            // single cable with the same model item id. That shows regeneration neither replaced
            // nor duplicated a cable.
            return VerifyDeferredConductorLogicalEnds(
                       harness,
                       family.ExpectedEndpoints) &&
                   ids.All(entry =>
                       after.Count(item => string.Equals(
                           item.Name,
                           entry.Key,
                           StringComparison.OrdinalIgnoreCase)) == 1 &&
                       after.Single(item => string.Equals(
                           item.Name,
                           entry.Key,
                           StringComparison.OrdinalIgnoreCase)).ModelItemId == entry.Value);
        }

        /// <summary>
        /// Re-checks a prepared parent. It returns false on any mismatch, but the final Single
        /// lookup throws if the parent name does not match exactly one cable.
        /// </summary>
        private static bool ValidateExistingAddedTwistParent(
            DelayedChangesApplicationContext context,
            ProAssembly assembly,
            ProHarness harness,
            RegularMulticoreFamily family,
            IDictionary<string, int> ids)
        {
            // Regenerates before reading cables, so the checks see the current model state.
            assembly.Regenerate();
            var cables = harness.Cables;
            foreach (var entry in ids)
            {
                var items = cables.Where(item =>
                    string.Equals(
                        item.Name,
                        entry.Key,
                        StringComparison.OrdinalIgnoreCase)).ToList();
                if (items.Count != 1 || items[0].ModelItemId != entry.Value)
                {
                    return false;
                }

                // Each recorded cable must read state 0, exactly one element, and a finite length
                // above zero.
                int state = Creo12ConnectorDesignator.ReadReplacementCableState(
                    items[0],
                    out double length,
                    out int flags,
                    out int elementCount);
                // Flag bit 2 must be set and every bit of mask 1021 clear. For example, flags 2
                // passes, while flags 3 fails because 3 & 1021 = 1.
                if (state != 0 ||
                    elementCount != 1 ||
                    double.IsNaN(length) ||
                    double.IsInfinity(length) ||
                    length <= 0 ||
                    (flags & 2) == 0 ||
                    (flags & 1021) != 0)
                {
                    return false;
                }
            }

            // The parent is found by the remapped parent name, and Single throws when no cable or
            // several cables carry it.
            var parent = cables.Single(item =>
                string.Equals(
                    item.Name,
                    family.PhysicalParentName,
                    StringComparison.OrdinalIgnoreCase));
            // The parent must terminate at CS0 on both of the logical cable's endpoints. The
            // mapped-cable verifier's output is discarded.
            return VerifyDeferredConductorLogicalEnds(
                       harness,
                       family.ExpectedEndpoints) &&
                   VerifyMappedFreshFanoutCable(
                       context,
                       assembly,
                       context.PhysicalConnectorPaths,
                       parent,
                       new[]
                       {
                           Tuple.Create(
                               family.ParentCable.DesignatorFrom,
                               "CS0"),
                           Tuple.Create(
                               family.ParentCable.DesignatorTo,
                               "CS0")
                       },
                       out _,
                       true);
        }

        /// <summary>
        /// Returns the parent endpoint that matches `endpoint`. If there is none, it returns the
        /// opposite end of the parent from `otherEndpoint`, and null if neither name matches. For a
        /// parent A→B with endpoint "C" and other endpoint "a", the third check matches and B is
        /// returned. `endpoint` is tested first, so it wins when both names match.
        /// </summary>
        private static string GetFreshFanoutAnchor(
            Cable parent,
            string endpoint,
            string otherEndpoint)
        {
            if (string.Equals(
                    endpoint,
                    parent.DesignatorFrom,
                    StringComparison.OrdinalIgnoreCase))
            {
                return parent.DesignatorFrom;
            }

            if (string.Equals(
                    endpoint,
                    parent.DesignatorTo,
                    StringComparison.OrdinalIgnoreCase))
            {
                return parent.DesignatorTo;
            }

            if (string.Equals(
                    otherEndpoint,
                    parent.DesignatorFrom,
                    StringComparison.OrdinalIgnoreCase))
            {
                return parent.DesignatorTo;
            }

            if (string.Equals(
                    otherEndpoint,
                    parent.DesignatorTo,
                    StringComparison.OrdinalIgnoreCase))
            {
                return parent.DesignatorFrom;
            }

            return null;
        }

        /// <summary>
        /// Maps each expected endpoint key to the parent location whose references match it. It
        /// reads every location feature's element tree and requires exactly two keys at the end.
        /// The caller owns the returned model items, and on failure they are disposed before the
        /// exception propagates.
        /// </summary>
        private static Dictionary<string, ProModelitem> GetFreshJacketAnchors(
            ProAssembly assembly,
            ProCable parent,
            IDictionary<string, ProConnector> paths,
            IDictionary<string, ReplacementRoutingEndpoint> expected)
        {
            var result = new Dictionary<string, ProModelitem>(
                StringComparer.OrdinalIgnoreCase);
            var locations = parent.Locations;
            try
            {
                // At least two locations are needed, because one location per expected CS0
                // endpoint is required later.
                if (locations == null || locations.Count < 2)
                {
                    throw new InformationMessageException(
                        "Fresh jacket has no committed endpoint locations.");
                }

                for (int i = 0; i < locations.Count; i++)
                {
                    var location = locations.GetProModelitem(i);
                    // Each location's model item id is opened as a feature on its owner, so its
                    // element tree can be extracted.
                    using (var feature = new ProFeature(
                               location.Owner.Handle,
                               ProType.PRO_FEATURE,
                               location.ModelItemId))
                    {
                        ProElement tree = feature.ElemtreeExtract(out int stage);
                        try
                        {
                            // A nonzero stage or a null tree throws. The finally block still
                            // disposes any tree that was returned.
                            if (stage != 0 || tree == null)
                            {
                                throw new InformationMessageException(
                                    "Cannot read Fresh jacket location references.");
                            }

                            var references = new List<ReplacementRoutingEndpoint>();
                            // Every reference selection in the tree is collected as a routing
                            // endpoint and matched against the expected endpoints below.
                            int code = ProConnector.ReadLocationReferences(
                                tree,
                                selection => references.Add(
                                    new ReplacementRoutingEndpoint(
                                        selection,
                                        true)),
                                out stage,
                                out int ignoredElementId,
                                out _);
                            if (code != 0)
                            {
                                throw new InformationMessageException(
                                    $"Cannot read Fresh jacket reference: code={code}, stage={stage}, element={ignoredElementId}.");
                            }

                            foreach (var end in expected)
                            {
                                // A key matched by a second location throws as ambiguous, instead
                                // of silently keeping the first location.
                                if (!references.Any(end.Value.Matches))
                                {
                                    continue;
                                }

                                if (result.ContainsKey(end.Key))
                                {
                                    throw new InformationMessageException(
                                        "Fresh jacket endpoint reference is ambiguous.");
                                }

                                // A new cable-location item is built from the location's owner and
                                // id, and it is added to result so the catch block can dispose it
                                // on failure.
                                result.Add(
                                    end.Key,
                                    new ProModelitem(
                                        location.Owner.Handle,
                                        ProType.PRO_CABLE_LOCATION,
                                        location.ModelItemId));
                            }
                        }
                        finally
                        {
                            tree?.Dispose();
                        }
                    }
                }

                // Exactly two keys must resolve. Fewer means an expected end has no location.
                if (result.Count != 2)
                {
                    throw new InformationMessageException(
                        "Fresh jacket does not terminate at both expected CS0s.");
                }

                return result;
            }
            catch
            {
                // Items created so far are disposed on any failure, and the original exception is
                // then rethrown.
                foreach (var item in result.Values)
                {
                    item.Dispose();
                }

                throw;
            }
            finally
            {
                // The location array is released on both success and failure.
                ReleaseReplacementLocationArray(locations);
            }
        }
    }
}
