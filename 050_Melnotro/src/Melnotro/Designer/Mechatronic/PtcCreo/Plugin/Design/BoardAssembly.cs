/*
 * Builds an in-memory map of a board assembly in the CAD host. For a single-region board this is
 * the root assembly, its outline part and its datums. For a multi-region board it is the
 * per-region sketches, planar surfaces, parts and parent assemblies, plus every hole and cutout
 * feature keyed by its unique id or original designator. The constructor picks the path: when the
 * board data is multi-region, or a multiboard project holds more than one region part, it walks
 * components one level into subassemblies, treating direct parts as flex and subassembly parts as
 * rigid; otherwise it reads the outline part. Both paths feed features into the shared
 * HoleFeatures dictionary, where holes and cutouts without a designator get the next free one
 * written back onto the feature. Query members then read these collections, and Dispose releases
 * the host handles they hold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    public class BoardAssembly : IDisposable
    {
        /// <summary>
        /// Inspector over the root assembly; set by the constructor once an assembly and project
        /// exist and again by InitializeSingleRegionBoardOutline, and used by every component walk
        /// below.
        /// </summary>
        private AssemblyInspector assemblyInspector;
        /// <summary>
        /// Inspector over the outline part; set only on the single-region path when an outline part
        /// is found, so it stays null for multi-region boards, which is why GeometryCopiesObjects
        /// and NotSupportedBoardPartFeatures test it for null.
        /// </summary>
        private AssemblyInspector boardOutlineInspector;

        public ProAssembly RootAssembly { get; private set; }
        public ProAssemblyComponent BoardOutlineComponent { get; private set; }
        public ProPart BoardOutlinePart { get; private set; }
        public ProFeature BoardOutlineSketcher { get; private set; }
        /// <summary>
        /// May be null on multi-region boards.
        /// </summary>
        public ProFeature BoardOutlineExtrude { get; private set; }
        public ProFeature BoardXDatum { get; private set; }
        public ProFeature BoardYDatum { get; private set; }
        /// <summary>
        /// Region dictionaries are keyed by the "Region" string property read from each feature;
        /// since they are filled by indexer assignment, a later feature with the same region name
        /// overwrites an earlier one.
        /// </summary>
        public Dictionary<string, ProFeature> RegionSketches { get; private set; } = new Dictionary<string, ProFeature>();
        public Dictionary<string, ProFeature> RegionRigidPlanars { get; private set; } = new Dictionary<string, ProFeature>();
        public Dictionary<string, ProFeature> RegionFlexPlanars { get; private set; } = new Dictionary<string, ProFeature>();
        public Dictionary<string, ProPart> RegionRigidParts { get; private set; } = new Dictionary<string, ProPart>();
        public Dictionary<string, ProPart> RegionFlexParts { get; private set; } = new Dictionary<string, ProPart>();
        public Dictionary<string, ProAssembly> RegionRigidAssemblies { get; private set; } = new Dictionary<string, ProAssembly>();
        /// <summary>
        /// Keyed by HoleFeature.UniqueKey and filled by DesignateHolesAndCutouts for each inspected
        /// part, so on multi-region boards the holes of all parts share one dictionary and one
        /// designator numbering.
        /// </summary>
        public Dictionary<string, HoleFeature> HoleFeatures { get; private set; } = new Dictionary<string, HoleFeature>();

        /// <summary>
        /// Merges rigid and flex planars into a new dictionary, so callers can add or remove
        /// entries in the result without touching the per-kind collections.
        /// </summary>
        public Dictionary<string, ProFeature> GetRegionPlanars()
        {
            var planars = new Dictionary<string, ProFeature>();
            planars.AddRange(RegionRigidPlanars);
            planars.AddRange(RegionFlexPlanars);

            return planars;
        }

        /// <summary>
        /// Same merge for parts; GetRegionPart and NotSupportedBoardPartFeatures read regions
        /// through it.
        /// </summary>
        public Dictionary<string, ProPart> GetRegionParts()
        {
            var parts = new Dictionary<string, ProPart>();
            parts.AddRange(RegionRigidParts);
            parts.AddRange(RegionFlexParts);

            return parts;
        }

        /// <summary>
        /// Looks a region up in the merged rigid and flex parts; an unknown region name is logged
        /// at debug level and yields null rather than throwing.
        /// </summary>
        public ProPart GetRegionPart(string regionName)
        {
            using (var logger = new ScopesLogger(MechatronicAddin.ErrorHandlingService))
            {
                var parts = GetRegionParts();
                if (!parts.TryGetValue(regionName, out var part))
                {
                    logger.Debug("Cannot find part for region '" + regionName + "'");
                    return null;
                }

                return part;
            }
        }

        /// <summary>
        /// Set on the rigid path only, to a surface protrusion whose "IsLocked3d" property is
        /// exactly "true"; if several qualify the last one inspected wins, and it stays null when
        /// none does.
        /// </summary>
        public ProFeature Feature3DLocked { get; private set; }

        /// <summary>
        /// True if the board is handled as a multi-region board.
        /// </summary>
        public bool IsMultiregion { get; private set; }

        /// <summary>
        /// True if the project is a multi-board project and the assembly holds more than one region part.
        /// </summary>
        public bool IsMultiregionAssembly { get; private set; }

        /// <summary>
        /// Searches the root assembly's component features for a part whose model name equals
        /// boardPartName, ignoring case, looking one level into subassemblies. A direct part hit
        /// returns the root assembly, plus a component built from the root's own handle as
        /// assemblyComponent. A hit inside a subassembly needs the subassembly to carry the name
        /// too, and then assemblyComponent is the subassembly's component. Read the out values only
        /// on a true return, since assembly is reassigned for each subassembly visited and can be
        /// non-null after false.
        /// </summary>
        public bool TryFindPartByName(string boardPartName,
            out ProPart boardPart,
            out ProAssemblyComponent assemblyComponent,
            out ProAssemblyComponent partComponent,
            out ProAssembly assembly)
        {
            // All outputs start null so a search that finds nothing leaves boardPart and both
            // components null.
            boardPart = null;
            assemblyComponent = null;
            partComponent = null;
            assembly = null;

            foreach (var feature in assemblyInspector.GetFeatures())
            {
                var subType = feature.SubType;
                var featureTypeName = feature.FeatureTypeName;

                // Only component features are turned into assembly components; every other feature
                // type of the root is skipped.
                if (feature.FeatureType != (int)ProFeatureType.PRO_FEAT_COMPONENT) // Mcomp feature types
                    continue;

                var part = new ProAssemblyComponent(feature.Owner.Handle, feature.ModelItemType, feature.ModelItemId);

                if (part == null)
                    continue;

                var model = part.ComponentModel;

                if (model == null)
                    continue;

                // AsPart is tried first; a null result means the component is not a part, and the
                // model is then tried as an assembly below.
                var partModel = model.AsPart();

                if (partModel != null)
                {
                    if (!partModel.ModelName.Equals(boardPartName, StringComparison.OrdinalIgnoreCase))
                        continue;

                    boardPart = partModel;
                    partComponent = part;
                    assembly = RootAssembly;
                    // A part directly under the root has no intermediate assembly component, so
                    // one is built from the root assembly's own handle and model item id.
                    assemblyComponent = new ProAssemblyComponent(RootAssembly.Handle, ProType.PRO_ASSEMBLY, RootAssembly.ToModelItem().ModelItemId);
                    return true;
                }

                assembly = model.AsAssembly();

                // The subassembly itself must match the searched name: searching for name X only
                // descends into a subassembly named X, ignoring case, and then returns a part also
                // named X inside it.
                if (assembly == null || !assembly.ModelName.Equals(boardPartName, StringComparison.OrdinalIgnoreCase))
                    continue;

                var subAssemblyInspector = new AssemblyInspector(assembly);

                foreach (var subFeature in subAssemblyInspector.GetFeatures())
                {
                    if (subFeature.FeatureType != (int)ProFeatureType.PRO_FEAT_COMPONENT) // Mcomp
                        continue;

                    var subPart = new ProAssemblyComponent(subFeature.Owner.Handle, subFeature.ModelItemType, subFeature.ModelItemId);
                    var subModel = subPart.ComponentModel;

                    if (subModel == null)
                        continue;

                    var subPartModel = subModel.AsPart();

                    if (subPartModel == null || !subPartModel.ModelName.Equals(boardPartName, StringComparison.OrdinalIgnoreCase))
                        continue;

                    boardPart = subPartModel;
                    // Here assemblyComponent is the root's component for the subassembly and
                    // partComponent the component inside it; assembly already holds the
                    // subassembly from the check above.
                    assemblyComponent = part;
                    partComponent = subPart;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Initialize Region collection from a part.
        /// </summary>
        /// <param name="part">The part to look for the regions</param>
        /// <param name="parentAssembly">The parent</param>
        /// <param name="isFlex">True: flex part, False: rigid part</param>
        private void PopulateRegionFromPart(ProPart part, ProAssembly parentAssembly, bool isFlex)
        {
            // Records every sketched curve of the part that has a "Region" property, then its
            // surface protrusions with a region: flex parts fill the flex planar and part maps,
            // rigid parts fill the rigid planar, part and parent assembly maps.
            using (var logger = new ScopesLogger(MechatronicAddin.ErrorHandlingService))
            {
                var inspector = new AssemblyInspector(part);
                var features = inspector.GetFeatures();

                // Runs before the region loops, on the same feature sequence, so holes of every
                // part reaching this method are designated into the shared HoleFeatures whether or
                // not the part carries any region.
                DesignateHolesAndCutouts(features);

                foreach (var sketch in from f in features where f.FeatureType == (int)ProFeatureType.FEATTYPE_SKETCHED_CURVE select f)
                {
                    // A missing or empty "Region" property means the sketch belongs to no region
                    // and is skipped silently, unlike the planars below, which are logged.
                    var region = DocumentProperties.GetStringProperty(sketch, "Region");

                    if (string.IsNullOrEmpty(region))
                        continue;

                    RegionSketches[region] = sketch;
                }

                if (isFlex)
                {
                    // Flex and rigid branches both look for surface protrusions; only the target
                    // dictionaries differ, plus the 3D-lock check on the rigid side.
                    foreach (var planar in from f in features where f.FeatureType == (int)ProFeatureType.PRO_FEAT_PROTRUSION_SURF select f)
                    {
                        var region = DocumentProperties.GetStringProperty(planar, "Region");

                        if (string.IsNullOrEmpty(region))
                        {
                            logger.Debug("Flex planar without region found");
                            continue;
                        }
                        RegionFlexPlanars[region] = planar;
                        logger.Trace("Found planar for region '" + region + "'");

                        // The same part is stored once per region it carries, so one flex part
                        // with two region planars appears under both region names.
                        RegionFlexParts[region] = part;
                    }
                }
                else
                {
                    foreach (var extrude in from f in features where f.FeatureType == (int)ProFeatureType.PRO_FEAT_PROTRUSION_SURF select f)
                    {
                        var region = DocumentProperties.GetStringProperty(extrude, "Region");

                        if (string.IsNullOrEmpty(region))
                        {
                            logger.Debug("Rigid extrude without region found");
                            continue;
                        }

                        // Compared with the exact string "true", so "True" or "TRUE" does not mark
                        // the feature as 3D-locked.
                        if (DocumentProperties.GetStringProperty(extrude, "IsLocked3d") == "true")
                        {
                            Feature3DLocked = extrude;
                        }

                        logger.Trace("Found extrude for region '" + region + "'");

                        RegionRigidParts[region] = part;
                        RegionRigidPlanars[region] = extrude;
                        // The parent assembly is kept per region; for rigid parts reached through
                        // InitializeMultiRegionBoardOutline this is the subassembly that places
                        // them.
                        RegionRigidAssemblies[region] = parentAssembly;
                    }
                }
            }
        }

        /// <summary>
        /// Walks the root assembly's components one level deep. A part placed directly in the root
        /// is read as a flex region part with the board context's assembly as parent. Each part
        /// inside a subassembly is read as a rigid region part with that subassembly as parent.
        /// Deeper nesting is not visited, and parts without region features only contribute holes
        /// and cutouts.
        /// </summary>
        void InitializeMultiRegionBoardOutline(BoardContext boardContext)
        {
            using (new ScopesLogger(MechatronicAddin.ErrorHandlingService))
            {

                ProAssembly subAssembly = null;

                foreach (var feature in this.assemblyInspector.GetFeatures())
                {
                    if (feature.FeatureType != (int)ProFeatureType.PRO_FEAT_COMPONENT) // Mcomp feature types
                        continue;

                    var part = new ProAssemblyComponent(feature.Owner.Handle, feature.ModelItemType, feature.ModelItemId);
                    var model = part.ComponentModel;

                    if (model == null)
                        continue;

                    var partModel = model.AsPart();

                    if (partModel != null)
                    {
                        PopulateRegionFromPart(partModel, boardContext.Assembly, true);
                        continue;
                    }

                    subAssembly = model.AsAssembly();

                    if (subAssembly == null)
                        continue;

                    var subAssemblyInspector = new AssemblyInspector(subAssembly);

                    foreach (var subFeature in subAssemblyInspector.GetFeatures())
                    {
                        if (subFeature.FeatureType != (int)ProFeatureType.PRO_FEAT_COMPONENT) // Mcomp
                            continue;

                        var subPart = new ProAssemblyComponent(subFeature.Owner.Handle, subFeature.ModelItemType, subFeature.ModelItemId);
                        var subModel = subPart.ComponentModel;

                        if (subModel == null)
                            continue;

                        var subPartModel = subModel.AsPart();

                        if (subPartModel == null)
                            continue;

                        // Passing subAssembly, not the board context's assembly, is what lets
                        // RegionRigidAssemblies map each rigid region to the subassembly that
                        // places it.
                        PopulateRegionFromPart(subPartModel, subAssembly, false);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the flex assemblies for the flex regions.
        /// </summary>
        public Dictionary<string, ProAssemblyComponent> GetFlexAssemblyComponents()
        {
            // Needs the multi-region maps filled first: a root component is kept only when its
            // "RigidFlexAssembly" property names a region already present in RegionFlexPlanars.
            // Two components naming the same region make Dictionary.Add throw.
            using (new ScopesLogger(MechatronicAddin.ErrorHandlingService))
            {
                Dictionary<string, ProAssemblyComponent> flexAssemblies = new Dictionary<string, ProAssemblyComponent>();

                foreach (var feature in this.assemblyInspector.GetFeatures())
                {
                    if (feature.FeatureType != (int)ProFeatureType.PRO_FEAT_COMPONENT) // Mcomp feature types
                        continue;

                    var component = new ProAssemblyComponent(feature.Owner.Handle, feature.ModelItemType, feature.ModelItemId);
                    var region = DocumentProperties.GetStringProperty(component, "RigidFlexAssembly");

                    if (!string.IsNullOrEmpty(region) && RegionFlexPlanars.ContainsKey(region))
                    {
                        flexAssemblies.Add(region, component);
                    }
                }
                return flexAssemblies;
            }
        }


        /// <summary>
        /// Finds region parts with the same one-level walk as InitializeMultiRegionBoardOutline but
        /// writes no state, so the constructor can count them before choosing an initialization
        /// path; only parts passing IsRegionPart are returned.
        /// </summary>
        private List<ProPart> CollectRegionParts()
        {
            using (new ScopesLogger(MechatronicAddin.ErrorHandlingService))
            {
                List<ProPart> regionParts = new List<ProPart>();
                ProAssembly subAssembly = null;

                foreach (var feature in assemblyInspector.GetFeatures())
                {
                    if (feature.FeatureType != (int)ProFeatureType.PRO_FEAT_COMPONENT) // Mcomp feature types
                        continue;

                    var part = new ProAssemblyComponent(feature.Owner.Handle, feature.ModelItemType, feature.ModelItemId);
                    var model = part.ComponentModel;

                    if (model == null)
                        continue;

                    var partModel = model.AsPart();

                    if (partModel != null)
                    {
                        if (IsRegionPart(partModel))
                            regionParts.Add(partModel);

                        continue;
                    }

                    subAssembly = model.AsAssembly();

                    if (subAssembly == null)
                        continue;

                    var subAssemblyInspector = new AssemblyInspector(subAssembly);

                    foreach (var subFeature in subAssemblyInspector.GetFeatures())
                    {
                        if (subFeature.FeatureType != (int)ProFeatureType.PRO_FEAT_COMPONENT) // Mcomp
                            continue;

                        var subPart = new ProAssemblyComponent(subFeature.Owner.Handle, subFeature.ModelItemType, subFeature.ModelItemId);
                        var subModel = subPart.ComponentModel;

                        if (subModel == null)
                            continue;

                        var subPartModel = subModel.AsPart();

                        if (subPartModel == null || !IsRegionPart(subPartModel))
                            continue;

                        regionParts.Add(subPartModel);
                    }
                }

                return regionParts;
            }
        }

        /// <summary>
        /// Returns true on the first surface protrusion whose "Region" property is non-empty.
        /// Protrusions without one are logged at debug level and skipped, and a part with none, or
        /// with no surface protrusions at all, yields false.
        /// </summary>
        internal static bool IsRegionPart(ProPart part)
        {
            using (var logger = new ScopesLogger(MechatronicAddin.ErrorHandlingService, false))
            {
                var inspector = new AssemblyInspector(part);
                var extrudes = from f in inspector.GetFeatures() where f.FeatureType == (int)ProFeatureType.PRO_FEAT_PROTRUSION_SURF select f;

                foreach (var extrude in extrudes)
                {
                    var region = DocumentProperties.GetStringProperty(extrude, "Region");

                    if (string.IsNullOrEmpty(region))
                    {
                        logger.Debug("Planar without region found: " + extrude.ModelItemName);
                        continue;
                    }

                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Tries the region part name derived from the board assembly's model name first, then the
        /// one derived from the project name, and returns the first part TryFindPartByName finds.
        /// The out values come from the last attempt, so on a null return they reflect the
        /// project-name search.
        /// </summary>
        public ProPart FindRegionPart(BoardContext boardContext, BoardRegion region, out ProAssemblyComponent assemblyComponent, out ProAssemblyComponent partComponent, out ProAssembly assembly)
        {
            var regionPartName = Naming.GetPartName(boardContext.Assembly.ModelName, region);

            if (TryFindPartByName(regionPartName, out var part, out assemblyComponent, out partComponent,
                out assembly))
                return part;

            regionPartName = Naming.GetPartName(boardContext.Configuration.Project.Name, region);
            if (TryFindPartByName(regionPartName, out part, out assemblyComponent, out partComponent,
                out assembly))
                return part;

            return null;
        }

        /// <summary>
        /// Releases the host wrappers held by this object; single members left null by an early
        /// return in the constructor or initializer are skipped by the null-conditional calls, and
        /// each dictionary's values are copied with ToList so List.ForEach can be used.
        /// </summary>
        public void Dispose()
        {
            RootAssembly?.Dispose();
            BoardOutlinePart?.Dispose();
            BoardOutlineSketcher?.Dispose();
            BoardOutlineExtrude?.Dispose();
            BoardXDatum?.Dispose();
            BoardYDatum?.Dispose();
            BoardOutlineComponent?.Dispose();

            RegionSketches?.Values.ToList().ForEach(f => f.Dispose());
            RegionRigidPlanars?.Values.ToList().ForEach(f => f.Dispose());
            RegionRigidParts?.Values.ToList().ForEach(f => f.Dispose());
            RegionRigidAssemblies?.Values.ToList().ForEach(f => f.Dispose());
            RegionFlexPlanars?.Values.ToList().ForEach(f => f.Dispose());
            HoleFeatures?.Values.ToList().ForEach(f => f?.Feature.Dispose());
        }

        /// <summary>
        /// Wraps a hole or cutout feature with the designator properties read from it; the
        /// constructor decides which kind it is from those properties, not from the feature type.
        /// </summary>
        public class HoleFeature
        {
            public string Designator { get; set; }
            public string UniqueId { get; set; }
            public string OriginalDesignator { get; set; }
            public string AssociatedComponentDesignator { get; set; }

            public ProFeature Feature { get; set; }

            /// <summary>
            /// True: it is a plain hole, false: it is a cutout
            /// </summary>
            public bool IsMarkedAsHole { get; set; }

            /// <summary>
            /// Key used in HoleFeatures: the unique id when present, else the original designator.
            /// A feature with no "MelnotroMCAD_HoleUID" and original designator D is keyed by D,
            /// and an empty result marks the feature as not yet designated.
            /// </summary>
            public string UniqueKey => string.IsNullOrEmpty(UniqueId) ? OriginalDesignator : UniqueId;

            /// <summary>
            /// A non-empty "MelnotroMCAD_Hole" property marks the feature as a hole and becomes its
            /// designator; otherwise the designator comes from "MelnotroMCAD_Cutout" and
            /// IsMarkedAsHole stays false, even for a PRO_FEAT_HOLE feature.
            /// </summary>
            public HoleFeature(ProFeature f)
            {
                this.Feature = f;
                this.UniqueId = DocumentProperties.GetStringProperty(f, "MelnotroMCAD_HoleUID");
                this.Designator = DocumentProperties.GetStringProperty(f, "MelnotroMCAD_Hole");
                this.OriginalDesignator = DocumentProperties.GetStringProperty(f, "MelnotroMCAD_HoleOrig");

                if (!string.IsNullOrEmpty(this.Designator))
                {
                    IsMarkedAsHole = true;
                    return;
                }

                this.Designator = DocumentProperties.GetStringProperty(f, "MelnotroMCAD_Cutout");
            }
        }

        /// <summary>
        /// Hole types include both cutout types, so every cutout is also a hole type here; only
        /// PRO_FEAT_HOLE is a hole type without being a cutout type.
        /// </summary>
        public static bool IsHoleType(ProFeature f) => IsHoleType((ProFeatureType)f.FeatureType);
        public static bool IsHoleType(ProFeatureType type) => IsCutoutType(type) || type == ProFeatureType.PRO_FEAT_HOLE;

        public static bool IsCutoutType(ProFeature f) => IsCutoutType((ProFeatureType)f.FeatureType);
        public static bool IsCutoutType(ProFeatureType type) => type == ProFeatureType.PRO_FEAT_CUT || type == ProFeatureType.PRO_FEAT_CUT_SMT;

        /// <summary>
        /// Formats the localized unsupported-splines message with the object name and sends it to
        /// the add-in's error service as a warning.
        /// </summary>
        public static void LogWarning_SplinesAreNotSupportedForObject(string objectName)
        {
            MechatronicAddin.ErrorHandlingService.LogWarning(string.Format(LocalizedStrings.MessageSplinesAreNotSupported0, objectName), LogType.Warning);
        }        
        /// <summary>
        /// Holes and cutouts are told apart only by IsMarkedAsHole, so the two enumerators split
        /// the same dictionary and together cover every entry.
        /// </summary>
        public static IEnumerable<HoleFeature> EnumerateHoles(Dictionary<string, HoleFeature> holeFeatures) => holeFeatures.Values.Where(f => f.IsMarkedAsHole);
        public static IEnumerable<HoleFeature> EnumerateCutouts(Dictionary<string, HoleFeature> holeFeatures) => holeFeatures.Values.Where(f => !f.IsMarkedAsHole);

        /// <summary>
        /// Collects every hole-type feature that is not a cut-via feature. Entries that already
        /// have a key are added to holeFeatures unless that key is taken; in that case an error is
        /// logged and the earlier entry kept. Entries without a key are split into plain holes and
        /// cut types, then get new designators, holes before cutouts.
        /// </summary>
        public static void DesignateHolesAndCutouts(Dictionary<string, HoleFeature> holeFeatures, IEnumerable<ProFeature> features)
        {
            var unpublishedHoles = new List<HoleFeature>();
            var unpublishedCutouts = new List<HoleFeature>();

            foreach (var uh in from f in features
                               where IsHoleType(f) && !f.IsCutViaFeature()
                               select new HoleFeature(f))
            {
                // Kind is decided by feature type here, not by IsMarkedAsHole, so an undesignated
                // PRO_FEAT_CUT always becomes a cutout and an undesignated PRO_FEAT_HOLE always a
                // hole.
                var isPlainHole = uh.Feature.FeatureType == (int)ProFeatureType.PRO_FEAT_HOLE;

                if (string.IsNullOrEmpty(uh.UniqueKey))
                {
                    if (isPlainHole)
                        unpublishedHoles.Add(uh);
                    else
                        unpublishedCutouts.Add(uh);
                }
                else
                {
                    if (!holeFeatures.ContainsKey(uh.UniqueKey))
                        holeFeatures.Add(uh.UniqueKey, uh);
                    else
                    {
                        var featureType = isPlainHole ? "hole" : "cutout";
                        MechatronicAddin.ErrorHandlingService.Logger.Error(featureType + " '" + uh.UniqueKey + "' is already in hole list");
                    }
                }
            }

            // Both helpers number from what holeFeatures already contains, so every keyed entry
            // has to be added before either runs, or a new designator could repeat an existing
            // one.
            DesignateHoles(holeFeatures, unpublishedHoles);
            DesignateCutouts(holeFeatures, unpublishedCutouts);
        }

        /// <summary>
        /// Numbers the unpublished cutouts in list order, starting one above the highest cutout
        /// index Naming finds among the original designators of existing cutouts. If that highest
        /// index is 3, two new cutouts get indices 4 and 5. Each designator is written back to the
        /// feature's properties and name. Since the entry has no unique id, the designator also
        /// becomes its key.
        /// </summary>
        public static void DesignateCutouts(Dictionary<string, HoleFeature> holeFeatures, List<HoleFeature> unpublishedCutouts)
        {
            var startingIndex = Naming.MaxCutoutDesignatorIndex(from f in holeFeatures.Values
                                                                where !f.IsMarkedAsHole
                                                                select f.OriginalDesignator) + 1;

            foreach (var c in unpublishedCutouts)
            {
                var designator = Naming.MakeCutoutDesignator(startingIndex++);
                c.Designator = designator;
                c.OriginalDesignator = designator;

                DocumentProperties.SetStringProperty(c.Feature, "MelnotroMCAD_Cutout", designator);
                DocumentProperties.SetStringProperty(c.Feature, "MelnotroMCAD_HoleOrig", designator);
                DocumentProperties.SetStringProperty(c.Feature, "MelnotroMCAD_AssociatedComponent", c.AssociatedComponentDesignator);

                // Only cutouts rename the model item; new holes keep their feature name.
                c.Feature.ModelItemName = designator;
                // Dictionary.Add throws when the key exists, so the new designator must differ
                // from every key already present, including unique ids.
                holeFeatures.Add(c.UniqueKey, c);
            }
        }

        /// <summary>
        /// Same numbering as DesignateCutouts, but over entries marked as holes. Each new hole is
        /// flagged with IsMarkedAsHole, and its designator is stored in the "MelnotroMCAD_Hole" and
        /// "MelnotroMCAD_HoleOrig" properties. A later HoleFeature built from the feature therefore
        /// reads it back as a designated hole.
        /// </summary>
        public static void DesignateHoles(Dictionary<string, HoleFeature> holeFeatures, List<HoleFeature> unpublishedHoles)
        {
            var startingIndex = Naming.MaxHoleDesignatorIndex(from f in holeFeatures.Values
                                                              where f.IsMarkedAsHole
                                                              select f.OriginalDesignator) + 1;

            foreach (var c in unpublishedHoles)
            {
                var designator = Naming.MakeHoleDesignator(startingIndex++);
                c.Designator = designator;
                c.OriginalDesignator = designator;
                c.IsMarkedAsHole = true;

                DocumentProperties.SetStringProperty(c.Feature, "MelnotroMCAD_Hole", designator);
                DocumentProperties.SetStringProperty(c.Feature, "MelnotroMCAD_HoleOrig", designator);

                holeFeatures.Add(c.UniqueKey, c);
            }
        }

        /// <summary>
        /// Looks up by unique id first, and falls back to the designator when no id is given or the
        /// id is not a key. Because keys are unique ids when present, the fallback only finds
        /// entries without a unique id whose original designator matches; the result is null when
        /// both lookups fail.
        /// </summary>
        public static HoleFeature GetHoleFeature(Dictionary<string, HoleFeature> holeFeatures, string designator, string uniqueID = null)
        {
            HoleFeature feature;

            if (string.IsNullOrEmpty(uniqueID) || !holeFeatures.TryGetValue(uniqueID, out feature))
            {
                holeFeatures.TryGetValue(designator, out feature);
            }
            return feature;
        }

        /// <summary>
        /// Single-region path: stores the root and finds the outline part and its component. From
        /// the outline part's features that are not cut-via, it picks the first extrude and the
        /// first sketched curve, plus the datums named "RIGHT" and "TOP" as X and Y datums. Without
        /// an outline part it returns after setting the root, leaving the outline members and
        /// boardOutlineInspector null.
        /// </summary>
        public void InitializeSingleRegionBoardOutline(ProAssembly boardAssembly)
        {
            if (boardAssembly == null)
                return;

            RootAssembly = boardAssembly;

            assemblyInspector = new AssemblyInspector(boardAssembly);
            boardAssembly.TryFindOutlinePart(out var outlinePart, out var component);
            BoardOutlinePart = outlinePart;
            BoardOutlineComponent = component;

            if (BoardOutlinePart == null)
                return;

            boardOutlineInspector = new AssemblyInspector(BoardOutlinePart);

            // The query is deferred, so each FirstOrDefault below and the hole designation
            // re-enumerate the filtered features.
            var features = from f in boardOutlineInspector.GetFeatures()
                           where !f.IsCutViaFeature()
                           select f;

            BoardOutlineExtrude = features.FirstOrDefault(f => f.FeatureType == (int)ProFeatureType.PRO_FEAT_EXTRUDE);
            BoardOutlineSketcher = features.FirstOrDefault(f => f.FeatureType == (int)ProFeatureType.FEATTYPE_SKETCHED_CURVE);
            var datums = from f in features where f.FeatureType == (int)ProFeatureType.PRO_FEAT_DATUM select f;
            BoardXDatum = datums.FirstOrDefault(f => f.ModelItemName == "RIGHT");
            BoardYDatum = datums.FirstOrDefault(f => f.ModelItemName == "TOP");

            // On this path holes are collected only from the outline part, not from other parts of
            // the root assembly.
            DesignateHolesAndCutouts(features);
        }

        /// <summary>
        /// Returns only parts placed directly in the root; components whose model is missing or is
        /// an assembly are dropped by the null-conditional AsPart.
        /// </summary>
        public List<ProPart> GetPartsInRootAssembly()
        {
            var ret = new List<ProPart>();
            foreach (var feature in from f in assemblyInspector.GetFeatures()
                where f.FeatureType == (int)ProFeatureType.PRO_FEAT_COMPONENT
                select f)
            {
                var part = new ProAssemblyComponent(feature.Owner.Handle, feature.ModelItemType, feature.ModelItemId).ComponentModel
                    ?.AsPart();

                if (part != null)
                    ret.Add(part);
            }

            return ret;
        }

        string projectName;
        /// <summary>
        /// Leaves the object empty, with no root or inspector, when the context has no assembly or
        /// no project. Otherwise the root and inspector are set first because CollectRegionParts
        /// walks through the inspector. Board data that MultiRegionUtilities reports as
        /// multi-region, or a multiboard project with more than one region part, takes the
        /// multi-region path and sets IsMultiregion; anything else takes the single-region path.
        /// </summary>
        public BoardAssembly(BoardContext boardContext)
        {
            var boardAssembly = boardContext.Assembly;

            if (boardAssembly == null)
                return;

            if (boardContext.Configuration.Project == null)
                return;

            projectName = boardContext.Configuration.Project.Name;

            RootAssembly = boardAssembly;
            assemblyInspector = new AssemblyInspector(boardAssembly);
            // CollectRegionParts runs only for multiboard projects, because && short-circuits; for
            // example a multiboard assembly with two region parts gives a count of 2 and counts as
            // a multi-region assembly.
            IsMultiregionAssembly = boardContext.Configuration != null && boardContext.Configuration.Project.ProjectType == Mechatronic.Contracts.ProjectType.Multiboard && CollectRegionParts().Count > 1;

            if ((boardContext.BoardData != null && MultiRegionUtilities.IsMultiRegion(boardContext.BoardData)) || this.IsMultiregionAssembly)
            {
                IsMultiregion = true;
                this.InitializeMultiRegionBoardOutline(boardContext);
            }
            else
                InitializeSingleRegionBoardOutline(boardContext.Assembly);
        }

        public IEnumerable<HoleFeature> EnumerateHoles() => EnumerateHoles(HoleFeatures);
        /// <summary>
        /// A hole is valid when it is marked as a hole and its feature status is neither
        /// UNREGENERATED nor INVALID.
        /// </summary>
        public IEnumerable<HoleFeature> GetValidHoles()
        {
            return HoleFeatures.Values.Where(f => f.IsMarkedAsHole && f.Feature.FeatureStatus != ProFeature.Status.UNREGENERATED && f.Feature.FeatureStatus != ProFeature.Status.INVALID);
        }
        /// <summary>
        /// Except compares HoleFeature instances by reference, since the class defines no equality
        /// of its own; this works because both sequences enumerate the same dictionary values.
        /// </summary>
        public IEnumerable<HoleFeature> GetInvalidHoles() => this.EnumerateHoles().Except(GetValidHoles());
        public IEnumerable<HoleFeature> EnumerateCutouts() => EnumerateCutouts(HoleFeatures);
        public HoleFeature GetHoleFeature(string designator, string uniqueID = null) => GetHoleFeature(HoleFeatures, designator, uniqueID);
        /// <summary>
        /// Removes by unique id when one is given and present, otherwise by designator, in the same
        /// order as GetHoleFeature's lookup; a key matching neither leaves the dictionary
        /// unchanged.
        /// </summary>
        public void RemoveFeature(string designator, string uniqueID = null)
        {
            if (!string.IsNullOrEmpty(uniqueID) && HoleFeatures.ContainsKey(uniqueID))
                HoleFeatures.Remove(uniqueID);
            else if (HoleFeatures.ContainsKey(designator))
                HoleFeatures.Remove(designator);
        }
        /// <summary>
        /// Checks only the root assembly's own features, not those inside its parts.
        /// </summary>
        public bool HasUnregeneratedFeatures => this.assemblyInspector.GetFeatures().FirstOrDefault(f => f.FeatureStatus == ProFeature.Status.UNREGENERATED) != null;
        /// <summary>
        /// Any hole or cut feature directly in the root assembly counts as unsupported.
        /// </summary>
        public bool HasUnsupportedOutlineFeatures => this.assemblyInspector.GetFeatures().FirstOrDefault(f => IsHoleType(f)) != null;

        /// <summary>
        /// Shrinkwrap features of the outline part; empty on the multi-region path, where no
        /// outline inspector exists.
        /// </summary>
        public IEnumerable<ProFeature> GeometryCopiesObjects => boardOutlineInspector == null ? Enumerable.Empty<ProFeature>() : boardOutlineInspector.GetFeatures().Where(feature => feature.FeatureType == (int)ProFeatureType.PRO_FEAT_SHRINKWRAP);
        public IEnumerable<ProFeature> ComponentFeatures => assemblyInspector == null ? Enumerable.Empty<ProFeature>() : assemblyInspector.GetFeatures().Where(f => f.FeatureType == (int)ProFeatureType.PRO_FEAT_COMPONENT);
        /// <summary>
        /// Lists, per part, the features outside the allowed kinds. Multi-region boards report each
        /// region part that has a wall extrude, keyed by region name. They exclude datums, hole
        /// types, surface protrusions, unite, component resolution, cut and group features, and the
        /// wall extrude itself. Single-region boards report the outline part under its model name,
        /// excluding threaded holes and the outline extrude instead of unite and component
        /// resolution. The Where filters are deferred, so features are read when each entry is
        /// enumerated.
        /// </summary>
        public Dictionary<string, IEnumerable<ProFeature>> NotSupportedBoardPartFeatures
        {
            get
            {
                if (IsMultiregion)
                {
                    Dictionary<string, IEnumerable<ProFeature>> featuresDict = new Dictionary<string, IEnumerable<ProFeature>>();
                    foreach (var item in GetRegionParts())
                    {
                        AssemblyInspector inspector = new AssemblyInspector(item.Value);
                        ProFeature regionExtrude = BoardAssemblyImporter.GetWallExtrude(item.Value);
                        // Region parts without a wall extrude are left out of the result instead
                        // of being reported with all their features.
                        if(regionExtrude != null)
                            featuresDict.Add(item.Key, inspector.GetFeatures().Where(f => 
                                                                                    f.FeatureType != (int)ProFeatureType.PRO_FEAT_DATUM
                                                                                    && !IsHoleType(f)
                                                                                    && f.FeatureType != (int)ProFeatureType.PRO_FEAT_PROTRUSION_SURF
                                                                                    && f.FeatureType != (int)ProFeatureType.PRO_FEAT_UNITE
                                                                                    && f.FeatureType != (int)ProFeatureType.PRO_FEAT_COMPONENT_RESOLUTION
                                                                                    && f.FeatureType != (int)ProFeatureType.PRO_FEAT_CUT
                                                                                    && f.FeatureType != (int)ProFeatureType.PRO_FEAT_GROUP
                                                                                    && (f.ModelItemId != regionExtrude.ModelItemId || f.ModelItemType != regionExtrude.ModelItemType)));
                    }
                    return featuresDict;
                }
                else
                    return boardOutlineInspector == null ? new Dictionary<string, IEnumerable<ProFeature>>() :
                        new Dictionary<string, IEnumerable<ProFeature>>() { 
                            { BoardOutlinePart.ModelName, boardOutlineInspector.GetFeatures().Where(f => f.FeatureType != (int)ProFeatureType.PRO_FEAT_DATUM
                                                                                            && !IsHoleType(f)
                                                                                            && f.FeatureType != (int)ProFeatureType.PRO_FEAT_PROTRUSION_SURF
                                                                                            && f.FeatureType != (int)ProFeatureType.PRO_FEAT_CUT
                                                                                            && f.FeatureType != (int)ProFeatureType.PRO_FEAT_GROUP
                                                                                            && f.FeatureType != (int)ProFeatureType.PRO_FEAT_HOLE_THREADED_THRU
                                                                                            && f.FeatureType != (int)ProFeatureType.PRO_FEAT_HOLE_THREADED_BLIND
                                                                                            && (BoardOutlineExtrude == null || f.ModelItemId != BoardOutlineExtrude.ModelItemId || f.ModelItemType != BoardOutlineExtrude.ModelItemType)) }
                        };
            }
        }

        /// <summary>
        /// Designates into this board's own HoleFeatures, so region parts and the outline part all
        /// number their holes and cutouts in one shared dictionary.
        /// </summary>
        void DesignateHolesAndCutouts(IEnumerable<ProFeature> features) => DesignateHolesAndCutouts(HoleFeatures, features);

    }
}
