/*
 * Supports the new-Creo ASM harness flow by finding a harness location that references a
 * selection, creating native cables from the logical harness, removing cables, wires and spool
 * features whose generated names are no longer current, and choosing which incoming wires to route
 * or leave on their existing route. Incoming design names pass through RemapObjectName before they
 * are compared with harness cable names. HarnessCableExists is the shared check and matches whole
 * cable names, ignoring case. Most native calls sit inside empty catch blocks, so one failing
 * location, cable or feature is skipped and the rest are still processed. Both the creation and
 * the removal paths regenerate the cabling assembly only after they have changed something.
 */
using System.Linq;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign
{
    public static partial class DelayedRouting
    {
        // New-Creo ASM: return the id of the harness location whose feature references
        // the source selection, or null if none or ambiguous.
        private static int? FindExistingConnectorLocation(CreoApp.CreoHost.ProHarness harness, CreoApp.CreoHost.ProSelection source)
        {
            // A set, so a location matched by several selections or tree elements is counted once.
            // The result depends only on how many distinct location ids matched.
            var matches = new System.Collections.Generic.HashSet<int>();
            try
            {
                // The source item, path and owner are read once and reused for every comparison.
                // An exception here goes to the outer catch, leaves matches empty and so makes the
                // method return null.
                var sourceItem = source.ModelItem;
                var sourcePath = source.Asmcomppath.ToArray();
                var sourceOwner = sourceItem.Owner;
                var locations = harness.Locations;
                if (locations != null)
                {
                    for (var index = 0; index < locations.Count; index++)
                    {
                        try
                        {
                            // Only locations whose type is 0 are inspected; every other location
                            // is skipped.
                            if (locations.GetType(index) != 0)
                            {
                                continue;
                            }

                            var item = locations.GetProModelitem(index);
                            // Rebuilds a feature from the location item's owner handle and id so
                            // that its element tree can be extracted and searched.
                            var feature = new CreoApp.CreoHost.ProFeature(item.Owner.Handle, CreoApp.CreoHost.ProType.PRO_FEATURE, item.ModelItemId);
                            CreoApp.CreoHost.ProElement tree = feature.ElemtreeExtract(out var treeStatus);
                            try
                            {
                                // Tracks element handles already seen, so that an element reached
                                // through several parents is searched once and the recursion
                                // cannot loop.
                                var visited = new System.Collections.Generic.HashSet<System.IntPtr>();
                                System.Action<CreoApp.CreoHost.ProElement> visit = null;
                                visit = element =>
                                {
                                    if (element == null || !visited.Add(element.Handle))
                                    {
                                        return;
                                    }

                                    // A failure while reading one element's selections is
                                    // swallowed, and its children are still walked because the
                                    // child loop sits outside this try.
                                    try
                                    {
                                        var sels = element.EltreeElemSelsGet() ?? new System.Collections.Generic.List<CreoApp.CreoHost.ProSelection>();
                                        foreach (var sel in sels)
                                        {
                                            var mi = sel.ModelItem;
                                            // A selection qualifies only when the item type, the
                                            // item id and the owner handle all equal the source's;
                                            // the assembly component path is checked next.
                                            if (mi == null || mi.ModelItemType != sourceItem.ModelItemType || mi.ModelItemId != sourceItem.ModelItemId || mi.Owner.Handle != sourceOwner.Handle)
                                            {
                                                continue;
                                            }
                                            var path = sel.Asmcomppath.ToArray();
                                            // Paths must have the same length and equal entries,
                                            // so the same item reached through a different
                                            // component path is rejected.
                                            if (path.Length != sourcePath.Length)
                                            {
                                                continue;
                                            }
                                            bool pathMatch = true;
                                            for (var i = 0; i < path.Length; i++)
                                            {
                                                if (path[i] != sourcePath[i])
                                                {
                                                    pathMatch = false;
                                                    break;
                                                }
                                            }
                                            if (!pathMatch)
                                            {
                                                continue;
                                            }
                                            // Records this location and stops scanning this
                                            // element's selections. The children are still
                                            // visited, and a repeat of the same id does not change
                                            // the set.
                                            matches.Add(item.ModelItemId);
                                            break;
                                        }
                                    }
                                    catch (System.Exception)
                                    {
                                    }

                                    var children = element.EltreeElemChildrenGet() ?? new System.Collections.Generic.List<CreoApp.CreoHost.ProElement>();
                                    foreach (var child in children)
                                    {
                                        visit(child);
                                    }
                                };

                                // The tree is walked only when extraction returned a tree with
                                // status 0. In every case the finally block releases whatever tree
                                // was returned.
                                if (tree != null && treeStatus == 0)
                                {
                                    visit(tree);
                                }
                            }
                            finally
                            {
                                tree?.Dispose();
                            }
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }

            // With two locations referencing the source the count is 2 and the result is null;
            // with none it is also null; only exactly one match returns its id.
            return matches.Count == 1 ? matches.Single() : null;
        }

        // Materialize only the new logical harness wires onto the native wire cables at the
        // cabling assembly. Returns the names that are still missing afterwards.
        private static System.Collections.Generic.ISet<string> EnsureNewCreoAsmIncomingCablesMaterialized(CreoApp.CreoHost.ProAssembly cablingAssembly, CreoApp.CreoHost.ProHarness harness, Melnotro.Designer.Mechatronic.Contracts.Harness.IHarnessDesign incomingData, System.Collections.Generic.Dictionary<string, string> objectNameMap, bool materializationAllowed, System.Action beforeCreate = null)
        {
            // Missing inputs return an empty set, the same result as when every required cable
            // already exists.
            if (cablingAssembly == null || harness == null || incomingData == null)
            {
                return new System.Collections.Generic.HashSet<string>(System.StringComparer.OrdinalIgnoreCase);
            }

            // Required names are each remapped wire designator, each remapped cable designator,
            // and for each cable's wires the remapped cable name plus ":" plus the unmapped wire
            // designator; for example cable C1 mapped to X with wire W2 gives "X:W2". Empty names
            // are dropped and duplicates are removed ignoring case.
            var requiredWireCables = (incomingData.Wires ?? new System.Collections.Generic.List<Melnotro.Designer.Mechatronic.Contracts.Harness.Wire>())
                .Select(wire => RemapObjectName(wire.Designator, objectNameMap))
                .Concat((incomingData.Cables ?? new System.Collections.Generic.List<Melnotro.Designer.Mechatronic.Contracts.Harness.Cable>())
                    .Select(cable => RemapObjectName(cable.Designator, objectNameMap)))
                .Concat((incomingData.Cables ?? new System.Collections.Generic.List<Melnotro.Designer.Mechatronic.Contracts.Harness.Cable>())
                    .SelectMany(cable => (cable.Wires ?? new System.Collections.Generic.List<Melnotro.Designer.Mechatronic.Contracts.Harness.Wire>())
                        .Select(wire => RemapObjectName(cable.Designator, objectNameMap) + ":" + wire.Designator)))
                .Where(name => !string.IsNullOrEmpty(name))
                .Distinct(System.StringComparer.OrdinalIgnoreCase)
                .Where(name => !HarnessCableExists(harness, name))
                .ToList();
            // When nothing is missing, no native creation or regeneration happens.
            if (requiredWireCables.Any())
            {
                // When creation is not allowed, the whole missing list is returned and the model
                // is left untouched.
                if (!materializationAllowed)
                {
                    return new System.Collections.Generic.HashSet<string>(requiredWireCables, System.StringComparer.OrdinalIgnoreCase);
                }
                // The callback runs once, and only when creation is about to happen.
                beforeCreate?.Invoke();
                // Creation acts on the whole harness rather than on the listed names, and
                // regeneration follows before the names are checked again.
                harness.CreateCablesFromLogical();
                cablingAssembly.Regenerate();
            }

            // Names are checked again after regeneration; an empty result means every required
            // cable now exists.
            return new System.Collections.Generic.HashSet<string>(requiredWireCables.Where(name => !HarnessCableExists(harness, name)), System.StringComparer.OrdinalIgnoreCase);
        }

        // Remove solid cable/spool features and logical model cables that are no
        // longer present after a new-Creo ASM update.
        private static int RemoveStaleNewCreoAsmCableGeneration(CreoApp.CreoHost.ProAssembly cablingAssembly, CreoApp.CreoHost.ProHarness harness, System.Collections.Generic.Dictionary<string, string> currentObjectNameMap, System.Collections.Generic.Dictionary<string, string> currentSpoolNameMap, System.Collections.Generic.Dictionary<string, string> previousObjectNameMap, System.Collections.Generic.Dictionary<string, string> previousSpoolNameMap, out int removedSpoolFeatures)
        {
            // Set first so the out value is defined on the early return.
            removedSpoolFeatures = 0;
            if (cablingAssembly == null || harness == null)
            {
                return 0;
            }

            // Stale names are the previous map values minus the current ones, ignoring case. A
            // null map counts as empty.
            var currentObjectNames = new System.Collections.Generic.HashSet<string>(currentObjectNameMap?.Values ?? System.Linq.Enumerable.Empty<string>(), System.StringComparer.OrdinalIgnoreCase);
            var staleObjectNames = new System.Collections.Generic.HashSet<string>(previousObjectNameMap?.Values ?? System.Linq.Enumerable.Empty<string>(), System.StringComparer.OrdinalIgnoreCase);
            staleObjectNames.ExceptWith(currentObjectNames);

            // Also treat generated cable names found in the harness but not in
            // the current map as stale, even if the previous map did not hold them.
            foreach (var observedCableName in harness.Cables
                .Select(cable => cable.Name.Split(':')[0])
                .Where(name => IsGeneratedLogicalName(name, "ACO")))
            {
                // Only the part before the first colon is compared, so a harness entry "X:W1"
                // counts as the object X.
                if (!currentObjectNames.Contains(observedCableName))
                {
                    staleObjectNames.Add(observedCableName);
                }
            }

            // Spool names are treated the same way as object names: previous values minus current,
            // ignoring case.
            var currentSpoolNames = new System.Collections.Generic.HashSet<string>(currentSpoolNameMap?.Values ?? System.Linq.Enumerable.Empty<string>(), System.StringComparer.OrdinalIgnoreCase);
            var staleSpoolNames = new System.Collections.Generic.HashSet<string>(previousSpoolNameMap?.Values ?? System.Linq.Enumerable.Empty<string>(), System.StringComparer.OrdinalIgnoreCase);
            staleSpoolNames.ExceptWith(currentSpoolNames);

            // Again, include observed spools that are no longer current even if the
            // map did not preserve them. Generated spool names are ACD<11 hex>.
            foreach (var observedSpoolName in cablingAssembly.Spools
                .Select(spool => spool.Name)
                .Where(name => IsGeneratedLogicalName(name, "ACD")))
            {
                // Only names that pass IsGeneratedLogicalName with "ACD" reach this check, so
                // spools with other names are never marked stale here.
                if (!currentSpoolNames.Contains(observedSpoolName))
                {
                    staleSpoolNames.Add(observedSpoolName);
                }
            }

            // Counts only cables and wires whose removal succeeded; spool feature removals are
            // counted separately through the out parameter.
            int removedCables = 0;
            if (staleObjectNames.Any() || staleSpoolNames.Any())
            {
                // Conductor cables go before wire entries.
                var allCables = harness.Cables.ToList();
                // Conductor cables are matched by the name part before the colon, or by a stale
                // spool name.
                var staleCables = allCables
                    .Where(cable => cable.Type == CreoApp.CreoHost.ProCableType.PRO_CABLETYPE_CONDUCTOR &&
                               (staleObjectNames.Contains(cable.Name.Split(':')[0]) || staleSpoolNames.Contains(cable.SpoolName)))
                    .ToList();
                // Wires with type 0 or PRO_CABLETYPE_WIRE are matched by their full name, not by
                // the part before the colon, or by a stale spool name.
                var staleWires = allCables
                    .Where(cable => (cable.Type == 0 ||
                                    cable.Type == CreoApp.CreoHost.ProCableType.PRO_CABLETYPE_WIRE) &&
                               (staleObjectNames.Contains(cable.Name) || staleSpoolNames.Contains(cable.SpoolName)))
                    .ToList();

                // Each removal has its own try block, so one failure skips only that cable, which
                // is then not counted. Children are copied to a list before any of them is
                // removed.
                foreach (var cable in staleCables.Concat(staleWires))
                {
                    try
                    {
                        // Kill leaf children first, then the parent cable/wire.
                        foreach (var child in cable.GetChildrenFeatures().ToList())
                        {
                            child.Remove();
                        }
                        // If removing a child throws, the parent is not removed and is not
                        // counted.
                        cable.Remove();
                        removedCables++;
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }

            if (staleSpoolNames.Any())
            {
                // Spool features are paired with the assembly's spools by position;
                // remove those whose spool name is stale.
                var assemblyInspector = new AssemblyInspector(cablingAssembly);
                // Takes the assembly features of type 999 in the order the inspector returns them.
                var features = assemblyInspector.GetFeatures()
                    .Where(feature => feature.FeatureType == 999)
                    .ToList();
                var spoolFeatures = cablingAssembly.Spools;
                // Pairs only the shared leading positions. If there are 3 spools and 2 features,
                // the third spool is never checked and its feature is never removed.
                int count = System.Math.Min(spoolFeatures.Count, features.Count);
                for (var index = 0; index < count; index++)
                {
                    if (!staleSpoolNames.Contains(spoolFeatures[index].Name))
                    {
                        continue;
                    }
                    try
                    {
                        // Removes the feature at the same position as the stale spool; a failure
                        // is swallowed and not counted.
                        features[index].Remove();
                        removedSpoolFeatures++;
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }

            // Regenerates once, only when some cable, wire or spool feature was actually removed.
            if (removedCables > 0 || removedSpoolFeatures > 0)
            {
                cablingAssembly.Regenerate();
            }
            // The return value counts cables and wires only; spool features are reported through
            // removedSpoolFeatures.
            return removedCables;
        }

        // Generated ACD/ACO names: prefix plus 11 hex digits, e.g. ACD4572ABC0B95.
        private static bool IsGeneratedLogicalName(string name, string prefix)
        {
            // For the prefix "ACO" the name must be exactly 14 characters. The prefix is compared
            // ignoring case, and Uri.IsHexDigit accepts both upper and lower case digits.
            return name != null &&
                   name.Length == prefix.Length + 11 &&
                   name.StartsWith(prefix, System.StringComparison.OrdinalIgnoreCase) &&
                   name.Skip(prefix.Length).All(System.Uri.IsHexDigit);
        }

        private static bool HarnessCableExists(CreoApp.CreoHost.ProHarness harness, string cableName)
        {
            // A null harness is treated as having no cables.
            if (harness == null)
            {
                return false;
            }
            // Scans every harness cable on each call, matching whole names ignoring case.
            // EnsureNewCreoAsmIncomingCablesMaterialized calls this for each required name, before
            // and again after creation.
            return harness.Cables.Any(cable => string.Equals(cable.Name, cableName, System.StringComparison.OrdinalIgnoreCase));
        }

        private static System.Collections.Generic.IList<Melnotro.Designer.Mechatronic.Contracts.Harness.Wire> GetNewCreoAsmWiresToRoute(Melnotro.Designer.Mechatronic.Contracts.Harness.IHarnessDesign incomingData, System.Collections.Generic.IEnumerable<Melnotro.Designer.Mechatronic.Contracts.DesignChangeItem> changes, bool routeAll)
        {
            // With routeAll set, every incoming wire is returned in a new list, or an empty list
            // when Wires is null.
            if (routeAll)
            {
                return incomingData.Wires?.ToList() ?? new System.Collections.Generic.List<Melnotro.Designer.Mechatronic.Contracts.Harness.Wire>();
            }

            // Only routing-relevant wire changes should be routed in the
            // changeless placement pass; CanBeModified changes are ignored.
            var changedWireDesignators = new System.Collections.Generic.HashSet<string>(
                changes
                    .Where(change => change.ObjectType == Melnotro.Designer.Mechatronic.Contracts.DataChangeObjectType.Wire &&
                                     change.ChangeSubType != Melnotro.Designer.Mechatronic.Contracts.DataChangeSubType.CanBeModified)
                    .Where(change => string.IsNullOrEmpty(change.AssociatedComponentDesignator))
                    .Select(change => (change.NewObject as Melnotro.Designer.Mechatronic.Contracts.Harness.Wire)?.Designator)
                    .Where(designator => !string.IsNullOrEmpty(designator)),
                System.StringComparer.OrdinalIgnoreCase);

            // Returns incoming wires whose designator is in the changed set, in incoming order, so
            // a changed designator absent from the incoming data is ignored.
            return (incomingData.Wires ?? new System.Collections.Generic.List<Melnotro.Designer.Mechatronic.Contracts.Harness.Wire>())
                .Where(wire => changedWireDesignators.Contains(wire.Designator))
                .ToList();
        }

        private static bool CanPreserveExistingBundleWireRoute(DelayedChangesApplicationContext ctx, Melnotro.Designer.Mechatronic.Contracts.Harness.Wire wire, bool routeAll)
        {
            // Preservation applies only to an existing, not freshly created, new-Creo ASM harness
            // in a partial routing pass, and only when both data sets and the wire are present.
            if (!ctx.IsNewCreoAsmHarnessFlow || ctx.IsFreshNewCreoAsmHarness ||
                routeAll ||
                ctx.CurrentData == null ||
                ctx.IncomingData == null ||
                wire == null)
            {
                return false;
            }

            // Collects every wire change whose designator matches this wire, ignoring case.
            var wireChanges = ctx.Changes
                .Where(change => change.ObjectType == Melnotro.Designer.Mechatronic.Contracts.DataChangeObjectType.Wire &&
                                 string.Equals(change.ObjectDesignator, wire.Designator, System.StringComparison.OrdinalIgnoreCase))
                .ToList();

            // Only a single re-added wire whose bundle segment changed together
            // with it is a candidate for keeping its existing route.
            if (wireChanges.Count != 1 ||
                wireChanges[0].ChangeType != Melnotro.Designer.Mechatronic.Contracts.DataChangeType.Add ||
                wireChanges[0].ChangeSubType == Melnotro.Designer.Mechatronic.Contracts.DataChangeSubType.CanBeModified ||
                !string.IsNullOrEmpty(wireChanges[0].AssociatedComponentDesignator) ||
                !ctx.Changes.Any(change => change.ObjectType == Melnotro.Designer.Mechatronic.Contracts.DataChangeObjectType.BundleSegment &&
                                       (SegmentContainsCable(change.OldObject as Melnotro.Designer.Mechatronic.Contracts.Harness.BundleSegment, wire.Designator) ||
                                        SegmentContainsCable(change.NewObject as Melnotro.Designer.Mechatronic.Contracts.Harness.BundleSegment, wire.Designator))))
            {
                return false;
            }

            // Any connection point or bundle change anywhere in the change set blocks
            // preservation, even one unrelated to this wire.
            var hasTopologyOrConnectorChange = ctx.Changes.Any(change =>
                change.ObjectType == Melnotro.Designer.Mechatronic.Contracts.DataChangeObjectType.ConnectionPoint ||
                change.ObjectType == Melnotro.Designer.Mechatronic.Contracts.DataChangeObjectType.Bundle);
            if (hasTopologyOrConnectorChange)
            {
                return false;
            }

            // The wire must already exist in the current data, be connected with both pins set,
            // and keep the same designators and pins at both ends.
            var currentWire = ctx.CurrentData.Wires.FirstOrDefault(candidate =>
                string.Equals(candidate.Designator, wire.Designator, System.StringComparison.OrdinalIgnoreCase));
            if (currentWire == null ||
                !wire.IsConnected ||
                string.IsNullOrEmpty(wire.PinFrom) ||
                string.IsNullOrEmpty(wire.PinTo) ||
                !string.Equals(currentWire.DesignatorFrom, wire.DesignatorFrom, System.StringComparison.OrdinalIgnoreCase) ||
                !string.Equals(currentWire.DesignatorTo, wire.DesignatorTo, System.StringComparison.OrdinalIgnoreCase) ||
                !string.Equals(currentWire.PinFrom, wire.PinFrom, System.StringComparison.OrdinalIgnoreCase) ||
                !string.Equals(currentWire.PinTo, wire.PinTo, System.StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            // Segments that carry the wire, taken from the current and the incoming data in their
            // list order.
            var oldWireSegments = (ctx.CurrentData.BundleSegments ?? new System.Collections.Generic.List<Melnotro.Designer.Mechatronic.Contracts.Harness.BundleSegment>())
                .Where(segment => SegmentContainsCable(segment, wire.Designator))
                .ToList();
            var newWireSegments = (ctx.IncomingData.BundleSegments ?? new System.Collections.Generic.List<Melnotro.Designer.Mechatronic.Contracts.Harness.BundleSegment>())
                .Where(segment => SegmentContainsCable(segment, wire.Designator))
                .ToList();

            // The wire's bundle segments must keep the same connector-point endpoints.
            bool endpointsStayAttached = oldWireSegments.Count > 0 &&
                oldWireSegments.Count == newWireSegments.Count &&
                oldWireSegments.Zip(newWireSegments, (oldSegment, newSegment) =>
                        !string.IsNullOrEmpty(oldSegment.StartCPId) &&
                        !string.IsNullOrEmpty(oldSegment.EndCPId) &&
                        string.Equals(oldSegment.StartCPId, newSegment.StartCPId, System.StringComparison.OrdinalIgnoreCase) &&
                        string.Equals(oldSegment.EndCPId, newSegment.EndCPId, System.StringComparison.OrdinalIgnoreCase))
                    .All(equal => equal);

            if (!endpointsStayAttached)
            {
                return false;
            }

            // Each endpoint must keep its location and attached components.
            var pointIds = oldWireSegments.SelectMany(segment => new[] { segment.StartCPId, segment.EndCPId }).Distinct(System.StringComparer.OrdinalIgnoreCase);
            foreach (var pointId in pointIds)
            {
                var oldPoint = ctx.CurrentData.ConnectionPoints.Where(cp => string.Equals(cp.Designator, pointId, System.StringComparison.OrdinalIgnoreCase)).ToList();
                var newPoint = ctx.IncomingData.ConnectionPoints.Where(cp => string.Equals(cp.Designator, pointId, System.StringComparison.OrdinalIgnoreCase)).ToList();
                // Each point must occur exactly once in both data sets, keep an equal Location,
                // and list the same components in the same order, ignoring case.
                if (oldPoint.Count != 1 || newPoint.Count != 1 ||
                    oldPoint[0].Location != newPoint[0].Location ||
                    !oldPoint[0].Components.SequenceEqual(newPoint[0].Components, System.StringComparer.OrdinalIgnoreCase))
                {
                    return false;
                }
            }
            // Reached only when every check passed, so the wire can keep its existing route.
            return true;
        }
    }
}
