/*
 * Builds a revolve feature in a Creo model from a Parameters object by assembling a full element
 * tree with ProFeatureTreeFactory and passing its root to a new incomplete ProFeature. The tree
 * carries the name, the solid or surface choice, the add or remove material choice, and a section
 * pointing at an existing sketch. It also holds the revolve axis option, a direction and an angle
 * set only on its to side, followed by sheet metal, thin and other compounds filled with zeros or
 * left empty. The sketch comes either from the target model by id or from another model through a
 * feature and component path, and that choice also decides which path the feature is created with.
 */
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting
{
    internal class RevolveFactory
    {
        #region Internal Natives

        public enum ProRevDirection
        {
            PRO_REV_CR_IN_SIDE_ONE=-1, // Side From x
            PRO_REV_CR_IN_SIDE_TWO=1 // Side To x
        }

        /// <summary>
        /// Also written to PRO_E_EXT_SURF_CUT_SOLID_TYPE, where Parameters.Surface chooses between
        /// the two; PRO_E_FEATURE_TYPE always gets SOLID.
        /// </summary>
        public enum ProRevFeatType
        {
            PRO_REV_FEAT_TYPE_SOLID=917,
            PRO_REV_FEAT_TYPE_SURFACE=942
        }

        /// <summary>
        /// Codes for the from-side and to-side angle types; the tree uses NONE on the from side and
        /// ANGLE on the to side.
        /// </summary>
        private enum ProRevAngleFromType
        {
            PRO_REV_ANG_FROM_ANGLE=4096,
            PRO_REV_ANG_FROM_REF=131072,
            PRO_REV_ANG_FROM_NONE=262144
        }

        private enum ProRevAngleToType
        {
            PRO_REV_ANG_TO_ANGLE =4194304,
            PRO_REV_ANG_TO_REF =134217728,
            PRO_REV_ANG_SYMMETRIC=536870912
                
        }

        /// <summary>
        /// INT_REF is written to PRO_E_REVOLVE_AXIS_OPT next to an empty PRO_E_REVOLVE_AXIS
        /// compound.
        /// </summary>
        private enum ProRevAxisOptAttr
        {
            PRO_REV_AXIS_EXT_REF = -1,
            PRO_REV_AXIS_INT_REF = 1
        }
        #endregion Internal Natives

        /// <summary>
        /// Inputs for CreateRevolve. SketchModel switches how the sketch is found: when it is null,
        /// SketcherId is looked up in the target model; otherwise SketchFeature in SketchModel is
        /// used through SketcherPath, and ComponentPath then goes to the feature.
        /// </summary>
        public class Parameters
        {
            public string Name { get; set; }
            public ProFeature SketchFeature { get; set; }
            public bool Surface { get; set; }
            public bool RemoveMaterial { get; set; }
            public ProModel SketchModel { get; set; }
            public int SketcherId { get; set; }
            public ProAsmcomppath SketcherPath { get; set; }
            public ProRevDirection Direction { get; set; }
            public double ToAngle { get; set; }
            public ProAsmcomppath ComponentPath { get; set; }
        }

        /// <summary>
        /// Creates a Solid Revolve feature with a Normal
        /// </summary>
        public static ProFeature CreateRevolve(ProModel model, Parameters parameters)
        {
            // Depth numbers set nesting: depth-1 elements sit directly under PRO_E_FEATURE_TREE,
            // and deeper ones go under the last compound appended one level up.
            var treeFactory = new ProFeatureTreeFactory();

            treeFactory.AppendCompound(0, ProElementId.PRO_E_FEATURE_TREE);

            // set feature type and form to revolve
            treeFactory.AppendInteger(1, ProElementId.PRO_E_FEATURE_TYPE, (int)ProRevFeatType.PRO_REV_FEAT_TYPE_SOLID);
            treeFactory.AppendInteger(1, ProElementId.PRO_E_FEATURE_FORM, 2);

            treeFactory.AppendWideString(1, ProElementId.PRO_E_STD_FEATURE_NAME, parameters.Name);

            // extrude form 
            treeFactory.AppendInteger(1, ProElementId.PRO_E_EXT_SURF_CUT_SOLID_TYPE,
                parameters.Surface ? (int)ProRevFeatType.PRO_REV_FEAT_TYPE_SURFACE : (int)ProRevFeatType.PRO_REV_FEAT_TYPE_SOLID);
            treeFactory.AppendInteger(1, ProElementId.PRO_E_REMOVE_MATERIAL,
                parameters.RemoveMaterial ? 916 : -1);

            // set sketch reference
            treeFactory.AppendCompound(1, ProElementId.PRO_E_SKETCHER);
            treeFactory.AppendCompound(1, ProElementId.PRO_E_STD_SECTION);
            treeFactory.AppendInteger(2, ProElementId.PRO_E_STD_SEC_METHOD, 0);
            // The first form resolves the id inside model with no path. The second passes the
            // feature object itself, qualified by SketcherPath, so SketcherId is not read in that
            // branch.
            if (parameters.SketchModel == null)
            {
                treeFactory.AppendSelection(2, ProElementId.PRO_E_SEC_USE_SKETCH, model, ProType.PRO_FEATURE, parameters.SketcherId, null);
            }
            else
            {
                treeFactory.AppendSelection(2, ProElementId.PRO_E_SEC_USE_SKETCH, parameters.SketchModel, parameters.SketchFeature, ProType.PRO_FEATURE, parameters.SketcherPath);
            }
            // The selection compound holds a surface chain with method 0 and empty reference
            // compounds, plus empty vertex, setup-plane and orient-reference compounds, with view
            // and orient directions of 0.
            treeFactory.AppendCompound(2, ProElementId.PRO_E_STD_SEC_SELECT);
            // Sketch chains - never complex used
            treeFactory.AppendCompound(3, ProElementId.PRO_E_STD_CURVE_COLLECTION_APPL);
            treeFactory.AppendCompound(3, ProElementId.PRO_E_SURF_CHAIN_CMPND);
            treeFactory.AppendInteger(4, ProElementId.PRO_E_SURF_CHAIN_METHOD, 0);
            treeFactory.AppendCompound(4, ProElementId.PRO_E_SURF_CHAIN_REF_SURFS);
            treeFactory.AppendCompound(5, ProElementId.PRO_E_SURF_CHAIN_SURF);
            treeFactory.AppendCompound(6, ProElementId.PRO_E_SURF_CHAIN_REF);

            // Vert names/ types not used.
            treeFactory.AppendCompound(3, ProElementId.PRO_E_STD_SEC_BLN_VERTS ); // if vert types set this 
            
            treeFactory.AppendCompound(3, ProElementId.PRO_E_STD_SEC_SETUP_PLANE);
            treeFactory.AppendInteger(3, ProElementId.PRO_E_STD_SEC_PLANE_VIEW_DIR, 0);
            treeFactory.AppendInteger(3, ProElementId.PRO_E_STD_SEC_PLANE_ORIENT_DIR, 0);
            treeFactory.AppendCompound(3, ProElementId.PRO_E_STD_SEC_PLANE_ORIENT_REF);
            treeFactory.AppendCompound(2, ProElementId.PRO_E_SKETCHER);

            treeFactory.AppendInteger(1, ProElementId.PRO_E_FEAT_FORM_IS_THIN, 0);
            treeFactory.AppendInteger(1, ProElementId.PRO_E_STD_MATRLSIDE, 0);
            treeFactory.AppendDouble(1, ProElementId.PRO_E_THICKNESS, 0);

            // pass zero, we do not use these or even have them in the browser. 
            treeFactory.AppendInteger(1, ProElementId.PRO_E_SRF_END_ATTRIBUTES, 0);

            // The axis compound gets no children, so the tree itself names no axis reference.
            treeFactory.AppendCompound(1, ProElementId.PRO_E_REVOLVE_AXIS );
            treeFactory.AppendInteger(1, ProElementId.PRO_E_REVOLVE_AXIS_OPT, (int)ProRevAxisOptAttr.PRO_REV_AXIS_INT_REF);
            treeFactory.AppendCompound(1, ProElementId.PRO_E_TRIM_QUILT );
            treeFactory.AppendInteger(1, ProElementId.PRO_E_TRIM_QLT_SIDE, 0);

            // The Direction enum is cast to its integer, -1 for side one or 1 for side two.
            treeFactory.AppendInteger(1, ProElementId.PRO_E_STD_DIRECTION, (int)parameters.Direction);

            // Angle options
            treeFactory.AppendCompound(1, ProElementId.PRO_E_REV_ANGLE);

            // On the from side the type is NONE, the value and limit are 0 and the reference
            // compound is empty, so only the to side sets an angle.
            treeFactory.AppendCompound(2, ProElementId.PRO_E_REV_ANGLE_FROM );
            treeFactory.AppendInteger(3, ProElementId.PRO_E_REV_ANGLE_FROM_TYPE, (int) ProRevAngleFromType.PRO_REV_ANG_FROM_NONE);
            treeFactory.AppendDouble(3, ProElementId.PRO_E_REV_ANGLE_FROM_VAL, 0);
            treeFactory.AppendCompound(3, ProElementId.PRO_E_REV_ANGLE_FROM_REF);
            treeFactory.AppendInteger(3, ProElementId.PRO_E_REV_ANGLE_FROM_LIMIT, 0);

            // On the to side the type is ANGLE, and ToAngle becomes its value: a ToAngle of 90
            // writes 90 to PRO_E_REV_ANGLE_TO_VAL. Its reference compound stays empty.
            treeFactory.AppendCompound(2, ProElementId.PRO_E_REV_ANGLE_TO );
            treeFactory.AppendInteger(3, ProElementId.PRO_E_REV_ANGLE_TO_TYPE, (int)ProRevAngleToType.PRO_REV_ANG_TO_ANGLE);
            treeFactory.AppendDouble(3, ProElementId.PRO_E_REV_ANGLE_TO_VAL, parameters.ToAngle);
            treeFactory.AppendCompound(3, ProElementId.PRO_E_REV_ANGLE_TO_REF);
            treeFactory.AppendInteger(3, ProElementId.PRO_E_REV_ANGLE_TO_LIMIT, 0);

            // these are not referenced in Creo, we override these values.
            treeFactory.AppendCompound(1, ProElementId.PRO_E_INT_PARTS);
            treeFactory.AppendCompound(1, ProElementId.PRO_E_PATTERN);

            // Every PRO_E_STD_SMT_* and PRO_E_SMT_* element below is written as 0 or as a compound
            // holding only zeros.
            treeFactory.AppendDouble(1, ProElementId.PRO_E_STD_SMT_THICKNESS, 0);
            treeFactory.AppendInteger(1, ProElementId.PRO_E_STD_SMT_SWAP_DRV_SIDE, 0);
            treeFactory.AppendInteger(1, ProElementId.PRO_E_SMT_WALL_SHARPS_TO_BENDS, 0);
            treeFactory.AppendCompound(1, ProElementId.PRO_E_SMT_FILLETS);
            treeFactory.AppendInteger(2, ProElementId.PRO_E_SMT_FILLETS_SIDE, 0);
            treeFactory.AppendDouble(2, ProElementId.PRO_E_SMT_FILLETS_VALUE, 0);
            treeFactory.AppendCompound(1, ProElementId.PRO_E_SMT_DEV_LEN_CALCULATION);
            treeFactory.AppendInteger(2, ProElementId.PRO_E_SMT_DEV_LEN_SOURCE, 0);
            treeFactory.AppendCompound(2, ProElementId.PRO_E_SMT_DEV_LEN_Y_FACTOR);
            treeFactory.AppendInteger(3, ProElementId.PRO_E_SMT_DEV_LEN_Y_FACTOR_TYPE, 0);
            treeFactory.AppendDouble(3, ProElementId.PRO_E_SMT_DEV_LEN_Y_FACTOR_VALUE, 0);
            treeFactory.AppendInteger(2, ProElementId.PRO_E_SMT_DEV_LEN_BEND_TABLE, 0);
            treeFactory.AppendCompound(1, ProElementId.PRO_E_SMT_MERGE_DATA);
            treeFactory.AppendInteger(2, ProElementId.PRO_E_SMT_MERGE_AUTO, 0);
            treeFactory.AppendInteger(2, ProElementId.PRO_E_SMT_MERGE_KEEP_LINES, 0);
            treeFactory.AppendInteger(2, ProElementId.PRO_E_SMT_MERGE_KEEP_BEND_EDGES, 0);

            // reduce dependency so hole params dont fail, array following.
            treeFactory.AppendCompound(1, ProElementId.PRO_E_FEAT_THIN);
            // The start and end compounds each get option 0 and an empty reference compound.
            treeFactory.AppendCompound(2, ProElementId.PRO_E_FEAT_THIN_STRT);
            treeFactory.AppendInteger(3, ProElementId.PRO_E_FEAT_THIN_STRT_OPT, 0);
            treeFactory.AppendCompound(3, ProElementId.PRO_E_FEAT_THIN_STRT_REF);
            treeFactory.AppendCompound(2, ProElementId.PRO_E_FEAT_THIN_END);
            treeFactory.AppendInteger(3, ProElementId.PRO_E_FEAT_THIN_END_OPT, 0);
            treeFactory.AppendCompound(3, ProElementId.PRO_E_FEAT_THIN_END_REF);

            var treeRoot = treeFactory.Root();
            // The component path is passed only when the sketch came from SketchModel; a sketch
            // found by id in model creates the feature with no path.
            return new ProFeature(model, treeRoot, ProFeature.CreateOptions.INCOMPLETE_FEAT, parameters.SketchModel!=null?parameters.ComponentPath:null);
        }
    }
}
