/*
 * Extension methods read and change Creo features. For round and chamfer features they walk the
 * extracted element tree and produce one record per referenced curve. They also set or read the
 * front-side appearance of a feature's active surfaces, and classify features by validity, status,
 * section count and the name of their sketch. The uint and System.Drawing.Color appearance
 * overloads convert to a ProColor with 0..1 channels and forward to the ProColor overload, which
 * does the per-surface work.
 */
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using static Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoApi.ProFeatureParameters;
using CreoApp.CreoHost;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    public static class ProFeatureExtensions
    {
        /// <summary>
        /// Returns null for any feature that is not a round; otherwise it returns a list, which can
        /// be empty. Each round set contributes one record per curve in its references, so a set
        /// with three edges gives three records that share one radius and the feature's name.
        /// </summary>
        public static List<FilletParameters> ExtractFilletParameters(this ProFeature feature)
        {
            if (feature.FeatureType != (int)ProFeatureType.PRO_FEAT_ROUND)
                return null;

            List<FilletParameters> parameters = new List<FilletParameters>();
            ProElement treeRoot = feature.ElemtreeExtract();
            treeRoot
                .GetChildById(ProElementId.PRO_E_RNDCH_SETS)
                .ForeachChild(element =>
                {
                    // Children of the sets node that are not a round set are skipped; returning
                    // from the lambda only moves on to the next child.
                    if (element.ElementId != ProElementId.PRO_E_RNDCH_SET)
                        return;

                    // The leg element is found by descending radii, then radius, then leg1, in
                    // that order. Its leg value is used for every curve in this set.
                    ProElement nodeInternal = element.GetChildById(ProElementId.PRO_E_RNDCH_RADII,
                        ProElementId.PRO_E_RNDCH_RADIUS,
                        ProElementId.PRO_E_RNDCH_LEG1);

                    element.GetChildById(ProElementId.PRO_E_RNDCH_REFERENCES)
                        .ApplyToEachCurve(reference =>
                        {
                            parameters.Add(new FilletParameters()
                            {
                                Name = treeRoot.GetChildById(ProElementId.PRO_E_STD_FEATURE_NAME).WideStringValue,
                                Radius = nodeInternal.GetChildById(ProElementId.PRO_E_RNDCH_LEG_VALUE).DoubleValue,
                                Curve = new ProGeometryItem(reference.Owner.Handle, reference.ReferenceType, reference.ReferenceId)
                            });
                        });
                });

            return parameters;
        }

        /// <summary>
        /// Does the same walk as the fillet extraction, but for chamfer features, and stores the
        /// leg value as Distance. Non-chamfer features give null.
        /// </summary>
        public static List<ChamferParameters> ExtractChamferParameters(this ProFeature feature)
        {
            if (feature.FeatureType != (int)ProFeatureType.PRO_FEAT_CHAMFER)
                return null;

            List<ChamferParameters> parameters = new List<ChamferParameters>();
            ProElement treeRoot = feature.ElemtreeExtract();
            treeRoot
                .GetChildById(ProElementId.PRO_E_RNDCH_SETS)
                .ForeachChild(element =>
                {
                    if (element.ElementId != ProElementId.PRO_E_RNDCH_SET)
                        return;

                    ProElement nodeInternal = element.GetChildById(ProElementId.PRO_E_RNDCH_RADII,
                        ProElementId.PRO_E_RNDCH_RADIUS,
                        ProElementId.PRO_E_RNDCH_LEG1);

                    element.GetChildById(ProElementId.PRO_E_RNDCH_REFERENCES)
                        .ApplyToEachCurve(reference =>
                        {
                            parameters.Add(new ChamferParameters()
                            {
                                Name = treeRoot.GetChildById(ProElementId.PRO_E_STD_FEATURE_NAME).WideStringValue,
                                Distance = nodeInternal.GetChildById(ProElementId.PRO_E_RNDCH_LEG_VALUE).DoubleValue,
                                Curve = new ProGeometryItem(reference.Owner.Handle, reference.ReferenceType, reference.ReferenceId)
                            });
                        });
                });

            return parameters;
        }

        public static void SetFeatureAppearance(this ProFeature feature, ProColor color, double transparency = 0)
        {
            // Only active surfaces are changed. Each one gets a fresh default props object with
            // the given transparency and color, applied to its front side only.
            foreach (ProGeometryItem geometryItem in feature.GetGeometryItems(ProType.PRO_SURFACE).Where(g => g.IsActive))
            {
                var select = new ProSelection(geometryItem, null);
                var appItem1 = new ProAsmItem(select.ModelItem, new ProAsmcomppath());
                var properties = ProTextureAppearanceProps.CreateDefault(transparency);
                properties.Color = color;
                appItem1.SetTextureSideAppearance(ProSurface.Side.FRONT, properties);
            }
        }

        public static void SetFeatureAppearance(this ProFeature feature, uint color, double transparency = 0)
        {
            // The uint is read as an ARGB value, but its alpha byte is not used; the transparency
            // argument is passed on instead. Each color byte is scaled to 0..1, so 255 becomes 1.0
            // and 51 becomes 0.2.
            var currentColor = System.Drawing.Color.FromArgb((int)color);
            ProColor col = new ProColor(currentColor.B / 255.0, currentColor.G / 255.0, currentColor.R / 255.0);
            feature.SetFeatureAppearance(col, transparency);
        }

        /// <summary>
        /// Returns the front-side appearance of the first active surface only. A feature with no
        /// active surface yields a default props object with transparency 0.
        /// </summary>
        public static ProTextureAppearanceProps GetFeatureAppearance(this ProFeature feature)
        {
            foreach (ProGeometryItem geometryItem in feature.GetGeometryItems(ProType.PRO_SURFACE).Where(g => g.IsActive))
            {
                var select = new ProSelection(geometryItem, null);
                var appItem1 = new ProAsmItem(select.ModelItem, new ProAsmcomppath());
                return appItem1.GetTextureSideAppearance(ProSurface.Side.FRONT);
            }

            return ProTextureAppearanceProps.CreateDefault(0);
        }

        public static void SetFeatureAppearance(this ProFeature feature, System.Drawing.Color color)
        {
            ProColor col = new ProColor(color.R / 255.0, color.G / 255.0, color.B / 255.0);
            // Alpha is turned into transparency, so A=255 gives 0, A=0 gives 1 and A=51 gives 0.8.
            double transparency = 1.0 - (color.A / 255.0);
            feature.SetFeatureAppearance(col, transparency);
        }

        public static bool IsCutViaFeature(this ProFeature feature)
        {
            // A feature without a sketch is never a via. Otherwise the sketch name must start with
            // the vias prefix, ignoring case; the preview check below works the same way with its
            // own prefix.
            ProFeature sketcherFeature = ExtrudeFactory.GetSketcherFeature(feature);
            if (sketcherFeature == null)
                return false;

            return sketcherFeature.ModelItemName.StartsWith(DesignConstants.ViasID, StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsPreviewIndicationFeature(this ProFeature feature)
        {
            ProFeature sketcherFeature = ExtrudeFactory.GetSketcherFeature(feature);
            if (sketcherFeature == null)
                return false;

            return sketcherFeature.ModelItemName.StartsWith(DesignConstants.PreviewIndication, StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsFeatureCorrect(this ProFeature feature)
        {
            // A null feature gives false. The feature must also be complete, valid and active; the
            // suppressed check below differs only in requiring SUPPRESSED status.
            return (feature != null && !feature.IsIncomplete && feature.IsValid && feature.FeatureStatus == ProFeature.Status.ACTIVE);
        }

        public static bool IsFeatureSupressed(this ProFeature feature)
        {
            return (feature != null && !feature.IsIncomplete && feature.IsValid && feature.FeatureStatus == ProFeature.Status.SUPPRESSED);
        }

        public static bool IsPlanarCorrect(this ProFeature planar)
        {
            // A planar feature also needs at least one section, and extrudes are judged by exactly
            // this rule.
            return IsFeatureCorrect(planar) && planar.NumSections > 0;
        }

        public static bool IsExtrudeCorrect(this ProFeature extrude)
        {
            return IsPlanarCorrect(extrude);
        }
    }
}
