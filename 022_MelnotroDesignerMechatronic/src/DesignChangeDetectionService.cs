/*
 * Compares two board design snapshots, or two MBA assembly trees, and turns the differences it
 * finds into change items grouped into display rows. For a board design, DetectDesignChanges runs
 * a fixed series of detectors over outline or multi-region geometry, components, holes, cutouts,
 * component-type properties, copper and decal layers and variants; policy, host-application and
 * product flags decide which of them run. Objects are paired between the two designs by CCID
 * proximity, type and component Ids, unique IDs, designators or names, and whatever stays unpaired
 * becomes a New or Removed item. Each item is then checked against the change policy and
 * flex-region rules, new components get designator suggestions from the server, and MakeViewModel
 * folds the items into rows, gathering hole, lock, property and outline sub-changes under shared
 * parents. Collaborators arrive through MEF imports, and the service keeps no state between calls.
 */
using System;
using Melnotro.Designer.Mechatronic.Contracts;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Media;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using LinearAlgebra.Matricies;
using Color = System.Drawing.Color;
using CollaborationFlags = Melnotro.Designer.Mechatronic.Contracts.BoardCollaborationFlags;
using VariantsCollection = System.Collections.Generic.IEnumerable<Melnotro.Designer.Mechatronic.Contracts.BoardComponentType>;

namespace Melnotro.Designer.Mechatronic
{
    /// <summary>
    /// MEF exports the class under IDesignChangeDetectionService, so callers obtain it through
    /// composition rather than by constructing it, and the same container fills its [Import]
    /// fields.
    /// </summary>
    [Export(typeof(IDesignChangeDetectionService))]
    class DesignChangeDetectionService : IDesignChangeDetectionService
    {
        #region constants

        /// <summary>
        /// Tolerance for linear comparisons: hole diameters, sizes and locations, board thickness,
        /// region Z levels and bend radii. It is an int, so it is widened to double wherever it is
        /// passed to AreClose or compared with a difference.
        /// </summary>
        private const int EpsilonInt = 10;
        /// <summary>
        /// Tolerance for angular comparisons: hole rotations in AreHolesPlacementEqual and bend
        /// angles in DetectBendingLineChanges.
        /// </summary>
        private const double EpsilonAngle = 0.01;

        #endregion

        #region imports

        /// <summary>
        /// Policy, host, geometry, shape and server questions go through these services. They stay
        /// null until the MEF container composes the part, so an instance created with new cannot
        /// run the detectors.
        /// </summary>
        [Import] private IBoardGeometryService boardGeometryService;
        [Import] private IDesignChangesPolicy designChangesPolicy;
        [Import] private IDesignShapeService designShapeService;
        [Import] private IUiService uiService;
        [Import] private IHostingEnvironmentService hostingEnvironmentService;
        [Import] private IBoardDesignService boardDesignService;
        [Import] private IServerSettingsService serverSettingsService;
        [Import] private IProductSpecificFlags productSpecificFlagsService;

        #endregion

        #region public methods

        /// <summary>
        /// CheckAcceptable uses this to refuse a change whose component sits on a flex region. It
        /// looks up the component's BoardRegionName among the new design's regions, and when that
        /// region is flex it sets the caller's forbidden flag and replaces its message. A null
        /// component, a missing region map or an unknown region name leaves both ref arguments
        /// untouched.
        /// </summary>
        private static void CheckComponentOnFlexOverride(IDesignData newDesign, ref bool acceptOverride, ref string messageOverrite, BoardComponent comp, string message)
        {
            if (comp == null)
                return;

            // The ?. covers a missing region map. A name with no matching key yields the default
            // pair, whose Value is null, so both cases end in the early return below.
            var brd = newDesign.BoardRegions?.FirstOrDefault(r => r.Key.Equals(comp.BoardRegionName)).Value;
            if (brd == null) return;
            
            // The flag is assigned, not combined, so a non-flex region sets it to false. The
            // message is written only in the flex case, which lets CheckAcceptable tell an
            // override message apart from the policy's own.
            acceptOverride = brd.IsFlex;
            if (acceptOverride)
                messageOverrite = message;
        }

        /// <summary>
        /// Detects changes between ?Board1? and ?Board2? that would be required to bring ?Board2? in sync with ?Board1?
        /// </summary>
        /// <param name="newDesign"></param>
        /// <param name="oldDesign"></param>
        /// <returns></returns>
        public List<DesignChangeItemsViewModel> DetectDesignChanges(IDesignData newDesign, IDesignData oldDesign)
        {
            // No board in one of the 
            if (oldDesign == null)
            {
                // Without an old design there is nothing to compare against, so the user is warned
                // and the caller receives null instead of an empty list.
                uiService.ShowWarning("No design with board present.", "");
                return null;
            }

            var foundChanges = new List<DesignChangeItem>();
            // One multi-region side is enough to switch the whole comparison to the region-aware
            // outline check and to skip copper detection further down.
            var multiRegion = oldDesign.IsMultiRegion() || newDesign.IsMultiRegion();

            if (multiRegion)
            {
                // The multi-region detector always returns a sequence, so its result is added
                // without the null check the single-region branch needs.
                foundChanges.AddRange(DetectMultiRegionBoardOutlineChanges(newDesign, oldDesign));
            }
            else
            {
                // This returns null both when the new design has no board outline and when nothing
                // differs, which is why the result is tested before it is added.
                var outlineChanges = DetectBoardOutlineChanges(newDesign, oldDesign);
                if (outlineChanges != null)
                    foundChanges.AddRange(outlineChanges);
            }

            // check design objects
            // -- newly added and modified components

            var componentChanges = DetectComponentsChanges(newDesign.ComponentTypes, oldDesign.ComponentTypes);
            // The component detector is a lazy iterator. AddRange is what actually runs the
            // pairing, so it happens here, in this position relative to the other detectors.
            foundChanges.AddRange(componentChanges);
            
            // Holes are skipped whenever the old design carries the MaterialsOnly collaboration
            // flag; the new design's flags are not consulted.
            if ((CollaborationFlags.MaterialsOnly & oldDesign.CollaborationFlags) == 0)
            {
                var holesChanges = DetectHolesChanges(newDesign, oldDesign);
                foundChanges.AddRange(holesChanges);
            }
            
            // Cutouts are compared on every call, whatever the policy and host.
            var cutoutsChanges = DetectCutoutsChanges(newDesign, oldDesign);
            foundChanges.AddRange(cutoutsChanges);

            // ECAD Changes
            if (designChangesPolicy.DetectComponentTypePropertiesChanges)
            {
                // Runs only when the change policy asks for it, and reports property differences
                // only for component types present in both designs.
                var propertiesChanges = DetectComponentTypePropertiesChanges(newDesign, oldDesign);
                foundChanges.AddRange(propertiesChanges);
            }

            // DetectLayerSetChanges yields no items, so this call adds nothing to the list.
            foundChanges.AddRange(DetectLayerSetChanges(newDesign, oldDesign));

            // Copper and decal layers are compared only for single-region boards, only outside the
            // MelnotroDesigner host, and only when the policy enables copper or decal detection.
            if (!multiRegion && hostingEnvironmentService.HostApp != HostingApplicationType.MelnotroDesigner
                && (designChangesPolicy.DetectCopperChanges || designChangesPolicy.DetectDecalChanges))
            {
                // If copper detection is off, decal detection must be what opened this branch, so
                // decalsOnly is passed as true and copper-model changes are suppressed inside.
                var copperChanges = DetectCopperChanges(newDesign, oldDesign, !designChangesPolicy.DetectCopperChanges);
                foundChanges.AddRange(copperChanges);
            }

            // Variant comparison is controlled by a product-specific flag rather than by the
            // change policy.
            if (productSpecificFlagsService[PSF.ALTCOMMANDER_ONLY])
            {
                var variants = DetectComponentVariantChanges(newDesign, oldDesign);
                foundChanges.AddRange(variants);
            }

            // for every change checking if it is acceptable
            foreach (var ch in foundChanges)
                CheckAcceptable(ch, newDesign, oldDesign);

            // Acceptability is decided before designators are suggested.
            // SetNewComponentsDesignators only fills SuggestedInfo on components and leaves the
            // AcceptForbidden state set above as it is.
            SetNewComponentsDesignators(oldDesign, foundChanges);

            // The flat list is copied into an array and grouped into display rows by
            // MakeViewModel.
            return MakeViewModel(foundChanges.ToArray());
        }

        /// <summary>
        /// Gives each newly added component that has a CCID a suggested component info from the
        /// server, choosing the first one whose designator is not already used in the old design.
        /// </summary>
        private void SetNewComponentsDesignators(IDesignData oldDesign, List<DesignChangeItem> changeItems)
        {
            // Only New items whose board object is a component with a CCID qualify. Distinct drops
            // repeated references to the same component object.
            var extraComponents = changeItems.Where(ch => ch.ChangeType == DataChangeType.New)
                .Select(ch => ch.BoardObject)
                .OfType<BoardComponent>()
                .Where(bc => bc.ComponentType.HasCCID)
                .Distinct().ToArray();

            if (!extraComponents.Any()) return;

            // One server call covers all distinct CCIDs, scoped by the company id from the server
            // settings. A null or empty answer leaves every component without a suggestion.
            var componentInfos = boardDesignService.GetComponentInfosByCCIDs(extraComponents.Select(c => c.ComponentType.CompanyComponentId).Distinct(), serverSettingsService.CompanyComponentId);
            if (componentInfos == null || !componentInfos.Any()) return;

            // A suggestion must avoid the designators already present in the old design.
            var boardComponentsPresent = new HashSet<string>(oldDesign.ComponentTypes.SelectMany(ct => ct.Components).Select(c => c.Designator));
            foreach (var newC in extraComponents)
            {
                if (!componentInfos.TryGetValue(newC.ComponentType.CompanyComponentId, out var componentInfoList)) continue;
                // Infos are taken from the front of the shared per-CCID list, so two new
                // components with the same CCID do not take the same list entry. For example, if
                // the old design holds R1, the list is [R1, R2, R3] and two components qualify,
                // the first discards R1 and takes R2, and the second takes R3. When the list runs
                // out, a component gets no suggestion.
                while (componentInfoList.Any())
                {
                    var newInfo = componentInfoList[0];
                    componentInfoList.RemoveAt(0);
                    if (!boardComponentsPresent.Contains(newInfo.Designator))
                    {
                        newC.SuggestedInfo = newInfo;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Compares two MBA assemblies by their direct children, matched by UID. Matched pairs go
        /// through CompareMbaObject, unmatched old children become Removed and unmatched new
        /// children become New.
        /// </summary>
        public List<DesignChangeItemsViewModel> DetectMbaDesignChanges(IMbaDesignData newDesign, IMbaDesignData oldDesign)
        {
            // No board in one of the 
            if (oldDesign == null)
            {
                // As in DetectDesignChanges, a missing old design gives a warning and a null
                // result.
                uiService.ShowWarning("No design with board present.", "");
                return null;
            }

            var foundChanges = new List<DesignChangeItem>();

            // The set holds the new UIDs still waiting for a partner; duplicate UIDs among the new
            // children collapse into one entry and so yield at most one New item.
            var newObject = new HashSet<string>(newDesign.Children.Select(c => c.UID));

            foreach (var mbaObjectOld in oldDesign.Children)
            {
                if (newObject.Contains(mbaObjectOld.UID))
                {
                    // Removing the UID marks the new child as paired, so the UIDs left after the
                    // loop are exactly those of unmatched new children.
                    newObject.Remove(mbaObjectOld.UID);
                    var mbaObjectNew = newDesign.Children.FirstOrDefault(c => c.UID.Equals(mbaObjectOld.UID, StringComparison.OrdinalIgnoreCase));
                    var res = CompareMbaObject(mbaObjectNew, mbaObjectOld);

                    foundChanges.AddRange(res);
                }
                else
                {
                    // An old child whose UID no longer appears is reported as Removed and carries
                    // the old object, so the row can show its name and designator.
                    var dic = new DesignChangeItem()
                    {
                        ChangeType = DataChangeType.Removed,
                        ObjectType = DataChangeObjectType.MBAObject,
                        ObjectTypeString = mbaObjectOld.Name,
                        MbaObject = mbaObjectOld,
                        ComponentId = mbaObjectOld.UID,
                        ObjectDesignator = mbaObjectOld.Designator
                    };
                    foundChanges.Add(dic);
                }
            }

            // Each UID left in the set belongs to a child that exists only in the new assembly.
            foreach (var mbaObjectUid in newObject)
            {
                var mbaObjectNew = newDesign.Children.FirstOrDefault(c => c.UID.Equals(mbaObjectUid, StringComparison.OrdinalIgnoreCase));
                var dic = new DesignChangeItem
                {
                    ChangeType = DataChangeType.New,
                    ObjectType = DataChangeObjectType.MBAObject,
                    ObjectTypeString = mbaObjectNew.Name,
                    MbaObject = mbaObjectNew,
                    ComponentId = mbaObjectNew.UID,
                    ObjectDesignator = mbaObjectNew.Designator
                };
                foundChanges.Add(dic);
            }

            return MakeViewModel(foundChanges.ToArray());
        }

        /// <summary>
        /// Classifies one matched pair of MBA objects and stops at the first kind of difference
        /// found: first a changed kind, then a moved transform, then a kind-specific comparison.
        /// </summary>
        private IEnumerable<DesignChangeItem> CompareMbaObject(IMbaObject newObject, IMbaObject oldObject)
        {
            // A change of kind is not treated as an update. The pair is reported as a Removed item
            // for the old object followed by a New item for the new one.
            if (oldObject.ObjectKind != newObject.ObjectKind)
            {
                yield return new DesignChangeItem()
                {
                    ChangeType = DataChangeType.Removed,
                    ObjectType = DataChangeObjectType.MBAObject,
                    ObjectTypeString = oldObject.Name,
                    ComponentId = oldObject.Name,
                    MbaObject = oldObject,
                    ObjectDesignator = oldObject.Designator
                };
                yield return new DesignChangeItem()
                {
                    ChangeType = DataChangeType.New,
                    ObjectType = DataChangeObjectType.MBAObject,
                    ObjectTypeString = oldObject.Name,
                    ComponentId = newObject.UID,
                    MbaObject = newObject,
                    ObjectDesignator = newObject.Designator
                };
                yield break;
            }

            // A transform difference produces one Updated item and ends the comparison, so the
            // kind-specific comparers below run only for objects that did not move.
            if (!AreTransformsClose(newObject.LocalTransform, oldObject.LocalTransform))
            {
                yield return new DesignChangeItem()
                {
                    ChangeType = DataChangeType.Updated,
                    ObjectType = DataChangeObjectType.MBAObject,
                    ObjectTypeString = newObject.Name,
                    ComponentId = newObject.UID,
                    MbaObject = newObject,
                    // The part as the host has it (its instance): the hosts' position changes and 024's preview read it.
                    OldObject = oldObject,
                    ObjectDesignator = newObject.Designator
                };
                yield break;
            }

            // The three kind-specific comparers yield no items, so an object whose kind and
            // transform both match produces no change. Kinds outside these three produce none
            // either.
            switch (newObject.ObjectKind)
            {
                case MbaObjectKind.MbaAsm:
                    foreach (var change in CompareMbaMbaPart(newObject as IMbaPartMba, oldObject as IMbaPartMba))
                    {
                        yield return change;
                    }

                    break;
                case MbaObjectKind.BodyPart:
                    foreach (var change in CompareMbaBodyPart(newObject as IMbaPartBody, oldObject as IMbaPartBody))
                    {
                        yield return change;
                    }

                    break;
                case MbaObjectKind.McadPart:
                    foreach (var change in CompareMbaPcbPart(newObject as IMbaPartPcb, oldObject as IMbaPartPcb))
                    {
                        yield return change;
                    }

                    break;
            }
        }

        /// <summary>
        /// A null or empty name on either side matches anything; only two non-empty, different
        /// names count as unequal.
        /// </summary>
        private bool AreNamesEqual(string n1, string n2)
        {
            return string.IsNullOrEmpty(n1) || string.IsNullOrEmpty(n2) || n1 == n2;
        }

        private IEnumerable<DesignChangeItem> CompareMbaMbaPart(IMbaPartMba newScene, IMbaPartMba oldScene)
        {
            yield break;
        }

        private IEnumerable<DesignChangeItem> CompareMbaBodyPart(IMbaPartBody newBodyPart, IMbaPartBody oldBodyPart)
        {
            yield break;
        }

        private IEnumerable<DesignChangeItem> CompareMbaPcbPart(IMbaPartPcb newPcbPart, IMbaPartPcb oldPcbPart)
        {
            yield break;
        }

        /// <summary>
        /// Compares two 4x4 transforms element by element, using two tolerances. A null or empty
        /// matrix stands for identity, so two missing transforms are equal and a missing one
        /// matches an explicit identity.
        /// </summary>
        private bool AreTransformsClose(DoubleMatrix t0, DoubleMatrix t1)
        {
            var isNull0 = DoubleMatrix.IsNullOrEmpty(t0);
            var isNull1 = DoubleMatrix.IsNullOrEmpty(t1);

            if (isNull0 && isNull1)
            {
                return true;
            }

            // Substituting identity lets the loops below index both matrices without null checks.
            if (isNull0) t0 = MathUtilities.MatrixIdentity();
            if (isNull1) t1 = MathUtilities.MatrixIdentity();

            // In columns 0 to 2, all four rows must agree within 1e-4.
            for (int c = 0; c < 3; c++)
                for (int r = 0; r < 4; r++)
                {
                    if (!MathUtilities.AreClose(t0[r, c], t1[r, c], 1e-4))
                    {
                        return false;
                    }
                }

            // Column 3 uses the looser 1e-2 tolerance. For example, entries 5.000 and 5.008 pass
            // here, while the same pair in column 0 would already mark the transforms as
            // different.
            for (int r = 0; r < 4; r++)
            {
                if (!MathUtilities.AreClose(t0[r, 3], t1[r, 3], 1e-2))
                {
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region detect methods

        /// <summary>
        /// Compares variant definitions with the same component pairing used for the main
        /// components, passing variants as true so that components must also match on variant name.
        /// </summary>
        IEnumerable<DesignChangeItem> DetectComponentVariantChanges(IDesignData newDesign, IDesignData oldDesign)
        {
            if (newDesign.Variants == null && oldDesign.Variants == null)
                yield break;

            // When only one side has variants, the other side stays null here and the pairing
            // treats it as empty, so every variant component on the present side comes out as New
            // or Removed.
            var oldVariants = oldDesign.Variants?.ConvertToBoardComponents();
            var newVariants = newDesign.Variants?.ConvertToBoardComponents();

            foreach (var change in DetectComponentsChanges(newVariants, oldVariants, true))
                yield return change;
        }

        /// <summary>
        /// Builds one list per CCID, merging the components of every type that shares it. The lists
        /// are newly created, so the pairing code can null out entries without touching the
        /// design's own collections.
        /// </summary>
        Dictionary<string, List<BoardComponent>> GroupByCCID(IEnumerable<BoardComponentType> componentTypes)
        {
            var groups = new Dictionary<string, List<BoardComponent>>();
            foreach (var ct in componentTypes)
            {
                var id = ct.CompanyComponentId;
                if (!groups.ContainsKey(id)) groups[id] = new List<BoardComponent>();
                groups[id].AddRange(ct.Components);
            }
            return groups;
        }

        /// <summary>
        /// Two components count as close when the geometry service reports their placement data as
        /// equal.
        /// </summary>
        private bool PrettyClose(BoardComponent a, BoardComponent b)
        {
            var p0 = boardGeometryService.GetBoardObjectPlacementData(a);
            var p1 = boardGeometryService.GetBoardObjectPlacementData(b);
            return boardGeometryService.ArePlacementsEqual(p0, p1);
        }

        // for sorting only
        double ComponentsDistance(BoardComponent a, BoardComponent b)
        {
            // A matching designator returns -1, which is below any real distance, so pairs that
            // kept their designator are paired first.
            if (a.Designator.Equals(b.Designator))
                return -1;

            var p0 = boardGeometryService.GetBoardObjectPlacementData(a);
            var p1 = boardGeometryService.GetBoardObjectPlacementData(b);
            // The distance is the sum of absolute coordinate differences: components at (0,0,0)
            // and (3,4,0) are 7 apart.
            return Math.Abs(p0.Location.X - p1.Location.X) + Math.Abs(p0.Location.Y - p1.Location.Y) + Math.Abs(p0.Location.Z - p1.Location.Z);
        }

        /// <summary>
        /// Builds a component change item whose identity fields all come from the first argument;
        /// the second argument is stored only as NewObject.
        /// </summary>
        DesignChangeItem NewChangeItem(BoardComponent c_old, BoardComponent c_new, DataChangeType c_type, DataChangeObjectType c_objType = DataChangeObjectType.Component) =>
            new DesignChangeItem
            {
                ComponentId = c_old.Id,
                VariantName = c_old.VariantName,
                ObjectDesignator = c_old.Designator,
                BoardObject = c_old,
                NewObject = c_new,
                ObjectType = c_objType,
                ChangeType = c_type
            };

        /// <summary>
        /// Detects changes in components that are direct children of a "root" design object, i.e. not in a group.
        /// This version enables components recognition
        /// </summary>
        private IEnumerable<DesignChangeItem> DetectComponentsChanges(VariantsCollection remoteComponentTypes, VariantsCollection localComponentTypes, bool variants = false)
        {
            // With recognition disabled on the server, or CCIDs turned off by policy, all
            // components are paired by type Id and component Id alone, and removals that
            // HideRemoveComponentChange selects are dropped.
            if (!serverSettingsService.EnableComponentsRecognition || designChangesPolicy.DoNotUseCCID)
            {
                // Some component types have no CCIDs. We cannot reliably match it for upgrading; detecting as Remove-New pair
                foreach (var dc in DetectComponentsChangesNoCCID(remoteComponentTypes, localComponentTypes, variants))
                {
                    if (HideRemoveComponentChange(dc))
                        continue;
                    else
                        yield return dc;
                }

                yield break;
            }
            // Null collections, such as DetectComponentVariantChanges can pass, are treated as
            // empty.
            localComponentTypes = localComponentTypes ?? Enumerable.Empty<BoardComponentType>();
            remoteComponentTypes = remoteComponentTypes ?? Enumerable.Empty<BoardComponentType>();
            // Types with a CCID are paired by proximity inside each CCID group; types without one
            // are left to the Id-based pass at the end.
            var locals = GroupByCCID(localComponentTypes.Where(ct => ct.HasCCID));
            var remotes = GroupByCCID(remoteComponentTypes.Where(ct => ct.HasCCID));
            var unpairedLocal = new List<BoardComponent>();
            var unpairedRemote = new List<BoardComponent>();

            foreach (var id in locals.Keys)
            {
                // A CCID missing from the new design gets an empty list, so every local component
                // of that CCID ends up Removed.
                var remoteSmd = remotes.ContainsKey(id) ? remotes[id] : new List<BoardComponent>();
                var localSmd = locals[id];

                // This is every local-remote pair in the group, ordered by distance. OrderBy reads
                // the whole cross product on its first enumeration, so nulling list entries inside
                // the loop does not change the queued pairs; the Contains checks are what skip
                // components already used.
                var distList = localSmd.Where(l => l != null).SelectMany(l => remoteSmd.Where(r => r != null).Select(r => new { l, r, d = ComponentsDistance(l, r) })).OrderBy(e => e.d);
                // Matching is greedy, taking the closest remaining pair first. Take local R1 at
                // (0,0,0) and R2 at (10,0,0), and remote R1 at (10,0,0) and R5 at (0,0,0). R1-R1
                // scores -1 and pairs first (Updated, since it moved). R1-R5 and R2-R1 are then
                // skipped. R2-R5 pairs last and yields both Updated and PropertiesUpdated.
                foreach (var dist in distList)
                {
                    // component might be already paired, skip it
                    if (!localSmd.Contains(dist.l) || !remoteSmd.Contains(dist.r))
                        continue;

                    // One pair can yield two items: Updated when the placement differs, and
                    // PropertiesUpdated when the designator differs.
                    if (!PrettyClose(dist.l, dist.r))
                        yield return NewChangeItem(dist.l, dist.r, DataChangeType.Updated);

                    if (!dist.l.Designator.Equals(dist.r.Designator))
                        yield return NewChangeItem(dist.l, dist.r, DataChangeType.PropertiesUpdated);

                    // excluding pair from further processing
                    var idx0 = localSmd.IndexOf(dist.l);
                    // Nulling the entry instead of removing it keeps list positions stable, and it
                    // takes the component out of later Contains checks and out of the leftover
                    // loops.
                    if (0 <= idx0)
                        localSmd[idx0] = null;

                    var idx1 = remoteSmd.IndexOf(dist.r);
                    if (0 <= idx1)
                        remoteSmd[idx1] = null;
                }

                // unpaired local components are removed
                foreach (var c in localSmd.Where(l => l != null))
                    yield return NewChangeItem(c, null, DataChangeType.Removed);
            }

            // unpaired remote components are new
            foreach (var id in remotes.Keys)
            {
                // The remote lists were nulled in place during pairing, so only unmatched remote
                // components remain here, including all components of a CCID absent from the old
                // design. Each is reported New, with the remote component in both slots.
                foreach (var remote_c in remotes[id].Where(r => r != null))
                    yield return NewChangeItem(remote_c, remote_c, DataChangeType.New);
            }

            // Types without a CCID go through the Id-based detector, together with synthetic types
            // that GroupUpTypes rebuilds from the two unpaired lists.
            var newComponents = remoteComponentTypes.Where(ct => !ct.HasCCID)
                .Concat(GroupUpTypes(unpairedLocal));
            var deletedComponents = localComponentTypes.Where(ct => !ct.HasCCID)
                .Concat(GroupUpTypes(unpairedRemote));

            // The same hiding rule applies here as in the non-recognition path.
            foreach (var acd in DetectComponentsChangesNoCCID(newComponents, deletedComponents, variants))
            {
                if (HideRemoveComponentChange(acd))
                    continue;
                else
                    yield return acd;
            }
        }

        /// <summary>
        /// Pairs old and new components by component-type Id and component Id, both compared
        /// ignoring case. When variants is true, the variant name must match as well.
        /// </summary>
        private IEnumerable<DesignChangeItem> DetectComponentsChangesNoCCID(VariantsCollection newComponentTypes, VariantsCollection oldComponentTypes, bool variants = false)
        {
            // Holds the keys of new components already paired: the component Id, plus "@" and the
            // variant name in variant mode, so "C7@Lite" and "C7@Full" are tracked separately.
            var boardComponentsPresent = new HashSet<string>();

            // Pairing components based on their IDs
            // Complexity: N in best case, N*Mean(Components changes in all component types)
            // Component is being paired irregardless of its variant if variants are disabled
            if (oldComponentTypes != null)
                foreach (var oldComponentType in oldComponentTypes)
                {
                    // Collects the designators of this old type for the shape-change item below.
                    var boardComponents = new StringBuilder();
                    var hasFree3DBody = false;

                    foreach (var oldComponent in oldComponentType.Components)
                    {
                        boardComponents.Append($"{oldComponent.Designator}; ");
                        // The flag is cumulative within a type. Once one component is a free 3D
                        // body, that component, every later component of the type and the shape
                        // check below all use the free-3D object types.
                        hasFree3DBody = oldComponent.IsFree3DBody || hasFree3DBody;
                        // The matching new type is looked up again for each component of the old
                        // type.
                        var pairedComponentType = newComponentTypes?.FirstOrDefault(ct => ct.Id.Equals(oldComponentType.Id, StringComparison.OrdinalIgnoreCase));
                        var pairedComponent = pairedComponentType?.Components?.FirstOrDefault(c => c.Id.Equals(oldComponent.Id, StringComparison.OrdinalIgnoreCase) && (!variants || variants && c.VariantName == oldComponent.VariantName));

                        // component is being removed
                        if (pairedComponent == null)
                        {
                            // In variant mode, the object type depends on whether the old type
                            // still exists in the new design. Otherwise it depends on the free-3D
                            // flag gathered so far.
                            yield return new DesignChangeItem
                            {
                                ComponentId = oldComponent.Id,
                                VariantName = oldComponent.VariantName,
                                ObjectDesignator = oldComponent.Designator,
                                BoardObject = oldComponent,
                                ChangeType = DataChangeType.Removed,
                                ObjectType = variants ? (pairedComponentType != null ? DataChangeObjectType.VariantComponentType : DataChangeObjectType.VariantComponent) : (hasFree3DBody ? DataChangeObjectType.Free3DBodyType : DataChangeObjectType.Component)
                            };
                            // A removed component gets no further checks. A paired one is recorded
                            // in the present set and can then yield, independently, Updated (with
                            // the old placement captured), LockChanged (only when the policy
                            // enables it and the new component is not a free 3D body) and Region
                            // items.
                            continue;
                        }

                        // component is being updated, checking its properties
                        boardComponentsPresent.Add(pairedComponent.Id + (variants ? "@" + pairedComponent.VariantName : ""));

                        // Updated placement
                        if (!boardGeometryService.ArePlacementsEqual(boardGeometryService.GetBoardObjectPlacementData(pairedComponent), boardGeometryService.GetBoardObjectPlacementData(oldComponent)))
                            yield return new DesignChangeItem
                            {
                                ComponentId = oldComponent.Id,
                                VariantName = oldComponent.VariantName,
                                ObjectDesignator = oldComponent.Designator,
                                BoardObject = oldComponent,
                                NewObject = pairedComponent,
                                ObjectType = variants ? (pairedComponentType != null ? DataChangeObjectType.VariantComponentType : DataChangeObjectType.VariantComponent) : (hasFree3DBody ? DataChangeObjectType.Free3DBodyType : DataChangeObjectType.Component),
                                ChangeType = DataChangeType.Updated,
                                OldPlacement = new BoardObjectPlacementData
                                {
                                    Location = oldComponent.Location,
                                    Placement = oldComponent.Placement,
                                    Rotation = oldComponent.Rotation,
                                    IsFree3DBody = oldComponent.IsFree3DBody,
                                    Free3DBody_RotationX = oldComponent.Free3DBody_RotationX,
                                    Free3DBody_RotationY = oldComponent.Free3DBody_RotationY,
                                    Free3DBody_RotationZ = oldComponent.Free3DBody_RotationZ,
                                    Free3DBody_StandoffHeight = oldComponent.Free3DBody_StandoffHeight
                                }
                            };

                        // Updated locked state
                        // In case of lock state change in fact, we have two changes: component's move (to due to locked change) and component's lock change itself
                        if (designChangesPolicy.DetectComponentLockedStateChange && pairedComponent.IsLocked != oldComponent.IsLocked && !pairedComponent.IsFree3DBody)
                            yield return new DesignChangeItem
                            {
                                ComponentId = oldComponent.Id,
                                VariantName = oldComponent.VariantName,
                                ObjectDesignator = oldComponent.Designator,
                                BoardObject = oldComponent,
                                ObjectType = variants ? (pairedComponentType != null ? DataChangeObjectType.VariantComponentType : DataChangeObjectType.VariantComponent) : (hasFree3DBody ? DataChangeObjectType.Free3DBodyType : DataChangeObjectType.Component),
                                ChangeType = DataChangeType.LockChanged
                            };

                        // Updated Region
                        // This behavior is opposite to event of lock changing. Here the moving of component occuring due to changing of component's region.
                        if (pairedComponent.BoardRegionName != oldComponent.BoardRegionName)
                            yield return new DesignChangeItem
                            {
                                ComponentId = oldComponent.Id,
                                VariantName = oldComponent.VariantName,
                                ObjectDesignator = oldComponent.Designator,
                                BoardObject = oldComponent,
                                ObjectType = variants ? (pairedComponentType != null ? DataChangeObjectType.VariantComponentType : DataChangeObjectType.VariantComponent) : (hasFree3DBody ? DataChangeObjectType.Free3DBodyType : DataChangeObjectType.Component),
                                ChangeType = DataChangeType.Region
                            };
                    }

                    // Designators are joined as "R1; R2; " and the trailing separator is trimmed,
                    // giving "R1; R2" for the item's AssociatedComponentDesignator.
                    var designatorsJoint = boardComponents.ToString();
                    if (designatorsJoint.EndsWith("; "))
                        designatorsJoint = designatorsJoint.Remove(designatorsJoint.Length - "; ".Length);

                    // Footprint changes are checked for ordinary types and 3D model changes for
                    // types with a free 3D body, each under its own policy switch.
                    if ((!hasFree3DBody && designChangesPolicy.DetectComponentTypeFootprintChange) || (hasFree3DBody && designChangesPolicy.DetectComponentTypeFree3DModelChange))
                    {
                        // Updated footprint shape
                        var newComponentType = newComponentTypes?.FirstOrDefault(ct => ct.Id.Equals(oldComponentType.Id, StringComparison.OrdinalIgnoreCase));
                        var oldShape = oldComponentType.BodyShape?.ModelData;
                        var newShape = newComponentType?.BodyShape?.ModelData;

                        // A shape change is reported only when both sides have model data and
                        // their file hashes differ; a model that appears or disappears on one side
                        // is not reported here.
                        if (oldShape != null && newShape != null && !StringComparisonEx.AreEqual(oldShape.ModelFileHash, newShape.ModelFileHash))
                        {
                            yield return new DesignChangeItem
                            {
                                ComponentId = oldComponentType.Id,
                                VariantName = oldComponentType.Components.FirstOrDefault()?.VariantName,
                                AssociatedComponentDesignator = designatorsJoint,
                                ObjectType = !hasFree3DBody ? (variants ? DataChangeObjectType.VariantComponent : DataChangeObjectType.ComponentType) : DataChangeObjectType.Free3DBodyTypeIconUpdate,
                                ChangeType = DataChangeType.ShapeChanged,
                                BoardComponentType = newComponentType
                            };
                        }
                    }
                }

            // Non-paired components are being added to design
            if (newComponentTypes != null)
            {
                // The key built here must match the key recorded during pairing exactly, or a
                // paired component would be reported as New again.
                foreach (var pc in newComponentTypes
                    .SelectMany(ct => ct.Components)
                    .Where(c =>
                        // Ignoring components pairwise
                        !boardComponentsPresent.Contains(c.Id + (variants ? "@" + c.VariantName : "")) &&
                        // Ignoring components without real model since they are fake one (not downloaded, registered only)
                        (variants || c.ComponentType.BodyShape?.ModelData?.ModelIdOnServer != null)))
                {
                    // In variant mode, a type without a body shape gives VariantComponentType.
                    // Otherwise the component's own free-3D flag decides, not the per-type flag
                    // used for old components.
                    yield return new DesignChangeItem
                    {
                        ComponentId = pc.Id,
                        VariantName = pc.VariantName,
                        ObjectType = variants ? (pc.ComponentType.BodyShape == null ? DataChangeObjectType.VariantComponentType : DataChangeObjectType.VariantComponent) : (pc.IsFree3DBody ? DataChangeObjectType.Free3DBodyType : DataChangeObjectType.Component),
                        BoardObject = pc,
                        ObjectDesignator = pc.Designator,
                        ChangeType = DataChangeType.New
                    };
                }
            }
        }

        /// <summary>
        /// Detects changes in holes that are direct children of a "root" design object, i.e. not in a group.
        /// </summary>
        /// <param name="newDesign"></param>
        /// <param name="oldDesign"></param>
        /// <returns></returns>
        private IEnumerable<DesignChangeItem> DetectHolesChanges(IDesignData newDesign, IDesignData oldDesign)
        {
            // New holes bound to a component are left out of the comparison in the
            // MelnotroDesigner host, or when the policy says to skip component holes.
            var skipHolesBoundToComponentsInNewSet = hostingEnvironmentService.HostApp == HostingApplicationType.MelnotroDesigner || designChangesPolicy.SkipComponentsHoles;

            var holeSet = new HashSet<BoardHole>((skipHolesBoundToComponentsInNewSet
                ? newDesign.Holes.Where(h => string.IsNullOrEmpty(h.AssociatedComponentDesignator))
                : newDesign.Holes));

            // Old holes are filtered by host only, not by the SkipComponentsHoles policy.
            var oldHoles = hostingEnvironmentService.HostApp == HostingApplicationType.MelnotroDesigner
                ? oldDesign.Holes.Where(h => string.IsNullOrEmpty(h.AssociatedComponentDesignator))
                : oldDesign.Holes;

            foreach (var oldHole in oldHoles)
            {
                BoardHole newHole = null;
                // Holes are first matched by UniqueID, when the old hole has one.
                if (!string.IsNullOrEmpty(oldHole.UniqueID))
                {
                    newHole = holeSet.FirstOrDefault(h => h.UniqueID == oldHole.UniqueID);
                }

                if (newHole == null)
                {
                    // if no unique id matches, try to match by designator
                    newHole = holeSet.FirstOrDefault(h => h.Designator == oldHole.Designator);
                    // A designator match is rejected when both holes carry UniqueIDs that differ.
                    // For example, old "H1" with id "A" and new "H1" with id "B" are not paired:
                    // the old hole is reported Removed, and the new one is reported New at the
                    // end.
                    if (newHole != null &&
                        !string.IsNullOrEmpty(newHole.UniqueID) &&
                        !string.IsNullOrEmpty(oldHole.UniqueID) &&
                        oldHole.UniqueID != newHole.UniqueID)
                    {
                        newHole = null;
                    }

                    // A designator match where the new hole has a UniqueID yields a
                    // PropertiesUpdated item carrying the new id. A new hole without an id
                    // produces no such item.
                    if (newHole != null && !string.IsNullOrEmpty(newHole.UniqueID))
                    {
                        yield return new DesignChangeItem
                        {
                            ObjectDesignator = oldHole.OriginalDesignator,
                            ObjectType = DataChangeObjectType.Hole,
                            AssociatedComponentDesignator = oldHole.AssociatedComponentDesignator,
                            BoardObject = oldHole,
                            ChangeType = DataChangeType.PropertiesUpdated,
                            UniqueID = newHole.UniqueID
                        };
                    }
                }

                // With no match by either key, the old hole is Removed and no further checks run
                // for it.
                if (newHole == null)
                {
                    yield return new DesignChangeItem
                    {
                        ObjectDesignator = oldHole.OriginalDesignator,
                        ObjectType = DataChangeObjectType.Hole,
                        AssociatedComponentDesignator = oldHole.AssociatedComponentDesignator,
                        BoardObject = oldHole,
                        ChangeType = DataChangeType.Removed,
                        UniqueID = oldHole.UniqueID
                    };
                    continue;
                }

                // Removing the matched hole stops it being paired again and keeps it out of the
                // New items at the end.
                holeSet.Remove(newHole);
                // Placement equality also compares size, so a resized hole is reported both as
                // Updated here and as ShapeChanged below.
                if (!AreHolesPlacementEqual(newHole, oldHole))
                {
                    yield return new DesignChangeItem
                    {
                        ObjectDesignator = oldHole.OriginalDesignator,
                        ObjectType = DataChangeObjectType.Hole,
                        BoardObject = oldHole,
                        AssociatedComponentDesignator = oldHole.AssociatedComponentDesignator,
                        ChangeType = DataChangeType.Updated,
                        OldPlacement = new BoardObjectPlacementData
                        {
                            Location = oldHole.Location,
                            Rotation = oldHole.Rotation
                        },
                        UniqueID = oldHole.UniqueID
                    };
                }

                // Plating, hole type and size are compared separately from placement.
                if (!AreHolesShapeEqual(newHole, oldHole))
                {
                    yield return new DesignChangeItem
                    {
                        ObjectDesignator = oldHole.OriginalDesignator,
                        ObjectType = DataChangeObjectType.Hole,
                        AssociatedComponentDesignator = oldHole.AssociatedComponentDesignator,
                        BoardObject = oldHole,
                        ChangeType = DataChangeType.ShapeChanged,
                        UniqueID = oldHole.UniqueID
                    };
                }

                newHole = null;
            }

            // Holes still in the set matched no old hole and are reported as New.
            foreach (var hole in holeSet.Select(hole => new DesignChangeItem
            {
                ObjectDesignator = hole.OriginalDesignator,
                ObjectType = DataChangeObjectType.Hole,
                BoardObject = hole,
                AssociatedComponentDesignator = hole.AssociatedComponentDesignator,
                ChangeType = DataChangeType.New,
                UniqueID = hole.UniqueID
            }))
            {
                yield return hole;
            }
        }

        /// <summary>
        /// Two holes have equal shape when plating and type agree and their sizes are within
        /// EpsilonInt: the diameter for round holes, both sides for square and slot holes. Any
        /// other hole type compares unequal, so a matched pair of such holes always yields
        /// ShapeChanged.
        /// </summary>
        private bool AreHolesShapeEqual(BoardHole hole1, BoardHole hole2)
        {
            if (hole1.IsPlated != hole2.IsPlated)
                return false;
            if (hole1.HoleType != hole2.HoleType) return false;

            switch (hole1.HoleType)
            {
                case HoleType.Round:
                    if (!MathUtilities.AreClose(hole1.Diameter, hole2.Diameter, EpsilonInt))
                        return false;
                    break;
                case HoleType.Square:
                case HoleType.Slot:
                    if (!MathUtilities.AreClose(hole1.Size.X, hole2.Size.X, EpsilonInt) ||
                        !MathUtilities.AreClose(hole1.Size.Y, hole2.Size.Y, EpsilonInt))
                        return false;
                    break;
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Placement equality requires the same type, X and Y within EpsilonInt and matching size,
        /// plus a matching rotation for square and slot holes.
        /// </summary>
        private bool AreHolesPlacementEqual(BoardHole hole1, BoardHole hole2)
        {
            if (hole1.HoleType != hole2.HoleType)
                return false;

            if (!MathUtilities.AreClose(hole1.Location.X, hole2.Location.X, EpsilonInt) ||
                !MathUtilities.AreClose(hole1.Location.Y, hole2.Location.Y, EpsilonInt))
                return false;

            // Both holes have the same type at this point, so switching on either one is
            // equivalent.
            switch (hole2.HoleType)
            {
                case HoleType.Round:
                    return MathUtilities.AreClose(hole1.Diameter, hole2.Diameter, EpsilonInt);
                case HoleType.Square:
                    return MathUtilities.AreClose(hole1.Size.X, hole2.Size.X, EpsilonInt) &&
                           MathUtilities.AreClose(hole1.Size.Y, hole2.Size.Y, EpsilonInt) &&
                           MathUtilities.AreCloseAngle(hole1.Rotation, hole2.Rotation, EpsilonAngle, 180);
                case HoleType.Slot:
                    // When the two sides of hole1 are within EpsilonInt of each other, the slot is
                    // compared with 90 as the last AreCloseAngle argument instead of 180, which is
                    // the value square holes use. For example, a 50 by 55 slot counts as square,
                    // while a 50 by 80 slot does not.
                    var isSquare = MathUtilities.AreClose(hole1.Size.X, hole1.Size.Y, EpsilonInt);
                    return MathUtilities.AreClose(hole1.Size.X, hole2.Size.X, EpsilonInt) &&
                           MathUtilities.AreClose(hole1.Size.Y, hole2.Size.Y, EpsilonInt) &&
                           MathUtilities.AreCloseAngle(hole1.Rotation, hole2.Rotation, EpsilonAngle, isSquare ? 90 : 180);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Detects changes in cutouts.
        /// </summary>
        /// <param name="newDesign"></param>
        /// <param name="oldDesign"></param>
        /// <returns></returns>
        private IEnumerable<DesignChangeItem> DetectCutoutsChanges(IDesignData newDesign, IDesignData oldDesign)
        {
            // Unlike the other detectors, this one builds its list eagerly, so all cutouts are
            // compared when it is called rather than when the result is enumerated.
            var changes = new List<DesignChangeItem>();
            var cutoutsSet = new HashSet<BoardCutout>(newDesign.Cutouts);
            // addition and changing
            foreach (var oldCutout in oldDesign.Cutouts)
            {
                // Cutouts are paired by designator through the new design's lookup. A missing
                // designator, or one that now belongs to a non-cutout object, makes the old cutout
                // Removed.
                if (!(newDesign.GetBoardObjectByDesignator(oldCutout.Designator) is BoardCutout newCutout))
                {
                    // cutout is removed
                    var changeItem = new DesignChangeItem
                    {
                        ObjectDesignator = oldCutout.Designator,
                        ObjectType = DataChangeObjectType.Cutout,
                        BoardObject = oldCutout,
                        ChangeType = DataChangeType.Removed
                    };
                    changes.Add(changeItem);
                    continue;
                }

                // Removing the matched cutout leaves only unmatched ones in the set for the New
                // items at the end.
                cutoutsSet.Remove(newCutout);

                if (!boardGeometryService.ArePlacementsEqual(boardGeometryService.GetBoardObjectPlacementData(newCutout), boardGeometryService.GetBoardObjectPlacementData(oldCutout)))
                {
                    // placement has changed
                    var changeItem = new DesignChangeItem
                    {
                        ObjectDesignator = oldCutout.Designator,
                        ObjectType = DataChangeObjectType.Cutout,
                        BoardObject = oldCutout,
                        ChangeType = DataChangeType.Updated,
                        OldPlacement = new BoardObjectPlacementData
                        {
                            Location = oldCutout.Location,
                            Rotation = oldCutout.Rotation
                        }
                    };
                    changes.Add(changeItem);
                }

                // Shapes are compared through the shape service with a tolerance argument of 100,
                // the same value the outline and line comparisons use.
                if (!Melnotro.Designer.Mechatronic.Contracts.ShapeComparisonUtility.Equal(newCutout.Shape, oldCutout.Shape, designShapeService, 100))
                {
                    // shape has changed
                    var changeItem = new DesignChangeItem
                    {
                        ObjectDesignator = oldCutout.Designator,
                        ObjectType = DataChangeObjectType.Cutout,
                        BoardObject = oldCutout,
                        ChangeType = DataChangeType.ShapeChanged
                    };
                    changes.Add(changeItem);
                }
            }
            // The remaining cutouts exist only in the new design, and each item carries the new
            // cutout as its board object.
            changes.AddRange(cutoutsSet.Select(hole => new DesignChangeItem
            {
                ObjectDesignator = hole.Designator,
                ObjectType = DataChangeObjectType.Cutout,
                BoardObject = hole,
                ChangeType = DataChangeType.New
            }));

            return changes;
        }

        /// <summary>
        /// Detects changes in component type properties.
        /// </summary>
        /// <param name="newDesign">Modified design</param>
        /// <param name="oldDesign">Original design</param>
        private IEnumerable<DesignChangeItem> DetectComponentTypePropertiesChanges(IDesignData newDesign, IDesignData oldDesign)
        {
            // creating dictionary from old component types
            var oldComponentTypes = oldDesign.ComponentTypes
                .GroupBy(x => x.Id)
                .ToDictionary(x => x.Key, x => x.First());

            // Property dictionaries are compared with a dictionary comparer built on
            // NullStringComparer for the values.
            var comparer = new DictionaryComparer<string, string>(new NullStringComparer(null));

            // iterating new component types
            foreach (var componentType in newDesign.ComponentTypes)
            {
                // Only types present on both sides are compared, so a type that was added or
                // removed yields nothing here. When the old design repeats a type Id, its first
                // occurrence is the one used.
                if (oldComponentTypes.ContainsKey(componentType.Id))
                {
                    var oldProperties = DictionaryUtilities.MakeDictionaryFromTuples(oldComponentTypes[componentType.Id].Properties);
                    var newProperties = DictionaryUtilities.MakeDictionaryFromTuples(componentType.Properties);

                    if (!comparer.Equals(oldProperties, newProperties))
                    {
                        yield return new DesignChangeItem
                        {
                            ObjectType = DataChangeObjectType.ComponentType,
                            BoardComponentType = componentType,
                            ChangeType = DataChangeType.PropertiesUpdated,
                            ComponentTypeId = componentType.Id
                        };
                    }
                }
            }
        }

        /// <summary>
        /// Detects changes in copper layer files.
        /// </summary>
        /// <param name="newLayer">Modified copper layer</param>
        /// <param name="oldLayer">Original copper layer</param>
        private IEnumerable<DesignChangeItem> DetectCopperLayerChanges(BoardCopperLayer newLayer, BoardCopperLayer oldLayer, bool decalsOnly)
        {
            // Each new model is matched against old models that have the same display name and
            // that it is compatible with.
            foreach (var newModel in newLayer.Models)
            {
                var oldModels = oldLayer.Models.Where(m => m.ModelDisplayName == newModel.ModelDisplayName && newModel.CompatibleWith(m)).ToList();
                // A copper model needs at least two matches to count as present; with one match or
                // none, it goes through the new-model branch. For example, a new IdfWithCopper
                // model whose only same-named old model is a Regular decal is treated as not
                // present.
                bool modelNotPresent = oldModels.Count < 1 || (newModel.ModelType() == BoardBodyModelType.IdfWithCopper && oldModels.Count < 2);
                if (modelNotPresent)
                {
                    // New model detection
                    if (newLayer.IsTopLayer() || newLayer.IsBottomLayer())
                    {
                        // Decals case for Top/Bottom layers
                        if (newModel.IsDecalModel())
                        {
                            // On top and bottom layers, a decal model is compared with the
                            // same-named Regular old model: a missing one gives New, and a
                            // different file hash gives ShapeChanged.
                            var decalModel = oldModels.FirstOrDefault(x => x.ModelType() == BoardBodyModelType.Regular);
                            bool modelAbsent = decalModel == null;
                            bool modelUpdated = !modelAbsent && decalModel.ModelFileHash != newModel.ModelFileHash;

                            if (modelAbsent || modelUpdated)
                            {
                                yield return new DesignChangeItem
                                {
                                    ObjectType = DataChangeObjectType.DecalModel,
                                    ChangeType = modelAbsent ? DataChangeType.New : DataChangeType.ShapeChanged,
                                    ObjectDesignator = newModel.ModelDisplayName,
                                    HRID = newLayer.Name
                                };
                            }
                        }
                    }

                    // Copper models are reported only when copper detection is on and the layer is
                    // true copper: New when no IdfWithCopper old model exists, ShapeChanged when
                    // its hash differs.
                    if (!decalsOnly && newLayer.IsTrueCopper() && newModel.IsCopperModel())
                    {
                        var copperModel = oldModels.FirstOrDefault(x => x.ModelType() == BoardBodyModelType.IdfWithCopper);
                        bool modelAbsent = copperModel == null;
                        bool modelUpdated = !modelAbsent && copperModel.ModelFileHash != newModel.ModelFileHash;

                        if (modelAbsent || modelUpdated)
                        {
                            yield return new DesignChangeItem
                            {
                                ObjectType = DataChangeObjectType.CopperModel,
                                ChangeType = modelAbsent ? DataChangeType.New : DataChangeType.ShapeChanged,
                                ObjectDesignator = newModel.ModelDisplayName,
                                HRID = newLayer.Name
                            };
                        }
                    }

                    // Models handled as new skip the per-model hash comparison below.
                    continue;
                }

                // For a present model, each old match with a different hash yields a ShapeChanged
                // item of the kind matching that old model's type.
                foreach (var oldModel in oldModels)
                {
                    if (oldModel.ModelFileHash != newModel.ModelFileHash)
                    {
                        // Updated model
                        if (!decalsOnly && oldModel.ModelType() == BoardBodyModelType.IdfWithCopper)
                            yield return new DesignChangeItem
                            {
                                ObjectType = DataChangeObjectType.CopperModel,
                                ChangeType = DataChangeType.ShapeChanged,
                                ObjectDesignator = newModel.ModelDisplayName,
                                HRID = newLayer.Name
                            };
                        // Decal updates are not gated by decalsOnly, unlike copper updates.
                        if (oldModel.ModelType() == BoardBodyModelType.Regular)
                            yield return new DesignChangeItem
                            {
                                ObjectType = DataChangeObjectType.DecalModel,
                                ChangeType = DataChangeType.ShapeChanged,
                                ObjectDesignator = newModel.ModelDisplayName,
                                HRID = newLayer.Name
                            };
                    }
                }
            }

            // The reverse pass finds old models with no compatible same-named new model, checking
            // compatibility from the old model's side. Removed decals and copper models are
            // reported whatever decalsOnly is.
            foreach (var oldModel in oldLayer.Models)
            {
                var newModelsWithOldModelName = newLayer.Models.Where(m => m.ModelDisplayName == oldModel.ModelDisplayName && oldModel.CompatibleWith(m));

                // no old model found with such designator
                if (!newModelsWithOldModelName.Any())
                {
                    // traditional decal removed
                    if (oldModel.ModelType() == BoardBodyModelType.Regular)
                        yield return new DesignChangeItem
                        {
                            ObjectType = DataChangeObjectType.DecalModel,
                            ChangeType = DataChangeType.Removed,
                            ObjectDesignator = oldModel.ModelDisplayName,
                            HRID = oldLayer.Name
                        };

                    // model removed
                    if (oldModel.ModelType() == BoardBodyModelType.IdfWithCopper)
                        yield return new DesignChangeItem
                        {
                            ObjectType = DataChangeObjectType.CopperModel,
                            ChangeType = DataChangeType.Removed,
                            ObjectDesignator = oldModel.ModelDisplayName,
                            HRID = oldLayer.Name
                        };
                }
            }

            // Any difference in layer thickness, compared exactly, yields an Updated item for the
            // layer.
            if (oldLayer.Thickness != newLayer.Thickness)
                yield return new DesignChangeItem
                {
                    ObjectType = DataChangeObjectType.CopperLayer,
                    ChangeType = DataChangeType.Updated,
                    ObjectDesignator = newLayer.Name
                };
        }

        /// <summary>
        /// Detects changes in all copper layers
        /// </summary>
        /// <param name="newDesign">Modified design</param>
        /// <param name="oldDesign">Original design</param>
        private IEnumerable<DesignChangeItem> DetectCopperChanges(IDesignData newDesign, IDesignData oldDesign, bool decalsOnly)
        {
            // The old layers are copied so matched ones can be removed, leaving the unmatched ones
            // for the removal pass.
            var oldLayers = oldDesign.CopperLayers != null
                ? new List<BoardCopperLayer>(oldDesign.CopperLayers)
                : new List<BoardCopperLayer>();

            if (newDesign.CopperLayers != null)
            {
                foreach (var newLayer in newDesign.CopperLayers)
                {
                    // Layers whose DetectChanges returns false are ignored entirely.
                    if (newLayer.DetectChanges())
                    {
                        // In decal-only mode, only top and bottom layers are compared.
                        if (decalsOnly && !(newLayer.IsTopLayer() || newLayer.IsBottomLayer()))
                            continue;

                        // looking for old layer with the same name
                        var oldLayer = oldLayers.FirstOrDefault(x => x.Name == newLayer.Name);
                        if (oldLayer == null)
                        {
                            yield return new DesignChangeItem
                            {
                                ObjectType = DataChangeObjectType.CopperLayer,
                                ChangeType = DataChangeType.New,
                                ObjectDesignator = newLayer.Name
                            };
                        }
                        else
                        {
                            foreach (var change in DetectCopperLayerChanges(newLayer, oldLayer, decalsOnly))
                                yield return change;

                            // The matched old layer is taken out so it is not considered for
                            // removal.
                            oldLayers.Remove(oldLayer);
                        }
                    }
                }
            }

            // Old layers left over were not matched above. A same-named new layer can still exist
            // when it was skipped, so it is looked up again, and only a layer that is truly absent
            // is reported Removed.
            foreach (var oldLayer in oldLayers)
            {
                if (oldLayer.DetectChanges())
                {
                    var newLayer = newDesign.CopperLayers?.Where(x => x.Name == oldLayer.Name).FirstOrDefault();
                    if (newLayer == null)
                        yield return new DesignChangeItem
                        {
                            ObjectType = DataChangeObjectType.CopperLayer,
                            ChangeType = DataChangeType.Removed,
                            ObjectDesignator = oldLayer.Name
                        };
                }
            }
        }

        /// <summary>
        /// Reads a packed color whose lowest byte holds red, swapping the red and blue channels
        /// that Color.FromArgb(int) returns; alpha is set to 0. For example, 0x000000FF gives R =
        /// 255 and B = 0.
        /// </summary>
        private Color GetColorFromRGB(uint color)
        {
            var hostColor = System.Drawing.Color.FromArgb((int)color);
            return System.Drawing.Color.FromArgb(0, hostColor.B, hostColor.G, hostColor.R);
        }

        /// <summary>
        /// Two colors match when each of the three channels agrees within a tolerance of 2.
        /// </summary>
        private bool AreColorsClose(uint color1, uint color2)
        {
            var hostColor1 = GetColorFromRGB(color1);
            var hostColor2 = GetColorFromRGB(color2);
            return MathUtilities.AreClose(hostColor1.R, hostColor2.R, 2) &&
                   MathUtilities.AreClose(hostColor1.G, hostColor2.G, 2) &&
                   MathUtilities.AreClose(hostColor1.B, hostColor2.B, 2);
        }

        /// <summary>
        /// Detect the changes in layer set.
        /// </summary>
        /// <param name="newDesign">Modified design.</param>
        /// <param name="oldDesign">Original design.</param>
        /// <returns>Changes.</returns>
        IEnumerable<DesignChangeItem> DetectLayerSetChanges(IDesignData newDesign, IDesignData oldDesign)
        {
            yield break;
        }
        /// <summary>
        /// Single-region outline comparison. It returns null, not an empty list, when the new
        /// design has no outline and also when nothing differs.
        /// </summary>
        private IEnumerable<DesignChangeItem> DetectBoardOutlineChanges(IDesignData newDesign, IDesignData oldDesign)
        {
            if (newDesign.BoardOutline == null)
                return null;

            var details = string.Empty;
            List<DesignChangeItem> changes = null;

            // A thickness change becomes an OutlineChanged item of its own, created already
            // forbidden in the MelnotroDesigner host.
            if (designChangesPolicy.DetectBoardThicknessChange && !MathUtilities.AreClose(newDesign.BoardThickness, oldDesign.BoardThickness, EpsilonInt))
            {
                changes = new List<DesignChangeItem>
                {
                    new DesignChangeItem {ChangeType = DataChangeType.OutlineChanged, BoardOutlineChangeDetails = "Thickness", AcceptForbidden = hostingEnvironmentService.HostApp == HostingApplicationType.MelnotroDesigner}
                };
            }

            // Shape and color differences share one item whose details name them, in that order.
            if (!Melnotro.Designer.Mechatronic.Contracts.ShapeComparisonUtility.Equal(newDesign.BoardOutline, oldDesign.BoardOutline, designShapeService, 100))
            {
                details += "Shape";
            }

            if (designChangesPolicy.DetectBoardColorChange && !AreColorsClose(newDesign.BoardColor, oldDesign.BoardColor))
            {
                if (details != string.Empty)
                    details += ", ";
                details += "Color";
            }

            if (details != string.Empty)
            {
                if (changes == null)
                    changes = new List<DesignChangeItem>();
                // For example, when shape and color both changed, one item with the details
                // "Shape, Color" is added, after the thickness item if there is one.
                changes.Add(new DesignChangeItem { ChangeType = DataChangeType.OutlineChanged, BoardOutlineChangeDetails = details });
            }
            return changes;
        }
        /// <summary>
        /// Multi-region outline comparison covering shape, color, regions, split lines and bend
        /// lines; thickness is not checked here. It yields a summary item first and then each child
        /// change.
        /// </summary>
        private IEnumerable<DesignChangeItem> DetectMultiRegionBoardOutlineChanges(IDesignData newDesign, IDesignData oldDesign)
        {
            var details = new List<string>();
            var changes = new List<DesignChangeItem>();

            if (!Melnotro.Designer.Mechatronic.Contracts.ShapeComparisonUtility.Equal(newDesign.BoardOutline, oldDesign.BoardOutline, designShapeService, 100))
            {
                details.Add("Shape");
            }

            if (designChangesPolicy.DetectBoardColorChange && !AreColorsClose(newDesign.BoardColor, oldDesign.BoardColor))
            {
                details.Add("Color");
            }

            // Make entities compativle;
            changes.AddRange(DetectBoardRegionCollectionChanges(newDesign.BoardRegions?.Values.ToList() ?? new List<BoardRegion>(), oldDesign.BoardRegions?.Values.ToList() ?? new List<BoardRegion>()));
            // Missing collections are replaced by empty lists, so a collection that exists on only
            // one side shows up as all of its items added or removed.
            changes.AddRange(DetectSplitLineCollectionChanges(newDesign.BoardSplitLines?.ToList() ?? new List<SplitLine>(), oldDesign.BoardSplitLines?.ToList() ?? new List<SplitLine>()));
            changes.AddRange(DetectBendingLineCollectionChanges(newDesign.BoardBendingLines?.ToList() ?? new List<BendingLine>(), oldDesign.BoardBendingLines?.ToList() ?? new List<BendingLine>()));
            // The summary is emitted only when something changed, and MakeViewModel later places
            // the child items under it.
            if (details.Count > 0 || changes.Count > 0)
            {
                // The summary details add each distinct child description. For example, a shape
                // change plus two added regions and one bend change gives "Shape, Region added,
                // Bend properties".
                details.AddRange(changes.Select(x => x.BoardOutlineChangeDetails).Where(x => !string.IsNullOrEmpty(x)).Distinct());
                yield return new DesignChangeItem { ChangeType = DataChangeType.OutlineChanged, BoardOutlineChangeDetails = string.Join(", ", details) };

                foreach (var change in changes)
                {
                    yield return change;
                }
            }
        }

        /// <summary>
        /// Regions are paired by name; paired regions go through DetectBoardRegionChanges.
        /// </summary>
        private IEnumerable<DesignChangeItem> DetectBoardRegionCollectionChanges(IReadOnlyList<BoardRegion> newBoardRegions, IReadOnlyList<BoardRegion> oldBoardRegions)
        {
            return DetectCollectionChanges(newBoardRegions, oldBoardRegions,
                (newItem, oldItem) => newItem.Name == oldItem.Name,
                DetectBoardRegionChanges,
                newItem => new DesignChangeItem { ObjectType = DataChangeObjectType.BoardRegion, NewObject = newItem, ChangeType = DataChangeType.New, BoardOutlineChangeDetails = "Region added" },
                oldItem => new DesignChangeItem { ObjectType = DataChangeObjectType.BoardRegion, OldObject = oldItem, ChangeType = DataChangeType.Removed, BoardOutlineChangeDetails = "Region removed" });
        }

        /// <summary>
        /// Compares region properties: the 3D lock, the flex flag, and the bottom and top Z levels,
        /// which must differ by more than EpsilonInt to count.
        /// </summary>
        private IEnumerable<DesignChangeItem> DetectBoardRegionChanges(BoardRegion newBoardRegion, BoardRegion oldBoardRegion)
        {
            var changes = new List<DesignChangeItem>();
            if (newBoardRegion.IsLocked3d != oldBoardRegion.IsLocked3d || 
                newBoardRegion.IsFlex != oldBoardRegion.IsFlex || 
                Math.Abs(newBoardRegion.RegionLayerZBottom - oldBoardRegion.RegionLayerZBottom) > EpsilonInt ||
                Math.Abs(newBoardRegion.RegionLayerZTop - oldBoardRegion.RegionLayerZTop) > EpsilonInt)
            {
                var changeItem = new DesignChangeItem
                {
                    ObjectType = DataChangeObjectType.BoardRegion,
                    OldObject = oldBoardRegion,
                    NewObject = newBoardRegion,
                    ChangeType = DataChangeType.PropertiesUpdated,
                    BoardOutlineChangeDetails = "Region properties"
                };
                changes.Add(changeItem);
            }

            return changes;
        }

        /// <summary>
        /// Split lines are paired by shape equality with tolerance 100, which is the same test
        /// DetectSplitLineChanges applies. So a paired split line yields no properties item, and a
        /// split line that changed shape appears as one removal plus one addition.
        /// </summary>
        private IEnumerable<DesignChangeItem> DetectSplitLineCollectionChanges(IReadOnlyList<SplitLine> newSplitLines, IReadOnlyList<SplitLine> oldSplitLines)
        {
            return DetectCollectionChanges(newSplitLines, oldSplitLines,
                (newItem, oldItem) => Melnotro.Designer.Mechatronic.Contracts.ShapeComparisonUtility.Equal(newItem, oldItem, 100),
                DetectSplitLineChanges,
                newItem => new DesignChangeItem { ObjectType = DataChangeObjectType.SplitLine, NewObject = newItem, ChangeType = DataChangeType.New, BoardOutlineChangeDetails = "Splitline added" },
                oldItem => new DesignChangeItem { ObjectType = DataChangeObjectType.SplitLine, OldObject = oldItem, ChangeType = DataChangeType.Removed, BoardOutlineChangeDetails = "Splitline removed" });
        }

        private IEnumerable<DesignChangeItem> DetectSplitLineChanges(SplitLine newSplitLine, SplitLine oldSplitLine)
        {
            var changes = new List<DesignChangeItem>();
            if (!Melnotro.Designer.Mechatronic.Contracts.ShapeComparisonUtility.Equal(newSplitLine, oldSplitLine, 100))
            {
                var changeItem = new DesignChangeItem
                {
                    ObjectType = DataChangeObjectType.SplitLine,
                    OldObject = oldSplitLine,
                    NewObject = newSplitLine,
                    ChangeType = DataChangeType.PropertiesUpdated,
                    BoardOutlineChangeDetails = "Splitline properties"
                };
                changes.Add(changeItem);
            }

            return changes;
        }

        /// <summary>
        /// Bend lines are also paired by shape, so a paired bend reports PropertiesUpdated only for
        /// a different fold index, a radius change beyond EpsilonInt or an angle change beyond
        /// EpsilonAngle.
        /// </summary>
        private IEnumerable<DesignChangeItem> DetectBendingLineCollectionChanges(IReadOnlyList<BendingLine> newBendingLines, IReadOnlyList<BendingLine> oldBendingLines)
        {
            return DetectCollectionChanges(newBendingLines, oldBendingLines,
                (newItem, oldItem) => Melnotro.Designer.Mechatronic.Contracts.ShapeComparisonUtility.Equal(newItem, oldItem, 100),
                DetectBendingLineChanges,
                newItem => new DesignChangeItem { ObjectType = DataChangeObjectType.BendingLine, NewObject = newItem, ChangeType = DataChangeType.New, BoardOutlineChangeDetails = "Bend added" },
                oldItem => new DesignChangeItem { ObjectType = DataChangeObjectType.BendingLine, OldObject = oldItem, ChangeType = DataChangeType.Removed, BoardOutlineChangeDetails = "Bend removed" });
        }

        private IEnumerable<DesignChangeItem> DetectBendingLineChanges(BendingLine newBendingLine, BendingLine oldBendingLine)
        {
            var changes = new List<DesignChangeItem>();

            if (!Melnotro.Designer.Mechatronic.Contracts.ShapeComparisonUtility.Equal(newBendingLine, oldBendingLine, 100) ||
                newBendingLine.FoldIndex != oldBendingLine.FoldIndex ||
                Math.Abs(newBendingLine.Radius - oldBendingLine.Radius) > EpsilonInt ||
                Math.Abs(newBendingLine.Angle - oldBendingLine.Angle) > EpsilonAngle)
            {
                var changeItem = new DesignChangeItem
                {
                    ObjectType = DataChangeObjectType.BendingLine,
                    OldObject = oldBendingLine,
                    NewObject = newBendingLine,
                    ChangeType = DataChangeType.PropertiesUpdated,
                    BoardOutlineChangeDetails = "Bend properties"
                };
                changes.Add(changeItem);
            }

            return changes;
        }

        /// <summary>
        /// Generic pairing for outline child objects. Each old item takes the first still-unpaired
        /// new item that the equality delegate accepts. Leftover items become additions or
        /// removals, and pairs go to detectItemChanges. The output order is additions, then
        /// removals, then per-pair changes.
        /// </summary>
        private IEnumerable<DesignChangeItem> DetectCollectionChanges<T>(
            IReadOnlyList<T> newItems,
            IReadOnlyList<T> oldItems,
            Func<T, T, bool> itemEqualityComparer,
            Func<T, T, IEnumerable<DesignChangeItem>> detectItemChanges,
            Func<T, DesignChangeItem> addChangeCreator,
            Func<T, DesignChangeItem> removeChangeCreator)
            where T : class
        {
            var changes = new List<DesignChangeItem>();
            var newToOldMap = new Dictionary<T, T>();

            foreach (var oldItem in oldItems)
            {
                // newToOldMap is keyed by the new item using T's default equality. Checking it
                // here keeps a new item from being paired twice.
                var item = newItems.Where(x => !newToOldMap.ContainsKey(x) && itemEqualityComparer(x, oldItem)).FirstOrDefault();
                if (item != null)
                {
                    newToOldMap.Add(item, oldItem);
                }
            }

            foreach (var newUnpairedItem in newItems.Where(x => !newToOldMap.ContainsKey(x)))
            {
                changes.Add(addChangeCreator(newUnpairedItem));
            }

            // ContainsValue scans the whole map, so this pass costs time proportional to the
            // product of the two item counts.
            foreach (var oldUnpairedItem in oldItems.Where(x => !newToOldMap.ContainsValue(x)))
            {
                changes.Add(removeChangeCreator(oldUnpairedItem));
            }

            foreach (var pair in newToOldMap)
            {
                changes.AddRange(detectItemChanges(pair.Key, pair.Value));
            }

            return changes;
        }

        #endregion

        #region additional methods

        /// <summary>
        /// Marks a change as forbidden when the policy rejects its change and object type, or when
        /// host or flex-region rules forbid it, and sets the message shown to the user. It never
        /// clears AcceptForbidden, so an item created already forbidden stays forbidden.
        /// </summary>
        private void CheckAcceptable(DesignChangeItem change, IDesignData newDesign, IDesignData oldDesign)
        {
            // objType is the type used for policy lookups, and it can differ from
            // change.ObjectType for free 3D bodies.
            var objType = change.ObjectType;

            bool otManufForbidden = false;
            string otManufOverriteMessage = string.Empty;
            
            if (change.ObjectType == DataChangeObjectType.Component)
            {
                if (change.BoardObject is BoardComponent comp)
                {
                    // A free 3D body is checked against the policy entry for Free3DBodyType and
                    // skips the host-specific rules.
                    if (comp.IsFree3DBody)
                        objType = DataChangeObjectType.Free3DBodyType;
                    else
                    {
                        switch (hostingEnvironmentService.HostApp)
                        {
                            case HostingApplicationType.MelnotroDesigner:
                                // No override message is set in this case, so the forbidden
                                // message comes from the policy's description.
                                if (!comp.ComponentType.HasCCID && (change.ChangeType == DataChangeType.New || change.ChangeType == DataChangeType.Removed))
                                {
                                    // Components not pairwise happen when CCIDs are not generated / registered on server yet
                                    // Not showing change as some parameters might be not retrieved from server yet
                                    otManufForbidden = true;
                                }
                                break;
                            default:
                                // In other hosts, a new component placed in a named region is
                                // refused when that region is flex.
                                if (change.ChangeType == DataChangeType.New && !string.IsNullOrEmpty(comp.BoardRegionName))
                                {
                                    CheckComponentOnFlexOverride(newDesign, ref otManufForbidden, ref otManufOverriteMessage, comp, "Placing a component on flex region is not supported.");
                                }
                                break;
                        }
                    }
                }
            }

            // Outside MelnotroDesigner, a new hole bound to a component gets that component's flex
            // check in the new design. If no component has that designator, nothing is forbidden.
            if (change.ObjectType == DataChangeObjectType.Hole && hostingEnvironmentService.HostApp != HostingApplicationType.MelnotroDesigner && 
                change.ChangeType == DataChangeType.New)
            {
                var comp = newDesign.ComponentTypes.SelectMany(ct => ct.Components).FirstOrDefault(c => c.Designator.Equals(change.AssociatedComponentDesignator));
                CheckComponentOnFlexOverride(newDesign, ref otManufForbidden, ref otManufOverriteMessage, comp, "Adding holes for components placed on flex region is not supported.");
            }

            // An override message from the flex check takes precedence over the policy's
            // description.
            if (!designChangesPolicy.IsChangeEnableGet(change.ChangeType, objType) || otManufForbidden)
            {
                change.AcceptForbidden = true;
                if (string.IsNullOrEmpty(otManufOverriteMessage))
                    change.AcceptForbiddenMessage = designChangesPolicy.ChangeEnableDescriptionGet(change.ChangeType, objType);
                else
                    change.AcceptForbiddenMessage = otManufOverriteMessage;
            }
        }

        /// <summary>
        /// Creates DesignChangeItemsViewModel items.
        /// </summary>
        /// <param name="designChangeItems"></param>
        /// <returns></returns>
        List<DesignChangeItemsViewModel> MakeViewModel(DesignChangeItem[] designChangeItems)
        {
            // Turns change items into rows. An item gets its own row unless it is a lock change, a
            // component-type property change, a component-bound hole change or an outline child
            // change, which go under shared rows. The output order is individual rows as
            // encountered, then hole rows for components without their own row, then the property
            // group and the lock group.
            var viewModels = new List<DesignChangeItemsViewModel>();
            var componentChanges = new Dictionary<string, DesignChangeItemsViewModel>();
            var id2Changes = new Dictionary<string, List<DesignChangeItem>>();

            // collecting object's changes
            var designComponentMultiTypeChanges = new List<DesignChangeItem>();
            var designComponentPropChanges = new List<DesignChangeItem>();
            var designComponentLockedChanges = new List<DesignChangeItem>();
            var boardOutlineChanges = new List<DesignChangeItem>();
            DesignChangeItemsViewModel boardOutlineChangesVm = null;
            foreach (var designChangeItem in designChangeItems)
            {
                // A view model is built for every item, even one that is later folded into a
                // group, in which case this view model is discarded.
                var item = new DesignChangeItemsViewModel(designChangeItem, serverSettingsService.EnableComponentsRecognition, hostingEnvironmentService.HostApp);

                if (designChangeItem.ObjectType == DataChangeObjectType.Component)
                {
                    // Lock changes of all components go into one shared row.
                    if (designChangeItem.ChangeType == DataChangeType.LockChanged)
                    {
                        designComponentLockedChanges.Add(designChangeItem);
                        continue;
                    }
                    // The first view model seen for each designator is remembered so that hole
                    // changes for that component can be attached to it; the item still continues
                    // below and gets its own row.
                    if (!componentChanges.ContainsKey(designChangeItem.ObjectDesignator))
                    {
                        componentChanges.Add(designChangeItem.ObjectDesignator, item);
                    }
                }
                else if (designChangeItem.ObjectType == DataChangeObjectType.Hole && designChangeItem.AssociatedComponentDesignator != null)
                {
                    // Hole changes tied to a component designator are grouped by that designator
                    // and get no row of their own.
                    if (!id2Changes.TryGetValue(designChangeItem.AssociatedComponentDesignator, out var changes))
                    {
                        changes = new List<DesignChangeItem>();
                        id2Changes.Add(designChangeItem.AssociatedComponentDesignator, changes);
                    }
                    changes.Add(designChangeItem);
                    continue;
                }

                // Property changes that carry a component type are collected into the "<Multiple
                // Components>" row.
                if (designChangeItem.ChangeType == DataChangeType.PropertiesUpdated && designChangeItem.BoardComponentType != null)
                {
                    designComponentMultiTypeChanges.Add(designChangeItem);
                }
                else
                {
                    // Component-type shape changes are shown under the joined designator string
                    // with a "Component Shape" label.
                    if (designChangeItem.ChangeType == DataChangeType.ShapeChanged && designChangeItem.BoardComponentType != null)
                    {
                        item.ObjectName = designChangeItem.AssociatedComponentDesignator;
                        item.ObjectType = "Component Shape";
                    }

                    // The last OutlineChanged item seen becomes the parent for region, split-line
                    // and bend-line changes. In the single-region path, both a thickness item and
                    // a shape or color item can occur.
                    if (designChangeItem.ChangeType == DataChangeType.OutlineChanged)
                        boardOutlineChangesVm = item;

                    // per change type grouping for region, split line, bending line child object changes
                    if (designChangeItem.ObjectType == DataChangeObjectType.BoardRegion ||
                        designChangeItem.ObjectType == DataChangeObjectType.SplitLine ||
                        designChangeItem.ObjectType == DataChangeObjectType.BendingLine)
                    {
                        // Child outline changes get no row of their own. Without an outline row
                        // they would not be shown, but the multi-region detector emits its summary
                        // item whenever it has children.
                        boardOutlineChanges.Add(designChangeItem);
                    }
                    else
                    {
                        // Any other item becomes a row that holds just that item.
                        item.Changes.Add(designChangeItem);
                        viewModels.Add(item);
                    }
                }

            }

            if (boardOutlineChangesVm != null && boardOutlineChanges.Count > 0)
            {
                boardOutlineChangesVm.Changes.AddRange(boardOutlineChanges);
            }

            // per component changes grouping
            // pairing hole changes to component changes
            foreach (var changePair in id2Changes)
            {
                var compDesignator = changePair.Key;
                var holeChanges = changePair.Value;
                // A designator without a component row gets a "Sync Component Holes" row of its
                // own, which is forbidden in the MCAD domain.
                if (!componentChanges.TryGetValue(compDesignator, out var compViewModel))
                {
                    compViewModel = new DesignChangeItemsViewModel
                    {
                        ObjectName = compDesignator,
                        ObjectType = DataChangeObjectType.Hole.ToString(),
                        ChangeType = "Sync Component Holes"
                    };

                    if (hostingEnvironmentService.Domain == RepositoryDomain.MCAD)
                    {
                        compViewModel.AcceptForbidden = true;
                        compViewModel.AcceptForbiddenMessage = "Cannot move holes linked to component";
                    }

                    viewModels.Add(compViewModel);
                }

                // Hole changes are attached only in the ECAD domain; in other domains the row,
                // whether new or reused, receives none of them.
                if (hostingEnvironmentService.Domain == RepositoryDomain.ECAD)
                {
                    compViewModel.Changes.AddRange(holeChanges);
                }
            }

            // per change multiple designators grouping visualisation
            if (designComponentMultiTypeChanges.Count > 0)
            {
                // In the MCAD domain, the multiple-component properties row is forbidden whatever
                // the state of its individual items.
                var item = new DesignChangeItemsViewModel
                {
                    ObjectName = $"<Multiple Components>",
                    ObjectType = DataChangeObjectType.Component.ToString(),
                    ChangeType = "Sync Component Properties"
                };
                if (hostingEnvironmentService.Domain == RepositoryDomain.MCAD)
                {
                    item.AcceptForbidden = true;
                    item.AcceptForbiddenMessage = "Cannot apply component properties changes originated from MCAD side.";
                }
                item.Changes.AddRange(designComponentMultiTypeChanges);
                viewModels.Add(item);
            }

            if (designComponentLockedChanges.Count > 0)
            {
                // The lock group's name shows the count, for example "<Multiple (3) Components>"
                // for three lock changes.
                var item = new DesignChangeItemsViewModel
                {
                    ObjectName = $"<Multiple ({designComponentLockedChanges.Count}) Components>",
                    ObjectType = DataChangeObjectType.Component.ToString(),
                    ChangeType = "Sync Components Locked State",
                };
                item.Changes.AddRange(designComponentLockedChanges);
                viewModels.Add(item);
            }

            return viewModels;
        }

        /// <summary>
        /// Selects the removals the component detectors drop: component removals in the
        /// MelnotroDesigner host, for components that are not free 3D bodies and whose type has no
        /// CCID.
        /// </summary>
        private bool HideRemoveComponentChange(DesignChangeItem change)
        {
            // Hiding removal changes for recognition turned-off mode
            var hideComponentRemove = change.ObjectType == DataChangeObjectType.Component && hostingEnvironmentService?.HostApp == HostingApplicationType.MelnotroDesigner;

            BoardComponent comp = change.BoardObject as BoardComponent;
            return comp != null && !comp.IsFree3DBody && (hideComponentRemove && !comp.ComponentType.HasCCID && change.ChangeType == DataChangeType.Removed);
        }

        #endregion

        #region static additional methods
        /// <summary>
        /// Rebuilds synthetic component types from loose components, one per distinct type Id in
        /// first-seen order, each holding those components and a body shape taken from the first
        /// component's type.
        /// </summary>
        internal static List<BoardComponentType> GroupUpTypes(List<BoardComponent> extraComponents)
        {
            var result = new List<BoardComponentType>();
            foreach (var id in extraComponents.Select(l => l.ComponentType.Id).Distinct())
            {
                var ct = new BoardComponentType { Id = id };
                ct.Components.AddRange(extraComponents.Where(l => l.ComponentType.Id.Equals(id)));

                if (0 < ct.Components.Count)
                {
                    var compToRefer = ct.Components[0];
                    // Null when the first component's type has no body shape, or when the Clone
                    // result is not a ComponentBodyShape.
                    ct.BodyShape = compToRefer.ComponentType.BodyShape?.Clone() as ComponentBodyShape;
                    result.Add(ct);
                }
            }
            return result;
        }

        #endregion
    }
}
