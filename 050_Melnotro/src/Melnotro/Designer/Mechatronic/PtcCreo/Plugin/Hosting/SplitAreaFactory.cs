/*
 * Builds a Creo split-area feature that references an existing sketch, and reads that sketch
 * reference back. CreateSplitArea assembles an element tree by level: the root, then type, name
 * and material side, then a section compound holding the sketch method and selection, then
 * projection direction and material side. It creates the feature with the INCOMPLETE_FEAT option,
 * applying the optional component path to both the sketch selection and the feature.
 * ExtractSketchReferenceId walks the same section path back to the selected sketch and returns its
 * feature id, or -1 on any mismatch.
 */
using CreoApp;
using System;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting
{
    internal class SplitAreaFactory
    {
        public static CreoApp.CreoHost.ProFeature CreateSplitArea(CreoApp.CreoHost.ProModel model, CreoApp.CreoHost.ProFeature sketchFeature, string name, CreoApp.CreoHost.ProAsmcomppath path = null)
        {
            var sketchProperties = SketchedCurveFactory.ExtractProperties(sketchFeature);

            CreoApp.CreoHost.ProFeatureTreeFactory factory = new CreoApp.CreoHost.ProFeatureTreeFactory();
            // Levels give the nesting: 0 is the root, 1 its children, 2 the entries inside the
            // preceding compound. The append order therefore decides which compound a level-2
            // entry joins.
            factory.AppendCompound(0, CreoApp.CreoHost.ProElementId.PRO_E_FEATURE_TREE);
            factory.AppendInteger(1, CreoApp.CreoHost.ProElementId.PRO_E_FEATURE_TYPE, (int)CreoApp.CreoHost.ProFeatureType.PRO_FEAT_SPLIT_AREA);
            factory.AppendWideString(1, CreoApp.CreoHost.ProElementId.PRO_E_STD_FEATURE_NAME, name);
            factory.AppendInteger(1, CreoApp.CreoHost.ProElementId.PRO_E_SMT_CUT_NORMAL_DIR, (int)ProSplitAreaMatSide.PRO_SPLITAREA_MATSIDE_TWO);

            factory.AppendCompound(1, CreoApp.CreoHost.ProElementId.PRO_E_STD_SECTION);

            // The sketch method tells the section to use an existing sketch rather than a
            // selection of edges.
            factory.AppendInteger(2, CreoApp.CreoHost.ProElementId.PRO_E_STD_SEC_METHOD, (int)ProSecMethod.PRO_SEC_SKETCH);

            // The same optional path used for the feature also qualifies the sketch selection.
            ReferenceDescriptor reference = new ReferenceDescriptor(new CreoApp.CreoHost.ProSelection(sketchFeature, path));

            factory.AppendSelection(2, CreoApp.CreoHost.ProElementId.PRO_E_SEC_USE_SKETCH, reference);
            // These level-1 entries follow the section's level-2 entries, so they become children
            // of the root again.
            factory.AppendInteger(1, CreoApp.CreoHost.ProElementId.PRO_E_SMT_PROJ_DIR, (int)ProSmtProjDir.PRO_SMT_PROJ_DIR_ONE);
            factory.AppendInteger(1, CreoApp.CreoHost.ProElementId.PRO_E_STD_MATRLSIDE, (int)ProSplitAreaMatSide.PRO_SPLITAREA_MATSIDE_TWO);

            CreoApp.CreoHost.ProElement featureTreeElement = factory.Root();

            return new CreoApp.CreoHost.ProFeature(model, featureTreeElement, CreoApp.CreoHost.ProFeature.CreateOptions.INCOMPLETE_FEAT, path);
        }

        public static int ExtractSketchReferenceId(CreoApp.CreoHost.ProFeature splitArea)
        {
            // Any other feature type gives -1 before the element tree is extracted.
            if (splitArea.FeatureType != (int)CreoApp.CreoHost.ProFeatureType.PRO_FEAT_SPLIT_AREA)
            {
                return -1;
            }

            CreoApp.CreoHost.ProElement splitAreaDefinition = splitArea.ElemtreeExtract();

            // Two-level lookup: the section compound, then its sketch-selection child.
            var sketchSelection = splitAreaDefinition.GetChildById(CreoApp.CreoHost.ProElementId.PRO_E_STD_SECTION, CreoApp.CreoHost.ProElementId.PRO_E_SEC_USE_SKETCH);

            if (sketchSelection == null || sketchSelection.ElementValueType != CreoApp.CreoHost.ProElement.ValueType.SELECTION)
            {
                return -1;
            }

            var reference = sketchSelection.ReferenceValue;

            // The selection must have an owner and point at a feature; otherwise -1 is returned.
            if (reference.Owner == null || reference.ReferenceType != CreoApp.CreoHost.ProType.PRO_FEATURE)
            {
                return -1;
            }

            return reference.ReferenceId;
        }

        /// <summary>
        /// The numeric values match the constants in the named Creo header and are written into the
        /// tree as integers.
        /// </summary>
        private enum ProSecMethod //pro_stdfeat.h
        {
            PRO_SEC_SKETCH = 25,
            PRO_SEC_SELECT = 26
        }

        private enum ProSmtProjDir //pro_stdfeat.h
        {
            PRO_SMT_PROJ_DIR_ONE = 0,
            PRO_SMT_PROJ_DIR_TWO = 1,
            PRO_SMT_PROJ_DIR_BOTH = 2
        }

        private enum ProSplitAreaMatSide //pro_stdfeat.h
        {
            PRO_SPLITAREA_MATSIDE_ONE = 1,
            PRO_SPLITAREA_MATSIDE_TWO = 2
        }
    }
}
