/*
 * Static helpers that create, edit and delete NX modeling features (revolve, sheet-metal tab and
 * bend, extrude, divide face, datum CSYS) through NX builder objects. Most methods follow one
 * pattern: get a builder from a part, set its options, build a Section from sketch curves using
 * selection intent rules, commit inside a try, log any NXException, and destroy the builder in
 * finally. They return null or false when the commit fails. Tolerances are the constants below
 * multiplied by the part's GetMetricSystemFactor value, so each constant is expressed per unit of
 * that factor. The public CreateExtrude overloads chain through CreateBuilder, CreateSection and
 * CreateRules. CreateExtrude changes the session's work part, and that change remains after it
 * returns.
 */
using System;
using System.Globalization;
using System.Linq;

using Melnotro.Designer.Mcad.NXAddIn.NXCollaboration;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using static Melnotro.Designer.Mcad.NXAddIn.MechatronicAddIn;
using NXOpen;
using NXOpen.Features;
using NXOpen.Features.SheetMetal;
using NXOpen.GeometricUtilities;
using static NXOpen.ScRuleFactory;
using Features = NXOpen.Features;
using Contracts = Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mcad.NXAddIn.Design
{
    internal static class FeatureUtils
    {
        #region Feature tolerances
        private const double RevolveBuilderTolerance = 0.01;
        /// <summary>
        /// Divides the revolve tolerance to get the revolve section's chaining tolerance: with a
        /// factor of 1, 0.01 / 10 gives 0.001.
        /// </summary>
        private const double RatioDistToleranceToChainingTolerance = 10.0;
        private const double CreateSectionAngleTolerance = 0.5;
        /// <summary>
        /// Chaining tolerance for the extrude, bend and divide-face sections, scaled by the part
        /// factor.
        /// </summary>
        private const double DefaultChainingTolerance = 0.00095;
        private const double DefaultDistanceTolerance = 0.001;
        /// <summary>
        /// Used for both the extrude builder's and the extrude section's distance tolerance.
        /// </summary>
        private const double DefaultExtrudeTolerance = 0.00005;
        private const double DefaultDividefaceTolerance = 0.0001;
        #endregion

        /// <summary>
        /// Deletes feature
        /// </summary>
        /// <param name="feature">Feature</param>
        /// <param name="deletedChildren">
        /// Deleted features names in coma separated string
        /// </param>
        public static void DeleteFeature(Features.Feature feature, out string deletedChildren)
        {
            // Set before the null check so the out parameter is an empty string when no feature is
            // given.
            deletedChildren = "";
            if (feature != null)
            {
                Session nxSession = AssemblyManager.GetInstance().GetSession();
                // Clears objects left queued by earlier operations so the update below deletes
                // only what this call adds.
                nxSession.UpdateManager.ClearDeleteList();

                // This mark is picked up as NewestVisibleUndoMark below, so DoUpdate runs against
                // it and the delete appears as one undoable step named "Delete".
                nxSession.SetUndoMark(Session.MarkVisibility.Visible, "Delete");

                // Finds the first parent that is a sketch feature so the sketch is deleted along
                // with the feature; the result is null when there is no such parent.
                Features.Feature parentSketch = feature.GetParents().FirstOrDefault(s => s is SketchFeature) as Features.Feature;

                nxSession.UpdateManager.AddObjectsToDeleteList(new TaggedObject[] { feature, parentSketch });
                // Child names are read before DoUpdate runs, while the children still exist; a
                // null name becomes an empty entry, so children A, unnamed and B give "A,,B".
                deletedChildren = string.Join(",", feature.GetAllChildren().Select(c => c.GetFeatureName() ?? ""));

                Session.UndoMarkId markId = nxSession.NewestVisibleUndoMark;
                nxSession.UpdateManager.DoUpdate(markId);
            }
        }
        
        public static Features.Feature CreateRevolve(Sketch sketch, Axis axis)
        {
            // Uses the session's current work part, not the sketch's owning part, so the sketch
            // must belong to the work part.
            Part workPart = AssemblyManager.GetInstance().GetSession().Parts.Work;
            double factor = workPart.GetMetricSystemFactor();

            Features.Feature feature = null;
            Features.RevolveBuilder builder = workPart.Features.CreateRevolveBuilder(null);

            // The start and end formulas "0" and "360" make a full turn around the axis.
            builder.Limits.StartExtend.Value.SetFormula("0");
            builder.Limits.EndExtend.Value.SetFormula("360");
            builder.BooleanOperation.Type = BooleanOperation.BooleanType.Create;
            builder.BooleanOperation.SetTargetBodies(new Body[1] { null });
            // With a factor of 1 the tolerance is 0.01; the section created below derives its
            // tolerances from this value.
            builder.Tolerance = RevolveBuilderTolerance * factor;
            builder.ParentFeatureInternal = false;
            builder.SetStartLimitHelperPoint(new double[3] { 0.0, 0.0, 0.0 });
            builder.SetEndLimitHelperPoint(new double[3] { 0.0, 0.0, 0.0 });

            builder.Axis = axis;

            try
            {
                // The section gets chaining tolerance builder.Tolerance / 10, distance tolerance
                // builder.Tolerance, and an angle tolerance of 0.5.
                var section = workPart.Sections.CreateSection(
                    builder.Tolerance / RatioDistToleranceToChainingTolerance, builder.Tolerance, CreateSectionAngleTolerance);

                section.AllowSelfIntersection(false);
                section.SetAllowedEntityTypes(Section.AllowTypes.OnlyCurves);
                builder.Section = section;

                // Curves
                var sketchFeature = new[] { sketch.Feature as SketchFeature };
                // A curve feature rule selects all curves of the sketch feature as a whole, rather
                // than listing individual curves.
                var ruleCurveFeature = workPart.ScRuleFactory.CreateRuleCurveFeature(sketchFeature);
                section.AddToSection(
                        new SelectionIntentRule[] { ruleCurveFeature },
                        null,
                        null,
                        null,
                        new Point3d(0, 0, 0),
                        Section.Mode.Create,
                        false);

                // Feature
                feature = builder.CommitFeature();
            }
            catch (NXException exception)
            {
                ErrorHandlingService.LogError(
                    $"Can't create extrude for '{sketch.Name}'. " +
                    $"Message: {exception.Message}; ErrorCode: {exception.ErrorCode}",
                    exception,
                    Contracts.LogEntry.LogType.Error,
                    Contracts.LogEntry.Status.Error);
            }
            finally
            {
                // Runs on success and on failure, so the builder is released even when the commit
                // throws.
                builder.Destroy();
            }

            // Null when the commit threw an NXException.
            return feature;
        }

        public static Features.Feature CreateTab(Sketch sketch, double thickness)
        {
            // Works in the sketch's owning part, which need not be the work part.
            BasePart part = sketch.OwningPart;
            var builder = part.Features.SheetmetalManager.CreateTabFeatureBuilder(null);
            builder.SetApplicationContext(ApplicationContext.FormFeature);
            builder.ParentFeatureInternal = false;
            // Created with no arguments, so this section keeps its default tolerances, unlike the
            // extrude and bend sections.
            var section = part.Sections.CreateSection();
            var rule = part.ScRuleFactory.CreateRuleCurveFeature(new[] { sketch.Feature });
            section.AddToSection(new SelectionIntentRule[] { rule }, null, null, null, new Point3d(0, 0, 0), Section.Mode.Create, false);
            builder.Section = section;
            // The profile comes only from the section set above; no sketch is attached to the
            // builder.
            builder.Sketch = null;
            builder.Thickness.Value = thickness;
            // Centered thickness puts half of the thickness on each side of the sketch plane.
            builder.ThicknessSide = TabBuilder.ThicknessSideOptions.Centered;
            builder.IsSecondary = false;

            Features.Feature feature = null;

            try
            {
                feature = builder.CommitFeature();
            }
            catch (NXException exception)
            {
                ErrorHandlingService.Logger.Error($"Can't create extrude for '{sketch.Name}'. " +
                     $"Message: {exception.Message}; ErrorCode: {exception.ErrorCode}", exception);
            }
            finally
            {
                builder.Destroy();
            }

            return feature;
        }

        #region Extrude

        /// <summary>
        /// Wraps both values as non-null nullable doubles, so this overload always uses fixed
        /// distances and never the UntilEntity trim.
        /// </summary>
        public static Features.Feature CreateExtrude(
            Sketch sketch,
            Tuple<double, double> extrudeLimits,
            BooleanOperation.BooleanType booleanType = BooleanOperation.BooleanType.Create,
            Body[] targetBodies = null,
            FeatureOptions.BodyStyle bodyStyle = FeatureOptions.BodyStyle.Solid,
            Sense sense = Sense.Forward,
            bool logAsError = true)
        {
            return CreateExtrude(sketch, new Tuple<double?, double?>(extrudeLimits.Item1, extrudeLimits.Item2),
                booleanType, targetBodies, bodyStyle, sense, logAsError);
        }

        public static Features.Feature CreateExtrude(
            Sketch sketch,
            Tuple<double?, double?> extrudeLimits,
            BooleanOperation.BooleanType booleanType = BooleanOperation.BooleanType.Create,
            Body[] targetBodies = null,
            FeatureOptions.BodyStyle bodyStyle = FeatureOptions.BodyStyle.Solid,
            Sense sense = Sense.Forward,
            bool logAsError = true)
        {
            var workPart = sketch.OwningPart as Part;
            // Makes the sketch's part the session work part before building; the work part is not
            // restored afterwards.
            AssemblyManager.GetInstance().GetSession().Parts.SetWork(workPart);

            ExtrudeBuilder builder = CreateBuilder(sketch, extrudeLimits, booleanType, targetBodies, bodyStyle, sense, workPart);

            Features.Feature feature = null;

            try
            {
                feature = builder.CommitFeature();
            }
            catch (NXException exception)
            {
                var message = $"Can't create extrude for '{sketch.Name}'. " +
                     $"Message: {exception.Message}; ErrorCode: {exception.ErrorCode}";

                // Lets callers report an expected failure at info level instead of error level;
                // either way the method returns null.
                if (logAsError)
                {
                    ErrorHandlingService.Logger.Error(message, exception);
                }
                else
                {
                    ErrorHandlingService.Logger.Info(message, exception);
                }
            }
            finally
            {
                builder.Destroy();
            }

            return feature;
        }

        /// <summary>
        /// Returns an uncommitted builder; the caller owns it and must Destroy it, as CreateExtrude
        /// does in its finally block.
        /// </summary>
        private static ExtrudeBuilder CreateBuilder(
            Sketch sketch,
            Tuple<double?, double?> extrudeLimits,
            BooleanOperation.BooleanType booleanType,
            Body[] targetBodies,
            FeatureOptions.BodyStyle bodyStyle,
            Sense sense,
            Part workPart)
        {
            ExtrudeBuilder builder = workPart.Features.CreateExtrudeBuilder(null);
            builder.AllowSelfIntersectingSection(true);
            builder.BooleanOperation.Type = booleanType;
            builder.BooleanOperation.SetTargetBodies(targetBodies);

            // A null limit switches that side to the UntilEntity trim type instead of a distance:
            // limits (0, 10) set both distances, while (null, 10) trims the start until an entity
            // and ends at 10. No bounding entity is set here.
            if (extrudeLimits.Item1 != null)
            {
                builder.Limits.StartExtend.Value.Value = (double)extrudeLimits.Item1;
            }
            else
            {
                builder.Limits.StartExtend.TrimType = Extend.ExtendType.UntilEntity;
            }

            if (extrudeLimits.Item2 != null)
            {
                builder.Limits.EndExtend.Value.Value = (double)extrudeLimits.Item2;
            }
            else
            {
                builder.Limits.EndExtend.TrimType = Extend.ExtendType.UntilEntity;
            }

            // Extrusion direction is taken from the sketch, with Forward or Reverse chosen by
            // sense.
            builder.Direction = workPart.Directions.CreateDirection(sketch, sense, SmartObject.UpdateOption.WithinModeling);
            builder.FeatureOptions.BodyType = bodyStyle;
            // With a factor of 1 the distance tolerance is 0.00005.
            builder.DistanceTolerance = DefaultExtrudeTolerance * workPart.GetMetricSystemFactor();
            builder.ParentFeatureInternal = false;

            builder.Section = CreateSection(sketch, workPart);

            return builder;
        }

        private static Section CreateSection(Sketch sketch, Part workPart)
        {
            double factor = workPart.GetMetricSystemFactor();

            Section section = workPart.Sections.CreateSection(0.0095 * factor, DefaultExtrudeTolerance * factor, 0.5);

            section.SetAllowedEntityTypes(Section.AllowTypes.OnlyCurves);
            // Self-intersection is allowed here to match AllowSelfIntersectingSection(true) on the
            // extrude builder; the revolve section allows none.
            section.AllowSelfIntersection(true);

            section.AddToSection(CreateRules(sketch, workPart), null, null, null, new Point3d(0, 0, 0), Section.Mode.Create, false);

            section.DistanceTolerance = DefaultExtrudeTolerance * factor;
            section.ChainingTolerance = DefaultChainingTolerance * factor;

            return section;
        }

        private static SelectionIntentRule[] CreateRules(Sketch sketch, Part workPart)
        {
            // A direct cast, so a sketch whose Feature is not a SketchFeature throws
            // InvalidCastException here rather than reaching a builder commit.
            SketchFeature sketchFeature = (SketchFeature)sketch.Feature;
            Features.Feature[] sketchFeatureArray = new Features.Feature[] { sketchFeature };
            CurveFeatureRule ruleCurveFeature = workPart.ScRuleFactory.CreateRuleCurveFeature(sketchFeatureArray);
            return new SelectionIntentRule[] { ruleCurveFeature };
        }

        /// <summary>
        /// Modifies limits of extrude
        /// </summary>
        public static bool ModifyExtrudeLimits(Features.Feature extrude, Tuple<double, double> extrudeLimits)
        {
            if (extrude == null)
            {
                return false;
            }

            // Passing the existing feature opens the builder in edit mode, so the commit changes
            // this extrude instead of creating a new one.
            ExtrudeBuilder extrudeBuilder = (extrude.OwningPart as Part).Features.CreateExtrudeBuilder(extrude);

            // Only the distance values are set; each side keeps its current trim type.
            extrudeBuilder.Limits.StartExtend.Value.Value = extrudeLimits.Item1;
            extrudeBuilder.Limits.EndExtend.Value.Value = extrudeLimits.Item2;

            try
            {
                // Returns true only after this commit succeeds; a null feature or an NXException
                // gives false.
                extrudeBuilder.CommitFeature();
            }
            catch (NXException exception)
            {
                ErrorHandlingService.Logger.Error(
                    "Can't modify limits of extrude. " +
                    $"Message: {exception.Message}; ErrorCode: {exception.ErrorCode}",
                    exception);
               
                return false;
            }
            finally
            {
                extrudeBuilder.Destroy();
            }

            return true;
        }

        #endregion Extrude

        public static bool ModifyTabThickness(Features.Feature tab, double thickness)
        {
            if (tab == null)
            {
                return false;
            }

            // Opens the existing tab for editing; only the thickness changes, and the other tab
            // settings stay as they are.
            var builder = (tab.OwningPart as Part).Features.SheetmetalManager.CreateTabFeatureBuilder(tab);
            builder.Thickness.Value = thickness;

            try
            {
                builder.CommitFeature();
            }
            catch (NXException exception)
            {
                ErrorHandlingService.Logger.Error(
                    "Can't modify thickness of tab. " +
                    $"Message: {exception.Message}; ErrorCode: {exception.ErrorCode}",
                    exception);

                return false;
            }
            finally
            {
                builder.Destroy();
            }

            return true;
        }

        #region Bend
        public static Features.Feature CreateBending(Sketch sketch, Face face, BendBuilder.FixedSideOptions fixedSide, double angleDeg, double radius)
        {
            BasePart part = sketch.OwningPart;
            double factor = part.GetMetricSystemFactor();
            var builder = part.Features.SheetmetalManager.CreateBendFeatureBuilder(null);
            builder.SetApplicationContext(ApplicationContext.FormFeature);
            var section = part.Sections.CreateSection();
            section.ChainingTolerance = DefaultChainingTolerance * factor;
            section.DistanceTolerance = DefaultDistanceTolerance * factor;
            // Collects every curve in the sketch as individual objects (a dumb rule), unlike the
            // feature-based rules used by the other methods.
            var edges = sketch.GetAllGeometry().OfType<Curve>().ToArray();
            var ruleCurveDumb = part.ScRuleFactory.CreateRuleCurveDumb(edges);

            section.AddToSection(new SelectionIntentRule[] { ruleCurveDumb }, null, null, null, new Point3d(0, 0, 0), Section.Mode.Create, false);

            builder.BendOptions.BendRadius.Value = radius;
            builder.BendOptions.UseGlobalNeutralFactor = false;
            // Turns off the global neutral factor and uses 0.5 for this bend.
            builder.BendOptions.NeutralFactor.Value = 0.5;
            builder.BendOptions.BendReliefType = BendOptions.BendReliefTypeOptions.None;
            builder.Section = section;
            builder.BendLocation = BendBuilder.BendLocationOptions.ExtendMaterial;
            builder.ExtendProfile = true;

            // The sign picks the direction and the magnitude becomes the angle: -30 gives Down
            // with an angle of "30", and 0 gives Up.
            var direction = angleDeg >= 0 ? BendBuilder.BendDirectionOptions.Up : BendBuilder.BendDirectionOptions.Down;
            // Invariant culture keeps a decimal point in the formula text, so 12.5 becomes "12.5"
            // on any system locale.
            builder.SetBendAngle(Math.Abs(angleDeg).ToString(CultureInfo.InvariantCulture));
            builder.BendLocation = BendBuilder.BendLocationOptions.ActualMaterialsBend;
            builder.Direction = direction;
            builder.FixedSide = fixedSide;
            // The target face is optional; with null the builder keeps its default target.
            if (face != null)
            {
                builder.TargetFace = face;
            }

            Features.Feature feature = null;

            try
            {
                feature = builder.CommitFeature();
            }
            catch (NXException exception)
            {
                ErrorHandlingService.LogError(
                     $"Can't create bend for '{sketch.Name}'. " +
                     $"Message: {exception.Message}; ErrorCode: {exception.ErrorCode}",
                     exception,
                     Contracts.LogEntry.LogType.Error,
                     Contracts.LogEntry.Status.Error);
            }
            finally
            {
                builder.Destroy();
            }

            return feature;
        }

        #endregion

        public static Divideface DivideFace(Features.Feature curve, Features.Feature feature)
        {
            var part = curve.OwningPart as Part;
            double factor = part.GetMetricSystemFactor();
            var builder = part.Features.CreateDividefaceBuilder(null);
            builder.BlankOption = true;
            builder.Tolerance = DefaultDividefaceTolerance * factor;
            // Collects every face of every body of the given feature as the faces to divide.
            var facesToDivide = curve.OwningPart.ScCollectors.CreateCollector();
            var ruleFaceBodies = feature.GetBodies().Select(body => part.ScRuleFactory.CreateRuleFaceBody(body)).ToArray();
            facesToDivide.ReplaceRules(ruleFaceBodies, false);
            builder.FacesToDivide = facesToDivide;
            var section = part.Sections.CreateSection();
            section.ChainingTolerance = DefaultChainingTolerance * factor;
            section.DistanceTolerance = DefaultDistanceTolerance * factor;
            // All curves of the curve feature become the dividing section.
            var ruleCurveFeature = part.ScRuleFactory.CreateRuleCurveFeature(new Features.Feature[] { curve });
            section.AddToSection(new SelectionIntentRule[] { ruleCurveFeature }, null, null, null, new Point3d(0, 0, 0), Section.Mode.Create, false);
            builder.SelectDividingObject.DividingObjectsList.Add(section);
            // Curves are projected onto the faces along the absolute +Z direction from the origin,
            // regardless of the faces' orientation.
            var dir = part.Directions.CreateDirection(new Point3d(0, 0, 0), new Vector3d(0, 0, 1), SmartObject.UpdateOption.WithinModeling);
            builder.ProjectionOption.ProjectVector = dir;

            Features.Feature feature1 = null;

            try
            {
                feature1 = builder.CommitFeature();
            }
            catch (NXException exception)
            {
                ErrorHandlingService.Logger.Error(
                    $"Can't create divideface for '{curve.Name}'. " +
                    $"Message: {exception.Message}; ErrorCode: {exception.ErrorCode}", exception);
            }
            finally
            {
                builder.Destroy();
            }

            // Null when the commit threw an NXException or when the committed feature is not a
            // Divideface.
            return feature1 as Divideface;
        }

        public static DatumCsys CreateDatumCsys(CartesianCoordinateSystem coordSystem)
        {
            Part part = coordSystem.OwningPart as Part;

            // Returns null without creating a builder when the coordinate system is not owned by a
            // Part.
            if (part == null)
            {
                return null;
            }

            DatumCsysBuilder datumCsysBuilder = part.Features.CreateDatumCsysBuilder(null);

            datumCsysBuilder.Csys = coordSystem;

            DatumCsys datumCsys = null;

            try
            {
                // Uses Commit rather than CommitFeature; the as cast yields null if the committed
                // object is not a DatumCsys.
                datumCsys = datumCsysBuilder.Commit() as DatumCsys;
            }
            catch (NXException exception)
            {
                ErrorHandlingService.Logger.Error(
                    "Can't create datumCSYS. " +
                    $"Message: {exception.Message}; ErrorCode: {exception.ErrorCode}", exception);
            }
            finally
            {
                datumCsysBuilder.Destroy();
            }

            return datumCsys;
        }
    }
}
