/*
 * Holds development routines that drive the Creo host wrapper from managed code. Action runs only
 * the 3D model upload; the other methods read the current model, its unit system, features,
 * sections, dimensions and constraints, or build 2D lines, arcs, ellipses and splines. Several
 * methods are constructor callbacks handed to SketchedCurveFactory, which supplies a
 * FeatureContext holding the new feature, its section and its root element. Those callbacks follow
 * one order: switch IntentManagerMode off, add entities, solve with the mode off, switch it back
 * on, then call Redefine so the edited section reaches the feature.
 */
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using ProFeatureClass = CreoApp.CreoHost.ProFeature;

namespace CreoApp.CreoHost
{
    /// <summary>
    /// Holds no state: each routine that needs a model or section either receives it as an argument
    /// or fetches it from the live Creo session when called.
    /// </summary>
    class DevelopmentTesting
    {
        /// <summary>
        /// Native entry point in the host library, called with the C calling convention; it
        /// receives only the raw handle of the solid.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProSolidWrapper_ToleranceTest", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiSolidWrapperToleranceTest(IntPtr solid);

        /// <summary>
        /// Native routine that takes the solid handle first and the section handle second;
        /// ConstructRigid is its caller here.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProSectionWrapper_CreateSectionDev", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiCreateSectionDev(IntPtr solid, IntPtr section);

        /// <summary>
        /// Runs only the upload test; to try another routine, call it from here instead.
        /// </summary>
        public static void Action()
        {
            TestUpload3dModel();
        }

        protected static void TestUpload3dModel()
        {
            // A fresh uploader is built on each call, and it composes its own services inside
            // UploadActive3dModel instead of receiving them.
            ModelUploader modelUploader = new ModelUploader();
            modelUploader.UploadActive3dModel();
        }


        protected static void ExploreUnitSystem()
        {
            // Walks from the current model to its unit system, then asks that system for its unit
            // of the LENGTH type.
            ProModel model = ProModel.GetCurrent();
            ProUnitSystem unitSystem = ProUnitSystem.GetModelUnitSystem(model);
            ProUnit lengthUnit = unitSystem.GetUnit(ProUnitSystem.ProUnitType.LENGTH);
        }
        /// <summary>
        /// Renames every component feature to the value of its MelnotroMCAD_Component property.
        /// </summary>
        protected static void SetComponentFeatureName()
        {
            ProModel model = ProModel.GetCurrent();
            AssemblyInspector assemblyInspector = new AssemblyInspector(model.AsSolid());
            // Keeps only features whose type equals the component feature code; every other
            // feature type is skipped.
            List<ProFeature> components = assemblyInspector.GetFeatures().Where(f => f.FeatureType == (int)ProFeatureType.PRO_FEAT_COMPONENT).ToList();
            foreach(var component in components)
            {
                // Reads the custom string property of each component; the old name and
                // NameCanChange are read before the new name is assigned.
                string refdes = DocumentProperties.GetStringProperty(component, "MelnotroMCAD_Component");
                string modelItemName = component.ModelItemName;
                var c= component.NameCanChange;
                component.ModelItemName = refdes;
            }
        }

        protected static void CreateRigidSketchWithArcs()
        {
            ProModel model = ProModel.GetCurrent();
            ProSolid solid = model.AsSolid();
            // Eight points are chained by seven lines, each starting where the previous one ended:
            // p0, p01, p1, p11, p2, p21, p3 and then p4.
            Point2D p0 = new Point2D(1.685, 3.315);
            Point2D p01 = new Point2D(6.235, 3.315);
            Point2D p1 = new Point2D(6.235, 1.7);
            Point2D p11 = new Point2D(5.775, 1.7);
            Point2D p2 = new Point2D(4.55, 1.8);
            Point2D p21 = new Point2D(3.45, 1.7);
            Point2D p3 = new Point2D(1.65, 1.7);
            Point2D p4 = new Point2D(1.65, 1.7 + 1.53);

            ProEntityLine2D l0 = new ProEntityLine2D()
            {
                Point0 = p0,
                Point1 = p01
            };
            ProEntityLine2D l1 = new ProEntityLine2D()
            {
                Point0 = p01,
                Point1 = p1
            };
            ProEntityLine2D l11 = new ProEntityLine2D()
            {
                Point0 = p1,
                Point1 = p11
            };
            ProEntityLine2D l2 = new ProEntityLine2D()
            {
                Point0 = p11,
                Point1 = p2
            };
            ProEntityLine2D l21 = new ProEntityLine2D()
            {
                Point0 = p2,
                Point1 = p21
            };
            ProEntityLine2D l3 = new ProEntityLine2D()
            {
                Point0 = p21,
                Point1 = p3
            };
            ProEntityLine2D l4 = new ProEntityLine2D()
            {
                Point0 = p3,
                Point1 = p4
            };
            // The arc is defined by its center, radius and start and end angles, not by end
            // points.
            ProEntityArc2D l5 = new ProEntityArc2D()
            {
                Center = new Point2D(1.7, 3.2299),
                Radius = 0.1207,
                StartAngle = 2.356,
                EndAngle = 3.14159
            };
        }

        protected static void CreateRigidSketchSection()
        {
            ProSolid solid = ProModel.GetCurrent().AsSolid();
            // Four corners are joined in the order p0, p1, p2, p3 and back to p0, so the last line
            // closes the loop.
            Point2D p0 = new Point2D(1, 1);
            Point2D p1 = new Point2D(1.05, 10);
            Point2D p2 = new Point2D(10.05, 10);
            Point2D p3 = new Point2D(10, 1);
            ProEntityLine2D l0 = new ProEntityLine2D()
            {
                Point0 = p0,
                Point1 = p1
            };
            ProEntityLine2D l1 = new ProEntityLine2D()
            {
                Point0 = p1,
                Point1 = p2
            };
            ProEntityLine2D l2 = new ProEntityLine2D()
            {
                Point0 = p2,
                Point1 = p3
            };
            ProEntityLine2D l3 = new ProEntityLine2D()
            {
                Point0 = p3,
                Point1 = p0
            };
        }

        protected static void ConstructRigid(ProSolid model, ProSection section)
        {
            // Only the two handles are passed to native code, and the native side works on the
            // section.
            ProEntityEllipse2D ellipse = new ProEntityEllipse2D(new Point2D(1, 1), 3, 2);
            ApiCreateSectionDev(model.Handle, section.Handle);
        }

        protected static void CreateEllipseSection()
        {
            ProSection section = ProSection.ActiveSection;
            // Returns at once when there is no active section, so nothing below runs against a
            // null section.
            if (section == null)
            {
                return;
            }
            bool intentMode = section.IntentManagerMode;
            List<int> entityIds = section.GetEntitiesList();
            // Each entity id is turned into an entity object with one call per id; the constraint
            // and dimension id lists are read next to it.
            List<ProEntity2D> entities = entityIds.Select(id => section.GetEntity(id)).ToList();
            List<int> constraints = section.GetConstraintsList();
            List<int> dimensions = section.GetDimensionsList();
            // Builds a 100-unit line along +X and one along +Y, both from the origin, plus a
            // coordinate system entity at (30, 50).
            ProEntityLine2D xline = new ProEntityLine2D(0, 0, 100, 0);
            ProEntityLine2D yline = new ProEntityLine2D(0, 0, 0, 100);
            ProEntity2dCSys csys = new ProEntity2dCSys(30, 50);
            section.AddEntity(xline);
            section.AddEntity(yline);
            section.AddEntity(csys);
            // Runs after the three additions, so the automatic dimensioning covers the new
            // entities.
            section.AutoDimension();
        }

        protected static void CreateEllipseSketch()
        {
            ProSolid solid = ProModel.GetCurrent().AsSolid();
            var solidInspector = new AssemblyInspector(solid);
            var features = solidInspector.GetFeatures().ToList();
            // Only the first curve feature is used; when there is none, the else branch creates a
            // new curve.
            var firstFeature = features.FirstOrDefault(f => f.FeatureType == (int)ProFeatureType.PRO_FEAT_CURVE);
            if (firstFeature != null)
            {
                ProSection section = SketchedCurveFactory.GetSection(firstFeature);
                double[] wc = section.Location;
                List<int> entityIds = section.GetEntitiesList();
                // Construction and projection flags are read per entity id, so both lists are
                // index-aligned with entityIds.
                List<bool> ecstr = entityIds.Select(i => section.EntityIsConstruction(i)).ToList();
                List<bool> eproj = entityIds.Select(i => section.EntityIsProjection(i)).ToList();

                SectionData sd = new SectionData(section);
            }
            else
            {
                // Creates a new sketched curve from the "Ellipse" default properties, with
                // EllipseConstructor2 filling its section during creation, and then reads that
                // feature's section.
                ProSection section = SketchedCurveFactory.GetSection(
                        SketchedCurveFactory.CreateSketchesCurveExternal(
                        solid,
                        SketchedCurveFactory.DefaultProperties("Ellipse"),
                        EllipseConstructor2));
                SectionData sd = new SectionData(section);
                double[] wl = section.Location;
            }


        }

        /// <summary>
        /// Callback variant that adds a single ellipse centered at (4, 7) with radii 20 and 5.
        /// </summary>
        protected static void EllipseConstructor3(SketchedCurveFactory.FeatureContext context)
        {
            // At this stage, an empty section is available
            context.Section.IntentManagerMode = false;

            // Construct a new curve.
            var ellipse2D = new ProEntityEllipse2D(new Point2D(4, 7), 20, 5);

            // Add the new curve.
            context.Section.AddEntity(ellipse2D);

            // Turning the mode on and then straight off again brackets the Solve below, so Solve
            // runs with the intent manager off and the section is left with it on.
            context.Section.IntentManagerMode = true;
        
            context.Section.IntentManagerMode = false;
            context.Section.Solve();
            context.Section.IntentManagerMode = true;

            // At feature creation the section is empty.
            // So at the later section editings you need to update the section.
            // ProFeature.Redefine - for the redefined feature 
            // ProFeature.Resume - for the suppressed feature 
            context.Feature.Redefine(context.RootElement, ProFeature.CreateOptions.NO_OPTS);
        }

        protected static void EllipseConstructor2(SketchedCurveFactory.FeatureContext context)
        {
            // The intent manager stays off while the lines are added.
            context.Section.IntentManagerMode = false;

            ProEntityLine2D rrline = new ProEntityLine2D(0, 0, 100, 0);

            ProEntityLine2D front = new ProEntityLine2D(0, 0, 0, 100);

            ProEntityCLine2D cline = new ProEntityCLine2D(0, 0, 100, 60);
            ProEntityCLine2D rcline = new ProEntityCLine2D(0, 0, -60, 100);

            // Adds the horizontal and vertical 100-unit lines; l0 then holds the section's entity
            // ids after these additions.
            context.Section.AddEntity(rrline);
            context.Section.AddEntity(front);

            var l0 = context.Section.GetEntitiesList();
            context.Section.IntentManagerMode = true;


            // Re-reads ids, entities and construction flags inside a second off/on bracket, which
            // keeps the three lists index-aligned.
            context.Section.IntentManagerMode = false;
            var entityIds = context.Section.GetEntitiesList();
            var entities = entityIds.Select(i => context.Section.GetEntity(i)).ToList();

            var construction = entityIds.Select(i => context.Section.EntityIsConstruction(i)).ToList();

            context.Section.IntentManagerMode = true;
            // Solve runs with the mode off, and the mode is restored before Redefine pushes the
            // section into the feature.
            context.Section.IntentManagerMode = false;
            context.Section.Solve();
            context.Section.IntentManagerMode = true;

            context.Feature.Redefine(context.RootElement, ProFeature.CreateOptions.NO_OPTS);
        }

        protected static void EllipseConstructor(SketchedCurveFactory.FeatureContext context)
        {
            context.Section.IntentManagerMode = false;

            Point2D p00 = new Point2D(1, 2);
            Point2D p10 = new Point2D(6, 2);
            Point2D p01 = new Point2D(1, 5);
            Point2D p11 = new Point2D(-3, -1);
            Point2D p02 = new Point2D(5, 5);

            Point2D pc = new Point2D(2.5, 0);
            Point2D pc2 = new Point2D(-0.5, 4);

            // The line runs 5 units along X from (1, 2) to (6, 2), and fline runs 3 units up from
            // (1, 2) to (1, 5); the ellipse is centered on that same point (1, 2) with radii 5 and
            // 2.5.
            ProEntityLine2D line = new ProEntityLine2D(p00.X, p00.Y, p10.X, p10.Y);
            ProEntityLine2D fline = new ProEntityLine2D(p00.X, p00.Y, p01.X, p01.Y);
            ProEntityEllipse2D ellipse = new ProEntityEllipse2D(p00, 5, 2.5);

            // AddEntity returns the new entity id, and the dimensions below use these ids as
            // references.
            int lid = context.Section.AddEntity(line);
            int flid = context.Section.AddEntity(fline);
            int eid = context.Section.AddEntity(ellipse);


            // Each dimension pairs reference entities with matching point types: the angle between
            // RightEntityId and the line, the distances from RightEntityId and from FrontEntityId
            // to the ellipse CENTER, then the two ellipse radii measured on the WHOLE ellipse.
            ProSectionDimension xdim = new ProSectionDimension(context.Section, new int[] { context.RightEntityId, lid }, new ProSection.SectionPointType[] { ProSection.SectionPointType.WHOLE, ProSection.SectionPointType.WHOLE }, ProSectionDimension.DimensionType.LINES_ANGLE, new Point2D(0, 0));
            ProSectionDimension xdist = new ProSectionDimension(context.Section, new int[] { context.RightEntityId, eid }, new ProSection.SectionPointType[] { ProSection.SectionPointType.WHOLE, ProSection.SectionPointType.CENTER }, ProSectionDimension.DimensionType.LINE_POINT, new Point2D(0, 0));
            ProSectionDimension ydist = new ProSectionDimension(context.Section, new int[] { context.FrontEntityId, eid }, new ProSection.SectionPointType[] { ProSection.SectionPointType.WHOLE, ProSection.SectionPointType.CENTER }, ProSectionDimension.DimensionType.LINE_POINT, new Point2D(0, 0));
            ProSectionDimension xrad = new ProSectionDimension(context.Section, new int[] { eid }, new ProSection.SectionPointType[] { ProSection.SectionPointType.WHOLE }, ProSectionDimension.DimensionType.ELLIPSE_X_RADIUS, new Point2D(0, 0));
            ProSectionDimension yrad = new ProSectionDimension(context.Section, new int[] { eid }, new ProSection.SectionPointType[] { ProSection.SectionPointType.WHOLE }, ProSectionDimension.DimensionType.ELLIPSE_Y_RADIUS, new Point2D(0, 0));


            context.Section.IntentManagerMode = true;
            // Constraint ids are read with the intent manager on, and each one is wrapped by
            // ProSectionConstraint.Create.
            var constr = context.Section.GetConstraintsList().ToArray();
            var cs = constr.Select(c => ProSectionConstraint.Create(context.Section, c)).ToArray();

            context.Section.IntentManagerMode = false;
            // SolveRigid runs inside an off/on bracket; after it, Redefine applies the section to
            // the feature.
            context.Section.SolveRigid();
            context.Section.IntentManagerMode = true;

            context.Feature.Redefine(context.RootElement, ProFeature.CreateOptions.NO_OPTS);
        }

        protected static void ConstructEllipse2(ProSection section)
        {
            // Builds two 100-unit lines from the origin along -Y and -X, then two short lines
            // spanning X from -5 to 5 and Y from -3 to 3.
            var retL0 = section.AddEntity(new ProEntityLine2D(0, 0, 0, -100));
            var retL1 = section.AddEntity(new ProEntityLine2D(0, 0, -100, 0));
            var retL2 = section.AddEntity(new ProEntityLine2D(-5, 0, 5, 0));
            var retL3 = section.AddEntity(new ProEntityLine2D(0, -3, 0, 3));

            // The short lines are marked as construction; their spans of 10 and 6 match twice the
            // radii 5 and 3 of the ellipse centered at the origin below.
            section.SetEntityConstruction(retL2, true);
            section.SetEntityConstruction(retL3, true);

            section.AddEntity(new ProEntityEllipse2D(new Point2D(0, 0), 5, 3));
        }

        protected static void ConstructEllipse(ProSection section)
        {
            // Uses the same two 100-unit reference lines from the origin as ConstructEllipse2,
            // followed by two free lines and an ellipse at fixed coordinates.
            var retL0 = section.AddEntity(new ProEntityLine2D(0, 0, 0, -100));
            var retL1 = section.AddEntity(new ProEntityLine2D(0, 0, -100, 0));

            section.AddEntity(new ProEntityLine2D(-32.03, 234.98, 165.35, -172.65));
            section.AddEntity(new ProEntityLine2D(94.39, 44.5999, 38.93, 17.73));

            section.AddEntity(new ProEntityEllipse2D(new Point2D(66.66, 31.162), 226.45, 30.81));
        }


        protected static void CreateSplineSketch()
        {
            ProModel crtMdl = ProModel.GetCurrent();
            // Returns without action when there is no current model or when AsSolid gives null.
            if (crtMdl == null) { return; }
            ProSolid solid = crtMdl.AsSolid();
            if (solid == null) { return; }

            Point2D coordPoint0 = new Point2D(-3, -2);
            Point2D coordPoint1 = new Point2D(-3.432, -0.468);
            Point2D coordPoint2 = new Point2D(-0.744, -0.439);
            Point2D coordPoint4 = new Point2D(0.7, 1.26);
            Point2D coordPoint5 = new Point2D(3, 2);

            Point2D coordPoint6 = new Point2D(3, -2);

            // The spline passes through five points, running from (-3, -2) to (3, 2).
            ProEntitySpline2D spline = new ProEntitySpline2D
            {
                TanType = ProEntitySpline2D.TangencyType.NONE,
                StartTangentAngle = 2.164,
                EndTangentAngle = 2.7599,
                Points = new Point2D[] { coordPoint0, coordPoint1, coordPoint2, coordPoint4, coordPoint5, },
            };

            List<CurveSegment> cs = new List<CurveSegment>();
            cs.Add(new CurveSegment { Entity = spline });
            // Two lines close the shape: (3, 2) down to (3, -2), then back to the spline's first
            // point (-3, -2), so the segment list forms a loop in its stored order.
            cs.Add(new CurveSegment { Entity = new ProEntityLine2D() { Point0 = coordPoint5, Point1 = coordPoint6 } });
            cs.Add(new CurveSegment { Entity = new ProEntityLine2D() { Point0 = coordPoint6, Point1 = coordPoint0 } });

            // Create a sketched curve with a 2D section 
            var props = SketchedCurveFactory.DefaultProperties("spline");
            // The segments are handed over in loop order together with the "spline" default
            // properties.
            SketchedCurveFactory.CreateSketchedCurve(solid, cs, props, false, false);

        }

        public static void TestSplines()
        {
            ProModel crtMdl = ProModel.GetCurrent();
            ProSolid solid = crtMdl.AsSolid();

            var solidInspector = new AssemblyInspector(solid);
            var features = solidInspector.GetFeatures().ToList();

            // Every feature's geometry is explored first, before the curve-specific steps below.
            foreach (var feature in features)
            {
                ExploreFeatureGeometry(feature);
            }

            // Only the first curve feature is examined further; without one the method ends here.
            var sketches = features.FirstOrDefault(f => f.FeatureType == (int)ProFeatureType.PRO_FEAT_CURVE);
            if (sketches == null)
            {
                return;
            }
            var numSection = sketches.NumSections;
            // Visits each section by index, from 0 to NumSections - 1, through GetSectionCopy.
            for (int i = 0; i < numSection; i++)
            {
                ProSection section = sketches.GetSectionCopy(i);
                ExploreSection(section);
            }

            SketchedCurveFactory.ExtractProperties(sketches);

            var curves = sketches.GetGeometryItems(ProType.PRO_CURVE);
            foreach (var curve in curves)
            {
                var data = curve.GeometryData;
                // Curve data is read only when the item's geometry type is really a curve.
                if (data.GeometryType == ProType.PRO_CURVE)
                {
                    var t = data.CurveData;
                    var ctype = t.EntityType;
                }
            }

            var edges = sketches.GetGeometryItems(ProType.PRO_EDGE);  
            foreach (var edge in edges)
            {
                var data = edge.GeometryData;
                var g_type = data.GeometryType;
            }
           
            var points = sketches.GetGeometryItems(ProType.PRO_POINT);
        }

        protected static void ExploreFeatureGeometry(ProFeatureClass feature)
        {
            // Each curve item is converted to a curve and then to NURBS; entries where the
            // conversion gives null are skipped, and B-spline data is read only for B_SPLINE
            // results.
            var curves = feature.GetGeometryItems(ProType.PRO_CURVE).ToList();
            var tcurves = curves.Select(ci => ci.ToCurve()).ToList();
            var ncurves = tcurves.Select(c => c.ToNURBS()).ToList();
            foreach (var curve in ncurves)
            {
                if (curve != null)
                { 
                    if (curve.EntityType == ProCurveData.ProEnttype.B_SPLINE)
                    {
                        var bspline = curve.BSplineData;
                    }
                }
            }

            var edges = feature.GetGeometryItems(ProType.PRO_EDGE).ToList();

            var points = feature.GetGeometryItems(ProType.PRO_POINT).ToList();
        }

        protected static void ExploreSection(ProSection section)
        {

            List<int> entityIds = section.GetEntitiesList();
            foreach(var eid in entityIds)
            {
                // Only projected entities have their reference fetched, converted with ToReference
                // and its model item read.
                if (section.EntityIsProjection(eid))
                {                    
                    var refInProj = section.EntityReferenceGet(eid);
                    refInProj.ToReference();
                    var mi = refInProj.ModelItem;
                }
            }



            // Entities and their construction and projection flags are gathered per id, in
            // entityIds order.
            List<ProEntity2D> entities = entityIds.Select(id => section.GetEntity(id)).ToList();
            List<bool> ecstr = entityIds.Select(i => section.EntityIsConstruction(i)).ToList();
            List<bool> eproj = entityIds.Select(i => section.EntityIsProjection(i)).ToList();

            List<int> dimIds = section.GetDimensionsList();
            // Dimensions are fetched from the section as objects; for each one, its type, value
            // and referenced entities are read.
            var dims = ProSectionDimension.GetSectionDimensions(section);
            foreach (var dim in dims)
            {
                var dimType = dim.DimType;
                var dimValue = dim.DimensionValue;
                var dimEntities = dim.References;
            }

            List<int> constraintIds = section.GetConstraintsList();
            // Each constraint id becomes a ProSectionConstraint bound to this section.
            List<ProSectionConstraint> constraints = constraintIds.Select(i => ProSectionConstraint.Create(section, i)).ToArray().ToList();
        }

        protected static void TestCreateSimpleExtrude()
        {
        }

        protected static void TestTolerance()
        {
            // Passes the current model's raw handle to the native tolerance routine.
            ApiSolidWrapperToleranceTest(ProModel.GetCurrent().Handle);
        }

        protected static void TestProParameter()
        {
            ProParameter.Test();
        }
        protected static void TestExtrudeFeatures()
        {
            var features = new AssemblyInspector(ProModel.GetCurrent().AsSolid()).GetFeatures();
            foreach (var f in features)
            {
                // Parameters are extracted only for extrude features; every other type is passed
                // over.
                if (f.FeatureType == (int)ProFeatureType.PRO_FEAT_EXTRUDE)
                {
                    var paramData = ExtrudeFactory.ExtractParameters(f);
                }
            }
        }

        protected static void TestCurrentModelVsActiveModel()
        {
            // Reads the model from two sources, ProModel.GetCurrent and the current window,
            // together with the type of each, so the two can be compared.
            var model1 = ProModel.GetCurrent();
            var wind = ProWindow.CurrentGet();
            var model2 = wind.GetModel();
            var type1 = model1.ModelType;
            var type2 = model2.ModelType;
        }
    }
}
