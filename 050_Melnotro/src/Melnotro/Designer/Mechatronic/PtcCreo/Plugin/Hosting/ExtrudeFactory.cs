/*
 * Creates, reads and edits extrude features in a Creo model through their element trees.
 * CreateExtrude turns a Parameters object into a full tree via ProFeatureTreeFactory and creates
 * the feature. ExtractParameters reads the same elements back into Parameters. UpdateExtrude
 * extracts the live tree, rewrites the depth, sketch and direction elements through the protected
 * helpers, and redefines the feature. The surface helpers pick faces of a finished feature by
 * outward normal and wrap them in selections. When the depth starts from a reference, the "from"
 * offset is stored negated in the tree; the create, extract and update paths each apply that sign
 * flip, so Parameters always holds the un-negated value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.BoardAssembly;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting
{
    /// <summary>
    /// Stateless holder of static helpers; every method works only on the model, feature or element
    /// tree passed in.
    /// </summary>
    class ExtrudeFactory
    {
        #region Extrude creation

        /// <summary>
        /// Each Append call gives an element and its nesting depth, so the order of calls together
        /// with their depth values fixes the tree's shape. Moving or reordering a call moves its
        /// element under a different parent. With defineSketchWithUI the sketch reference is
        /// omitted and the feature is created with DEFINE_MISS_ELEMS. Otherwise the sketch must
        /// already exist and be named through Parameters.
        /// </summary>
        public static ProFeature CreateExtrude(ProModel model, Parameters parameters, bool defineSketchWithUI = false)
        {
            var treeFactory = new ProFeatureTreeFactory();
            treeFactory.AppendCompound(depth: 0, id: ProElementId.PRO_E_FEATURE_TREE);
            treeFactory.AppendInteger(depth: 1, id: ProElementId.PRO_E_FEATURE_TYPE, initalValue: 917);
            treeFactory.AppendInteger(depth: 1, id: ProElementId.PRO_E_FEATURE_FORM, initalValue: 1);
            treeFactory.AppendWideString(depth: 1, id: ProElementId.PRO_E_STD_FEATURE_NAME, initalValue: parameters.Name);
            // The type integer comes from ProExtFeatType, so it is 917 for a solid and 942 for a
            // surface. ExtractParameters compares against the surface value to recover Surface.
            treeFactory.AppendInteger(depth: 1, id: ProElementId.PRO_E_EXT_SURF_CUT_SOLID_TYPE, initalValue: parameters.Surface ? (int)ProExtFeatType.PRO_EXT_FEAT_TYPE_SURFACE : (int)ProExtFeatType.PRO_EXT_FEAT_TYPE_SOLID);
            treeFactory.AppendInteger(depth: 1, id: ProElementId.PRO_E_REMOVE_MATERIAL, initalValue: parameters.RemoveMaterial ? 916 : -1);
            treeFactory.AppendInteger(depth: 1, id: ProElementId.PRO_E_IS_SMT_CUT, initalValue: 0);
            treeFactory.AppendInteger(depth: 1, id: ProElementId.PRO_E_SMT_CUT_NORMAL_DIR, initalValue: 0);
            treeFactory.AppendCompound(depth: 1, id: ProElementId.PRO_E_SKETCHER);
            treeFactory.AppendCompound(depth: 1, id: ProElementId.PRO_E_STD_SECTION);
            // The section method is written with the value its inline label names. The sketch
            // reference selection follows it only when the sketch is not left to the UI.
            treeFactory.AppendInteger(depth: 2, id: ProElementId.PRO_E_STD_SEC_METHOD, initalValue: 0/*PRO_SEC_DEF_SELECT*/);
            if (!defineSketchWithUI)
            {
                // A null SketchModel means the sketch is a feature of the same model, looked up by
                // SketcherId with no component path. A set SketchModel switches to SketchFeature
                // inside that model, reached through SketcherPath.
                if (parameters.SketchModel == null)
                {
                    treeFactory.AppendSelection(depth: 2, id: ProElementId.PRO_E_SEC_USE_SKETCH, model, type: ProType.PRO_FEATURE,
                    selectedItemId: parameters.SketcherId, path: null);
                }
                else
                {
                    treeFactory.AppendSelection(depth: 2, id: ProElementId.PRO_E_SEC_USE_SKETCH, parameters.SketchModel, parameters.SketchFeature, type: ProType.PRO_FEATURE,
                    path: parameters.SketcherPath);
                }
            }
            // From here to the second PRO_E_SKETCHER, the section sub-elements are appended as
            // empty compounds or zero integers. No parameter feeds them.
            treeFactory.AppendCompound(depth: 2, id: ProElementId.PRO_E_STD_SEC_SELECT);
            treeFactory.AppendCompound(depth: 3, id: ProElementId.PRO_E_STD_CURVE_COLLECTION_APPL);
            treeFactory.AppendCompound(depth: 3, id: ProElementId.PRO_E_SURF_CHAIN_CMPND);
            treeFactory.AppendInteger(depth: 4, id: ProElementId.PRO_E_SURF_CHAIN_METHOD, initalValue: 0/*PRO_SURF_CHAIN_NONE*/);
            treeFactory.AppendCompound(depth: 4, id: ProElementId.PRO_E_SURF_CHAIN_REF_SURFS);
            treeFactory.AppendCompound(depth: 5, id: ProElementId.PRO_E_SURF_CHAIN_SURF);
            treeFactory.AppendCompound(depth: 6, id: ProElementId.PRO_E_SURF_CHAIN_REF);
            treeFactory.AppendCompound(depth: 3, id: ProElementId.PRO_E_STD_SEC_BLN_VERTS);
            treeFactory.AppendCompound(depth: 3, id: ProElementId.PRO_E_STD_SEC_PLANE);
            treeFactory.AppendInteger(depth: 3, id: ProElementId.PRO_E_STD_SEC_PLANE_VIEW_DIR, initalValue: 0);
            treeFactory.AppendInteger(depth: 3, id: ProElementId.PRO_E_STD_SEC_PLANE_ORIENT_DIR, initalValue: 0);
            treeFactory.AppendCompound(depth: 3, id: ProElementId.PRO_E_STD_SEC_PLANE_ORIENT_REF);
            // This depth-2 sketcher compound under PRO_E_STD_SECTION is the element
            // GetInternalSketcherSection later reads.
            treeFactory.AppendCompound(depth: 2, id: ProElementId.PRO_E_SKETCHER);
            // The thin, trim and SMT elements below get fixed zero or false defaults. Among the
            // depth-1 integers in this stretch, only Direction comes from parameters.
            treeFactory.AppendInteger(depth: 1, id: ProElementId.PRO_E_FEAT_FORM_IS_THIN, initalValue: 0/*PRO_B_FALSE*/);
            treeFactory.AppendInteger(depth: 1, id: ProElementId.PRO_E_STD_MATRLSIDE, initalValue: 0);
            treeFactory.AppendDouble(depth: 1, id: ProElementId.PRO_E_THICKNESS, initalValue: 0);
            treeFactory.AppendInteger(depth: 1, id: ProElementId.PRO_E_SRF_END_ATTRIBUTES, initalValue: 0);
            treeFactory.AppendCompound(depth: 1, id: ProElementId.PRO_E_TRIM_QUILT);
            treeFactory.AppendInteger(depth: 1, id: ProElementId.PRO_E_TRIM_QLT_SIDE, initalValue: 0/*PRO_QUILT_NONE*/);
            // Cast from ProExtDirection, so the stored value is -1 for side one and 1 for side
            // two.
            treeFactory.AppendInteger(depth: 1, id: ProElementId.PRO_E_STD_DIRECTION, initalValue: (int)parameters.Direction);
            treeFactory.AppendCompound(depth: 1, id: ProElementId.PRO_E_STD_EXT_DEPTH);
            treeFactory.AppendCompound(depth: 2, id: ProElementId.PRO_E_EXT_DEPTH_FROM);
            treeFactory.AppendInteger(depth: 3, id: ProElementId.PRO_E_EXT_DEPTH_FROM_TYPE, initalValue: (int)parameters.DepthFromType);
            // Example: with DepthFromType FROM_REF and DepthFromValue 2.5, this writes the
            // reference item, offset option 90 (the value of
            // ProExtDepthRefOpt.PRO_EXT_DEPTH_REF_OFFS) and -2.5. Any other type writes 2.5 into
            // FROM_VALUE and leaves the reference compound empty.
            if (parameters.DepthFromType == ProDepthFromType.PRO_EXT_DEPTH_FROM_REF)
            {
                treeFactory.AppendSelection(depth: 3, id: ProElementId.PRO_E_EXT_DEPTH_FROM_REF, parameters.DepthFromRefModelItem);
                treeFactory.AppendInteger(depth: 3, id: ProElementId.PRO_E_EXT_DEPTH_FROM_REF_TRF, initalValue: 90/*PRO_EXT_DEPTH_REF_OFFS*/);
                treeFactory.AppendDouble(depth: 3, id: ProElementId.PRO_E_EXT_DEPTH_FROM_REF_TRF_VAL, initalValue: -parameters.DepthFromValue);
            }
            else
            {
                treeFactory.AppendDouble(depth: 3, id: ProElementId.PRO_E_EXT_DEPTH_FROM_VALUE, initalValue: parameters.DepthFromValue);
                treeFactory.AppendCompound(depth: 3, id: ProElementId.PRO_E_EXT_DEPTH_FROM_REF);
            }
            // The "to" side always writes its type and value. Its reference compound stays empty,
            // so no to-reference is set here.
            treeFactory.AppendCompound(depth: 2, id: ProElementId.PRO_E_EXT_DEPTH_TO);
            treeFactory.AppendInteger(depth: 3, id: ProElementId.PRO_E_EXT_DEPTH_TO_TYPE, initalValue: (int)parameters.DepthToType);
            treeFactory.AppendDouble(depth: 3, id: ProElementId.PRO_E_EXT_DEPTH_TO_VALUE, initalValue: parameters.DepthToValue);
            treeFactory.AppendCompound(depth: 3, id: ProElementId.PRO_E_EXT_DEPTH_TO_REF);
            // The remaining depth-1 elements are fixed defaults with no link to Parameters.
            treeFactory.AppendCompound(depth: 1, id: ProElementId.PRO_E_INT_PARTS);
            treeFactory.AppendCompound(depth: 1, id: ProElementId.PRO_E_PATTERN);
            treeFactory.AppendDouble(depth: 1, id: ProElementId.PRO_E_STD_SMT_THICKNESS, initalValue: 0);
            treeFactory.AppendInteger(depth: 1, id: ProElementId.PRO_E_STD_SMT_SWAP_DRV_SIDE, initalValue: 0/*PRO_B_FALSE*/);
            treeFactory.AppendInteger(depth: 1, id: ProElementId.PRO_E_SMT_WALL_SHARPS_TO_BENDS, initalValue: 0/*PRO_B_FALSE*/);
            treeFactory.AppendInteger(depth: 1, id: ProElementId.PRO_E_SMT_PUNCH_AXIS_PNT, initalValue: 0/*PRO_B_FALSE*/);
            treeFactory.AppendCompound(depth: 1, id: ProElementId.PRO_E_SMT_FILLETS);
            treeFactory.AppendInteger(depth: 2, id: ProElementId.PRO_E_SMT_FILLETS_SIDE, initalValue: 0);
            treeFactory.AppendDouble(depth: 2, id: ProElementId.PRO_E_SMT_FILLETS_VALUE, initalValue: 0);
            treeFactory.AppendCompound(depth: 1, id: ProElementId.PRO_E_SMT_DEV_LEN_CALCULATION);
            treeFactory.AppendInteger(depth: 2, id: ProElementId.PRO_E_SMT_DEV_LEN_SOURCE, initalValue: 0/*PRO_SMT_DEV_LEN_SRC_CALCULATED*/);
            treeFactory.AppendCompound(depth: 2, id: ProElementId.PRO_E_SMT_DEV_LEN_Y_FACTOR);
            treeFactory.AppendInteger(depth: 3, id: ProElementId.PRO_E_SMT_DEV_LEN_Y_FACTOR_TYPE, initalValue: 0/*PRO_SMT_DEV_LEN_YFTYPE_K_FACT*/);
            treeFactory.AppendDouble(depth: 3, id: ProElementId.PRO_E_SMT_DEV_LEN_Y_FACTOR_VALUE, initalValue: 0);
            treeFactory.AppendInteger(depth: 2, id: ProElementId.PRO_E_SMT_DEV_LEN_BEND_TABLE, initalValue: 0);
            treeFactory.AppendCompound(depth: 1, id: ProElementId.PRO_E_SMT_PUNCH_TOOL_DATA);
            treeFactory.AppendInteger(depth: 2, id: ProElementId.PRO_E_SMT_PUNCH_TOOL_ATTR, initalValue: 0/*PRO_SMT_PT_ATTR_INFORMATIONAL*/);
            treeFactory.AppendCompound(depth: 2, id: ProElementId.PRO_E_SMT_PUNCH_TOOL_NAME);
            treeFactory.AppendCompound(depth: 1, id: ProElementId.PRO_E_SMT_MERGE_DATA);
            treeFactory.AppendInteger(depth: 2, id: ProElementId.PRO_E_SMT_MERGE_AUTO, initalValue: 0/*PRO_B_FALSE*/);
            treeFactory.AppendInteger(depth: 2, id: ProElementId.PRO_E_SMT_MERGE_KEEP_LINES, initalValue: 0/*PRO_B_FALSE*/);
            treeFactory.AppendCompound(depth: 1, id: ProElementId.PRO_E_EXT_COMP_DRFT_ANG);
            treeFactory.AppendInteger(depth: 2, id: ProElementId.PRO_E_EXT_DRFT_ANG, initalValue: -1);
            treeFactory.AppendDouble(depth: 2, id: ProElementId.PRO_E_EXT_DRFT_ANG_VAL, initalValue: 0);

            // Root() yields the assembled tree that becomes the feature's element tree.
            var root = treeFactory.Root();

            ProFeature feature;
            // The UI path creates with DEFINE_MISS_ELEMS and no path. The other path uses
            // INCOMPLETE_FEAT and passes ComponentPath only when SketchModel is set, matching the
            // selection branch chosen above.
            if (defineSketchWithUI)
            {
                feature = new ProFeature(model, root, ProFeature.CreateOptions.DEFINE_MISS_ELEMS, path: null);
            }
            else
            {
                feature = new ProFeature(model, root, ProFeature.CreateOptions.INCOMPLETE_FEAT, parameters.SketchModel != null ? parameters.ComponentPath : null);
            }
            return feature;
        }

        /// <summary>
        /// Looks among the feature's planar surfaces only. It returns the first one whose normal
        /// equals the given one within normalEpsilon and that has at least one contour edge. If
        /// none qualifies, it falls back to the first planar surface, and returns null only when
        /// the feature has no planar surface.
        /// </summary>
        public static ProGeometryItem? GetSurfaceByNormal(ProFeature extrudeFeature, Point3D normal, double normalEpsilon)
        {
            // The list is materialised so the fallback below can reuse it without querying the
            // feature again.
            var surfaces = extrudeFeature.GetGeometryItems(ProType.PRO_SURFACE).ToList().Where(s => s.GeometryData.SurfaceData.Type == ProSrftype.PRO_SRF_PLANE).ToList();
            foreach (var surface in surfaces)
            {
                var planarSurface = surface.ToSurface();
                // All three conditions must hold. A surface that cannot convert, points another
                // way, or has no contour edges is passed over, even if it comes first in the list.
                if (planarSurface != null && planarSurface.Normal.Equals(normal, normalEpsilon) && planarSurface.ContourEdges.Any())
                {
                    return surface;
                }
            }
            // Example: with planar faces A and B and neither matching, A is returned. With no
            // planar faces, the result is null.
            return surfaces.Any() ? surfaces.First() : null;
        }

        /// <summary>
        /// Axis-aligned unit normals used as lookup keys. Each property access builds a new
        /// Point3D.
        /// </summary>
        public static Point3D FrontNormal => new Point3D(0.0, 0.0, 1.0);
        public static Point3D BackNormal => new Point3D(0.0, 0.0, -1.0);
        public static Point3D TopNormal => new Point3D(0.0, 1.0, 0.0);
        public static Point3D BottomNormal => new Point3D(0.0, -1.0, 0.0);
        public static Point3D RightNormal => new Point3D(1.0, 0.0, 0.0);

        /// <summary>
        /// These four wrappers differ only in the normal passed. Each inherits the fallback, so a
        /// result is not guaranteed to face the requested way.
        /// </summary>
        public static ProGeometryItem? GetFrontSurface(ProFeature extrudeFeature, double normalEpsilon)
        {
            return GetSurfaceByNormal(extrudeFeature, FrontNormal, normalEpsilon);
        }

        public static ProGeometryItem? GetBackSurface(ProFeature extrudeFeature, double normalEpsilon)
        {
            return GetSurfaceByNormal(extrudeFeature, BackNormal, normalEpsilon);
        }

        public static ProGeometryItem? GetTopSurface(ProFeature extrudeFeature, double normalEpsilon)
        {
            return GetSurfaceByNormal(extrudeFeature, TopNormal, normalEpsilon);
        }

        public static ProGeometryItem? GetBottomSurface(ProFeature extrudeFeature, double normalEpsilon)
        {
            return GetSurfaceByNormal(extrudeFeature, BottomNormal, normalEpsilon);
        }

        /// <summary>
        /// Returns null only when GetFrontSurface finds no planar surface. The path is handed
        /// unchanged to the new selection.
        /// </summary>
        public static ProSelection? SelectFrontSurface(ProFeature extrudeFeature, double normalEpsilon, ProAsmcomppath? path = null)
        {
            var selection = GetFrontSurface(extrudeFeature, normalEpsilon);
            if (selection == null)
            {
                return null;
            }
            return new ProSelection(selection, path);
        }

        public static ProSelection? SelectBackSurface(ProFeature extrudeFeature, double normalEpsilon, ProAsmcomppath? path = null)
        {
            var selection = GetBackSurface(extrudeFeature, normalEpsilon);
            if (selection == null)
            {
                return null;
            }
            return new ProSelection(selection, path);
        }

        /// <summary>
        /// Unlike the normal-based lookups, this takes every surface type, not only planes. Each
        /// selection has a null path, and the result is an empty list when there are no surfaces.
        /// </summary>
        public static List<ProSelection> SelectAllSurfaces(ProFeature extrudeFeature)
        {
            var geoItems = extrudeFeature.GetGeometryItems(ProType.PRO_SURFACE).ToList();
            var selections = new List<ProSelection>();
            foreach (var geoItem in geoItems)
            {
                selections.Add(new ProSelection(geoItem, null));
            }
            return selections;
        }

        /// <summary>
        /// Edits a copy of the feature's tree and applies it with Redefine. Elements absent from
        /// the tree are silently left alone by each helper.
        /// </summary>
        public static void UpdateExtrude(ProModel model, ProFeature feature, Parameters properties)
        {
            var elemTree = feature.ElemtreeExtract();

            // The from-type must be written before the from-value. UpdateDepthFromValue reads the
            // type element to choose the target element and sign, so swapping these calls would
            // apply the old type's rule.
            UpdateDepthFromType(elemTree, properties.DepthFromType);
            UpdateDepthFromValue(elemTree, properties.DepthFromValue);
            UpdateDepthToType(elemTree, properties.DepthToType);
            UpdateDepthToValue(elemTree, properties.DepthToValue);
            // Only retargets an existing selection-type sketch reference, resolving SketcherId in
            // this model.
            UpdateSketcher(model, elemTree, properties.SketcherId);
            // The direction element is optional; when it is absent, direction stays unchanged.
            var dirElement = elemTree.GetChildById(ProElementId.PRO_E_STD_DIRECTION);
            if (dirElement != null)
            {
                dirElement.IntegerValue = (int)properties.Direction;
            }
            ExtractSketcherId(elemTree);
            // Redefinition with NO_OPTS commits every change made to elemTree above.
            feature.Redefine(elemTree, ProFeature.CreateOptions.NO_OPTS);
        }

        /// <summary>
        /// Accepts feature type 917 or 942, or a type IsCutoutType accepts. It returns null for
        /// other types or when the depth compound is missing. DepthFromRefModelItem, SketchModel,
        /// SketchFeature and both paths are not read back and stay at their defaults.
        /// </summary>
        public static Parameters? ExtractParameters(ProFeature extrudeFeature)
        {
            if (extrudeFeature.FeatureType != 917 && !IsCutoutType(extrudeFeature)
                && extrudeFeature.FeatureType != 942)
            {
                return null;
            }
            var elemTree = extrudeFeature.ElemtreeExtract();
            // The lookups below assume the named children exist once the depth compound is
            // present.
            var depthElement = elemTree.GetChildById(ProElementId.PRO_E_STD_EXT_DEPTH);
            if (depthElement == null)
            {
                return null;
            }
            // Multi-id GetChildById calls follow the same nesting CreateExtrude builds. For
            // example, PlaneOrientationDirection walks STD_SECTION, then STD_SEC_SELECT, then
            // PLANE_ORIENT_DIR, the depth 1-2-3 chain appended there. SketcherId is -1 when the
            // sketch reference is not a selection.
            var parameters = new Parameters()
            {
                Name = elemTree.GetChildById(ProElementId.PRO_E_STD_FEATURE_NAME).WideStringValue,
                DepthFromType = (ProDepthFromType)depthElement.GetChildById(ProElementId.PRO_E_EXT_DEPTH_FROM, ProElementId.PRO_E_EXT_DEPTH_FROM_TYPE).IntegerValue,
                DepthToType = (ProDepthToType)depthElement.GetChildById(ProElementId.PRO_E_EXT_DEPTH_TO, ProElementId.PRO_E_EXT_DEPTH_TO_TYPE).IntegerValue,
                DepthToValue = depthElement.GetChildById(ProElementId.PRO_E_EXT_DEPTH_TO, ProElementId.PRO_E_EXT_DEPTH_TO_VALUE).DoubleValue,
                Direction = (ProExtDirection)elemTree.GetChildById(ProElementId.PRO_E_STD_DIRECTION).IntegerValue,
                PlaneOrientationDirection = elemTree.GetChildById(ProElementId.PRO_E_STD_SECTION).GetChildById(ProElementId.PRO_E_STD_SEC_SELECT, ProElementId.PRO_E_STD_SEC_PLANE_ORIENT_DIR).IntegerValue,
                Surface = elemTree.GetChildById(ProElementId.PRO_E_EXT_SURF_CUT_SOLID_TYPE).IntegerValue == (int)ProExtFeatType.PRO_EXT_FEAT_TYPE_SURFACE,
                RemoveMaterial = IsCutoutType((ProFeatureType)elemTree.GetChildById(ProElementId.PRO_E_REMOVE_MATERIAL).IntegerValue),
                SketcherId = ExtractSketcherId(elemTree)
            };

            // Undoes the negation applied on write. A stored reference offset of -2.5 comes back
            // as DepthFromValue 2.5, so a create-extract round trip keeps the sign.
            if (parameters.DepthFromType == ProDepthFromType.PRO_EXT_DEPTH_FROM_REF)
            {
                parameters.DepthFromValue = -depthElement.GetChildById(ProElementId.PRO_E_EXT_DEPTH_FROM, ProElementId.PRO_E_EXT_DEPTH_FROM_REF_TRF_VAL).DoubleValue;
            }
            else
            {
                parameters.DepthFromValue = depthElement.GetChildById(ProElementId.PRO_E_EXT_DEPTH_FROM, ProElementId.PRO_E_EXT_DEPTH_FROM_VALUE).DoubleValue;
            }
            return parameters;
        }

        /// <summary>
        /// Accepts four feature type numbers, a set distinct from the checks in ExtractParameters.
        /// It follows the PRO_E_SEC_USE_SKETCH selection to its owner model and looks the
        /// referenced item up there. Null is returned if the element is missing, is not a
        /// selection, has no owner, or does not resolve to a feature.
        /// </summary>
        public static ProFeature? GetSketcherFeature(ProFeature extrudeFeature)
        {
            if (extrudeFeature.FeatureType != 917 
                && extrudeFeature.FeatureType != 916
                && extrudeFeature.FeatureType != 955
                && extrudeFeature.FeatureType != 942)
            {
                return null;
            }

            var sectionElement = extrudeFeature.ElemtreeExtract().GetChildById(ProElementId.PRO_E_STD_SECTION,
                ProElementId.PRO_E_SEC_USE_SKETCH);

            if (sectionElement == null || sectionElement.ElementValueType != ProElement.ValueType.SELECTION)
            {
                return null;
            }
            var selectionReference = sectionElement.ReferenceValue;
            if (selectionReference.Owner == null)
            {
                return null;
            }
            var sketchFeatureModelItem
                = selectionReference.Owner.GetModelItemById(selectionReference.ReferenceType, selectionReference.ReferenceId);
            if (sketchFeatureModelItem.ModelItemType != ProType.PRO_FEATURE)
            {
                return null;
            }

            // Wraps the resolved item's handle as a feature, so the result may belong to a
            // different model than extrudeFeature.
            return new ProFeature(sketchFeatureModelItem.Handle);
        }

        /// <summary>
        /// Reads the sketcher compound nested under PRO_E_STD_SECTION and wraps its special value
        /// handle as a section. The result is null for unaccepted feature types or when that
        /// element is absent.
        /// </summary>
        public static ProSection? GetInternalSketcherSection(ProFeature extrudeFeature)
        {
            if (extrudeFeature.FeatureType != 917 && !IsCutoutType(extrudeFeature)
                && extrudeFeature.FeatureType != 942)
            {
                return null;
            }

            var sectionElement = extrudeFeature.ElemtreeExtract().GetChildById(ProElementId.PRO_E_STD_SECTION,
                ProElementId.PRO_E_SKETCHER);
            if (sectionElement == null)
            {
                return null;
            }
            return new ProSection(sectionElement.SpecialValue.Handle);
        }

        #endregion

        #region private helpers
        /// <summary>
        /// Returns the referenced item's id, or -1 when the sketch element is missing or holds no
        /// selection. The -1 keeps ExtractParameters from failing on features without a sketch
        /// reference.
        /// </summary>
        protected static int ExtractSketcherId(ProElement treeRoot)
        {
            var followingSketchElem = treeRoot.GetChildById(ProElementId.PRO_E_STD_SECTION, ProElementId.PRO_E_SEC_USE_SKETCH);
            if (followingSketchElem == null || followingSketchElem.ElementValueType != ProElement.ValueType.SELECTION)
            {
                return -1;
            }
            return followingSketchElem.ReferenceValue.ReferenceId;
        }

        /// <summary>
        /// Writes the type integer when the element exists and is a silent no-op otherwise. The
        /// same pattern holds for UpdateDepthToType.
        /// </summary>
        protected static void UpdateDepthFromType(ProElement treeRoot, ProDepthFromType newValue)
        {
            var typeElement = treeRoot.GetChildById(ProElementId.PRO_E_STD_EXT_DEPTH, ProElementId.PRO_E_EXT_DEPTH_FROM, ProElementId.PRO_E_EXT_DEPTH_FROM_TYPE);
            if (typeElement != null)
            {
                typeElement.IntegerValue = (int)newValue;
            }
        }

        /// <summary>
        /// Picks the target element from the type already in the tree. The fallback 0x1000 equals
        /// PRO_EXT_DEPTH_FROM_NONE, so a missing type element counts as non-reference. 0x800 equals
        /// PRO_EXT_DEPTH_FROM_REF. Example: type 0x800 and newValue 3 writes -3 into
        /// FROM_REF_TRF_VAL; type 0x80 writes 3 into FROM_VALUE.
        /// </summary>
        protected static void UpdateDepthFromValue(ProElement treeRoot, double newValue)
        {
            var typeElement = treeRoot.GetChildById(ProElementId.PRO_E_STD_EXT_DEPTH, ProElementId.PRO_E_EXT_DEPTH_FROM, ProElementId.PRO_E_EXT_DEPTH_FROM_TYPE);
            var isDepthFromReference = (typeElement?.IntegerValue ?? 0x00001000) == 0x00000800;
            var depthElement = isDepthFromReference ? treeRoot.GetChildById(ProElementId.PRO_E_STD_EXT_DEPTH, ProElementId.PRO_E_EXT_DEPTH_FROM, ProElementId.PRO_E_EXT_DEPTH_FROM_REF_TRF_VAL) : treeRoot.GetChildById(ProElementId.PRO_E_STD_EXT_DEPTH, ProElementId.PRO_E_EXT_DEPTH_FROM, ProElementId.PRO_E_EXT_DEPTH_FROM_VALUE);
            if (depthElement != null)
            {
                // The element's decimal count is set to ProFeatureTreeFactory.DoubleDecimals
                // before the value is stored. This keeps the precision of edited values the same
                // as the factory's setting.
                if (depthElement.ValueDecimals != ProFeatureTreeFactory.DoubleDecimals)
                {
                    depthElement.ValueDecimals = ProFeatureTreeFactory.DoubleDecimals;
                }

                depthElement.DoubleValue = isDepthFromReference ? -newValue : newValue;
            }
        }

        protected static void UpdateDepthToType(ProElement treeRoot, ProDepthToType newValue)
        {
            var typeElement = treeRoot.GetChildById(ProElementId.PRO_E_STD_EXT_DEPTH, ProElementId.PRO_E_EXT_DEPTH_TO, ProElementId.PRO_E_EXT_DEPTH_TO_TYPE);
            if (typeElement != null)
            {
                typeElement.IntegerValue = (int)newValue;
            }
        }

        /// <summary>
        /// Same decimal handling as the from-value helper, but with no sign rule: the "to" value is
        /// always stored as given.
        /// </summary>
        protected static void UpdateDepthToValue(ProElement treeRoot, double newValue)
        {
            var depthElement = treeRoot.GetChildById(ProElementId.PRO_E_STD_EXT_DEPTH, ProElementId.PRO_E_EXT_DEPTH_TO, ProElementId.PRO_E_EXT_DEPTH_TO_VALUE);
            if (depthElement != null)
            {
                if (depthElement.ValueDecimals != ProFeatureTreeFactory.DoubleDecimals)
                {
                    depthElement.ValueDecimals = ProFeatureTreeFactory.DoubleDecimals;
                }

                depthElement.DoubleValue = newValue;
            }
        }

        /// <summary>
        /// Resolves sketcherId only in the given model and builds a selection with no path. It
        /// cannot point the reference at a sketch in another model, and it leaves a non-selection
        /// element untouched.
        /// </summary>
        protected static void UpdateSketcher(ProModel model, ProElement treeRoot, int sketcherId)
        {
            var followingSketchElem = treeRoot.GetChildById(ProElementId.PRO_E_STD_SECTION, ProElementId.PRO_E_SEC_USE_SKETCH);
            if (followingSketchElem == null || followingSketchElem.ElementValueType != ProElement.ValueType.SELECTION)
            {
                return;
            }

            var selection = new ProSelection(model.GetModelItemById(ProType.PRO_FEATURE, sketcherId), null);
            followingSketchElem.ReferenceValue = selection.ToReference();
        }

        /// <summary>
        /// These values are written to PRO_E_EXT_SURF_CUT_SOLID_TYPE. They match the literal 917
        /// and 942 used in the feature type checks.
        /// </summary>
        public enum ProExtFeatType
        {
            PRO_EXT_FEAT_TYPE_SOLID = 917,
            PRO_EXT_FEAT_TYPE_SURFACE = 942
        }

        #endregion

        /// <summary>
        /// Shared carrier for CreateExtrude, UpdateExtrude and ExtractParameters. Each uses a
        /// different subset of the properties, so a value can be ignored depending on the path.
        /// </summary>
        public class Parameters
        {
            public string Name { get; set; }

            public int SketcherId { get; set; }

            public ProDepthFromType DepthFromType { get; set; }

            /// <summary>
            /// Always held un-negated; the negation for reference depths happens only inside the
            /// tree.
            /// </summary>
            public double DepthFromValue { get; set; }

            /// <summary>
            /// Read only by CreateExtrude, and only when DepthFromType is FROM_REF.
            /// </summary>
            public ProModelitem DepthFromRefModelItem { get; set; }

            public ProDepthToType DepthToType { get; set; }

            public double DepthToValue { get; set; }

            public bool RemoveMaterial { get; set; }

            /// <summary>
            /// A non-null value switches CreateExtrude to the other-model branch, where
            /// SketchFeature, SketcherPath and ComponentPath are used instead of SketcherId.
            /// </summary>
            public ProModel SketchModel { get; set; }

            public ProAsmcomppath? SketcherPath { get; set; }

            public ProFeature SketchFeature { get; set; }

            public ProAsmcomppath? ComponentPath { get; set; }

            public bool Surface { get; set; }

            public ProExtDirection Direction { get; set; }

            /// <summary>
            /// Filled only by ExtractParameters. CreateExtrude always writes 0 for the orientation
            /// direction regardless of this value.
            /// </summary>
            public int PlaneOrientationDirection { get; set; }
        }

        #region Extrude properties enums

        /// <summary>
        /// ProeDepthFromType from ProEExtDepthFromToType.h
        /// </summary>
        public enum ProDepthFromType
        {
            PRO_EXT_DEPTH_FROM_BLIND = 0x00000080,
            PRO_EXT_DEPTH_FROM_NEXT = 0x00000100,
            PRO_EXT_DEPTH_FROM_ALL = 0x00000200,
            PRO_EXT_DEPTH_FROM_UNTIL = 0x00000400,
            /// <summary>
            /// Selecting this type makes CreateExtrude write a reference selection and negated
            /// offset. Its value is the literal UpdateDepthFromValue compares against.
            /// </summary>
            PRO_EXT_DEPTH_FROM_REF = 0x00000800,
            /// <summary>
            /// This value is the default UpdateDepthFromValue assumes when the type element is
            /// absent.
            /// </summary>
            PRO_EXT_DEPTH_FROM_NONE = 0x00001000
        }

        /// <summary>
        /// PrproeExtDepthRefOpt from ProeEExtDepthFromToType.h
        /// </summary>
        public enum ProExtDepthRefOpt
        {
            PRO_EXT_DEPTH_REF_NONE = -1,
            /// <summary>
            /// CreateExtrude writes this value as the literal 90 for reference depths.
            /// </summary>
            PRO_EXT_DEPTH_REF_OFFS = 90,
            PRO_EXT_DEPTH_REF_TRNSLT = 95
        }

        /// <summary>
        /// ProeDepthToType from ProEExtDepthFromToType.h
        /// </summary>
        public enum ProDepthToType
        {
            PRO_EXT_DEPTH_TO_BLIND = 0x00040000,
            PRO_EXT_DEPTH_TO_NEXT = 0x00080000,
            PRO_EXT_DEPTH_TO_ALL = 0x00100000,
            PRO_EXT_DEPTH_TO_UNTIL = 0x00200000,
            PRO_EXT_DEPTH_TO_REF = 0x00400000,
            PRO_EXT_DEPTH_TO_NONE = 0x00800000,
            PRO_EXT_DEPTH_SYMMETRIC = 0x10000000
        }

        /// <summary>
        /// PriproeExtDirType from ProEFeatureType.h
        /// </summary>
        public enum ProExtDirection
        {
            /// <summary>
            /// Written directly into PRO_E_STD_DIRECTION by CreateExtrude and UpdateExtrude, and
            /// read back by cast in ExtractParameters.
            /// </summary>
            PRO_EXT_CR_IN_SIDE_ONE = -1,
            PRO_EXT_CR_IN_SIDE_TWO = 1
        }

        /// <summary>
        /// PriproeSecOrientDirType from ProEFeatureType.h
        /// </summary>
        public enum ProSecOrientDirType
        {
            PRO_SEC_ORIENT_DIR_UP = 1,
            PRO_SEC_ORIENT_DIR_DOWN = 2,
            PRO_SEC_ORIENT_DIR_LEFT = 3,
            PRO_SEC_ORIENT_DIR_RIGHT = 4,
            PRO_SEC_ORIENT_DIR_NONE = 5
        }
        #endregion

    }
}
