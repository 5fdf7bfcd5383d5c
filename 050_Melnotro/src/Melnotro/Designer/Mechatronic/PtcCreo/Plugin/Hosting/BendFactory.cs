/*
 * Builds, reads back and edits sheet-metal bend features in a Creo model through the feature's
 * element tree. CreateBend assembles the tree with ProFeatureTreeFactory, where the first argument
 * of each Append call is the nesting depth under the previous compound, and uses a native helper
 * to attach the bend curve. ExtractParameters and UpdateBend work on the tree extracted from an
 * existing feature, and carry the bend direction in the sign of the angle so the two stay
 * inverses. The private enums hold the integer codes written into tree elements and compared
 * against them.
 */
namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;

using System;
using System.Runtime.InteropServices;
using CreoApp.CreoHost;



internal class BendFactory
{
    /// <summary>
    /// Plain values passed into CreateBend and returned by ExtractParameters. When read back, Angle
    /// is signed by the bend direction, and Curve stays null if the stored selection has no valid
    /// model item.
    /// </summary>
    public class Parameters
    {
        public string Name { get; set; }
        public double Angle { get; set; }
        public double Radius { get; set; }
        public ProGeometryItem Curve { get; set; }
    }

    /// <summary>
    /// Native call that attaches the curve reference to the given bend-curve compound element;
    /// CreateBend ignores its int result.
    /// </summary>
    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProParameterWrapper_ApiAddBendCollection", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
    private static extern int ApiAddBendCollection(nint bendCurve, nint curveRef);

    /// <summary>
    /// Returns a native selection handle for the curve held in the given bend-curve element, which
    /// ExtractParameters wraps in a ProSelection.
    /// </summary>
    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProParameterWrapper_ApiGetBendCurveSelection", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
    public static extern nint ApiGetBendCurveSelection(nint bendCurve);

    /// <summary>
    /// Creates an angle-form bend along the given curve, with the fixed side set to one, the
    /// direction set to side two, an external angle, no relief on either side and a K factor of
    /// 0.5. The feature is created with the INCOMPLETE_FEAT option.
    /// </summary>
    public static ProFeature CreateBend(ProModel model, Parameters parameters)
    {
        ProFeatureTreeFactory treeFactory = new ProFeatureTreeFactory();

        treeFactory
            .AppendCompound(0, ProElementId.PRO_E_FEATURE_TREE)
            .AppendInteger(1, ProElementId.PRO_E_FEATURE_TYPE, (int)ProFeatureType.PRO_FEAT_BEND)
            .AppendWideString(1, ProElementId.PRO_E_STD_FEATURE_NAME, parameters.Name)
            .AppendInteger(1, ProElementId.PRO_E_SMT_BEND_FORM, (int)ProBendForm.PRO_SMT_BEND_FORM_ANGLE) // sheetmetal angle
            .AppendCompound(1, ProElementId.PRO_E_SMT_BEND_LINE)
            .AppendInteger(2, ProElementId.PRO_E_SMT_BEND_LINE_TYPE, (int)ProBendLineType.PRO_SMT_BEND_LINE_CURVE);

        // The bend-curve compound must be the most recently appended element, because Last() on
        // the following lines passes its handle to the native helper. Appending anything before
        // that call would attach the curve to the wrong element.
        treeFactory.AppendCompound(2, ProElementId.PRO_E_SMT_BEND_CURVE);
        ProSelection ss = new ProSelection(parameters.Curve);
        ProReference curve = ss.ToReference();

        ApiAddBendCollection(treeFactory.Last().Handle, curve.Handle);

        // Depth 1 returns to the root's children, closing the bend-line compound opened above.
        treeFactory
            .AppendInteger(1, ProElementId.PRO_E_SMT_BEND_FIXED_SIDE, (int)ProBendSide.PRO_SMT_BEND_SIDE_ONE) // side 1
            .AppendInteger(1, ProElementId.PRO_E_SMT_BEND_LOCATION, 2)
            .AppendInteger(1, ProElementId.PRO_E_SMT_BEND_DIRECTION, (int)ProDirection.PRO_SMT_BEND_SIDE_TWO);

        treeFactory
            .AppendCompound(1, ProElementId.PRO_E_SMT_BEND_ANGLE)
            .AppendInteger(2, ProElementId.PRO_E_SMT_BEND_ANGLE_TYPE, (int)ProBendAngleType.PRO_SMT_BEND_ANGLE_EXTERNAL)
            .AppendDouble(2, ProElementId.PRO_E_SMT_BEND_ANGLE_VALUE, parameters.Angle);

        // Radius is stored one level down, inside the fillets compound, which is where
        // ExtractParameters and UpdateBend look for it.
        treeFactory.AppendCompound(1, ProElementId.PRO_E_SMT_FILLETS);
        treeFactory.AppendDouble(2, ProElementId.PRO_E_SMT_FILLETS_VALUE, parameters.Radius);

        // Development length comes only from this feature's own factor, a K factor of 0.5, rather
        // than from part-level settings.
        treeFactory
            .AppendCompound(1, ProElementId.PRO_E_SMT_BEND_RELIEF)
            .AppendCompound(2, ProElementId.PRO_E_SMT_BEND_RELIEF_SIDE1)
            .AppendInteger(3, ProElementId.PRO_E_BEND_RELIEF_TYPE, (int)ProBendRlfType.PRO_BEND_RLF_NONE)
            .AppendCompound(2, ProElementId.PRO_E_SMT_BEND_RELIEF_SIDE2)
            .AppendInteger(3, ProElementId.PRO_E_BEND_RELIEF_TYPE, (int)ProBendRlfType.PRO_BEND_RLF_NONE)
            .AppendCompound(1, ProElementId.PRO_E_SMT_DEV_LEN_CALCULATION)
            .AppendInteger(2, ProElementId.PRO_E_SMT_DEV_LEN_SOURCE, (int)ProDvlLenSrcType.PRO_DVL_SRC_FEAT_YF_ONLY)
            .AppendCompound(2, ProElementId.PRO_E_SMT_DEV_LEN_Y_FACTOR)
            .AppendInteger(3, ProElementId.PRO_E_SMT_DEV_LEN_Y_FACTOR_TYPE, (int)ProDvlLenFactor.PRO_FACTOR_K)
            .AppendDouble(3, ProElementId.PRO_E_SMT_DEV_LEN_Y_FACTOR_VALUE, 0.5);

        ProElement root = treeFactory.Root();

        return new ProFeature(
            model,
            root,
            ProFeature.CreateOptions.INCOMPLETE_FEAT);
    }

    /// <summary>
    /// Returns null for any feature that is not a bend. Expects the name, direction, angle, fillet
    /// and bend-curve elements all to be present, because their lookups are used without null
    /// checks.
    /// </summary>
    public static Parameters ExtractParameters(ProFeature bendFeature)
    {
        if (bendFeature.FeatureType != (int)ProFeatureType.PRO_FEAT_BEND)
        {
            return null;
        }

        ProElement root = bendFeature.ElemtreeExtract();

        // Direction is read as the sign of the angle: side one yields a negative Angle, side two a
        // positive one. For example, a stored 90 with side one comes back as -90. UpdateBend
        // writes the inverse, the side from the sign and Math.Abs(angle), so a read-then-update
        // round trip keeps the sign.
        ProElement direction = root.GetChildById(ProElementId.PRO_E_SMT_BEND_DIRECTION);
        double angle = root.GetChildById(ProElementId.PRO_E_SMT_BEND_ANGLE, ProElementId.PRO_E_SMT_BEND_ANGLE_VALUE).DoubleValue;

        if (direction.IntegerValue == (int)ProDirection.PRO_SMT_BEND_SIDE_ONE)
        {
            angle = -angle;
        }

        Parameters parameters = new Parameters();
        parameters.Name = root.GetChildById(ProElementId.PRO_E_STD_FEATURE_NAME).WideStringValue;
        parameters.Angle = angle;
        parameters.Radius = root.GetChildById(ProElementId.PRO_E_SMT_FILLETS, ProElementId.PRO_E_SMT_FILLETS_VALUE).DoubleValue;
        // The curve is read from the bend-curve element nested under the bend line, the same place
        // CreateBend put it.
        nint curvePtr = ApiGetBendCurveSelection(root.GetChildById(ProElementId.PRO_E_SMT_BEND_LINE, ProElementId.PRO_E_SMT_BEND_CURVE).Handle);
        ProSelection ps = new ProSelection(curvePtr);
        ProModelitem m = ps.ModelItem;
        // The geometry item is rebuilt from the owner handle, item type and id. If the item is
        // invalid, Curve is left null.
        if (m.IsValid)
        {
            parameters.Curve = new ProGeometryItem(m.Owner.Handle, m.ModelItemType, m.ModelItemId);
        }

        return parameters;
    }

    /// <summary>
    /// Edits the direction, angle and radius in the extracted tree and then redefines the feature
    /// with it. Any of the three elements that cannot be found is left unchanged, while the other
    /// two are still written.
    /// </summary>
    public static void UpdateBend(ProFeature feature, double angle, double radius)
    {
        ProElement root = feature.ElemtreeExtract();

        ProElement el = root.GetChildById(ProElementId.PRO_E_SMT_BEND_DIRECTION);
        if (el != null)
        {
            // Direction follows the sign of angle, the inverse of ExtractParameters: a negative
            // angle selects side one, any other angle side two.
            el.IntegerValue = angle < 0 ? (int)ProDirection.PRO_SMT_BEND_SIDE_ONE : (int)ProDirection.PRO_SMT_BEND_SIDE_TWO;
        }

        el = root.GetChildById(ProElementId.PRO_E_SMT_BEND_ANGLE, ProElementId.PRO_E_SMT_BEND_ANGLE_VALUE);
        if (el != null)
        {
            // For example, an angle of -45 stores 45 here and selects side one above. An angle of
            // 0 stores 0 and selects side two.
            el.DoubleValue = Math.Abs(angle);
        }

        el = root.GetChildById(ProElementId.PRO_E_SMT_FILLETS, ProElementId.PRO_E_SMT_FILLETS_VALUE);
        if (el != null)
        {
            el.DoubleValue = radius;
        }

        feature.Redefine(root, ProFeature.CreateOptions.NO_OPTS);
    }

    /// <summary>
    /// These enum values are cast straight to int and stored in tree elements, so each member's
    /// number must match the code the host expects.
    /// </summary>
    private enum ProBendForm
    {
        PRO_SMT_BEND_FORM_ANGLE = 1,
        PRO_SMT_BEND_FORM_ROLL = 2,
    }

    private enum ProBendLineType
    {
        PRO_SMT_BEND_LINE_NOT_DEFINED = -1,
        PRO_SMT_BEND_LINE_SKETCH = 0,
        PRO_SMT_BEND_LINE_CURVE = 1,
        PRO_SMT_BEND_LINE_INTERNAL_LINE = 2,

    }

    private enum ProBendSide
    {
        PRO_SMT_BEND_SIDE_ONE = 0,
        PRO_SMT_BEND_SIDE_TWO = 1,
        PRO_SMT_BEND_BOTH_SIDES = 2,
    }

    private enum ProBendAngleType
    {
        PRO_SMT_BEND_ANGLE_INTERNAL = 0,
        PRO_SMT_BEND_ANGLE_EXTERNAL = 1,
    }

    private enum ProDvlLenSrcType
    {
        PRO_DVL_SRC_NOT_DEFINED = -1,
        PRO_DVL_SRC_PART_YF_AND_BTAB = -2,
        PRO_DVL_SRC_PART_YF_ONLY = -3,
        PRO_DVL_SRC_FEAT_YF_AND_BTAB = -4,
        PRO_DVL_SRC_FEAT_BTAB_ONLY = -5,
        PRO_DVL_SRC_FEAT_YF_ONLY = -6,
        PRO_DVL_SRC_USE_ORIGINAL = -7,
    }

    private enum ProBendRlfType
    {
        PRO_BEND_RLF_NONE = 0,
        PRO_BEND_RLF_RIP = 1,
        PRO_BEND_RLF_STRETCH = 2,
        PRO_BEND_RLF_RECTANGULAR = 3,
        PRO_BEND_RLF_OBROUND = 4,
        PRO_BEND_RLF_PARAM = 5
    }

    private enum ProDvlLenFactor
    {
        PRO_FACTOR_NOT_DEFINED = -1,
        PRO_FACTOR_Y = 0,
        PRO_FACTOR_K = 1
    }

    /// <summary>
    /// Uses the same side-one and side-two codes as ProBendSide but has no both-sides value. It is
    /// the code that ExtractParameters compares against and UpdateBend writes for the direction
    /// element.
    /// </summary>
    private enum ProDirection
    {
        PRO_SMT_BEND_SIDE_ONE = 0,
        PRO_SMT_BEND_SIDE_TWO = 1,
    }
}
