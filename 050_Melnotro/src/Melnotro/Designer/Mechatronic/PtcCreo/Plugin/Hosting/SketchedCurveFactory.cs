/*
 * Builds and rebuilds sketched curve features by assembling a feature element tree and then
 * filling its sketch section. A new feature is created incomplete from a Properties set. A
 * FeatureContext then bundles the solid, feature, element tree and section, so each later step
 * works on the same section. ConstructDefaultEntities projects the orient and front planes as
 * reference entities and adds a coordinate system, and ConstructCurveEntities2 dimensions each
 * segment against those entity ids before chaining the segments end to end with same-point
 * constraints. Each change reaches the model by redefining the feature with its root element tree.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting
{
    public static class SketchedCurveFactory
    {
        private const string DefaultName = "Sketch";

        private const string DefaultPlacement = "FRONT";

        private const string DefaultOrient = "RIGHT";

        private const string DefaultFront = "TOP";

        private const ProSecOrientDirType DefaultPlaneOrientDirection = ProSecOrientDirType.PRO_SEC_ORIENT_DIR_RIGHT;

        private const ProSecViewDirType DefaultPlaneViewDirection = ProSecViewDirType.PRO_SEC_VIEW_DIR_SIDE_ONE;

        /// <summary>
        /// Names the datum planes by their model item names; the plane names are looked up on the
        /// solid when the section is set up.
        /// </summary>
        public class Properties
        {
            public string Name { get; set; }

            public double[] Location { get; set; }

            public string PlacementPlaneName { get; set; }

            public string OrientPlaneName { get; set; }

            public string FrontPlaneName { get; set; }

            public ProSecOrientDirType PlaneOrientDirection { get; set; }

            public ProSecViewDirType PlaneViewDirection { get; set; }
        }

        /// <summary>
        /// Shared state for one feature edit; the two entity ids are only set once
        /// ConstructDefaultEntities has run on this context.
        /// </summary>
        public class FeatureContext
        {
            public ProModel Solid { get; set; }

            public ProFeature Feature { get; set; }

            public ProSection Section { get; set; }

            public ProElement RootElement { get; set; }

            /// <summary>
            /// Id of the section entity projected from the orient plane; DimensionPointToAxes
            /// measures X-direction dimensions from it.
            /// </summary>
            public int RightEntityId { get; set; }

            public int FrontEntityId { get; set; }
        }

        /// <summary>
        /// Callback that adds its own section entities after the context is prepared, used by the
        /// two External methods.
        /// </summary>
        public delegate void ConstructSectionEntities(FeatureContext context);

        public enum ProSecOrientDirType
        {
            PRO_SEC_ORIENT_DIR_UP = 1,
            PRO_SEC_ORIENT_DIR_DOWN = 2,
            PRO_SEC_ORIENT_DIR_LEFT = 3,
            PRO_SEC_ORIENT_DIR_RIGHT = 4,
            PRO_SEC_ORIENT_DIR_NONE = 5
        }

        public enum ProSecViewDirType
        {
            PRO_SEC_VIEW_DIR_SIDE_ONE = 1,
            PRO_SEC_VIEW_DIR_SIDE_TWO = -1
        }

        /// <summary>
        /// Location is passed through unchanged and may be null.
        /// </summary>
        public static Properties DefaultProperties(string name, double[] location = null)
        {
            return new Properties
            {
                Name = name,
                Location = location,
                PlacementPlaneName = "FRONT",
                OrientPlaneName = "RIGHT",
                FrontPlaneName = "TOP",
                PlaneOrientDirection = ProSecOrientDirType.PRO_SEC_ORIENT_DIR_RIGHT,
                PlaneViewDirection = ProSecViewDirType.PRO_SEC_VIEW_DIR_SIDE_ONE
            };
        }

        /// <summary>
        /// Runs with autodim on and without the 1e-9 epsilon override, then leaves entity creation,
        /// solving and any redefine to the callback.
        /// </summary>
        public static ProFeature CreateSketchesCurveExternal(ProModel solid, Properties properties, ConstructSectionEntities entitiesConstructor)
        {
            FeatureContext context = CreateFeatureContext(solid, properties);

            ConstructDefaultEntities(context, properties);
            // By this point the callback can use RightEntityId and FrontEntityId, because
            // ConstructDefaultEntities has filled them in.
            entitiesConstructor(context);

            return context.Feature;
        }

        /// <summary>
        /// Neither removes existing entities nor adds default ones, so the callback works on the
        /// section as stored, and RightEntityId and FrontEntityId stay 0.
        /// </summary>
        public static ProFeature UpdateSketchesCurveExternal(ProFeature sketchfeature, ConstructSectionEntities entitiesConstructor)
        {
            FeatureContext context = new()
            {
                Solid = sketchfeature.Owner,
                Feature = sketchfeature,
                RootElement = sketchfeature.ElemtreeExtract(),
            };
            // Unlike CreateFeatureContext, this leaves the section's Epsilon as extracted.
            context.Section = ExtractSection(context.RootElement);

            entitiesConstructor(context);

            return context.Feature;
        }

        private static void SetSectionValueToSkipAddingConstraints(this ProSection section)
        {
            //The minimal value to skip adding constraints is 1e-9, it's a magic number

            section.Epsilon = 1e-9;
        }

        /// <summary>
        /// The two flags are passed down: one adds radius dimensions to arcs, the other redefines
        /// with DO_NOT_DISPLAY.
        /// </summary>
        public static ProFeature CreateSketchedCurve(ProModel solid, List<CurveSegment> curve, Properties properties, bool addArkRadiusDimensions = false, bool notDisplayRegeneration = false)
        {
            FeatureContext context = CreateFeatureContext(solid, properties);
            // This must follow CreateFeatureContext, which sets Epsilon from the model's geometry
            // epsilon and would otherwise replace this value.
            context.Section.SetSectionValueToSkipAddingConstraints();

            // The axes must exist before the curve is added, because the curve's dimensions refer
            // to their entity ids.
            ConstructDefaultEntities(context, properties, notDisplayRegeneration: notDisplayRegeneration);
            ConstructCurveEntities2(context, curve, addArkRadiusDimensions: addArkRadiusDimensions, notDisplayRegeneration: notDisplayRegeneration);

            return context.Feature;
        }      
        
        /// <summary>
        /// Clears constraints, dimensions and entities, then rebuilds the projected axes from the
        /// feature's properties before the curve, so the new dimensions refer to the new axis ids.
        /// </summary>
        public static void RedefineSketchedCurve(ProModel solid, ProFeature feature, List<CurveSegment> curve, bool addArkRadiusDimensions = false)
        {
            FeatureContext context = CreateFeatureContext(solid, feature);         
            context.Section.SetSectionValueToSkipAddingConstraints();

            RemoveEntities(context.Section);
            ConstructDefaultEntities(context, ExtractProperties(feature));
            ConstructCurveEntities2(context, curve, addArkRadiusDimensions: addArkRadiusDimensions);
        }

        /// <summary>
        /// Each inner list is chained and closed on its own, but solving is deferred so the whole
        /// section is solved and redefined once at the end.
        /// </summary>
        public static ProFeature CreateSketchedCurveEx(ProModel solid, List<List<CurveSegment>> curves, Properties properties)
        {
            FeatureContext context = CreateFeatureContext(solid, properties);
            context.Section.SetSectionValueToSkipAddingConstraints();

            // Passes autodim false, so only the explicit dimensions from ConstructCurveEntities2
            // are added.
            ConstructDefaultEntities(context, properties, false);
            foreach (List<CurveSegment> curve in curves)
            {
                ConstructCurveEntities2(context, curve, autoSolve: false);
            }

            // SolveRigid is run with intent manager mode off, the same pattern
            // ConstructCurveEntities2 uses when autoSolve is true.
            context.Section.IntentManagerMode = false;
            context.Section.SolveRigid();
            context.Section.IntentManagerMode = true;
            context.Feature.Redefine(context.RootElement, ProFeature.CreateOptions.DO_NOT_DISPLAY);

            return context.Feature;
        }

        /// <summary>
        /// Like RedefineSketchedCurve, but it takes the properties from the caller and does not
        /// apply the 1e-9 epsilon override.
        /// </summary>
        public static void UpdateSketchedCurve(ProFeature sketchfeature, List<CurveSegment> curve, Properties properties)
        {
            FeatureContext context = new()
            {
                Solid = sketchfeature.Owner,
                Feature = sketchfeature,
                RootElement = sketchfeature.ElemtreeExtract()
            };
            context.Section = ExtractSection(context.RootElement);

            // The old entities go first, so the new axis ids are not mixed with stale entities and
            // dimensions.
            RemoveEntities(context.Section);
            ConstructDefaultEntities(context, properties);
            ConstructCurveEntities2(context, curve);
        }

        /// <summary>
        /// Returns null for any feature that is not a sketched curve; otherwise it gives the same
        /// section as ExtractSection.
        /// </summary>
        public static ProSection GetSection(ProFeature sketchedCurveFeature)
        {
            if (sketchedCurveFeature.FeatureType != (int)ProFeatureType.FEATTYPE_SKETCHED_CURVE)
            {
                return null;
            }

            ProElement rootElement = sketchedCurveFeature.ElemtreeExtract();
            ProElement sectionElement = rootElement.GetChildById(ProElementId.PRO_E_STD_SECTION, ProElementId.PRO_E_SKETCHER);

            return new(sectionElement.SpecialValue.Handle);
        }

        /// <summary>
        /// Removes constraints, then dimensions, then entities, so the items that refer to entities
        /// are gone before the entities themselves; intent manager mode is off throughout and is
        /// turned back on at the end.
        /// </summary>
        private static void RemoveEntities(ProSection section)
        {
            section.IntentManagerMode = false;

            foreach (int constraint in section.GetConstraintsList())
            {
                ProSectionConstraint.Delete(section, constraint);
            }

            foreach (ProSectionDimension dimension in ProSectionDimension.GetSectionDimensions(section))
            {
                dimension.Delete();
            }

            foreach (int entity in section.GetEntitiesList())
            {
                section.RemoveEntity(entity);
            }

            section.IntentManagerMode = true;
        }

        /// <summary>
        /// The feature is created incomplete here, and the sections filled later are what
        /// ConstructDefaultEntities and ConstructCurveEntities2 redefine it with.
        /// </summary>
        private static FeatureContext CreateFeatureContext(ProModel solid, Properties properties)
        {
            ProFeature feature = InitialCreateFeature(solid, properties);

            return CreateFeatureContext(solid, feature);
        }

        private static FeatureContext CreateFeatureContext(ProModel solid, ProFeature feature)
        {
            ProElement rootElement = feature.ElemtreeExtract();
            ProSection section = ExtractSection(rootElement);
            // Callers that need the 1e-9 value set it after this call.
            section.Epsilon = GeometryTransformService.GetGeometryEpsilon(solid);
            return new FeatureContext { Solid = solid, Feature = feature, RootElement = rootElement, Section = section };
        }

        /// <summary>
        /// Builds the element tree for a sketched curve feature. The leading number is each
        /// element's depth, so the calls read as an indented tree under the root. The sketch plane
        /// and the orient reference are given as plane names with id 0 on the solid.
        /// </summary>
        private static ProFeature InitialCreateFeature(ProModel solid, Properties properties)
        {
            ProFeatureTreeFactory factory = new();
            factory.AppendCompound(0, ProElementId.PRO_E_FEATURE_TREE);

            factory.AppendInteger(1, ProElementId.PRO_E_FEATURE_TYPE, (int)ProFeatureType.FEATTYPE_SKETCHED_CURVE);
            factory.AppendInteger(1, ProElementId.PRO_E_CURVE_TYPE, (int)ProCurveType.CURVE_TYPE_SKETCHED);
            factory.AppendWideString(1, ProElementId.PRO_E_STD_FEATURE_NAME, properties.Name);

            factory.AppendCompound(1, ProElementId.PRO_E_STD_SECTION);

            factory.AppendInteger(2, ProElementId.PRO_E_STD_SEC_METHOD, (int)ProSectionMethod.PRO_SEC_TYPE_DEFINE);
            factory.AppendCompound(2, ProElementId.PRO_E_SEC_USE_SKETCH);
            factory.AppendCompound(2, ProElementId.PRO_E_STD_SEC_SELECT);

            factory.AppendCompound(3, ProElementId.PRO_E_STD_CURVE_COLLECTION_APPL);
            factory.AppendCompound(3, ProElementId.PRO_E_SURF_CHAIN_CMPND);
            factory.AppendInteger(4, ProElementId.PRO_E_SURF_CHAIN_METHOD, (int)ProSurfChainMethodType.PRO_SURF_CHAIN_REF_BOTH);
            factory.AppendCompound(4, ProElementId.PRO_E_SURF_CHAIN_REF_SURFS);
            factory.AppendCompound(5, ProElementId.PRO_E_SURF_CHAIN_REF_SURFS);
            factory.AppendCompound(6, ProElementId.PRO_E_SURF_CHAIN_REF);
            factory.AppendCompound(3, ProElementId.PRO_E_STD_SEC_BLN_VERTS);

            factory.AppendCompound(2, ProElementId.PRO_E_STD_SEC_SETUP_PLANE);
            // The view and orient directions are written as the enum's integer values, which
            // ExtractProperties casts back.
            factory.AppendSelection(3, ProElementId.PRO_E_STD_SEC_PLANE, new ReferenceDescriptor(properties.PlacementPlaneName, 0, ProType.PRO_SURFACE, solid));
            factory.AppendInteger(3, ProElementId.PRO_E_STD_SEC_PLANE_VIEW_DIR, (int)properties.PlaneViewDirection);
            factory.AppendInteger(3, ProElementId.PRO_E_STD_SEC_PLANE_ORIENT_DIR, (int)properties.PlaneOrientDirection);
            factory.AppendSelection(3, ProElementId.PRO_E_STD_SEC_PLANE_ORIENT_REF, new ReferenceDescriptor(properties.OrientPlaneName, 0, ProType.PRO_SURFACE, solid));

            factory.AppendCompound(2, ProElementId.PRO_E_SKETCHER);

            factory.AppendCompound(1, ProElementId.PRO_E_ATTRIBUTES);
            factory.AppendInteger(2, ProElementId.PRO_E_DTMCRV_DISPLAY_HATCH, 2);
            factory.AppendDouble(2, ProElementId.PRO_E_DTMCRV_HATCH_DENSITY, 2);
            factory.AppendInteger(2, ProElementId.PRO_E_SKFEAT_HATCH_ANGLE, 2);

            ProElement element = factory.Root();

            // INCOMPLETE_FEAT lets the empty sketcher element be filled afterward; the feature is
            // completed by a later Redefine.
            return new ProFeature(solid, element, ProFeature.CreateOptions.INCOMPLETE_FEAT);
        }

        /// <summary>
        /// Wraps the native handle held by the sketcher element under the standard section element
        /// as a ProSection.
        /// </summary>
        public static ProSection ExtractSection(ProElement rootElement)
        {
            ProElement sectionElement = rootElement.GetChildById(ProElementId.PRO_E_STD_SECTION, ProElementId.PRO_E_SKETCHER);

            return new(sectionElement.SpecialValue.Handle);
        }

        /// <summary>
        /// autodim false skips AutoDimension, which CreateSketchedCurveEx uses. The feature is
        /// always redefined at the end, so the projected axes are part of the model before curve
        /// entities are added.
        /// </summary>
        private static void ConstructDefaultEntities(FeatureContext context, Properties properties, bool autodim = true, bool notDisplayRegeneration = false)
        {
            // The plane lookups run with intent manager mode off, and the projections below run
            // with it on.
            context.Section.IntentManagerMode = false;

            ProSelection rightPlaneSelection = new(context.Solid.GetModelItemByName(ProType.PRO_SURFACE, properties.OrientPlaneName));
            ProSelection frontPlaneSelection = new(context.Solid.GetModelItemByName(ProType.PRO_SURFACE, properties.FrontPlaneName));

            context.Section.IntentManagerMode = true;

            // The front plane is projected first; the returned ids are what every later axis
            // dimension and RightEntityId/FrontEntityId refer to.
            context.FrontEntityId = context.Section.CreateEntityFromProjection(frontPlaneSelection);
            context.RightEntityId = context.Section.CreateEntityFromProjection(rightPlaneSelection);
            // Adds a coordinate system entity at the section origin (0, 0).
            context.Section.AddEntity(new ProEntity2dCSys(0, 0));
            if (autodim)
            {
                context.Section.AutoDimension();
            }
            context.Feature.Redefine(context.RootElement, notDisplayRegeneration ? ProFeature.CreateOptions.DO_NOT_DISPLAY : ProFeature.CreateOptions.NO_OPTS);
        }

        /// <summary>
        /// Adds every segment and writes its section entity id back into that CurveSegment, so the
        /// caller's list is changed. Center lines are added but neither dimensioned nor chained.
        /// With autoSolve false, nothing is solved or redefined here, and the caller has to do it.
        /// </summary>
        public static void ConstructCurveEntities2(FeatureContext context, List<CurveSegment> curve, bool autoSolve = true, bool addArkRadiusDimensions = false, bool notDisplayRegeneration = false)
        {
            context.Section.IntentManagerMode = false;

            foreach(var element in curve)
            {           
                // Each EntityId must be stored before dimensioning and constraining, which both
                // address entities by these ids.
                element.EntityId = context.Section.AddEntity(element.Entity);
            }

            var workCurve = curve.Where(c => c.Entity.GetEntityType() != ProEntity2D.EntityType.CENTER_LINE).ToList();

            foreach (var element in workCurve)
            {
                var entityType = element.Entity.GetEntityType();
                var ends = element.Entity.GetStartEndPoints();            

                // The midpoint only places the dimension: for ends (0,0) and (4,2) it is (2,1), so
                // the X dimension sits at (2,0) and the Y dimension at (0,1). If either end is
                // missing, (0,0) is used.
                Point2D? middlePoint;
                if (ends.Item1 != null && ends.Item2 != null)
                    middlePoint = new(((ends.Item1.X + ends.Item2.X) / 2), ((ends.Item1.Y + ends.Item2.Y) / 2));
                else
                    middlePoint = new(0, 0);

                // The dimensioned point is the segment's entry point: START, or END when the
                // segment is backward.
                DimensionPointToAxes(context, element.EntityId, element.Backward ? ProSection.SectionPointType.END : ProSection.SectionPointType.START, middlePoint);

                if (addArkRadiusDimensions && entityType == ProEntity2D.EntityType.ARC)
                    DimensionArcRadius(context, element.EntityId);
            }

            // Constraints are created with intent manager mode on, unlike the entities and
            // dimensions above.
            context.Section.IntentManagerMode = true;

            int length = workCurve.Count;
            for (int i = 0; i < length; i++)
            {
                var current = workCurve[i];
                // The modulo closes the chain: with 3 segments, i = 2 pairs the last segment with
                // index 0. A single segment is tied to itself, and an empty list skips the loop.
                var next = workCurve[(i + 1) % length];
                ConstraintSamePoints(context, current.EntityId, current.Backward ? ProSection.SectionPointType.START : ProSection.SectionPointType.END,
                    next.EntityId, next.Backward ? ProSection.SectionPointType.END : ProSection.SectionPointType.START);
            }

            // Solving and redefining here commits the dimensions and constraints to the feature.
            if (autoSolve)
            {
                context.Section.IntentManagerMode = false;
                context.Section.SolveRigid();
                context.Section.IntentManagerMode = true;
                context.Feature.Redefine(context.RootElement, notDisplayRegeneration ? ProFeature.CreateOptions.DO_NOT_DISPLAY : ProFeature.CreateOptions.NO_OPTS);
            }
        }

        /// <summary>
        /// Adds two line-to-point dimensions from the projected orient and front entities to one
        /// point of the entity, placing them on the X and Y axes at the given middle point's
        /// coordinates.
        /// </summary>
        public static void DimensionPointToAxes(FeatureContext context, int entityId, ProSection.SectionPointType type, Point2D segmentMiddlePoint)
        {
            _ = new ProSectionDimension(context.Section, [context.RightEntityId, entityId], [ProSection.SectionPointType.WHOLE, type], ProSectionDimension.DimensionType.LINE_POINT, new Point2D(segmentMiddlePoint.X, 0));
            _ = new ProSectionDimension(context.Section, [context.FrontEntityId, entityId], [ProSection.SectionPointType.WHOLE, type], ProSectionDimension.DimensionType.LINE_POINT, new Point2D(0, segmentMiddlePoint.Y));
        }

        /// <summary>
        /// Adds a radius dimension on the whole entity, placed at the origin.
        /// </summary>
        public static void DimensionArcRadius(FeatureContext context, int entityId)
        {
            _ = new ProSectionDimension(context.Section, [entityId], [ProSection.SectionPointType.WHOLE], ProSectionDimension.DimensionType.DIM_RAD, new Point2D(0, 0));
        }

        /// <summary>
        /// Returns false if either point cannot be selected or the constraint is not created; the
        /// callers in this class ignore the result.
        /// </summary>
        public static bool ConstraintSamePoints(FeatureContext context, int id0, ProSection.SectionPointType type0, int id1, ProSection.SectionPointType type1)
        {
            ProSelection selection0 = context.Section.EntitySelectedGet(id0, type0);
            ProSelection selection1 = context.Section.EntitySelectedGet(id1, type1);
            return selection0 != null && selection1 != null && ProSectionConstraint.CreateNew(context.Section, selection0, selection1, ProSectionConstraint.ProConstraintType.SAME_POINT) != null;
        }

        /// <summary>
        /// A simpler path that adds no projected axes, explicit dimensions or same-point
        /// constraints, and lets AutoDimension dimension the raw entities. EntityId is still
        /// written back into each segment.
        /// </summary>
        public static ProFeature CreateSketchedCurveAutoDimension(ProModel model, List<CurveSegment> curve, Properties properties)
        {
            ProFeature result = InitialCreateFeature(model, properties);
            ProElement rootElement = result.ElemtreeExtract();
            ProSection section = ExtractSection(rootElement);
            section.Epsilon = GeometryTransformService.GetGeometryEpsilon(model);

            section.IntentManagerMode = false;

            foreach (CurveSegment element in curve)
            {
                element.EntityId = section.AddEntity(element.Entity);
            }

            // AutoDimension runs while intent manager mode is still off; it is turned back on only
            // before the redefine.
            section.AutoDimension();

            section.IntentManagerMode = true;
            result.Redefine(rootElement, ProFeature.CreateOptions.NO_OPTS);

            return result;
        }

        /// <summary>
        /// FrontPlaneName is not stored in the feature, so it is set to the default front plane
        /// name.
        /// </summary>
        public static Properties ExtractProperties(ProFeature sketchedCurveFeature)
        {
            // Returns null for features that are not sketched curves, before reading any elements.
            if (sketchedCurveFeature.FeatureType != (int)ProFeatureType.FEATTYPE_SKETCHED_CURVE)
            {
                return null;
            }

            ProElement rootElement = sketchedCurveFeature.ElemtreeExtract();
            ProElement sketchsetupPlaneElement = rootElement.GetChildById(ProElementId.PRO_E_STD_SECTION, ProElementId.PRO_E_STD_SEC_SETUP_PLANE);
            // Plane names come from the stored references' model item names, so the feature must
            // hold valid plane references here.
            ReferenceDescriptor placementPlane = new ReferenceDescriptor(sketchsetupPlaneElement.GetChildById(ProElementId.PRO_E_STD_SEC_PLANE).ReferenceValue.ToSelection());
            ReferenceDescriptor orientPlane = new ReferenceDescriptor(sketchsetupPlaneElement.GetChildById(ProElementId.PRO_E_STD_SEC_PLANE_ORIENT_REF).ReferenceValue.ToSelection());

            // The section is needed only for its Location.
            ProSection section = GetSection(sketchedCurveFeature);
            ProElement sectionSetupElement = rootElement.GetChildById(ProElementId.PRO_E_STD_SECTION);

            ProElement orientPlaneElement = sectionSetupElement.GetChildById(ProElementId.PRO_E_STD_SEC_SETUP_PLANE, ProElementId.PRO_E_STD_SEC_PLANE_ORIENT_DIR);
            ProElement viewPlaneElement = sectionSetupElement.GetChildById(ProElementId.PRO_E_STD_SEC_SETUP_PLANE, ProElementId.PRO_E_STD_SEC_PLANE_VIEW_DIR);

            // The direction integers are cast back to the enums, matching the way
            // InitialCreateFeature wrote them.
            return new Properties
            {
                Name = rootElement.GetChildById(ProElementId.PRO_E_STD_FEATURE_NAME).WideStringValue,
                Location = section.Location,
                PlacementPlaneName = placementPlane.Name,
                OrientPlaneName = orientPlane.Name,
                FrontPlaneName = DefaultFront,
                PlaneOrientDirection = (ProSecOrientDirType)orientPlaneElement.IntegerValue,
                PlaneViewDirection = (ProSecViewDirType)viewPlaneElement.IntegerValue
            };
        }
    }
}
