/*
 * Creates, reads and edits flat plate features in a Creo model through their element trees.
 * CreatePlanar builds a tree with ProFeatureTreeFactory and turns its root into an incomplete
 * feature. ExtractParameters reads the name, sketch reference and thickness back out of an
 * extracted tree, and UpdatePlanar overwrites the sketch reference and thickness there and pushes
 * the edits back with Redefine. SetPlanarHeight chains the two, replacing only the thickness it
 * read. The surface selectors pick surfaces by their position in the feature's geometry list.
 */
using System;
using System.Linq;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting
{
    /// <summary>
    /// A factory to create an Creo ProFeature representing a planar extrusion - A flat plate
    /// </summary>
    public class PlanarFactory
    {
        /// <summary>
        /// Each Append call adds one element whose leading integer is its depth, so the depth-2
        /// elements land inside the section compound appended just before them. The sketch is
        /// selected by feature id in model itself, with no assembly path.
        /// </summary>
        public static ProFeature CreatePlanar(ProModel model, Parameters parameters)
        {
            var treeFactory = new ProFeatureTreeFactory();

            treeFactory.AppendCompound(0, ProElementId.PRO_E_FEATURE_TREE);
            treeFactory.AppendWideString(1, ProElementId.PRO_E_STD_FEATURE_NAME, parameters.Name);
            treeFactory.AppendInteger(1, ProElementId.PRO_E_FEATURE_TYPE, 942);
            treeFactory.AppendInteger(1, ProElementId.PRO_E_FEATURE_FORM, 1024);
            treeFactory.AppendCompound(1, ProElementId.PRO_E_STD_SECTION);
            treeFactory.AppendInteger(2, ProElementId.PRO_E_STD_SEC_METHOD, 0);
            treeFactory.AppendSelection(2, ProElementId.PRO_E_SEC_USE_SKETCH, model, ProType.PRO_FEATURE, parameters.SketcherId, null);

            treeFactory.AppendInteger(1, ProElementId.PRO_E_IS_UNATTACHED_WALL, 1);
            // Stored as given; ExtractParameters reads it back through Math.Abs, so a thickness of
            // -2.5 written here is reported as 2.5.
            treeFactory.AppendDouble(1, ProElementId.PRO_E_STD_SMT_THICKNESS, parameters.Thickness);
            treeFactory.AppendInteger(1, ProElementId.PRO_E_STD_DIRECTION, 2);
            treeFactory.AppendInteger(1, ProElementId.PRO_E_STD_SMT_SWAP_DRV_SIDE, 0);

            var treeRoot = treeFactory.Root();

            return new ProFeature(model, treeRoot, ProFeature.CreateOptions.INCOMPLETE_FEAT);
        }

        public static ProSelection SelectFrontSurface(ProFeature planarFeature, ProAsmcomppath path = null)
        {
            var owner = planarFeature.Owner;

            var surfaces = planarFeature.GetGeometryItems(ProType.PRO_SURFACE);
            if (surfaces.Any() == false)
            {
                return null;
            }

            // There should be two surfaces, the front and back.
            return new ProSelection(surfaces.First(), path);
        }

        /// <summary>
        /// Needs at least two surfaces; with zero or one it returns null instead of letting
        /// ElementAt(1) throw. Which surface counts as front or back depends only on the order
        /// GetGeometryItems returns them in.
        /// </summary>
        public static ProSelection SelectBackSurface(ProFeature planarFeature, ProAsmcomppath path = null)
        {
            var owner = planarFeature.Owner;

            var surfaces = planarFeature.GetGeometryItems(ProType.PRO_SURFACE);
            if (surfaces.Count() <= 1)
            {
                return null;
            }

            // There should be two surfaces, the front and back.
            return new ProSelection(surfaces.ElementAt(1), path);
        }

        /// <summary>
        /// Edits the element tree extracted from the feature; the changes reach the model only
        /// through Redefine at the end.
        /// </summary>
        public static void UpdatePlanar(ProModel model, ProFeature feature, Parameters properties)
        {
            var treeRoot = feature.ElemtreeExtract();

            // A missing or non-selection sketch element reads as -1, so a stored -1 against a
            // requested 57 counts as a change, and UpdateSketcher then returns without writing
            // because it applies the same check.
            bool sketcherChanged = ExtractSketcherId(treeRoot) != properties.SketcherId;
            if (sketcherChanged)
            {
                UpdateSketcher(model, treeRoot, properties.SketcherId);
            }

            double oldThickness = treeRoot.GetChildById(ProElementId.PRO_E_STD_SMT_THICKNESS).DoubleValue;
            bool depthChanged = true;
            if (depthChanged)
            {
                UpdateThickness(model, treeRoot, properties.Thickness);
            }

            if (sketcherChanged || depthChanged)
            {
                feature.Redefine(treeRoot);
            }
        }

        /// <summary>
        /// A feature whose FeatureType is not 942 yields null from ExtractParameters, and the next
        /// line then throws a NullReferenceException.
        /// </summary>
        public static void SetPlanarHeight(ProPart part, ProFeature planar, double height)
        {
            var properties = ExtractParameters(planar);
            properties.Thickness = height;

            UpdatePlanar(part, planar, properties);
        }

        /// <summary>
        /// Parameters used to describe a Planar features properties
        /// </summary>
        public class Parameters
        {
            public string Name { get; set; }
            public int SketcherId { get; set; }
            public double Thickness { get; set; }
        }

        /// <summary>
        /// Return the parameters from a valid Planar features
        /// </summary>
        public static Parameters ExtractParameters(ProFeature extrudeFeature)
        {
            if (extrudeFeature.FeatureType != 942)
            {
                return null;
            }

            var treeRoot = extrudeFeature.ElemtreeExtract();
            var depthElement = treeRoot.GetChildById(ProElementId.PRO_E_STD_EXT_DEPTH);

            // The name and thickness elements are used without a null check, so a tree lacking
            // either throws here; only the sketch id has a fallback, -1.
            Parameters p = new Parameters()
            {
                Name = treeRoot.GetChildById(ProElementId.PRO_E_STD_FEATURE_NAME).WideStringValue,
                Thickness = Math.Abs(treeRoot.GetChildById(ProElementId.PRO_E_STD_SMT_THICKNESS).DoubleValue),
                SketcherId = ExtractSketcherId(treeRoot)
            };
            return p;
        }

        /// <summary>
        /// Find the feature that owns planar feature's sketch
        /// This is not always the feature tat owns the component plane that the sketch is on.
        /// </summary>
        protected static int ExtractSketcherId(ProElement treeRoot)
        {
            // Follows the same section and use-sketch path that CreatePlanar fills; -1 marks a
            // missing element or one holding something other than a selection.
            var sketcherElement = treeRoot.GetChildById(ProElementId.PRO_E_STD_SECTION, ProElementId.PRO_E_SEC_USE_SKETCH);
            if (sketcherElement == null || sketcherElement.ElementValueType != ProElement.ValueType.SELECTION)
            {
                return -1;
            }

            return sketcherElement.ReferenceValue.ReferenceId;
        }

        protected static void UpdateSketcher(ProModel model, ProElement treeRoot, int sketcherId)
        {
            var sketcherElement = treeRoot.GetChildById(ProElementId.PRO_E_STD_SECTION, ProElementId.PRO_E_SEC_USE_SKETCH);
            if (sketcherElement == null || sketcherElement.ElementValueType != ProElement.ValueType.SELECTION)
            {
                return;
            }

            // Update the sketch reference
            var selection = new ProSelection(model.GetModelItemById(ProType.PRO_FEATURE, sketcherId));
            // The sketch feature is looked up by id in model and turned into a reference that
            // replaces the element's value; the model sees this only after the caller redefines
            // the feature.
            var sketchReference = selection.ToReference();
            sketcherElement.ReferenceValue = sketchReference;
        }

        protected static void UpdateThickness(ProModel model, ProElement treeRoot, double thickness)
        {
            var thicknessElement = treeRoot.GetChildById(ProElementId.PRO_E_STD_SMT_THICKNESS);
            if (thicknessElement == null)
            {
                return;
            }

            // Sets the element's decimal count to the factory's DoubleDecimals before writing, so
            // an updated thickness keeps the same precision setting as one built by
            // ProFeatureTreeFactory.
            if (thicknessElement.ValueDecimals != ProFeatureTreeFactory.DoubleDecimals)
            {
                thicknessElement.ValueDecimals = ProFeatureTreeFactory.DoubleDecimals;
            }

            thicknessElement.DoubleValue = thickness;
        }
    }
}
