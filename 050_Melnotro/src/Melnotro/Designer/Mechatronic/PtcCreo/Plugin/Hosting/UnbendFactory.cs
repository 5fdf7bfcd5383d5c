/*
 * Builds the element tree for a sheet-metal unbend and creates the feature from it in the given
 * model. The tree asks for a regular unbend of all bends, fixed to side one of the given surface,
 * with formed walls flattened. The optional component path qualifies both the fixed-surface
 * selection and the new feature, which is created with the INCOMPLETE_FEAT option.
 */
using CreoApp;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting
{
    internal class UnbendFactory
    {
        public static CreoApp.CreoHost.ProFeature CreateUnbend(CreoApp.CreoHost.ProModel model, CreoApp.CreoHost.ProGeometryItem surface, string name, CreoApp.CreoHost.ProAsmcomppath path = null)
        {
            CreoApp.CreoHost.ProFeatureTreeFactory factory = new CreoApp.CreoHost.ProFeatureTreeFactory();
            factory.AppendCompound(0, CreoApp.CreoHost.ProElementId.PRO_E_FEATURE_TREE);

            // The feature type is written as a raw integer rather than through the feature type
            // enum.
            factory.AppendInteger(1, CreoApp.CreoHost.ProElementId.PRO_E_FEATURE_TYPE, 954); //PRO_FEATURE_UNBEND
            factory.AppendWideString(1, CreoApp.CreoHost.ProElementId.PRO_E_STD_FEATURE_NAME, name);
            factory.AppendInteger(1, CreoApp.CreoHost.ProElementId.PRO_E_SMT_UNBEND_TYPE, (int)ProSmtUnbendType.PRO_SMT_REGULAR_UNBEND);
            factory.AppendInteger(1, CreoApp.CreoHost.ProElementId.PRO_E_SMT_UNBEND_SUB_TYPE, (int)ProUnbendSubType.PRO_UNBEND_ALL);

            // The surface is selected through the optional component path, the same path given to
            // the new feature.
            ReferenceDescriptor reference = new ReferenceDescriptor(new CreoApp.CreoHost.ProSelection(surface, path));

            // The fixed-geometry compound holds the surface reference and the side at level 2.
            factory.AppendCompound(1, CreoApp.CreoHost.ProElementId.PRO_E_SMT_PRIMARY_FIXED_GEOM);
            factory.AppendSelection(2, CreoApp.CreoHost.ProElementId.PRO_E_SMT_FIXED_REF, reference);
            factory.AppendInteger(2, CreoApp.CreoHost.ProElementId.PRO_E_SMT_FIXED_REF_SIDE, (int)ProSmtFixedRefSide.PRO_SMT_FIXED_SIDE_ONE);

            // An integer 1 turns on flattening of form walls.
            factory.AppendInteger(1, CreoApp.CreoHost.ProElementId.PRO_E_SMT_FLATTEN_FORM_WALLS, 1);

            CreoApp.CreoHost.ProElement featureTreeElement = factory.Root();

            return new CreoApp.CreoHost.ProFeature(model, featureTreeElement, CreoApp.CreoHost.ProFeature.CreateOptions.INCOMPLETE_FEAT, path);
        }

        /// <summary>
        /// These enum values mirror the named Creo headers and are written into the tree as
        /// integers.
        /// </summary>
        private enum ProUnbendSubType //pro_stdfeat.h
        {
            PRO_UNBEND_SUB_TYPE_UNDEF = -1,
            PRO_UNBEND_ALL = 0,
            PRO_UNBEND_SELECTED = 1
        }

        private enum ProSmtUnbendType //pro_detail.h
        {
            PRO_SMT_REGULAR_UNBEND = 1,
            PRO_SMT_FLAT_PATTERN = 2
        }

        private enum ProSmtAddCornRelType //pro_detail.h
        {
            PRO_SMT_ADD_CORN_REL_UNDEF = -1,
            PRO_SMT_ADD_CORN_REL_BY_FLAT_PAT = 0,
            PRO_SMT_ADD_CORN_REL_BY_PARAMS = 1
        }

        private enum ProSmtFixedRefSide //pro_smtenums.h
        {
            PRO_SMT_FIXED_SIDE_UNDEF = -1,
            PRO_SMT_FIXED_SIDE_ONE = 1,
            PRO_SMT_FIXED_SIDE_TWO = 2
        }
    }
}
