/*
 * Extension methods for NX features: storing board data as parameters under one storage name,
 * classifying and measuring holes, deleting through the update manager, colouring, and recording
 * board-area (keepout) restrictions with their side placement. Keepout flags are written as
 * "1"/"0" strings by SetKeepoutProperties, cleared to empty strings by ResetKeepoutProperties, and
 * read back by GetKeepoutProperties. IsActualBoardArea counts a feature as a board area only while
 * its copper flag is non-empty. Colours arrive as a packed uint with red in the low byte. That
 * value is turned into an RGB fraction array and a nearest palette index before a colour feature
 * builder applies it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Melnotro.Designer.Mcad.NXAddIn.Enumerations;
using Melnotro.Designer.Mcad.NXAddIn.Properties;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Design;
using LinearAlgebra.Matricies;
using static Melnotro.Designer.Mcad.NXAddIn.MechatronicAddIn;
using NXOpen;
using NXOpen.Features;
using NXOpen.UF;

namespace Melnotro.Designer.Mcad.NXAddIn.NXStorage
{
    public static class FeatureExtension
    {
        /// <summary>
        /// Every parameter getter and setter in this class uses this one storage name.
        /// </summary>
        private const string CollaborationStorageNAME = "Melnotro_NX_FeatureAttribSet";
        private const string DefaultAppearanceAssetType = "Generic";
        /// <summary>
        /// These strings are matched case-insensitively against Feature.FeatureType. The
        /// hole-package type is exposed but is not matched by IsHoleFeatureType or
        /// GetHoleFeatureDiameter.
        /// </summary>
        private const string SimpleHoleFeatureTYPE = "SIMPLE HOLE";
        private const string CounterboreHoleFeatureTYPE = "CBORE_HOLE";
        private const string CountersinkHoleFeatureTYPE = "CSUNK_HOLE";
        private const string HolePachageFeatureTYPE = "HOLE PACKAGE";
        public static string SimpleHoleFeatureType => SimpleHoleFeatureTYPE;
        public static string CounterboreHoleFeatureType => CounterboreHoleFeatureTYPE;
        public static string CountersinkHoleFeatureType => CountersinkHoleFeatureTYPE;
        public static string HolePackageFeatureType => HolePachageFeatureTYPE;

        public static string CollaborationStorageName()
        {
            return CollaborationStorageNAME;
        }

        public static string GetParameter(this Feature feature, string paramName)
        {

            return feature.GetParameter(CollaborationStorageNAME, paramName, false);
        }

        public static void SetParameter(this Feature feature, string paramName, string value)
        {
            feature.SetParameter(CollaborationStorageNAME, paramName, value);
        }

        public static bool IsPlated(this Feature feature)
        {
            return feature.GetBooleanParameter(CollaborationStorageNAME, ParamsStorage.FeatureParameterIsPlated);
        }
        public static void SetIsPlated(this Feature feature, bool value)
        {
            feature.SetBooleanParameter(CollaborationStorageNAME, ParamsStorage.FeatureParameterIsPlated, value);
        }

        public static void Delete(this Feature feature)
        {
            Session nsession = Session.GetSession();
            // Clearing the delete list first limits this update to the given feature. The update
            // is tied to the newest visible undo mark.
            nsession.UpdateManager.ClearDeleteList();
            nsession.UpdateManager.AddObjectsToDeleteList(new NXObject[] {feature});
            nsession.UpdateManager.DoUpdate(nsession.NewestVisibleUndoMark);

        }
        public static void Delete(this IEnumerable<Feature> features)
        {
            Session nsession = Session.GetSession();
            nsession.UpdateManager.ClearDeleteList();
            // The sequence is enumerated once by ToArray. An empty sequence still runs the update
            // with an empty delete list.
            nsession.UpdateManager.AddObjectsToDeleteList(features.ToArray());
            nsession.UpdateManager.DoUpdate(nsession.NewestVisibleUndoMark);

        }
        public static BoardFeatureType GetFeatureType(this Feature feature)
        {
            // A missing or empty type parameter yields Undefined. Any other string goes through
            // EnumConverter, except the DesignatorMark case handled below.
            string typeId = GetParameter(feature, ParamsStorage.FeatureParameterType);
            if (string.IsNullOrEmpty(typeId))
            {
                return BoardFeatureType.Undefined;
            }
            // The hole appender tags its circular holes with the board object type DesignatorMark: they are board holes.
            return typeId == BoardObjectType.DesignatorMark.EnumToString() ? BoardFeatureType.Hole : EnumConverter.StringToEnum<BoardFeatureType>(typeId);
        }

        public static void SetFeatureType(this Feature feature, BoardFeatureType featureType)
        {
            string value = EnumConverter.EnumToString(featureType);
            SetParameter(feature, ParamsStorage.FeatureParameterType, value);
        }

        public static bool IsViaCutFeature(this Feature feature)
        {
            // Matches by name prefix only, ignoring case. The prefix is the copper layer prefix
            // followed directly by the via layer name.
            return feature.Name.StartsWith($"{DesignConstants.CopperLayerPrefix}{DesignConstants.ViaLayerName}", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Return the diameter of hole feature
        /// </summary>
        /// <param name="feature">Hole feature</param>
        public static double GetHoleFeatureDiameter(this Feature feature)
        {
            var session = UFSession.GetUFSession();
            string diameter = null;
            // switch(true) with "when" guards works as an if/else chain on the feature type. A
            // type that matches no case leaves diameter null, and the method returns 0.
            switch (true)
            {
                case bool _ when feature.FeatureType.Equals(SimpleHoleFeatureType, StringComparison.OrdinalIgnoreCase):
                    {
                        string depth, topAngle;
                        int holeTolerance;
                        session.Modl.AskSimpleHoleParms(feature.Tag, 0, out diameter, out depth, out topAngle, out holeTolerance);
                        break;
                    }
                case bool _ when feature.FeatureType.Equals(CounterboreHoleFeatureType, StringComparison.OrdinalIgnoreCase):
                    {
                        string headDiameter, headDepth, depth, topAngle;
                        int holeTolerance;
                        session.Modl.AskCBoreHoleParms(feature.Tag,0, out headDiameter, out diameter, out headDepth, out depth, out topAngle, out holeTolerance);
                        break;
                    }
                case bool _ when feature.FeatureType.Equals(CountersinkHoleFeatureType, StringComparison.OrdinalIgnoreCase):
                    {
                        string headDiameter, headDepth, diameterTolerance, topAngle;
                        int holeTolerance;
                        session.Modl.AskCSunkHoleParms(feature.Tag,0, out headDiameter, out diameter, out headDepth, out diameterTolerance, out topAngle, out holeTolerance);
                        break;
                    }
            }

            // The diameter comes back as text, and ParseValueForHole keeps only the number after
            // '='. An empty result gives 0.
            return !string.IsNullOrEmpty(diameter) ? ParseValueForHole(diameter) : default;
        }

        public static double ParseValueForHole(string str)
        {
            if (!string.IsNullOrEmpty(str))
            {
                // The text must split into exactly two parts on '=': "D=3.5" gives 3.5, while
                // "3.5" or "a=b=3" give 0. Parsing uses the invariant culture, so the decimal
                // separator is always '.'.
                var strings = str.Split('=');
                if (strings.Length == 2 && double.TryParse(strings[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
                {
                    return value;
                }
            }

            return default;
        }

        public static uint GetColor(this Feature feature)
        {
            var nxColor = feature.GetFeatureColor().GetRgb();
            // NX returns channels as 0..1 fractions that are scaled to 0..255. Math.Round keeps
            // one decimal and the int cast then truncates, so 0.5 gives 127.5 and then 127.
            // Packing puts red in the low byte, green in bits 8-15 and blue in bits 16-23, so red
            // 255, green 0, blue 128 gives 0x8000FF.
            int red = (int)Math.Round(nxColor.R * 255, 1);
            int green = (int)Math.Round(nxColor.G * 255, 1);
            int blue = (int)Math.Round(nxColor.B * 255, 1);
            return (uint)red | ((uint)green << 8) | ((uint)blue << 16);
        }

        private static void SetColor(this Feature feature, int colorNum, string colorName, double[] rgbColor)
        {
            var session = UFSession.GetUFSession();
            session.Disp.AskColorCount(out int colorCount);
            // Only palette indices 0 to count-1 are accepted; any other index leaves the palette
            // unchanged.
            if (colorNum > colorCount - 1 || colorNum < 0)
            {
                return;
            }

            // Redefines the palette entry at colorNum with the given name and RGB values, then
            // reloads the colour table so the new values take effect.
            session.Disp.SetColor(colorNum, 0, colorName, rgbColor);
            session.Disp.LoadColorTable();
        }

        /// <summary>
        /// Sets color for board feature
        /// </summary>
        /// <param name="colorName">Color name</param>
        public static void SetFeatureColor(this Feature boardFeature, string colorName, uint featureColor)
        {
            if (boardFeature == null)
            {
                return;
            }
            // Steps in order: create the builder, select the feature, overwrite the nearest
            // palette entry with the exact requested RGB, look up that entry by index, commit,
            // then destroy. Because the palette entry itself is redefined, anything else using
            // that index also shows the new colour.
            var colorBuilder = boardFeature.OwningPart.Features.CreateColorFeatureBuilder();
            colorBuilder.SelectFeature.Add(boardFeature);
            colorBuilder.SpecifyColor = ColorFeatureBuilder.OperationType.SelectFeature;
            var rgbColor = ConvertMelnotroColorToRgb(featureColor);
            var colorNum = ConvertIntToNXColorIndex(featureColor);
            boardFeature.SetColor(colorNum, colorName, rgbColor);
            colorBuilder.Color = boardFeature.OwningPart.Colors.Find(colorNum);
            colorBuilder.Commit();
            colorBuilder.Destroy();
        }

        public static void SetKeepoutProperties(this Feature feature, BoardArea boardarea, BoardArea existingboardarea = null)
        {
            // With no existing area, every field is written. Otherwise only fields whose value
            // changed are written. Booleans are stored as "1" or "0".
            if (existingboardarea == null || existingboardarea.RestrictsCopper != boardarea.RestrictsCopper)
            {
                feature.SetParameter("RestrictsCopper", boardarea.RestrictsCopper ? "1" : "0");
            }

            if (existingboardarea == null || existingboardarea.RestrictsSMDPad != boardarea.RestrictsSMDPad)
            {
                feature.SetParameter("RestrictsSMDPad", boardarea.RestrictsSMDPad ? "1" : "0");
            }

            if (existingboardarea == null || existingboardarea.RestrictsTHPad != boardarea.RestrictsTHPad)
            {
                feature.SetParameter("RestrictsTHPad", boardarea.RestrictsTHPad ? "1" : "0");
            }

            if (existingboardarea == null || existingboardarea.RestrictsTrack != boardarea.RestrictsTrack)
            {
                feature.SetParameter("RestrictsTrack", boardarea.RestrictsTrack ? "1" : "0");
            }

            if (existingboardarea == null || existingboardarea.RestrictsVia != boardarea.RestrictsVia)
            {
                feature.SetParameter("RestrictsVia", boardarea.RestrictsVia ? "1" : "0");
            }

            if (existingboardarea == null || existingboardarea.Comment != boardarea.Comment)
            {
                feature.SetParameter("Comment", boardarea.Comment);
            }

            if (existingboardarea == null || existingboardarea.UniqueID != boardarea.UniqueID)
            {
                feature.SetParameter("Uid", boardarea.UniqueID);
            }
        }

        public static void ResetKeepoutProperties(this Feature feature, BoardArea keepout)
        {
            // Writing empty strings makes IsActualBoardArea return false afterwards, and
            // GetKeepoutProperties then reads every flag as false.
            feature.SetParameter("RestrictsCopper", string.Empty);
            feature.SetParameter("RestrictsSMDPad", string.Empty);
            feature.SetParameter("RestrictsTHPad", string.Empty);
            feature.SetParameter("RestrictsTrack", string.Empty);
            feature.SetParameter("RestrictsVia", string.Empty);
            feature.SetParameter("Comment", string.Empty);
            feature.SetParameter("Uid", string.Empty);
        }

        public static bool IsActualBoardArea(this Feature feature)
        {
            return !string.IsNullOrEmpty(feature.GetParameter("RestrictsCopper"));
        }

        public static bool GetKeepoutProperties(this Feature keepoutFeature, BoardArea keepout, Feature boardExtrude)
        {
            // A null feature only logs a warning and returns false, leaving the keepout object
            // unchanged.
            if (keepoutFeature == null)
            {
                MechatronicAddIn.ErrorHandlingService.Logger.Warn(string.Format(LocalizedStrings.MessageCannotGetPropertiesAndPlacementForBoardArea0, keepout.Designator));
                return false;
            }

            double[] keepoutBoundingBox = new double[6];
            double[] boardExtrudeBoundingBox = new double[6];
            try
            {
                // get keepout properties
                keepout.RestrictsCopper = keepoutFeature.GetParameter("RestrictsCopper") == "1";
                keepout.RestrictsSMDPad = keepoutFeature.GetParameter("RestrictsSMDPad") == "1";
                keepout.RestrictsTHPad = keepoutFeature.GetParameter("RestrictsTHPad") == "1";
                keepout.RestrictsTrack = keepoutFeature.GetParameter("RestrictsTrack") == "1";
                keepout.RestrictsVia = keepoutFeature.GetParameter("RestrictsVia") == "1";
                keepout.Comment = keepoutFeature.GetParameter("Comment");
                keepout.UniqueID = keepoutFeature.GetParameter("Uid");
                // The designator is taken from the feature name, overwriting whatever the keepout
                // held before.
                keepout.Designator = keepoutFeature.Name;

                // get keepout placement
                var boardPart = boardExtrude.OwningPart as Part;
                // Bodies are found by the features' journal identifiers in the board part. Any
                // exception here, including a null boardExtrude, is caught below, logged, and
                // returns false.
                var boardBody = boardPart.Bodies.FindObject(boardExtrude.JournalIdentifier);
                var keepoutBody = boardPart.Bodies.FindObject(keepoutFeature.JournalIdentifier);
                var session = UFSession.GetUFSession();
                // The bounding box arrays hold minimum x, y, z at indices 0-2 and maximum x, y, z
                // at 3-5, so indices 2 and 5 give the z span used below.
                session.Modl.AskBoundingBox(boardBody.Tag, boardExtrudeBoundingBox);
                session.Modl.AskBoundingBox(keepoutBody.Tag, keepoutBoundingBox);
            }
            catch (Exception e)
            {
                MechatronicAddIn.ErrorHandlingService.Logger.Error(e,
                    string.Format(LocalizedStrings.MessageCannotGetPropertiesAndPlacementForBoardArea0,
                        keepout.Designator));
                MechatronicAddIn.ErrorHandlingService.LogWarning(
                    string.Format(LocalizedStrings.MessageCannotGetPropertiesAndPlacementForBoardArea0,
                        keepout.Designator));
                return false;
            }

            double upperZPosition;
            double lowerZPosition;
            // A flat (near zero-height) box only produces a warning. Placement is still computed
            // from whatever the boxes hold.
            if (boardExtrude == null || boardExtrudeBoundingBox[5] - boardExtrudeBoundingBox[2] < Precision.NXGeometricValue ||
                            keepoutBoundingBox[5] - keepoutBoundingBox[2] < Precision.NXGeometricValue)
            {
                MechatronicAddIn.ErrorHandlingService.Logger.Warn("Cannot get placement for boardarea " + keepoutFeature.Name);
            }
            upperZPosition = boardExtrudeBoundingBox[5];
            lowerZPosition = boardExtrudeBoundingBox[2];
            // The swaps guarantee upper >= lower for both the board and the keepout before they
            // are compared.
            if (upperZPosition < lowerZPosition)
            {
                MathUtilities.Swap(ref upperZPosition, ref lowerZPosition);
            }

            double upperKeepoutZPosition = keepoutBoundingBox[5];
            double lowerKeepoutZPosition = keepoutBoundingBox[2];
            if (upperKeepoutZPosition < lowerKeepoutZPosition)
            {
                MathUtilities.Swap(ref upperKeepoutZPosition, ref lowerKeepoutZPosition);
            }

            // isTwoSided means the keepout top is flush with the board top. isBottomSideOnly means
            // the keepout bottom is flush with the board bottom, both within the linear tolerance.
            bool isTwoSided =
                                   MathUtilities.AreClose(upperKeepoutZPosition, upperZPosition,
                                       Precision.NXLinearTolerance);
            bool isBottomSideOnly =
                MathUtilities.AreClose(lowerKeepoutZPosition, lowerZPosition,
                    Precision.NXLinearTolerance);
            // An end counts as out of the board only if it is not flush and goes beyond the
            // board's z span on that side.
            bool isUpperOutOfBoard = !isTwoSided && upperKeepoutZPosition > upperZPosition;
            bool isLowerOutOfBoard = !isBottomSideOnly && lowerKeepoutZPosition < lowerZPosition;
            // For a board spanning z 0..1.6: a keepout at -0.1..1.7 is out on both ends and gets
            // TopAndBottom; 1.6..1.7 is out only above and gets TopSide; -0.1..0 is out only below
            // and gets BottomSide. Any other case lies within the board span and takes the last
            // branch.
            if (isLowerOutOfBoard && isUpperOutOfBoard)
            {
                keepout.Placement = BoardComponentPlacement.TopAndBottom;
            }
            else if (isUpperOutOfBoard || isLowerOutOfBoard)
            {
                keepout.Placement = isLowerOutOfBoard
                    ? BoardComponentPlacement.BottomSide
                    : BoardComponentPlacement.TopSide;
            }
            else
            {
                var isInCenter =
                    MathUtilities.AreClose(upperKeepoutZPosition, upperKeepoutZPosition,
                        Precision.NXLinearTolerance);

                keepout.Placement = (isInCenter ? isBottomSideOnly : isTwoSided)
                    ? BoardComponentPlacement.BottomSide
                    : BoardComponentPlacement.TopSide;
            }

            return true;
        }

        public static Tuple<Face, Direction> GetFaceDirection(this Feature feature, FeatureFaceType face)
        {
            return FaceRecognition.GetFaceDirection(feature, face);

        }

        public static string ReplaceWrongSymbolsInName(this string featureName)
        {
            var name = featureName;
            // Each listed character (@ ! * ? " : < > | \ ') is replaced with '_', so "J1:A?"
            // becomes "J1_A_".
            var invalidChars = @"@!*?"":<>|\'";
            for (int i = 0; i < invalidChars.Length; i++)
            {
                var invalidChar = invalidChars[i];
                name = name.Replace(invalidChar, '_');
            }

            return name;
        }

        public static bool IsHoleFeatureType(this string featureType)
        {
            // Only the simple, counterbore and countersink types count, ignoring case. A null
            // string throws, because Equals is called on it.
            return featureType.Equals(SimpleHoleFeatureType, StringComparison.OrdinalIgnoreCase) ||
                   featureType.Equals(CounterboreHoleFeatureType, StringComparison.OrdinalIgnoreCase) ||
                   featureType.Equals(CountersinkHoleFeatureType, StringComparison.OrdinalIgnoreCase);
        }

        private static int ConvertIntToNXColorIndex(uint color)
        {
            // Unpacks the low byte as red, the next as green and the third as blue, each as a
            // fraction rounded to three decimals. For example, 0x8000FF gives 1.0, 0.0 and 0.502.
            var dblRed = Math.Round((color & 0xFF) / 255d, 3);
            var dblGreen = Math.Round(((color >> 8) & 0xFF) / 255d, 3);
            var dblBlue = Math.Round(((color >> 16) & 0xFF) / 255d, 3);

            double[] rgbColor = new double[] { dblRed, dblGreen, dblBlue };

            var ufDisp = UFSession.GetUFSession().Disp;

            int nColorIndex = 0;
            int colorsType = 0;
            int palette = 1;

            // Asks NX for the palette index whose colour is nearest to the fractions. If the
            // display object is null, index 0 is returned.
            ufDisp?.AskClosestColor(colorsType, rgbColor, palette, out nColorIndex);

            return nColorIndex;
        }

        /// <summary>
        /// Uses the same unpacking as ConvertIntToNXColorIndex and returns the exact fractions,
        /// which SetColor writes into the chosen palette entry.
        /// </summary>
        private static  double[] ConvertMelnotroColorToRgb(uint color)
        {
            var dblRed = Math.Round((color & 0xFF) / 255d, 3);
            var dblGreen = Math.Round(((color >> 8) & 0xFF) / 255d, 3);
            var dblBlue = Math.Round(((color >> 16) & 0xFF) / 255d, 3);

            return new double[] { dblRed, dblGreen, dblBlue };
        }
        /// <summary>
        /// Gets the feature thickness
        /// </summary>
        public static double? GetFeatureThickness(this Feature feature)
        {
            // Extrudes are measured from their builder limits and tabs through GetTabThickness.
            // Any other feature type returns null.
            switch (feature)
            {
                case Extrude extrude:
                    return extrude.GetExtrusionThickness();
                case Tab tab:
                    return tab.GetTabThickness();
                default:
                    return null;
            }
        }
    }
}
