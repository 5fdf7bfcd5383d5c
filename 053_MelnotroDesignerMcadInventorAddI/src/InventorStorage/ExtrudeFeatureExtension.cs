/*
 * Extension methods that keep board data on Inventor extrude features in one ParamsStorage
 * attribute set, color features and their parts with appearance assets, and map keepout board
 * areas to and from feature attributes. Keepout data goes out through SetKeepoutProperties, which
 * stores flags as "1" or "0" along with the comment, unique ID and feature name. It comes back
 * through GetKeepoutProperties, which reads the same keys and works out top, bottom or overlaying
 * placement from Z ranges. IsActualBoardArea and ResetKeepoutProperties use the same key strings,
 * so renaming a key means renaming it in every method here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mcad.InventorAddIn.Enumerations;
using Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration;
using Melnotro.Designer.Mcad.InventorAddIn.Properties;
using Melnotro.Designer.Mcad.InventorAddIn.Tools;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Design;
using Inventor;
using Color = System.Drawing.Color;
using ColorUtils = Melnotro.Designer.Mechatronic.Core.Utils.ColorUtils;

namespace Melnotro.Designer.Mcad.InventorAddIn.InventorStorage
{
    public static class ExtrudeFeatureExtension
    {
        /// <summary>
        /// Attribute set name passed to every ParamsStorage call here; HoleFeatureExtension uses
        /// the same string, so extrude and hole data share one set name.
        /// </summary>
        private const string CollaborationStorageNAME = "MelnotroInventorFeatureAttribSet";
        /// <summary>
        /// Asset type used for appearances created when no asset with the requested display name
        /// exists yet.
        /// </summary>
        private const string DefaultAppearanceAssetType = "Generic";

        public static string CollaborationStorageName()
        {
            return CollaborationStorageNAME;
        }

        public static string GetParameter(this ExtrudeFeature feature, string paramName)
        {
            return ParamsStorage.GetParameter(feature, CollaborationStorageNAME, paramName);
        }

        public static void SetParameter(this ExtrudeFeature feature, string paramName, string value)
        {
            ParamsStorage.SetParameter(feature, CollaborationStorageNAME, paramName, value);
        }

        public static bool IsPlated(this ExtrudeFeature feature)
        {
            return ParamsStorage.GetBooleanParameter(feature, CollaborationStorageNAME,
                ParamsStorage.FeatureParameterIsPlated);
        }

        public static void SetIsPlated(this ExtrudeFeature feature, bool value)
        {
            ParamsStorage.SetBooleanParameter(feature, CollaborationStorageNAME,
                ParamsStorage.FeatureParameterIsPlated, value);
        }

        public static BoardFeatureType GetFeatureType(this ExtrudeFeature feature)
        {
            // A missing or empty type value maps to Undefined; any other text goes to
            // EnumConverter, so stored values are expected in the form SetFeatureType writes.
            string featureTypeName = feature.GetParameter(ParamsStorage.FeatureParameterType);

            if (string.IsNullOrEmpty(featureTypeName))
            {
                return BoardFeatureType.Undefined;
            }
            else
            {
                return EnumConverter.StringToEnum<BoardFeatureType>(featureTypeName);
            }
        }

        public static void SetFeatureType(this ExtrudeFeature feature, BoardFeatureType featureType)
        {
            string featureTypeName = EnumConverter.EnumToString(featureType);
            feature.SetParameter(ParamsStorage.FeatureParameterType, featureTypeName);
        }

        public static void ClearParameters(this ExtrudeFeature feature)
        {
            ParamsStorage.ClearParameters(feature, CollaborationStorageNAME);
        }

        /// <summary>
        /// Reads the generic_diffuse value of the feature's own appearance and packs it as alpha
        /// then three color bytes, with alpha always 255 because the three-argument FromArgb is
        /// used. It returns 0 when the feature has no appearance or the diffuse value is not a
        /// ColorAssetValue. Example: Inventor red 10, green 20, blue 30 becomes FromArgb(30, 20,
        /// 10) and packs to 0xFF1E140A.
        /// </summary>
        public static uint GetColor(this ExtrudeFeature feature)
        {
            Asset appearance = feature.Appearance;
            if (appearance != null)
            {
                if (appearance["generic_diffuse"] is ColorAssetValue colorAsset)
                {
                    Color appearanceColor = Color.FromArgb(colorAsset.Value.Blue, colorAsset.Value.Green, colorAsset.Value.Red);
                    uint packedColor = (uint)((appearanceColor.A << 24) | (appearanceColor.R << 16) |
                                              (appearanceColor.G << 8) | appearanceColor.B);

                    return packedColor;
                }
            }

            return 0;
        }

        /// <summary>
        /// Finds an appearance by display name in the part document, creating it when missing, then
        /// sets its diffuse color and transparency and makes it the active appearance of the whole
        /// part rather than of this feature. Callers that pass the same colorName share one asset,
        /// so each call overwrites the color the others see.
        /// </summary>
        public static void SetColorWithParentPart(this ExtrudeFeature feature, uint color, string colorName, double opacity = 1.0)
        {
            PartDocument partDocument = feature.Parent.Document as PartDocument;
            Asset colorAsset = partDocument.AppearanceAssets.OfType<Asset>().FirstOrDefault(a => a.DisplayName == colorName);
            if (colorAsset == null)
            {
                colorAsset = partDocument.Assets.Add(AssetTypeEnum.kAssetTypeAppearance, DefaultAppearanceAssetType, "MelnotroInventor" + colorName + "Color", colorName);
            }

            // The alpha byte of the converted color is not used; CreateColor gets opacity 1.0, and
            // see-through is set only through generic_transparency.
            Color rectColor = ColorUtils.GetColorFromRgb(color, 255);
            Inventor.Color inventorColor = (feature.Application as Inventor.Application).TransientObjects.CreateColor(rectColor.R, rectColor.G, rectColor.B, 1.0);
            (colorAsset["generic_diffuse"] as ColorAssetValue).Value = inventorColor;
            (colorAsset["generic_transparency"] as FloatAssetValue).Value = 1.0 - opacity;

            // Transparency was set to 1 - opacity, so the default opacity 1.0 gives 0 and opacity
            // 0.25 gives 0.75.
            partDocument.ActiveAppearance = colorAsset;
        }

        /// <summary>
        /// Same steps as the ExtrudeFeature overload, for a revolve feature; a change to one should
        /// be made in the other as well.
        /// </summary>
        public static void SetColorWithParentPart(this RevolveFeature feature, uint color, string colorName, double opacity = 1.0)
        {
            PartDocument partDocument = feature.Parent.Document as PartDocument;
            Asset colorAsset = partDocument.AppearanceAssets.OfType<Asset>().FirstOrDefault(a => a.DisplayName == colorName);
            if (colorAsset == null)
            {
                colorAsset = partDocument.Assets.Add(AssetTypeEnum.kAssetTypeAppearance, DefaultAppearanceAssetType, "MelnotroInventor" + colorName + "Color", colorName);
            }

            Color rectColor = ColorUtils.GetColorFromRgb(color, 255);
            Inventor.Color inventorColor = (feature.Application as Inventor.Application).TransientObjects.CreateColor(rectColor.R, rectColor.G, rectColor.B, 1.0);
            (colorAsset["generic_diffuse"] as ColorAssetValue).Value = inventorColor;
            (colorAsset["generic_transparency"] as FloatAssetValue).Value = 1.0 - opacity;

            partDocument.ActiveAppearance = colorAsset;
        }

        /// <summary>
        /// Unlike SetColorWithParentPart, this applies the asset to this feature only, and the
        /// color's alpha goes to CreateColor as a 0 to 1 fraction, for example A 128 gives about
        /// 0.502. A newly created asset is named assetName plus "Color", with no prefix.
        /// </summary>
        public static void SetColor(this ExtrudeFeature feature, Color color, string assetName, double opacity = 1.0)
        {
            PartDocument partDocument = feature.Parent.Document as PartDocument;
            Asset colorAsset = partDocument.AppearanceAssets.OfType<Asset>().FirstOrDefault(a => a.DisplayName == assetName);
            if (colorAsset == null)
            {
                colorAsset = partDocument.Assets.Add(AssetTypeEnum.kAssetTypeAppearance, DefaultAppearanceAssetType, assetName + "Color", assetName);
            }

            Inventor.Color inventorColor = (feature.Application as Inventor.Application).TransientObjects.CreateColor(color.R, color.G, color.B, color.A / 255.0);
            (colorAsset["generic_diffuse"] as ColorAssetValue).Value = inventorColor;
            (colorAsset["generic_transparency"] as FloatAssetValue).Value = 1.0 - opacity;

            feature.Appearance = colorAsset;
        }

        /// <summary>
        /// Membership test against the supplied features using LINQ Contains, which walks the
        /// sequence on each call.
        /// </summary>
        public static bool IsExtrudeFeatureValid(this ExtrudeFeature feature, IEnumerable<ExtrudeFeature> validFeatures)
        {
            return validFeatures.Contains(feature);
        }

        public static bool IsViaCutFeature(this ExtrudeFeature feature)
        {
            // Via cut features are recognized only by a name that starts with the copper layer
            // prefix followed by the via layer name, ignoring case, so renaming a feature changes
            // the result.
            string viaHoleLayerPrefix = DesignConstants.CopperLayerPrefix + DesignConstants.ViaLayerName;
            return feature.Name.StartsWith(viaHoleLayerPrefix, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// With no existing area, every keepout attribute is written, the default keepout color is
        /// applied and the feature is renamed to the designator. With an existing area, only values
        /// that differ from it are written, and color and name stay as they are. Flags are stored
        /// as "1" or "0", the form GetKeepoutProperties reads back.
        /// </summary>
        public static void SetKeepoutProperties(this ExtrudeFeature feature, BoardArea boardarea, BoardArea existingboardarea = null)
        {
            if (existingboardarea == null || existingboardarea.RestrictsCopper != boardarea.RestrictsCopper)
            {
                SetParameter(feature, "RestrictsCopper", boardarea.RestrictsCopper ? "1" : "0");
            }

            if (existingboardarea == null || existingboardarea.RestrictsSMDPad != boardarea.RestrictsSMDPad)
            {
                SetParameter(feature, "RestrictsSMDPad", boardarea.RestrictsSMDPad ? "1" : "0");
            }

            if (existingboardarea == null || existingboardarea.RestrictsTHPad != boardarea.RestrictsTHPad)
            {
                SetParameter(feature, "RestrictsTHPad", boardarea.RestrictsTHPad ? "1" : "0");
            }

            if (existingboardarea == null || existingboardarea.RestrictsTrack != boardarea.RestrictsTrack)
            {
                SetParameter(feature, "RestrictsTrack", boardarea.RestrictsTrack ? "1" : "0");
            }

            if (existingboardarea == null || existingboardarea.RestrictsVia != boardarea.RestrictsVia)
            {
                SetParameter(feature, "RestrictsVia", boardarea.RestrictsVia ? "1" : "0");
            }

            if (existingboardarea == null || existingboardarea.Comment != boardarea.Comment)
            {
                SetParameter(feature, "Comment", boardarea.Comment);
            }

            if (existingboardarea == null || existingboardarea.UniqueID != boardarea.UniqueID)
            {
                SetParameter(feature, "Uid", boardarea.UniqueID);
            }

            if (existingboardarea == null)
            {
                feature.SetColor(DesignConstants.BoardAreaDefaultColor, "MelnotroInventorKeepoutColor");
                feature.Name = boardarea.Designator;
            }
        }

        /// <summary>
        /// Writes empty strings to every keepout key; an empty RestrictsCopper then makes
        /// IsActualBoardArea return false. Color and name are not changed.
        /// </summary>
        public static void ResetKeepoutProperties(this ExtrudeFeature feature, BoardArea keepout)
        {
            SetParameter(feature, "RestrictsCopper", string.Empty);
            SetParameter(feature, "RestrictsSMDPad", string.Empty);
            SetParameter(feature, "RestrictsTHPad", string.Empty);
            SetParameter(feature, "RestrictsTrack", string.Empty);
            SetParameter(feature, "RestrictsVia", string.Empty);
            SetParameter(feature, "Comment", string.Empty);
            SetParameter(feature, "Uid", string.Empty);
        }

        /// <summary>
        /// A feature counts as a board area only while RestrictsCopper holds a non-empty value,
        /// which SetKeepoutProperties always writes for a new area.
        /// </summary>
        public static bool IsActualBoardArea(this ExtrudeFeature feature)
        {
            string restrictsCopperParam = feature.GetParameter("RestrictsCopper");
            return !string.IsNullOrEmpty(restrictsCopperParam);
        }

        /// <summary>
        /// Fills keepout from the feature's attributes and name, and sets its placement by
        /// comparing Z extents with the board extrude. It returns false with a logged warning when
        /// the feature, the board or either range box is missing, or when reading throws. Fields
        /// set before such an exception stay on keepout.
        /// </summary>
        public static bool GetKeepoutProperties(this ExtrudeFeature feature, BoardArea keepout, ExtrudeFeature boardExtrude)
        {
            if (feature == null)
            {
                StandardAddInServer.ErrorHandlingService.Logger.Warn($"Cannot get properties and placement for boardarea");
                return false;
            }

            if (boardExtrude == null || boardExtrude.RangeBox == null || feature.RangeBox == null)
            {
                StandardAddInServer.ErrorHandlingService.Logger.Warn($"Cannot get placement for boardarea {feature.Name}");
                return false;
            }

            double boardRangeBoxMaxZ = 0.0;
            double boardRangeBoxMinZ = 0.0;
            double boardAreaRangeBoxMaxZ = 0.0;
            double boardAreaRangeBoxMinZ = 0.0;
            try
            {
                // Only the exact string "1" reads as true; an empty, missing or any other value
                // gives false.
                keepout.RestrictsCopper = feature.GetParameter("RestrictsCopper") == "1";
                keepout.RestrictsSMDPad = feature.GetParameter("RestrictsSMDPad") == "1";
                keepout.RestrictsTHPad = feature.GetParameter("RestrictsTHPad") == "1";
                keepout.RestrictsTrack = feature.GetParameter("RestrictsTrack") == "1";
                keepout.RestrictsVia = feature.GetParameter("RestrictsVia") == "1";
                keepout.Comment = feature.GetParameter("Comment");
                keepout.UniqueID = feature.GetParameter("Uid");
                keepout.Designator = feature.Name;

                boardRangeBoxMaxZ = boardExtrude.RangeBox.MaxPoint.Z;
                boardRangeBoxMinZ = boardExtrude.RangeBox.MinPoint.Z;
                boardAreaRangeBoxMaxZ = feature.RangeBox.MaxPoint.Z;
                boardAreaRangeBoxMinZ = feature.RangeBox.MinPoint.Z;
            }
            catch (Exception ex)
            {
                string messageText = string.Format(LocalizedStrings.MessageCannotGetPropertiesAndPlacementForBoardArea0, feature.Name);
                StandardAddInServer.ErrorHandlingService.Logger.Error(ex, messageText);
                StandardAddInServer.ErrorHandlingService.LogWarning(messageText);
                return false;
            }


            // Putting min and max of each range in order keeps the comparisons below valid
            // whichever way the boxes report their points.
            if (boardRangeBoxMaxZ < boardRangeBoxMinZ)
            {
                MathUtilities.Swap(ref boardRangeBoxMaxZ, ref boardRangeBoxMinZ);
            }

            if (boardAreaRangeBoxMaxZ < boardAreaRangeBoxMinZ)
            {
                MathUtilities.Swap(ref boardAreaRangeBoxMaxZ, ref boardAreaRangeBoxMinZ);
            }

            // These two flags test equality within Inventor's linear tolerance, not an ordering:
            // each is true when the area's top Z, or bottom Z, matches the board's.
            bool boardAreaMaxLessEqualThanBoardMax = MathUtilities.AreClose(boardAreaRangeBoxMaxZ, boardRangeBoxMaxZ, Precision.InventorLinearTolerance);
            bool boardAreaMinGreaterEqualThanBoardMin = MathUtilities.AreClose(boardAreaRangeBoxMinZ, boardRangeBoxMinZ, Precision.InventorLinearTolerance);
            // An area sticks out at the top only if its max Z is above the board's max by more
            // than the tolerance, and likewise at the bottom.
            bool topPartOverlapping = (!boardAreaMaxLessEqualThanBoardMax) && boardAreaRangeBoxMaxZ > boardRangeBoxMaxZ;
            bool bottomPartOverlapping = (!boardAreaMinGreaterEqualThanBoardMin) && boardAreaRangeBoxMinZ < boardRangeBoxMinZ;

            // Example: with the board at Z 0 to 0.16, an area from -0.1 to 0.26 sticks out on both
            // sides, so it is Overlaying.
            if (bottomPartOverlapping && topPartOverlapping)
            {
                keepout.Placement = BoardComponentPlacement.Overlaying;
                return true;
            }

            bool isAreaOnBottom = topPartOverlapping || bottomPartOverlapping
                ? bottomPartOverlapping
                : (MathUtilities.AreClose(boardAreaRangeBoxMaxZ, boardAreaRangeBoxMaxZ, Precision.InventorLinearTolerance) ? boardAreaMinGreaterEqualThanBoardMin : boardAreaMaxLessEqualThanBoardMax);
            // When exactly one side sticks out, that side decides: on the same board an area from
            // 0.16 to 0.3 is Top, and one from -0.1 to 0 is Bottom.
            keepout.Placement = isAreaOnBottom ? BoardComponentPlacement.Bottom : BoardComponentPlacement.Top;
            return true;
        }
    }
}
