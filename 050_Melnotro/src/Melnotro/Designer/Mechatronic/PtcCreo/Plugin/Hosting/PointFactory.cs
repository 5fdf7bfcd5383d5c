/*
 * Creates datum point features in a Creo model by building element trees with
 * ProFeatureTreeFactory and passing the root to a new incomplete ProFeature. Each overload puts a
 * single point into the points array and places it with an ON placement constraint of value 0
 * against a referenced item. The first two overloads differ only in which assembly path qualifies
 * the referenced item and which the feature itself. The third adds two OFFSET dimension
 * constraints that carry the x and y values against two further references. The private enums
 * supply the integer codes written into the tree.
 */
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting
{
    internal class PointFactory
    {
        #region Internal Natives

        /// <summary>
        /// Cast to int for PRO_E_DPOINT_TYPE; every creator here writes GENERAL.
        /// </summary>
        private enum ProDPointType
        {
            PRO_DPOINT_TYPE_GENERAL = -1,
            PRO_DPOINT_TYPE_OFFSET_CSYS = 6,
            PRO_DPOINT_TYPE_FIELD = 21,
            PRO_DPOINT_TYPE_SKETCHED = 22
        }

        /// <summary>
        /// Codes for the placement (PLA) and dimension (DIM) constraint type elements; the
        /// placement constraint uses ON with value 0 and each dimension constraint uses OFFSET with
        /// the x or y value.
        /// </summary>
        private enum ProDtmpntConstrType
        {
            PRO_DTMPNT_CONSTR_TYPE_NONE = -1,
            PRO_DTMPNT_CONSTR_TYPE_ON = 0,
            PRO_DTMPNT_CONSTR_TYPE_OFFSET = 1,
            PRO_DTMPNT_CONSTR_TYPE_CENTER = 2,
            PRO_DTMPNT_CONSTR_TYPE_NORMAL = 3,
            PRO_DTMPNT_CONSTR_TYPE_PARALLEL = 4,
            PRO_DTMPNT_CONSTR_TYPE_LENGTH = 5,
            PRO_DTMPNT_CONSTR_TYPE_LENGTH_END = 6,
            PRO_DTMPNT_CONSTR_TYPE_RATIO = 7,
            PRO_DTMPNT_CONSTR_TYPE_RATIO_END = 8,
            PRO_DTMPNT_CONSTR_TYPE_ALONG_X = 9,
            PRO_DTMPNT_CONSTR_TYPE_ALONG_Y = 10,
            PRO_DTMPNT_CONSTR_TYPE_ALONG_Z = 11,
            PRO_DTMPNT_CONSTR_TYPE_CARTESIAN = 12,
            PRO_DTMPNT_CONSTR_TYPE_CYLINDRICAL = 13,
            PRO_DTMPNT_CONSTR_TYPE_SPHERICAL = 14,
            PRO_DTMPNT_CONSTR_TYPE_PROJECT = 15
        }

        private enum ProDtmpntOffCsysType
        {
            PRO_DTMPNT_OFFCSYS_CARTESIAN = 0,
            PRO_DTMPNT_OFFCSYS_CYLINDRICAL = 2,
            PRO_DTMPNT_OFFCSYS_SPHERICAL = 4
        }

        #endregion Internal Natives

        /// <summary>
        /// Creates a simple point feature (however you select the initial vertex)
        /// </summary>
        /// <param name="model">The Creo model to add the feature to (ProPart or ProAssembly)</param>
        /// <param name="point">The Creo model item we intend to select</param>
        /// <param name="name">The name of the point/feature</param>
        /// <param name="path">Feature path - if selection is inside a component</param>
        public static ProFeature CreatePoint(ProModel model, ProModelitem point, string name, ProAsmcomppath path = null)
        {
            // Tree shape: at depth 1 the type, point type, name and points array; at depth 2 one
            // point compound; at depth 3 its name and both constraint arrays; at depth 4 one
            // placement constraint; at depth 5 its reference, type and value. The dimension
            // constraints array stays empty.
            var treeFactory = new ProFeatureTreeFactory();

            treeFactory.AppendCompound(0, ProElementId.PRO_E_FEATURE_TREE);
            treeFactory.AppendInteger(1, ProElementId.PRO_E_FEATURE_TYPE, 931);
            treeFactory.AppendInteger(1, ProElementId.PRO_E_DPOINT_TYPE, (int)ProDPointType.PRO_DPOINT_TYPE_GENERAL);

            treeFactory.AppendWideString(1, ProElementId.PRO_E_STD_FEATURE_NAME, name);

            treeFactory.AppendArray(1, ProElementId.PRO_E_DPOINT_POINTS_ARRAY);
            treeFactory.AppendCompound(2, ProElementId.PRO_E_DPOINT_POINT);
            // The same name labels both the feature and the single point in it.
            treeFactory.AppendWideString(3, ProElementId.PRO_E_DPOINT_POINT_NAME, name);
            treeFactory.AppendArray(3, ProElementId.PRO_E_DPOINT_PLA_CONSTRAINTS);
            treeFactory.AppendCompound(4, ProElementId.PRO_E_DPOINT_PLA_CONSTRAINT);
            // Without a point the reference element is left out, so the constraint carries only
            // its type and value.
            if (point != null)
                treeFactory.AppendSelection(5, ProElementId.PRO_E_DPOINT_PLA_CONSTR_REF, new ProSelection(point, path));
            treeFactory.AppendInteger(5, ProElementId.PRO_E_DPOINT_PLA_CONSTR_TYPE, (int)ProDtmpntConstrType.PRO_DTMPNT_CONSTR_TYPE_ON);
            treeFactory.AppendDouble(5, ProElementId.PRO_E_DPOINT_PLA_CONSTR_VAL, 0);
            treeFactory.AppendArray(3, ProElementId.PRO_E_DPOINT_DIM_CONSTRAINTS);

            var treeRoot = treeFactory.Root();
            // path qualifies both the selected item and the feature; the next overload lets the
            // two differ.
            return new ProFeature(model, treeRoot, ProFeature.CreateOptions.INCOMPLETE_FEAT, path);
        }

        /// <summary>
        /// Builds the same tree as the overload above, but vertexPath qualifies the selected item
        /// while featurePath goes to the feature constructor, so the two can name different
        /// assembly component paths.
        /// </summary>
        public static ProFeature CreatePoint(ProModel model, ProModelitem point, string name, ProAsmcomppath vertexPath, ProAsmcomppath featurePath)
        {
            var treeFactory = new ProFeatureTreeFactory();

            treeFactory.AppendCompound(0, ProElementId.PRO_E_FEATURE_TREE);
            treeFactory.AppendInteger(1, ProElementId.PRO_E_FEATURE_TYPE, 931);
            treeFactory.AppendInteger(1, ProElementId.PRO_E_DPOINT_TYPE, (int)ProDPointType.PRO_DPOINT_TYPE_GENERAL);

            treeFactory.AppendWideString(1, ProElementId.PRO_E_STD_FEATURE_NAME, name);

            treeFactory.AppendArray(1, ProElementId.PRO_E_DPOINT_POINTS_ARRAY);
            treeFactory.AppendCompound(2, ProElementId.PRO_E_DPOINT_POINT);
            treeFactory.AppendWideString(3, ProElementId.PRO_E_DPOINT_POINT_NAME, name);
            treeFactory.AppendArray(3, ProElementId.PRO_E_DPOINT_PLA_CONSTRAINTS);
            treeFactory.AppendCompound(4, ProElementId.PRO_E_DPOINT_PLA_CONSTRAINT);
            if (point != null)
                treeFactory.AppendSelection(5, ProElementId.PRO_E_DPOINT_PLA_CONSTR_REF, new ProSelection(point, vertexPath));
            treeFactory.AppendInteger(5, ProElementId.PRO_E_DPOINT_PLA_CONSTR_TYPE, (int)ProDtmpntConstrType.PRO_DTMPNT_CONSTR_TYPE_ON);
            treeFactory.AppendDouble(5, ProElementId.PRO_E_DPOINT_PLA_CONSTR_VAL, 0);
            treeFactory.AppendArray(3, ProElementId.PRO_E_DPOINT_DIM_CONSTRAINTS);

            var treeRoot = treeFactory.Root();
            return new ProFeature(model, treeRoot, ProFeature.CreateOptions.INCOMPLETE_FEAT, featurePath);
        }

        /// <summary>
        /// Creates a Creo DPoint feature from references, the references should be valid for the same host as the model.
        /// </summary>
        public static ProFeature CreatePoint(
            ProModel model,
            ProModelitem plane,
            ProModelitem planeX,
            ProModelitem planeY,
            double x,
            double y,
            string name, ProAsmcomppath path = null)
        {
            // Builds the same placement part as the other overloads, with plane as the ON
            // reference, then appends two depth-4 dimension constraints. They follow the
            // AppendArray for PRO_E_DPOINT_DIM_CONSTRAINTS, the last depth-3 element, which places
            // them in that array. Example: x = 10 and y = 5 write an OFFSET constraint of 10
            // against planeX and one of 5 against planeY.
            var treeFactory = new ProFeatureTreeFactory();

            treeFactory.AppendCompound(0, ProElementId.PRO_E_FEATURE_TREE);
            treeFactory.AppendInteger(1, ProElementId.PRO_E_FEATURE_TYPE, 931);
            treeFactory.AppendInteger(1, ProElementId.PRO_E_DPOINT_TYPE, (int)ProDPointType.PRO_DPOINT_TYPE_GENERAL);

            treeFactory.AppendWideString(1, ProElementId.PRO_E_STD_FEATURE_NAME, name);

            treeFactory.AppendArray(1, ProElementId.PRO_E_DPOINT_POINTS_ARRAY);
            treeFactory.AppendCompound(2, ProElementId.PRO_E_DPOINT_POINT);
            treeFactory.AppendWideString(3, ProElementId.PRO_E_DPOINT_POINT_NAME, name);
            treeFactory.AppendArray(3, ProElementId.PRO_E_DPOINT_PLA_CONSTRAINTS);
            treeFactory.AppendCompound(4, ProElementId.PRO_E_DPOINT_PLA_CONSTRAINT);
            if (plane != null)
                treeFactory.AppendSelection(5, ProElementId.PRO_E_DPOINT_PLA_CONSTR_REF, new ProSelection(plane, path));
            treeFactory.AppendInteger(5, ProElementId.PRO_E_DPOINT_PLA_CONSTR_TYPE, (int)ProDtmpntConstrType.PRO_DTMPNT_CONSTR_TYPE_ON);
            treeFactory.AppendDouble(5, ProElementId.PRO_E_DPOINT_PLA_CONSTR_VAL, 0);
            treeFactory.AppendArray(3, ProElementId.PRO_E_DPOINT_DIM_CONSTRAINTS);

            treeFactory.AppendCompound(4, ProElementId.PRO_E_DPOINT_DIM_CONSTRAINT);
            // A null reference plane drops only the reference element; the OFFSET type and its
            // value are still written.
            if (planeX != null)
                treeFactory.AppendSelection(5, ProElementId.PRO_E_DPOINT_DIM_CONSTR_REF, new ProSelection(planeX, path));
            treeFactory.AppendInteger(5, ProElementId.PRO_E_DPOINT_DIM_CONSTR_TYPE, (int)ProDtmpntConstrType.PRO_DTMPNT_CONSTR_TYPE_OFFSET);
            treeFactory.AppendDouble(5, ProElementId.PRO_E_DPOINT_DIM_CONSTR_VAL, x);

            treeFactory.AppendCompound(4, ProElementId.PRO_E_DPOINT_DIM_CONSTRAINT);
            if (planeY != null)
                treeFactory.AppendSelection(5, ProElementId.PRO_E_DPOINT_DIM_CONSTR_REF, new ProSelection(planeY, path));
            treeFactory.AppendInteger(5, ProElementId.PRO_E_DPOINT_DIM_CONSTR_TYPE, (int)ProDtmpntConstrType.PRO_DTMPNT_CONSTR_TYPE_OFFSET);
            treeFactory.AppendDouble(5, ProElementId.PRO_E_DPOINT_DIM_CONSTR_VAL, y);

            var treeRoot = treeFactory.Root();
            // One path qualifies all three references and the feature.
            return new ProFeature(model, treeRoot, ProFeature.CreateOptions.INCOMPLETE_FEAT, path);
        }
    }
}
