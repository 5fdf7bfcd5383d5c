/*
 * Creates, checks and moves the datum planes, coordinate systems and points that board placement
 * relies on in a host CAD model. Most creators fill a ProFeatureTreeFactory element tree (feature
 * type, name, constraints, options) and pass its root to the ProFeature constructor. The others go
 * through native host-library calls, an XML element file written to a temporary path, or a UI
 * macro string. CreateDefaultDatumPlanes first checks the normals of any existing RIGHT, FRONT,
 * TOP and BACK planes and creates only the missing right, front and top planes.
 * UpdatePlacementHelperPlanes and UpdateBoardOriginPlanes then create or move offset planes that
 * reference those base planes, so the base planes have to exist before either is called. Planes
 * are found by exact item name, and the right, front and top names carry an ASM_ prefix in
 * assemblies.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties;
using CreoApp.CreoHost;
using NLog;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting
{
    // ReSharper disable once InconsistentNaming
    public static class DatumPlaneFeatures
    {
        /// <summary>
        /// Names of the datum planes that mark the board's top and bottom Z levels.
        /// GetTopPlacementPlane and GetBottomPlacementPlane look them up as surfaces, and
        /// UpdatePlacementPlane finds their features by the same strings, so all three must agree.
        /// </summary>
        private const string DefaultTopPlacementPlaneName= "TOP_PLACEMENT";
        private const string DefaultBottomPlacementPlaneName = "BOTTOM_PLACEMENT";
        /// <summary>
        /// Compared to ProFeature.FeatureTypeName ignoring case. A feature counts as the plane
        /// being searched for only when both its item name and this type name match.
        /// </summary>
        private const string DatumPlaneFeatureTypeName = "DATUM PLANE";

        /// <summary>
        /// Base plane names used in parts. CreateDefaultDatumPlanes, CreateReferencePlane,
        /// CreateBackPlane and the Select methods look planes up by these exact strings.
        /// </summary>
        internal const string RightPlaneName = "RIGHT";
        internal const string TopPlaneName = "TOP";
        internal const string FrontPlaneName = "FRONT";
        /// <summary>
        /// BACK has no assembly variant. CreateDefaultDatumPlanes checks it only in parts, and
        /// CreateBackPlane always gives the new plane this name.
        /// </summary>
        internal const string BackPlaneName = "BACK";

        /// <summary>
        /// In assemblies the base planes carry this prefix, so RIGHT becomes "ASM_RIGHT". The
        /// composed constants below are what every isAssembly branch in this class selects.
        /// </summary>
        internal const string AssemblyPlaneNamePrefix = "ASM_";
        internal const string AssemblyRightPlaneName = AssemblyPlaneNamePrefix + RightPlaneName;
        internal const string AssemblyTopPlaneName = AssemblyPlaneNamePrefix + TopPlaneName;
        internal const string AssemblyFrontPlaneName = AssemblyPlaneNamePrefix + FrontPlaneName;

        #region PInvoke

        /// <summary>
        /// Native wrappers in the host library. Strings are marshalled as UTF-16, and the cdecl
        /// convention has to match the exports. The returned IntPtr is a feature handle that
        /// CreateCoordinateCsysInPart wraps in a ProFeature, and it treats IntPtr.Zero as failure
        /// by returning null.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll",
            CharSet = CharSet.Unicode,
            CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CsysCreateInPart(IntPtr model, string name, IntPtr selection, double x, double y,
            double z);

        /// <summary>
        /// Used by CreatePoint with the same contract: a zero handle yields null, and any other
        /// handle is wrapped as a ProFeature.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll",
            CharSet = CharSet.Unicode,
            CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr PointCreateInPart(IntPtr model, string name, IntPtr selection, double x, double y,
            double z);

        /// <summary>
        /// Returns an int status. CreateDefaultReferenceGeometry maps 0 to true and every other
        /// value to false.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll",
    CharSet = CharSet.Unicode,
    CallingConvention = CallingConvention.Cdecl)]
        private static extern int CreateDefaultEntities(IntPtr model, string right, string front, string top, string cs);

        /// <summary>
        /// The managed name differs from the exported symbol, so EntryPoint names the export.
        /// CreateCoordinateCsys uses the returned geometry handle as the origin reference when no
        /// item is given, and returns null when the handle is zero.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll",
EntryPoint = "Wrapper_GetDefaultCSGeomItem",
CharSet = CharSet.Unicode,
CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr GetDefaultCsGeomItem(IntPtr model);
        #endregion

        /// <summary>
        /// Composite format string for CreateCoordinateCsysMacro. {0} is the tree node index, {1}
        /// to {3} are the X, Y and Z offsets and {4} is the coordinate system name. Each offset
        /// goes through focus-in, input, update and focus-out steps. The name is entered on another
        /// tab, and the last step activates a dialog button.
        /// </summary>
        private const string CsysMacroIdXYZN =
            @"~ Select `main_dlg_cur` `PHTLeft.AssyTree` 1 `node{0}`;" +
            @"~Command `ProCmdDatumCsys`;" +
            @" ~FocusIn `Odui_Dlg_00` `t1.OffsetInputX`;" +
            @"~Input `Odui_Dlg_00` `t1.OffsetInputX` `{1}`;" +
            @"~Update `Odui_Dlg_00` `t1.OffsetInputX` `{1}`;" +
            @"~FocusOut `Odui_Dlg_00` `t1.OffsetInputX`;" +
            @"~FocusIn `Odui_Dlg_00` `t1.OffsetInputY`;" +
            @"~Input `Odui_Dlg_00` `t1.OffsetInputY` `{2}`;" +
            @"~Update `Odui_Dlg_00` `t1.OffsetInputY` `{2}`;" +
            @"~FocusOut `Odui_Dlg_00` `t1.OffsetInputY`;" +
            @"~FocusIn `Odui_Dlg_00` `t1.OffsetInputZ`;" +
            @"~Input `Odui_Dlg_00` `t1.OffsetInputZ` `{3}`;" +
            @"~Update `Odui_Dlg_00` `t1.OffsetInputZ` `{3}`;" +
            @"~FocusOut `Odui_Dlg_00` `t1.OffsetInputZ`;" +
            @"~Select `Odui_Dlg_00` `pg_vis_tab` 1 `tab_3`;" +
            @"~Input `Odui_Dlg_00` `t3.datum_csys_name` `{4}`;" +
            @"~Update `Odui_Dlg_00` `t3.datum_csys_name` `{4}`;" +
            @"~FocusOut `Odui_Dlg_00` `t3.datum_csys_name`;" +
            @"~Activate `Odui_Dlg_00` `stdbtn_1`";

        /// <summary>
        /// These private enums hold integer codes that are cast to int and written into element
        /// trees. The numeric values are exactly what the host receives, so renumbering a member
        /// changes the data written by every creator that uses it.
        /// </summary>
        private enum ProCsysType
        {
            PRO_CSYS_UNIVERSAL = 0,
            PRO_CSYS_CARTESIAN = 1,
            PRO_CSYS_CYLINDRICAL = 2,
            PRO_CSYS_SPHERICAL = 3,
        }

        private enum ProCsysOffsetType
        {
            PRO_CSYS_OFFSET_CARTESIAN = 0,
            PRO_CSYS_OFFSET_CYLINDRICAL = 1,
            PRO_CSYS_OFFSET_SPHERICAL = 2,
            PRO_CSYS_OFFSET_FROMFILE = 3,
        }

        private enum ProCsysOrientByMethod
        {
            PRO_CSYS_ORIENT_BY_SEL_REFS = 0,
            PRO_CSYS_ORIENT_BY_SEL_CSYS_AXES = 1,
        }

        /// <summary>
        /// Move types for ORIENTMOVE entries. CreateCoordinateCsys writes only the three rotation
        /// options and the three translation options, rotations first.
        /// </summary>
        private enum ProCsysOrientMoveMoveOpt
        {
            PRO_CSYS_ORIENTMOVE_MOVE_OPT_TRAN_X = 0,
            PRO_CSYS_ORIENTMOVE_MOVE_OPT_TRAN_Y = 1,
            PRO_CSYS_ORIENTMOVE_MOVE_OPT_TRAN_Z = 2,
            PRO_CSYS_ORIENTMOVE_MOVE_OPT_ROT_X = 3,
            PRO_CSYS_ORIENTMOVE_MOVE_OPT_ROT_Y = 4,
            PRO_CSYS_ORIENTMOVE_MOVE_OPT_ROT_Z = 5,
            PRO_CSYS_ORIENTMOVE_MOVE_OPT_RAD = 6,
            PRO_CSYS_ORIENTMOVE_MOVE_OPT_PHI = 7,
            PRO_CSYS_ORIENTMOVE_MOVE_OPT_ZI = 8,
            PRO_CSYS_ORIENTMOVE_MOVE_OPT_THETA = 9,
        }

        /// <summary>
        /// Datum plane constraint codes. THRU is used for the two-edge plane and OFFS for planes
        /// offset from a reference surface. DEF_X, DEF_Y and DEF_Z serve the right, top and front
        /// base planes. The codes run from 0 to 15, which is why -1 can signal "not read".
        /// </summary>
        private enum ProDtmplnConstrType
        {
            PRO_DTMPLN_THRU = 0,
            PRO_DTMPLN_NORM = 1,
            PRO_DTMPLN_PRL = 2,
            PRO_DTMPLN_OFFS = 3,
            PRO_DTMPLN_ANG = 4,
            PRO_DTMPLN_TANG = 5,
            PRO_DTMPLN_SEC = 6,
            PRO_DTMPLN_DEF_X = 7,
            PRO_DTMPLN_DEF_Y = 8,
            PRO_DTMPLN_DEF_Z = 9,
            PRO_DTMPLN_THRU_CSYS_XY = 10,
            PRO_DTMPLN_THRU_CSYS_YZ = 11,
            PRO_DTMPLN_THRU_CSYS_ZX = 12,
            PRO_DTMPLN_MIDPLN = 13,
            PRO_DTMPLN_BISECTOR1 = 14,
            PRO_DTMPLN_BISECTOR2 = 15,
        }

        /// <summary>
        /// Create default datum planes - "RIGHT, TOP, FRONT" used by Melnotro to orient and place board
        /// </summary>
        public static bool CreateDefaultDatumPlanes(ProModel model, bool isAssembly = false, bool isSheetMetal = false)
        {
            // The right, front and top names switch to their ASM_ variants in assemblies. The back
            // plane name stays the same either way.
            var rightPlaneName = isAssembly ? AssemblyRightPlaneName : RightPlaneName;
            var frontPlaneName = isAssembly ? AssemblyFrontPlaneName : FrontPlaneName;
            var topPlaneName = isAssembly ? AssemblyTopPlaneName : TopPlaneName;
            var backPlaneName = BackPlaneName;

            // Only datum features are kept, so a non-datum feature that shares a plane's name
            // cannot be mistaken for the plane.
            var inspector = new AssemblyInspector(model);
            var features = inspector.GetFeatures().Where(f => f.FeatureType == (int)ProFeatureType.PRO_FEAT_DATUM).ToList();

            // The first match by exact name wins. A null result means the plane is absent, and the
            // creation steps further down may then build it.
            var rightPlaneFeature = features.FirstOrDefault(f => f.ModelItemName == rightPlaneName);
            var topPlaneFeature = features.FirstOrDefault(f => f.ModelItemName == topPlaneName);
            var frontPlaneFeature = features.FirstOrDefault(f => f.ModelItemName == frontPlaneName);
            // The back plane is never looked up in assemblies. Its variable stays null there, so
            // its orientation check is skipped.
            var backPlaneFeature = isAssembly ? null : features.FirstOrDefault(f => f.ModelItemName == backPlaneName);

            var areRightPlaneDirectionCorrect = true;
            var areFrontPlaneDirectionCorrect = true;
            var areTopPlaneDirectionCorrect = true;
            var areBackPlaneDirectionCorrect = true;

            // The template name only feeds the error message, so the user is pointed at the
            // template whose planes are wrong. isAssembly takes precedence over isSheetMetal when
            // both are true.
            var templateName = isAssembly ? CreoApplication.TemplateDesignAsm : isSheetMetal ? CreoApplication.TemplateSheetmetalPart : CreoApplication.TemplateSolidPart;

            // The tolerance for comparing plane normals comes from the model's transform service
            // rather than a fixed constant.
            var transformService = new Design.GeometryTransformService(model);
            var epsilon = transformService.NormalEpsilon;
            // This uses nullable logic. If the plane has no surface item, no surface or no normal,
            // the chain yields null; !null stays null, and null != false is true, so a missing
            // normal counts as a wrong orientation. A matching normal gives !true = false, and
            // false != false is false, so the plane passes. Planes that were not found are skipped
            // by the null test in front.
            if (rightPlaneFeature != null && !rightPlaneFeature.GetGeometryItems(ProType.PRO_SURFACE).FirstOrDefault()?.ToSurface()?.Normal?.Equals(ExtrudeFactory.RightNormal, epsilon) != false)
            {
                MechatronicAddin.ErrorHandlingService.LogError(string.Format(LocalizedStrings.MessagePlaneHasWrongOrientation, templateName, rightPlaneName));
                areRightPlaneDirectionCorrect = false;
            }

            if (frontPlaneFeature != null && !frontPlaneFeature.GetGeometryItems(ProType.PRO_SURFACE).FirstOrDefault()?.ToSurface()?.Normal?.Equals(ExtrudeFactory.FrontNormal, epsilon) != false)
            {
                MechatronicAddin.ErrorHandlingService.LogError(string.Format(LocalizedStrings.MessagePlaneHasWrongOrientation, templateName, frontPlaneName));
                areFrontPlaneDirectionCorrect = false;
            }

            if (topPlaneFeature != null && !topPlaneFeature.GetGeometryItems(ProType.PRO_SURFACE).FirstOrDefault()?.ToSurface()?.Normal?.Equals(ExtrudeFactory.TopNormal, epsilon) != false)
            {
                MechatronicAddin.ErrorHandlingService.LogError(string.Format(LocalizedStrings.MessagePlaneHasWrongOrientation, templateName, topPlaneName));
                areTopPlaneDirectionCorrect = false;
            }

            if (backPlaneFeature != null && !backPlaneFeature.GetGeometryItems(ProType.PRO_SURFACE).FirstOrDefault()?.ToSurface()?.Normal?.Equals(ExtrudeFactory.BackNormal, epsilon) != false)
            {
                MechatronicAddin.ErrorHandlingService.LogError(string.Format(LocalizedStrings.MessagePlaneHasWrongOrientation, templateName, backPlaneName));
                areBackPlaneDirectionCorrect = false;
            }

            // All four checks run before this test, so every misoriented plane is logged on its
            // own. The method then returns false without creating anything, which leaves the model
            // unchanged.
            if (!areRightPlaneDirectionCorrect || !areFrontPlaneDirectionCorrect || !areTopPlaneDirectionCorrect || !areBackPlaneDirectionCorrect)
            {
                MechatronicAddin.ErrorHandlingService.LogError(
                    "The definition of datum planes does not correspond to the requirements. " +
                    $"Please change your templates or use separate custom templates (see the requirements and the solution in the documentation).");
                return false;
            }

            // Missing planes are created independently of each other. A failure is logged and
            // recorded, but creation still goes on with the next plane.
            var isSuccessful = true;

            // Short-circuit: the plane is built only when it was not found. IsFeatureCorrect on
            // the new feature decides whether the creation counts as a success.
            if (rightPlaneFeature == null && !CreateRightPlane(model, rightPlaneName).IsFeatureCorrect())
            {
                MechatronicAddin.ErrorHandlingService.LogError($"Failed to create '{rightPlaneName}' plane for '{model.ModelName}'");
                isSuccessful = false;
            }

            if (frontPlaneFeature == null && !CreateFrontPlane(model, frontPlaneName).IsFeatureCorrect())
            {
                MechatronicAddin.ErrorHandlingService.LogError($"Failed to create '{frontPlaneName}' plane for '{model.ModelName}'");
                isSuccessful = false;
            }

            if (topPlaneFeature == null && !CreateTopPlane(model, topPlaneName).IsFeatureCorrect())
            {
                MechatronicAddin.ErrorHandlingService.LogError($"Failed to create '{topPlaneName}' plane for '{model.ModelName}'");
                isSuccessful = false;
            }

            // The back plane is checked above but never created here, so a part with no BACK plane
            // still returns true.
            return isSuccessful;
        }

        /// <summary>
        /// Returns the item even when no surface has this name. Callers test IsValid rather than
        /// comparing with null.
        /// </summary>
        public static ProModelitem GetTopPlacementPlane(ProModel model)
        {
            return model.GetModelItemByName(ProType.PRO_SURFACE, DefaultTopPlacementPlaneName);
        }

        public static ProModelitem GetBottomPlacementPlane(ProModel model)
        {
            return model.GetModelItemByName(ProType.PRO_SURFACE, DefaultBottomPlacementPlaneName);
        }

        /// <summary>
        /// The top placement plane sits at ZTop and the bottom one at ZBottom. Both are offset from
        /// the front plane, which is ASM_FRONT when isAssembly is true. For example, with ZTop 1.6
        /// and ZBottom 0, TOP_PLACEMENT gets offset 1.6 and BOTTOM_PLACEMENT offset 0. A missing
        /// plane is created; an existing plane keeps its feature and only gets its offset
        /// rewritten.
        /// </summary>
        public static void UpdatePlacementHelperPlanes(ProModel model, BoardZRange boardZRange, bool isAssembly, IErrorHandlingService errorHandlingService)
        {
            var topPlacementPlane = GetTopPlacementPlane(model);
            if (!topPlacementPlane.IsValid)
                CreateReferencePlane(model, DefaultTopPlacementPlaneName, boardZRange.ZTop, isAssembly, RefPlaneType.FrontPlane, errorHandlingService);
            else
                UpdatePlacementPlane(model, true, boardZRange, isAssembly, errorHandlingService);

            var bottomPlacementPlane = GetBottomPlacementPlane(model);
            if (!bottomPlacementPlane.IsValid)
                CreateReferencePlane(model, DefaultBottomPlacementPlaneName, boardZRange.ZBottom, isAssembly, RefPlaneType.FrontPlane, errorHandlingService);
            else
                UpdatePlacementPlane(model, false, boardZRange, isAssembly, errorHandlingService);
        }

        /// <summary>
        /// The X origin plane is offset from the right plane and the Y origin plane from the top
        /// plane. Each offset is the board offset component converted by
        /// rootTransformService.AdToCreo. isAssembly is passed as true, so the references are
        /// ASM_RIGHT and ASM_TOP. Existing origin planes are removed and rebuilt rather than
        /// redefined.
        /// </summary>
        public static void UpdateBoardOriginPlanes(ProModel model, IDesignData designData, GeometryTransformService rootTransformService, IErrorHandlingService errorHandlingService)
        {
            var refPlaneOriginX = model.GetModelItemByName(ProType.PRO_SURFACE, DesignConstants.EcadOriginRefPlaneNameX);
            if (!refPlaneOriginX.IsValid)
                CreateReferencePlane(model, DesignConstants.EcadOriginRefPlaneNameX, rootTransformService.AdToCreo(designData.BoardOffsetMcadToEcadOrigin.X), true, RefPlaneType.RightPlane, errorHandlingService);
            else
                UpdateBoardOriginPlane(model, DesignConstants.EcadOriginRefPlaneNameX, rootTransformService.AdToCreo(designData.BoardOffsetMcadToEcadOrigin.X),RefPlaneType.RightPlane, errorHandlingService);

            var refPlaneOriginY = model.GetModelItemByName(ProType.PRO_SURFACE, DesignConstants.EcadOriginRefPlaneNameY);
            if (!refPlaneOriginY.IsValid)
                CreateReferencePlane(model, DesignConstants.EcadOriginRefPlaneNameY, rootTransformService.AdToCreo(designData.BoardOffsetMcadToEcadOrigin.Y), true, RefPlaneType.TopPlane, errorHandlingService);
            else
                UpdateBoardOriginPlane(model, DesignConstants.EcadOriginRefPlaneNameY, rootTransformService.AdToCreo(designData.BoardOffsetMcadToEcadOrigin.Y), RefPlaneType.TopPlane, errorHandlingService);
        }

        /// <summary>
        /// Takes the first feature whose name matches and whose type name is DATUM PLANE, then
        /// reads the offset of its constraint. The method returns 0 both when the plane is missing
        /// and when its offset really is 0, so the value alone cannot tell those cases apart.
        /// </summary>
        public static double GetDatumPlaneOffset(ProModel model, string name, IErrorHandlingService errorHandlingService )
        {
            var asm = new AssemblyInspector(model);
            ProFeature frontFeature = null;
            foreach (var feature in asm.GetFeatures())
            {
                if (feature.ModelItemName == name && feature.FeatureTypeName.Equals(DatumPlaneFeatureTypeName, StringComparison.OrdinalIgnoreCase))
                {
                    frontFeature = feature;
                    break;
                }
            }

            if (frontFeature == null)
            {
                errorHandlingService.Logger.Warn($"Could not find Front Plane");
                return 0;
            }
            return GetDatumPlaneOffset(frontFeature);
        }

        /// <summary>
        /// This extension form is also the second step of the overload above. Null-conditional
        /// calls let a null feature or a missing element fall through to the warning and a result
        /// of 0. The value is reached by the element path constraints, constraint, reference
        /// offset, which is the same path UpdateRefPlaneConstraintOffset writes.
        /// </summary>
        public static double GetDatumPlaneOffset(this ProFeature planeFeature)
        {
            var root = planeFeature?.ElemtreeExtract();
            var offsetElm = root?.GetChildById(ProElementId.PRO_E_DTMPLN_CONSTRAINTS, ProElementId.PRO_E_DTMPLN_CONSTRAINT, ProElementId.PRO_E_DTMPLN_CONSTR_REF_OFFSET);
            if (offsetElm == null)
            {
                MechatronicAddin.ErrorHandlingService.Logger.Warn($"Could not extract offset constraint.");
                return 0;
            }

            return offsetElm.DoubleValue;
        }

        /// <summary>
        /// Follows the same element path as the offset but ends at the constraint type. It returns
        /// -1 when the type cannot be read, which lies outside the 0 to 15 range of
        /// ProDtmplnConstrType.
        /// </summary>
        public static int GetDatumPlaneConstraintType(this ProFeature planeFeature)
        {
            var root = planeFeature?.ElemtreeExtract();
            var constraintTypeElement = root?.GetChildById(ProElementId.PRO_E_DTMPLN_CONSTRAINTS, ProElementId.PRO_E_DTMPLN_CONSTRAINT, ProElementId.PRO_E_DTMPLN_CONSTR_TYPE);
            if (constraintTypeElement == null)
            {
                MechatronicAddin.ErrorHandlingService.Logger.Warn($"Could not extract datum plane constraint type.");
                return -1;
            }

            return constraintTypeElement.IntegerValue;
        }

        /// <summary>
        /// Changes only the offset value in the existing feature's element tree, so the plane keeps
        /// its name and reference. The order matters: extract, edit, then redefine. The edit
        /// applies to the extracted tree only, so without Redefine the model would not change.
        /// </summary>
        private static void UpdatePlacementPlane(ProModel model, bool isTopSide, BoardZRange boardZRange, bool isAssembly, IErrorHandlingService errorHandlingService)
        {
            var inspector = new AssemblyInspector(model);
            var isError = false;

            // isTopSide picks both the plane and its Z value. For example, true selects
            // TOP_PLACEMENT with ZTop, and false selects BOTTOM_PLACEMENT with ZBottom.
            var datumName = isTopSide ? DefaultTopPlacementPlaneName : DefaultBottomPlacementPlaneName;

            ProFeature datumFeature = null;
            foreach (var feature in inspector.GetFeatures())
            {
                if (feature.ModelItemName == datumName && feature.FeatureTypeName.Equals(DatumPlaneFeatureTypeName, StringComparison.OrdinalIgnoreCase))
                {
                    datumFeature = feature;
                    break;
                }
            }

            var datumOffset = isTopSide ? boardZRange.ZTop : boardZRange.ZBottom;

            // A missing feature and a missing offset element both end in the same localized
            // warning below. Redefine runs only when the offset was actually written.
            if (datumFeature == null)
            {
                errorHandlingService.Logger.Warn($"Could not find Front Plane");
                isError = true;
            }
            else
            {
                var datumFeatureElemTree = datumFeature.ElemtreeExtract();
                isError = !UpdateRefPlaneConstraintOffset(datumFeatureElemTree, datumOffset);

                if (isError)
                {
                    errorHandlingService.Logger.Warn($"Could not find Constraint Offset in element tree for {datumName}");
                }
                else
                {
                    // Applies the edited tree back to the feature with no extra options.
                    datumFeature.Redefine(datumFeatureElemTree, ProFeature.CreateOptions.NO_OPTS);
                }
            }
            if (isError)
            {
                errorHandlingService.LogWarning(string.Format(Mechatronic.Plugin.Common.Properties.LocalizedStrings.Unable_create_or_update_placement_plane_0_, datumName));
            }
            else
            {
                errorHandlingService.Logger.Debug($"Updated placement plane {datumName} with offset {datumOffset}");
            }
        }

        /// <summary>
        /// Rebuilds the plane instead of redefining it. The matching feature is removed first, and
        /// then a plane with the same name is created with isAssembly true. If CreateReferencePlane
        /// then returns null because its base plane is missing, the old plane is already gone. If
        /// no feature matches, nothing is removed and nothing is created.
        /// </summary>
        private static void UpdateBoardOriginPlane(ProModel model, string name, double offset, RefPlaneType planeType, IErrorHandlingService errorHandlingService)
        {
            var asm = new AssemblyInspector(model);
            ProFeature referencePlaneFeature = null;
            foreach (var feature in asm.GetFeatures())
            {
                if (feature.ModelItemName == name && feature.FeatureTypeName.Equals(DatumPlaneFeatureTypeName, StringComparison.OrdinalIgnoreCase))
                {
                    referencePlaneFeature = feature;
                    break;
                }
            }

            if (referencePlaneFeature == null)
            {
                errorHandlingService.Logger.Warn($"Could not find Front Plane");
                return;
            }

            // Removal has to come before creation, so that the new plane does not sit beside an
            // old feature with the same name.
            referencePlaneFeature.Remove();

            CreateReferencePlane(model, name, offset, true, planeType, errorHandlingService);
        }

        /// <summary>
        /// Writes into the given tree in place and reports whether the offset element was found.
        /// The caller still has to redefine the feature for the change to reach the model.
        /// </summary>
        private static bool UpdateRefPlaneConstraintOffset(ProElement treeRoot, double newValue)
        {
            var constrOffElem = treeRoot.GetChildById(
                ProElementId.PRO_E_DTMPLN_CONSTRAINTS,
                ProElementId.PRO_E_DTMPLN_CONSTRAINT,
                ProElementId.PRO_E_DTMPLN_CONSTR_REF_OFFSET);
            if (constrOffElem == null) return false;
            constrOffElem.DoubleValue = newValue;
            return true;
        }

        /// <summary>
        /// Selects the part-named RIGHT datum plane with no component path. The ASM_ names are not
        /// used here, so this only finds planes named as in a part.
        /// </summary>
        public static ProSelection SelectRight( ProModel model)
        {
            return new ProSelection(model.GetModelItemByName(ProType.PRO_DATUM_PLANE, RightPlaneName), null);
        }

        public static ProSelection SelectTop( ProModel model)
        {
            return new ProSelection(model.GetModelItemByName(ProType.PRO_DATUM_PLANE, TopPlaneName), null);
        }

        /// <summary>
        /// Fixed text prefixes exposed as properties. Each read returns the same literal string.
        /// </summary>
        public static string DatumNamePrefix
        {
            get { return "datum_"; }
        }

        public static string CoordinateSystemNamePrefix
        {
            get { return "coordinate_system_"; }
        }

        #region Datum Plane Primitives

        /// <summary>
        /// Builds a plane through two references. It uses two THRU constraints, each a selection of
        /// an edge qualified by comppath, with zero offsets and angles. The feature is created as
        /// incomplete in the context of comppath, and it is not returned to the caller.
        /// </summary>
        public static void CreateDatumReferencePlane(ProModel model, ProGeometryItem refEdgeFirst, ProGeometryItem refEdgeSecond, string name, ProAsmcomppath comppath)
        {
            var factory = new ProFeatureTreeFactory();
            // The leading argument of each Append call is the nesting depth. The depth-0
            // FEATURE_TREE is the root, a compound at depth n holds the depth n+1 elements
            // appended after it, and appending at depth 1 again, as FLIP_DIR does, returns to the
            // feature's top level.
            factory.AppendCompound(0, ProElementId.PRO_E_FEATURE_TREE);
            factory.AppendInteger(1, ProElementId.PRO_E_FEATURE_TYPE, (int)ProFeatureType.PRO_FEAT_DATUM);
            factory.AppendWideString(1, ProElementId.PRO_E_STD_FEATURE_NAME, name);
            factory.AppendCompound(1, ProElementId.PRO_E_DTMPLN_CONSTRAINTS);
            factory.AppendCompound(2, ProElementId.PRO_E_DTMPLN_CONSTRAINT);
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_CONSTR_TYPE, (int)ProDtmplnConstrType.PRO_DTMPLN_THRU);
            var referenceDescriptorFirst = new ReferenceDescriptor(new ProSelection(refEdgeFirst, comppath));
            factory.AppendSelection(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF, referenceDescriptorFirst);
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF_OFFSET, 0);
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF_ANGLE, 0);
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_SEC_IND, 0);
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_OFF_CSYS, (int)ProCsysType.PRO_CSYS_UNIVERSAL);
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_OFF_CSYS_OFFSET, 0);

            // A second constraint compound at depth 2 sits beside the first one under the same
            // CONSTRAINTS element. This is how the plane gets its second reference.
            factory.AppendCompound(2, ProElementId.PRO_E_DTMPLN_CONSTRAINT);
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_CONSTR_TYPE, (int)ProDtmplnConstrType.PRO_DTMPLN_THRU);
            var referenceDescriptorSecond = new ReferenceDescriptor(new ProSelection(refEdgeSecond, comppath));
            factory.AppendSelection(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF, referenceDescriptorSecond);
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF_OFFSET, 0);
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF_ANGLE, 0);
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_SEC_IND, 0);
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_OFF_CSYS, (int)ProCsysType.PRO_CSYS_UNIVERSAL);
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_OFF_CSYS_OFFSET, 0);
            factory.AppendInteger(1, ProElementId.PRO_E_DTMPLN_FLIP_DIR, 0);

            var elem = factory.Root();
            new ProFeature(model, elem, ProFeature.CreateOptions.INCOMPLETE_FEAT, comppath);
        }

        /// <summary>
        /// Builds the right base plane from a DEF_X constraint. The reference compound stays empty,
        /// the offsets are zero, and the fit element is filled with type -1 and radius 0. It is
        /// created with no options and no component path, and CreateDefaultDatumPlanes judges the
        /// result with IsFeatureCorrect.
        /// </summary>
        public static ProFeature CreateRightPlane(ProModel model, string planeName)
        {
            var factory = new ProFeatureTreeFactory();
            factory.AppendCompound(0, ProElementId.PRO_E_FEATURE_TREE);
            factory.AppendInteger(1, ProElementId.PRO_E_FEATURE_TYPE, (int)ProFeatureType.PRO_FEAT_DATUM);
            factory.AppendWideString(1, ProElementId.PRO_E_STD_FEATURE_NAME, planeName);
            factory.AppendCompound(1, ProElementId.PRO_E_DTMPLN_CONSTRAINTS);
            factory.AppendCompound(2, ProElementId.PRO_E_DTMPLN_CONSTRAINT);
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_CONSTR_TYPE,(int) ProDtmplnConstrType.PRO_DTMPLN_DEF_X);
            factory.AppendCompound(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF);
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF_OFFSET, 0);
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF_ANGLE, 0);
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_SEC_IND, 0);
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_OFF_CSYS, (int)ProCsysType.PRO_CSYS_UNIVERSAL);
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_OFF_CSYS_OFFSET, 0);
            factory.AppendInteger(1, ProElementId.PRO_E_DTMPLN_FLIP_DIR, 0);
            factory.AppendCompound(1, ProElementId.PRO_E_DTMPLN_FIT);
            factory.AppendInteger(2, ProElementId.PRO_E_DTMPLN_FIT_TYPE, -1);
            factory.AppendCompound(2, ProElementId.PRO_E_DTMPLN_FIT_REF);
            factory.AppendDouble(2, ProElementId.PRO_E_DTMPLN_FIT_DTM_RAD, 0);
            var elem = factory.Root();
            return new ProFeature(model, elem, ProFeature.CreateOptions.NO_OPTS, null);
        }

        /// <summary>
        /// Builds the plane named BACK at offset from the surface named FRONT. It always uses the
        /// part name FRONT, never ASM_FRONT, and the selection has no component path. Apart from
        /// the name, the reference and the offset, the tree matches CreateReferencePlane's.
        /// </summary>
        public static ProFeature CreateBackPlane(ProModel model, double offset)
        {
            var factory = new ProFeatureTreeFactory();
            var selection = new ProSelection(model.GetModelItemByName(ProType.PRO_SURFACE, FrontPlaneName), null);

            factory.AppendCompound(0, ProElementId.PRO_E_FEATURE_TREE);
            factory.AppendInteger(1, ProElementId.PRO_E_FEATURE_TYPE, (int)ProFeatureType.PRO_FEAT_DATUM);
            factory.AppendWideString(1, ProElementId.PRO_E_STD_FEATURE_NAME, BackPlaneName);
            factory.AppendCompound(1, ProElementId.PRO_E_DTMPLN_CONSTRAINTS);
            factory.AppendCompound(2, ProElementId.PRO_E_DTMPLN_CONSTRAINT);
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_CONSTR_TYPE, (int)ProDtmplnConstrType.PRO_DTMPLN_OFFS);
            factory.AppendSelection(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF, new ReferenceDescriptor(selection));
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF_OFFSET, offset);
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF_ANGLE, 0);
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_SEC_IND, 0);
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_OFF_CSYS, (int)ProCsysType.PRO_CSYS_UNIVERSAL);
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_OFF_CSYS_OFFSET, 0);
            factory.AppendInteger(1, ProElementId.PRO_E_DTMPLN_FLIP_DIR, 0);
            factory.AppendCompound(1, ProElementId.PRO_E_DTMPLN_FIT);
            factory.AppendInteger(2, ProElementId.PRO_E_DTMPLN_FIT_TYPE, -1);
            factory.AppendCompound(2, ProElementId.PRO_E_DTMPLN_FIT_REF);
            factory.AppendDouble(2, ProElementId.PRO_E_DTMPLN_FIT_DTM_RAD, 0);
            var elem = factory.Root();
            return new ProFeature(model, elem, ProFeature.CreateOptions.NO_OPTS, null);
        }

        /// <summary>
        /// Builds the same offset-from-FRONT tree as CreateBackPlane, except that no
        /// STD_FEATURE_NAME element is appended.
        /// </summary>
        public static ProFeature CreateOffsetPlane(ProModel model, double offset)
        {
            var factory = new ProFeatureTreeFactory();
            var selection = new ProSelection(model.GetModelItemByName(ProType.PRO_SURFACE, FrontPlaneName), null);

            factory.AppendCompound(0, ProElementId.PRO_E_FEATURE_TREE);
            factory.AppendInteger(1, ProElementId.PRO_E_FEATURE_TYPE, (int)ProFeatureType.PRO_FEAT_DATUM);
            factory.AppendCompound(1, ProElementId.PRO_E_DTMPLN_CONSTRAINTS);
            factory.AppendCompound(2, ProElementId.PRO_E_DTMPLN_CONSTRAINT);
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_CONSTR_TYPE, (int)ProDtmplnConstrType.PRO_DTMPLN_OFFS);
            factory.AppendSelection(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF, new ReferenceDescriptor(selection));
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF_OFFSET, offset);
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF_ANGLE, 0);
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_SEC_IND, 0);
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_OFF_CSYS, (int)ProCsysType.PRO_CSYS_UNIVERSAL);
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_OFF_CSYS_OFFSET, 0);
            factory.AppendInteger(1, ProElementId.PRO_E_DTMPLN_FLIP_DIR, 0);
            factory.AppendCompound(1, ProElementId.PRO_E_DTMPLN_FIT);
            factory.AppendInteger(2, ProElementId.PRO_E_DTMPLN_FIT_TYPE, -1);
            factory.AppendCompound(2, ProElementId.PRO_E_DTMPLN_FIT_REF);
            factory.AppendDouble(2, ProElementId.PRO_E_DTMPLN_FIT_DTM_RAD, 0);
            var elem = factory.Root();
            return new ProFeature(model, elem, ProFeature.CreateOptions.NO_OPTS, null);
        }

        /// <summary>
        /// planeName defaults to FRONT, and CreateDefaultDatumPlanes passes ASM_FRONT in
        /// assemblies. The constraint is DEF_Z; otherwise the tree matches the right and top plane
        /// trees.
        /// </summary>
        public static ProFeature CreateFrontPlane(ProModel model, string planeName = FrontPlaneName)
        {
            var factory = new ProFeatureTreeFactory();
            factory.AppendCompound(0, ProElementId.PRO_E_FEATURE_TREE);
            factory.AppendInteger(1, ProElementId.PRO_E_FEATURE_TYPE, (int)ProFeatureType.PRO_FEAT_DATUM);
            factory.AppendWideString(1, ProElementId.PRO_E_STD_FEATURE_NAME, planeName);
            factory.AppendCompound(1, ProElementId.PRO_E_DTMPLN_CONSTRAINTS);
            factory.AppendCompound(2, ProElementId.PRO_E_DTMPLN_CONSTRAINT);
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_CONSTR_TYPE, (int)ProDtmplnConstrType.PRO_DTMPLN_DEF_Z);
            factory.AppendCompound(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF);
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF_OFFSET, 0);
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF_ANGLE, 0);
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_SEC_IND, 0);
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_OFF_CSYS, (int)ProCsysType.PRO_CSYS_UNIVERSAL);
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_OFF_CSYS_OFFSET, 0);
            factory.AppendInteger(1, ProElementId.PRO_E_DTMPLN_FLIP_DIR, 0);
            factory.AppendCompound(1, ProElementId.PRO_E_DTMPLN_FIT);
            factory.AppendInteger(2, ProElementId.PRO_E_DTMPLN_FIT_TYPE, -1);
            factory.AppendCompound(2, ProElementId.PRO_E_DTMPLN_FIT_REF);
            factory.AppendDouble(2, ProElementId.PRO_E_DTMPLN_FIT_DTM_RAD, 0);
            var elem = factory.Root();
            return new ProFeature(model, elem, ProFeature.CreateOptions.NO_OPTS, null);
        }

        /// <summary>
        /// The constraint is DEF_Y; otherwise the tree is the same as for the right and front
        /// planes.
        /// </summary>
        public static ProFeature CreateTopPlane(ProModel model, string planeName)
        {
            var factory = new ProFeatureTreeFactory();
            factory.AppendCompound(0, ProElementId.PRO_E_FEATURE_TREE);
            factory.AppendInteger(1, ProElementId.PRO_E_FEATURE_TYPE, (int)ProFeatureType.PRO_FEAT_DATUM);
            factory.AppendWideString(1, ProElementId.PRO_E_STD_FEATURE_NAME, planeName);
            factory.AppendCompound(1, ProElementId.PRO_E_DTMPLN_CONSTRAINTS);
            factory.AppendCompound(2, ProElementId.PRO_E_DTMPLN_CONSTRAINT);
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_CONSTR_TYPE, (int)ProDtmplnConstrType.PRO_DTMPLN_DEF_Y);
            factory.AppendCompound(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF);
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF_OFFSET, 0);
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF_ANGLE, 0);
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_SEC_IND, 0);
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_OFF_CSYS, (int)ProCsysType.PRO_CSYS_UNIVERSAL);
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_OFF_CSYS_OFFSET, 0);
            factory.AppendInteger(1, ProElementId.PRO_E_DTMPLN_FLIP_DIR, 0);
            factory.AppendCompound(1, ProElementId.PRO_E_DTMPLN_FIT);
            factory.AppendInteger(2, ProElementId.PRO_E_DTMPLN_FIT_TYPE, -1);
            factory.AppendCompound(2, ProElementId.PRO_E_DTMPLN_FIT_REF);
            factory.AppendDouble(2, ProElementId.PRO_E_DTMPLN_FIT_DTM_RAD, 0);
            var elem = factory.Root();
            return new ProFeature(model, elem, ProFeature.CreateOptions.NO_OPTS, null);
        }

        #endregion Datum Plane Primitives


        /// <summary>
        /// Creates a plane called name at offset from the base plane chosen by planeType and
        /// isAssembly. For example, TopPlane with isAssembly true references ASM_TOP. The method
        /// returns null without creating anything when that base surface is missing. An incomplete
        /// feature is still returned, with a warning logged.
        /// </summary>
        public static ProFeature CreateReferencePlane(ProModel model, string name, double offset, bool isAssembly, RefPlaneType planeType, IErrorHandlingService errorHandlingService)
        {
            var factory = new ProFeatureTreeFactory();
            ProModelitem selectedItem = null;
            string planeName = string.Empty;
            switch (planeType)
            {
                case RefPlaneType.FrontPlane:
                    {
                        planeName = isAssembly ? AssemblyFrontPlaneName : FrontPlaneName;
                        break;
                    }
                case RefPlaneType.TopPlane:
                    {
                        planeName = isAssembly ? AssemblyTopPlaneName : TopPlaneName;
                        break;
                    }
                case RefPlaneType.RightPlane:
                    {
                        planeName = isAssembly ? AssemblyRightPlaneName : RightPlaneName;
                        break;
                    }
            }
            selectedItem = model.GetModelItemByName(ProType.PRO_SURFACE, planeName);

            // The missing-plane error is logged only once per message text.
            // UpdatePlacementHelperPlanes, for instance, creates both placement planes from the
            // front plane, so the second failure finds the same message in WarningsAndErrors and
            // adds nothing.
            if (!selectedItem.IsValid)
            {
                var errorMessage = string.Format(LocalizedStrings.MessageSurfacePlaneIsMissingError, planeName);
                if (!errorHandlingService.WarningsAndErrors.Any(e => e.Message == errorMessage))
                {
                    errorHandlingService.LogError(errorMessage);
                }
                return null;
            }
            var selection = new ProSelection(selectedItem, null);

            factory.AppendCompound(0, ProElementId.PRO_E_FEATURE_TREE);
            factory.AppendInteger(1, ProElementId.PRO_E_FEATURE_TYPE, (int)ProFeatureType.PRO_FEAT_DATUM);
            factory.AppendWideString(1, ProElementId.PRO_E_STD_FEATURE_NAME, name);
            factory.AppendCompound(1, ProElementId.PRO_E_DTMPLN_CONSTRAINTS);
            factory.AppendCompound(2, ProElementId.PRO_E_DTMPLN_CONSTRAINT);
            // A single OFFS constraint carries the offset in REF_OFFSET. That is the element
            // GetDatumPlaneOffset reads and UpdateRefPlaneConstraintOffset rewrites later.
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_CONSTR_TYPE, (int)ProDtmplnConstrType.PRO_DTMPLN_OFFS);
            factory.AppendSelection(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF, new ReferenceDescriptor(selection));
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF_OFFSET, offset);
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_CONSTR_REF_ANGLE, 0);
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_SEC_IND, 0);
            factory.AppendInteger(3, ProElementId.PRO_E_DTMPLN_OFF_CSYS, (int)ProCsysType.PRO_CSYS_UNIVERSAL);
            factory.AppendDouble(3, ProElementId.PRO_E_DTMPLN_OFF_CSYS_OFFSET, 0);
            factory.AppendInteger(1, ProElementId.PRO_E_DTMPLN_FLIP_DIR, 0);
            factory.AppendCompound(1, ProElementId.PRO_E_DTMPLN_FIT);
            factory.AppendInteger(2, ProElementId.PRO_E_DTMPLN_FIT_TYPE, -1);
            factory.AppendCompound(2, ProElementId.PRO_E_DTMPLN_FIT_REF);
            factory.AppendDouble(2, ProElementId.PRO_E_DTMPLN_FIT_DTM_RAD, 0);
            var elem = factory.Root();
            var feature = new ProFeature(model, elem, ProFeature.CreateOptions.NO_OPTS, null);

            // The feature object exists even when creation did not finish, so completeness is
            // checked afterwards and only changes what gets logged.
            if (feature.IsIncomplete)
            {
                errorHandlingService.LogWarning(string.Format(Mechatronic.Plugin.Common.Properties.LocalizedStrings.Unable_create_or_update_placement_plane_0_, name));
            }
            else
            {
                errorHandlingService.Logger.Debug($"Created placement plane {name} with offset {offset}");
            }

            return feature;
        }

        #region CSYS Primitives

        /// <summary>
        /// Default coordinate system named ASM_DEF_CSYS in assemblies and PRT_CSYS_DEF otherwise.
        /// The origin constraints, dimension constraints and orientation moves are empty compounds,
        /// and both axis references are empty selections. Like every coordinate system tree in this
        /// class, it is created with INCOMPLETE_FEAT.
        /// </summary>
        public static ProFeature CreateCSYS(ProModel model ,bool isAssembly=false)
        {
            var factory = new ProFeatureTreeFactory();
            factory.AppendCompound(0, ProElementId.PRO_E_FEATURE_TREE);
            factory.AppendInteger(1, ProElementId.PRO_E_FEATURE_TYPE, (int)ProFeatureType.PRO_FEAT_CSYS);
            factory.AppendWideString(1, ProElementId.PRO_E_STD_FEATURE_NAME, isAssembly?"ASM_DEF_CSYS": "PRT_CSYS_DEF");
            factory.AppendCompound(1, ProElementId.PRO_E_CSYS_ORIGIN_CONSTRS);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_OFFSET_TYPE, (int)ProCsysOffsetType.PRO_CSYS_OFFSET_CARTESIAN);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_ONSURF_TYPE, 0);
            factory.AppendCompound(1, ProElementId.PRO_E_CSYS_DIM_CONSTRS);

            factory.AppendCompound(1, ProElementId.PRO_E_CSYS_ORIENTMOVES);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_NORMAL_TO_SCREEN, (int)ProPngeomviewStatus.PRO_PNGEOMVIEW_NORMAL_TO_SCR_OFF);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_ORIENT_BY_METHOD, (int)ProCsysOrientByMethod.PRO_CSYS_ORIENT_BY_SEL_REFS);
            factory.AppendSelectionEmpty(1, ProElementId.PRO_E_CSYS_ORIENTSELAXIS1_REF);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_ORIENTSELAXIS1_REF_OPT, (int)ProOrientRefType.PRO_ORIENT_REF_REEVAL_ALWAYS);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_ORIENTSELAXIS1_OPT, (int)ProAxisOpt.PRO_AXIS_OPT_KEEP_DIR);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_ORIENTSELAXIS1_FLIP, (int)ProAxisFlipOpt.PRO_AXIS_FLIP_OFF);
            factory.AppendSelectionEmpty(1, ProElementId.PRO_E_CSYS_ORIENTSELAXIS2_REF);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_ORIENTSELAXIS2_REF_OPT, (int)ProOrientRefType.PRO_ORIENT_REF_REEVAL_ALWAYS);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_ORIENTSELAXIS2_OPT, (int)ProAxisOpt.PRO_AXIS_OPT_KEEP_DIR);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_ORIENTSELAXIS2_FLIP, (int)ProAxisFlipOpt.PRO_AXIS_FLIP_OFF);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_ORIENTSELAXIS2_ROT_OPT, (int)ProPosRotOpt.PROPRO_ROT_POS);
            factory.AppendDouble(1, ProElementId.PRO_E_CSYS_ORIENTSELAXIS2_ROT, 0.0);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_TYPE_MECH, (int)ProCsysMech.PRO_CSYS_MECH_TYPE_DEFAULT);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_FOLLOW_SRF_OPT, 0);

            var elem = factory.Root();
            return new ProFeature(model, elem, ProFeature.CreateOptions.INCOMPLETE_FEAT, null);
        }

        /// <summary>
        /// A minimal tree holding only the type, the name, a Cartesian offset type and orientation
        /// by references. No origin or axis elements are written.
        /// </summary>
        public static ProFeature CreateDefaultCsys(ProModel model, string name)
        {
            var factory = new ProFeatureTreeFactory();
            factory.AppendCompound(0, ProElementId.PRO_E_FEATURE_TREE);
            factory.AppendInteger(1, ProElementId.PRO_E_FEATURE_TYPE, (int)ProFeatureType.PRO_FEAT_CSYS);
            factory.AppendWideString(1, ProElementId.PRO_E_STD_FEATURE_NAME, name);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_OFFSET_TYPE, (int)ProCsysOffsetType.PRO_CSYS_OFFSET_CARTESIAN);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_ORIENT_BY_METHOD, (int)ProCsysOrientByMethod.PRO_CSYS_ORIENT_BY_SEL_REFS);
            var elem = factory.Root();
            return new ProFeature(model, elem, ProFeature.CreateOptions.INCOMPLETE_FEAT, null);
        }

        /// <summary>
        /// Places the origin at point, points the first axis along edge1 keeping its direction, and
        /// sets the second axis along edge2 maintaining its angle. Every selection carries
        /// comppath, and the feature is created in that path's context. Despite their names, plane1
        /// to plane3 hold the edges and the point. The follow-surface option is 1 here, where
        /// CreateCSYS writes 0.
        /// </summary>
        public static ProFeature CreateRigidCsys(ProModel model, ProModelitem edge1, ProModelitem edge2, ProModelitem point, string name, ProAsmcomppath comppath)
        {
            var factory = new ProFeatureTreeFactory();
            factory.AppendCompound(0, ProElementId.PRO_E_FEATURE_TREE);
            factory.AppendInteger(1, ProElementId.PRO_E_FEATURE_TYPE, (int)ProFeatureType.PRO_FEAT_CSYS);
            factory.AppendWideString(1, ProElementId.PRO_E_STD_FEATURE_NAME, name);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_OFFSET_TYPE, (int)ProCsysOffsetType.PRO_CSYS_OFFSET_CARTESIAN);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_ONSURF_TYPE, (int)ProCsysOnSurfType.PRO_CSYS_ON_NONE);
            factory.AppendCompound(1, ProElementId.PRO_E_CSYS_DIM_CONSTRS);
            factory.AppendCompound(1, ProElementId.PRO_E_CSYS_ORIENTMOVES);
            factory.AppendCompound(1, ProElementId.PRO_E_CSYS_ORIGIN_CONSTRS);
            factory.AppendCompound(2, ProElementId.PRO_E_CSYS_ORIGIN_CONSTR);
            var plane3 = new ProSelection(point, comppath);
            // The origin selection is appended directly, while CreateCoordinateCsys wraps its
            // origin selection in a ReferenceDescriptor.
            factory.AppendSelection(3, ProElementId.PRO_E_CSYS_ORIGIN_CONSTR_REF, plane3);

            
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_NORMAL_TO_SCREEN, (int)ProPngeomviewStatus.PRO_PNGEOMVIEW_NORMAL_TO_SCR_OFF);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_ORIENT_BY_METHOD, (int)ProCsysOrientByMethod.PRO_CSYS_ORIENT_BY_SEL_REFS);

            var plane1 = new ProSelection(edge1, comppath);
            factory.AppendSelection(1, ProElementId.PRO_E_CSYS_ORIENTSELAXIS1_REF, plane1);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_ORIENTSELAXIS1_REF_OPT, (int)ProOrientRefType.PRO_ORIENT_REF_REEVAL_ALWAYS);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_ORIENTSELAXIS1_OPT, (int)ProAxisOpt.PRO_AXIS_OPT_KEEP_DIR);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_ORIENTSELAXIS1_FLIP, (int)ProAxisFlipOpt.PRO_AXIS_FLIP_OFF);

            var plane2 = new ProSelection(edge2, comppath);
            factory.AppendSelection(1, ProElementId.PRO_E_CSYS_ORIENTSELAXIS2_REF, plane2);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_ORIENTSELAXIS2_REF_OPT, (int)ProOrientRefType.PRO_ORIENT_REF_REEVAL_ALWAYS);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_ORIENTSELAXIS2_OPT, (int)ProAxisOpt.PRO_AXIS_OPT_MAINTAIN_ANGLE);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_ORIENTSELAXIS2_FLIP, (int)ProAxisFlipOpt.PRO_AXIS_FLIP_OFF);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_ORIENTSELAXIS2_ROT_OPT, (int)ProPosRotOpt.PROPRO_ROT_POS);
            factory.AppendDouble(1, ProElementId.PRO_E_CSYS_ORIENTSELAXIS2_ROT, 0.0);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_TYPE_MECH, (int)ProCsysMech.PRO_CSYS_MECH_TYPE_DEFAULT);
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_FOLLOW_SRF_OPT, 1);

            var elem = factory.Root();
            return new ProFeature(model, elem, ProFeature.CreateOptions.INCOMPLETE_FEAT, comppath);
        }

        /// <summary>
        /// The origin references referenceModelItem when one is given, and otherwise the model's
        /// default coordinate system geometry taken from the native wrapper. If that handle is
        /// zero, the method returns null before creating anything. Six orientation moves follow,
        /// rotations X, Y, Z and then translations X, Y, Z. For example, RotationZ 90 and
        /// TranslationX 10 produce the pairs (ROT_Z, 90) and (TRAN_X, 10), among four others.
        /// </summary>
        public static ProFeature CreateCoordinateCsys(ProModel model, string name, BodyTransformation bodyTransformation = null, ProModelitem referenceModelItem = null)
        {
            var factory = new ProFeatureTreeFactory();
            factory.AppendCompound(0, ProElementId.PRO_E_FEATURE_TREE);
            factory.AppendInteger(1, ProElementId.PRO_E_FEATURE_TYPE, (int)ProFeatureType.PRO_FEAT_CSYS);
            factory.AppendWideString(1, ProElementId.PRO_E_STD_FEATURE_NAME, name);
            factory.AppendCompound(1, ProElementId.PRO_E_CSYS_ORIGIN_CONSTRS);
            factory.AppendCompound(2, ProElementId.PRO_E_CSYS_ORIGIN_CONSTR);

            if (referenceModelItem != null)
            {
                var plane1 = new ProSelection(referenceModelItem, null);
                factory.AppendSelection(3, ProElementId.PRO_E_CSYS_ORIGIN_CONSTR_REF, new ReferenceDescriptor(plane1));
            }
            else
            {
                var handle = GetDefaultCsGeomItem(model.Handle);
                if (handle == IntPtr.Zero)
                {
                    return null;
                }

                var plane1 = new ProSelection(new ProGeometryItem(handle), null);
                factory.AppendSelection(3, ProElementId.PRO_E_CSYS_ORIGIN_CONSTR_REF, new ReferenceDescriptor(plane1));
            }

            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_OFFSET_TYPE, (int)ProCsysOffsetType.PRO_CSYS_OFFSET_CARTESIAN);

            // A null transformation is replaced by BodyTransformation.Empty, so all six move
            // entries are still written.
            var safeBodyTransformation = bodyTransformation ?? BodyTransformation.Empty;
            factory.AppendCompound(1, ProElementId.PRO_E_CSYS_ORIENTMOVES);
            AppendCsysOrientMove(factory, ProCsysOrientMoveMoveOpt.PRO_CSYS_ORIENTMOVE_MOVE_OPT_ROT_X, safeBodyTransformation.RotationX);
            AppendCsysOrientMove(factory, ProCsysOrientMoveMoveOpt.PRO_CSYS_ORIENTMOVE_MOVE_OPT_ROT_Y, safeBodyTransformation.RotationY);
            AppendCsysOrientMove(factory, ProCsysOrientMoveMoveOpt.PRO_CSYS_ORIENTMOVE_MOVE_OPT_ROT_Z, safeBodyTransformation.RotationZ);
            AppendCsysOrientMove(factory, ProCsysOrientMoveMoveOpt.PRO_CSYS_ORIENTMOVE_MOVE_OPT_TRAN_X, safeBodyTransformation.TranslationX);
            AppendCsysOrientMove(factory, ProCsysOrientMoveMoveOpt.PRO_CSYS_ORIENTMOVE_MOVE_OPT_TRAN_Y, safeBodyTransformation.TranslationY);
            AppendCsysOrientMove(factory, ProCsysOrientMoveMoveOpt.PRO_CSYS_ORIENTMOVE_MOVE_OPT_TRAN_Z, safeBodyTransformation.TranslationZ);

            // Orientation is by the selected coordinate system's axes, while the other tree-built
            // coordinate systems in this class orient by references.
            factory.AppendInteger(1, ProElementId.PRO_E_CSYS_ORIENT_BY_METHOD, (int)ProCsysOrientByMethod.PRO_CSYS_ORIENT_BY_SEL_CSYS_AXES);
            var elem = factory.Root();

            return new ProFeature(model, elem, ProFeature.CreateOptions.INCOMPLETE_FEAT, null);
        }

        /// <summary>
        /// Fills the CsCreateXML template with the model display name, the reference item id, three
        /// translations, three rotations and the name. The trailing numbers count arguments from
        /// one, while string.Format placeholders start at {0}. Numbers use the invariant culture,
        /// so 1.5 is written as "1.5" even where the current culture would write "1,5".
        /// </summary>
        public static ProFeature CreateCoordinateCsysXml(ProModel model, string name, ProModelitem referenceModelItem, BodyTransformation bodyTransformation)
        {
            var temp = string.Format(LocalizedStrings.CsCreateXML,
                model.DisplayName, //1
                referenceModelItem.ModelItemId, //2
                bodyTransformation.TranslationX.ToString(CultureInfo.InvariantCulture),//3
                bodyTransformation.TranslationY.ToString(CultureInfo.InvariantCulture),//4
                bodyTransformation.TranslationZ.ToString(CultureInfo.InvariantCulture),//5
                bodyTransformation.RotationX.ToString(CultureInfo.InvariantCulture),//6
                bodyTransformation.RotationY.ToString(CultureInfo.InvariantCulture),//7
                bodyTransformation.RotationZ.ToString(CultureInfo.InvariantCulture),//8
                name);//9
            // The element is loaded from a file path, so the XML goes through a temporary file.
            // GetTempFileName creates a new unique file on each call, and the file exists only
            // between WriteAllText and Delete.
            var xmlTemp = Path.GetTempFileName();
            File.WriteAllText(xmlTemp, temp);

            var element = new ProElement(xmlTemp);

            File.Delete(xmlTemp);

            return new ProFeature(model, element, ProFeature.CreateOptions.INCOMPLETE_FEAT,null);
        }

        /// <summary>
        /// Argument order fixes the placeholder positions: plane1 pairs with u and v, plane2 and
        /// plane3 come next, then h and the name. It uses the same temporary-file route as
        /// CreateCoordinateCsysXml.
        /// </summary>
        public static ProFeature CreatePointXml(ProModel model, string name, ProModelitem plane1, ProModelitem plane2, ProModelitem plane3, double u, double v, double h)
        {
            // u, v and h are formatted with the invariant culture, like the coordinate system XML
            // above.
            var temp = string.Format(LocalizedStrings.PointCreateXML,
                model.DisplayName, //1
                plane1.ModelItemId, //2
                u.ToString(CultureInfo.InvariantCulture), //3
                v.ToString(CultureInfo.InvariantCulture), //4
                plane2.ModelItemId, //5
                plane3.ModelItemId, //6
                h.ToString(CultureInfo.InvariantCulture), //7
                name); //8

            var xmlTemp = Path.GetTempFileName();
            File.WriteAllText(xmlTemp, temp);

            var element = new ProElement(xmlTemp);

            File.Delete(xmlTemp);

            return new ProFeature(model, element, ProFeature.CreateOptions.INCOMPLETE_FEAT, null);
        }

        /// <summary>
        /// Passes the reference item's handle straight to the native point creator. A zero handle
        /// yields null; anything else is wrapped as a ProFeature.
        /// </summary>
        public static ProFeature CreatePoint(ProModel model, string name, ProModelitem referenceModelItem, double x, double y, double z)
        {
            var handle = PointCreateInPart(model.Handle, name, referenceModelItem.Handle, x, y, z);
            if (handle == IntPtr.Zero)
            {
                return null;
            }

            return new ProFeature(handle);
        }

        /// <summary>
        /// Only the three translations reach the native call; the rotations in bodyTransformation
        /// are not used here. The reference item is wrapped in a selection with no component path,
        /// and that selection's handle is passed.
        /// </summary>
        public static ProFeature CreateCoordinateCsysInPart(ProModel model, string name, ProModelitem referenceModelItem, BodyTransformation bodyTransformation)
        {
            var plane1 = new ProSelection(referenceModelItem, null);
            var handle = CsysCreateInPart(model.Handle, name, plane1.Handle, bodyTransformation.TranslationX, bodyTransformation.TranslationY, bodyTransformation.TranslationZ);

            if (IntPtr.Zero == handle)
            {
                return null;
            }

            return new ProFeature(handle);
        }

        /// <summary>
        /// The model is displayed before the macro is loaded. The method returns true only when
        /// ApiLoadMacro returns 0. As in CreateCoordinateCsysInPart, the rotations are not part of
        /// the command.
        /// </summary>
        public static bool CreateCoordinateCsysMacro(ProModel model, string name, ProModelitem referenceModelItem, BodyTransformation bodyTransformation)
        {
            model.Display();
            // Node index 2 in the model tree is fixed here; the translations are formatted with
            // the invariant culture.
            var command = string.Format(CultureInfo.InvariantCulture, CsysMacroIdXYZN, 2, bodyTransformation.TranslationX, bodyTransformation.TranslationY, bodyTransformation.TranslationZ, name);
            var result = CreoApplication.ApiLoadMacro(command);
            return result == 0;
        }

        #endregion CSYS Primitives

        /// <summary>
        /// Must be called after a depth-1 ORIENTMOVES compound has been appended, because each move
        /// is a depth-2 compound holding its type and value at depth 3. The order of the calls is
        /// the order of the moves in the tree.
        /// </summary>
        private static void AppendCsysOrientMove(ProFeatureTreeFactory factory, ProCsysOrientMoveMoveOpt orientMoveType, double orientMoveValue)
        {
            factory.AppendCompound(2, ProElementId.PRO_E_CSYS_ORIENTMOVE);
            factory.AppendInteger(3, ProElementId.PRO_E_CSYS_ORIENTMOVE_MOVE_TYPE, (int)orientMoveType);
            factory.AppendDouble(3, ProElementId.PRO_E_CSYS_ORIENTMOVE_MOVE_VAL, orientMoveValue);
        }

        /// <summary>
        /// Creates the default reference planes (right, front, top) and coordinate system through the host library
        /// </summary>
        /// <param name="model"></param>
        /// <param name="rightplane">Name of the right plane</param>
        /// <param name="frontplane">Name of the front plane</param>
        /// <param name="topplane">Name of the top plane</param>
        /// <param name="cs">Name of the coordinate system</param>
        /// <returns></returns>
        public static bool CreateDefaultReferenceGeometry(ProModel model, string rightplane, string frontplane, string topplane, string cs)
        {       
            // Status 0 from the native call maps to true and any other value to false. Nothing is
            // created on the managed side, so either result comes entirely from the host library.
            var result = CreateDefaultEntities(model.Handle, rightplane, frontplane,topplane, cs);

            if (result == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
