/*
 * Reads and writes hole identity data on Inventor hole features (designator, original designator,
 * unique ID, associated component and plating) and returns it as HoleData. Sketch-placed holes
 * keep this data on each center SketchPoint, so one feature can carry several holes. Other
 * placements keep a single set in the feature's own attributes through ParamsStorage, in the same
 * set as extrude features. GetHoleData reads the data and also assigns free designators to unnamed
 * sketch points. ChangeHoleProperties, DesignateOneHoleFeature and DesignateUndesignatedHoles
 * write it, and RemoveHoleByDesignator deletes a center point.
 */
using System.Collections.Generic;
using System.Linq;
using static Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration.BoardConstructor;
using Inventor;
using InventorUnitsService = Melnotro.Designer.Mcad.InventorAddIn.Tools.MeasurmentUnitsServiceExtension;

namespace Melnotro.Designer.Mcad.InventorAddIn.InventorStorage
{
    /// <summary>
    /// Data for one hole center; X and Y are sketch coordinates for sketch points and point
    /// coordinates of the center otherwise.
    /// </summary>
    public class HoleData
    {
        public string Designator { get; set; }
        public string OriginalDesignator { get; set; }
        public string UniqueId { get; set; }
        public string AssotiatedComponentDesignator { get; set; }
        public bool IsPlated { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        /// <summary>
        /// Key for matching holes: the unique ID if set, else the original designator, else the
        /// designator. For example, an empty UniqueId with OriginalDesignator "H1" yields "H1".
        /// </summary>
        public string UniqueKey
        {
            get
            {
                if (!string.IsNullOrEmpty(UniqueId))
                {
                    return UniqueId;
                }
                else if (!string.IsNullOrEmpty(OriginalDesignator))
                {
                    return OriginalDesignator;
                }
                else
                {
                    return Designator;
                }
            }
        }
    }

    public static class HoleFeatureExtension
    {
        /// <summary>
        /// Same attribute set name as ExtrudeFeatureExtension uses.
        /// </summary>
        private const string CollaborationStorageNAME = "MelnotroInventorFeatureAttribSet";
        
        public static string CollaborationStorageName()
        {
            return CollaborationStorageNAME;
        }

        public static string GetParameter(this HoleFeature feature, string paramName)
        {
            return ParamsStorage.GetParameter(feature, CollaborationStorageNAME, paramName);
        }

        public static void SetParameter(this HoleFeature feature, string paramName, string value)
        {
            ParamsStorage.SetParameter(feature, CollaborationStorageNAME, paramName, value);
        }

        public static bool IsPlated(this HoleFeature feature)
        {
            return ParamsStorage.GetBooleanParameter(feature, CollaborationStorageNAME, ParamsStorage.FeatureParameterIsPlated);
        }

        public static void SetIsPlated(this HoleFeature feature, bool value)
        {
            ParamsStorage.SetBooleanParameter(feature, CollaborationStorageNAME, ParamsStorage.FeatureParameterIsPlated, value);
        }

        /// <summary>
        /// Returns one entry per center point for sketch placement and at most one entry otherwise.
        /// This is not read-only: a sketch point without a designator gets a free one written back
        /// as both designator and original designator before it is reported.
        /// </summary>
        public static List<HoleData> GetHoleData(this HoleFeature feature)
        {
            List<HoleData> holeData = new List<HoleData>();

            if (feature.PlacementType == PlacementTypeEnum.kSketchPlacement)
            {
                foreach (SketchPoint sp in feature.HoleCenterPoints)
                {
                    string holeDesignator = sp.GetHoleDesignator();

                    if (string.IsNullOrEmpty(holeDesignator))
                    {
                        holeDesignator = feature.GetFreeSketchHoleDesignator();
                        sp.SetHoleDesignator(holeDesignator);
                        sp.SetHoleOriginalDesignator(holeDesignator);
                    }

                    HoleData data = new HoleData
                    {
                        Designator = holeDesignator,
                        X = sp.Geometry.X,
                        Y = sp.Geometry.Y,
                        OriginalDesignator = sp.GetHoleOriginalDesignator(),
                        UniqueId = sp.GetHoleUniqueId(),
                        AssotiatedComponentDesignator = sp.GetHoleAssociatedComponentDesignator(),
                        IsPlated = sp.IsPlated()
                    };

                    holeData.Add(data);
                }
            }
            else
            {
                // A non-sketch hole with no stored designator is left out of the result entirely.
                string holeDesignator = feature.GetParameter(ParamsStorage.FeatureParameterDesignator);
                if (!string.IsNullOrEmpty(holeDesignator))
                {
                    ObjectCollection centerPoints = feature.HoleCenterPoints;
                    if (centerPoints.Count > 0)
                    {
                        Point holeCenter = null;
                        // Inventor collections are 1-based, so index 1 is the first center point;
                        // only that point is used, and it may be a Point or a WorkPoint.
                        if (centerPoints[1] is Point point)
                        {
                            holeCenter = point;
                        }
                        else if (centerPoints[1] is WorkPoint workPoint)
                        {
                            holeCenter = workPoint.Point;
                        }

                        HoleData data = new HoleData
                        {
                            Designator = holeDesignator,
                            X = holeCenter.X,
                            Y = holeCenter.Y,
                            OriginalDesignator = feature.GetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator),
                            UniqueId = feature.GetParameter(ParamsStorage.FeatureParameterHoleUniqueId),
                            AssotiatedComponentDesignator = feature.GetParameter(ParamsStorage.FeatureParameterAssociatedDesignator),
                            IsPlated = feature.IsPlated()
                        };

                        holeData.Add(data);
                    }
                }
            }            

            return holeData;
        }

        /// <summary>
        /// Does nothing for a null new hole. Otherwise it renames the feature to a name checked by
        /// GetVerifiedFeatureName. For sketch placement it then updates the first center point
        /// whose designator, original designator and unique ID all equal featureInfo's, and sets
        /// counter sizes. For other placements it writes designator, original designator, unique ID
        /// and plating to the feature's attributes.
        /// </summary>
        public static void ChangeHoleProperties(this HoleFeature feature, HoleFeatureInfo featureInfo, Mechatronic.Contracts.BoardHole newBoardHole, Mechatronic.Contracts.IMeasurementUnitsService measurementUnitsService)
        {
            if (newBoardHole == null)
            {
                return;
            }
            
            PartDocument document = feature.Parent.Document as PartDocument;
            feature.Name = document.GetVerifiedFeatureName(newBoardHole.Designator);

            if (feature.PlacementType == PlacementTypeEnum.kSketchPlacement)
            {               
                foreach (object o in feature.HoleCenterPoints)
                {
                    if (o is SketchPoint centerPoint)
                    {
                        string designator = centerPoint.GetHoleDesignator();
                        string originalDesignator = centerPoint.GetHoleOriginalDesignator();
                        string uniqueId = centerPoint.GetHoleUniqueId();

                        // All three identifiers must match, so a point whose stored values differ
                        // in any one of them keeps its old data.
                        if (featureInfo.Designator == designator &&
                            featureInfo.OriginalDesignator == originalDesignator &&
                            featureInfo.UniqueId == uniqueId)
                        {
                            centerPoint.SetHoleDesignator(newBoardHole.Designator);
                            centerPoint.SetHoleOriginalDesignator(newBoardHole.OriginalDesignator);
                            centerPoint.SetHoleUniqueId(newBoardHole.UniqueID);
                            centerPoint.SetIsPlated(newBoardHole.IsPlated);
                            centerPoint.SetHoleAssociatedComponentDesignator(newBoardHole.AssociatedComponentDesignator);

                            break;
                        }
                    }
                }

                // Counter sizes come in board coordinates and are converted. The angle goes from degrees to
                // radians, so 90 gives about 1.5708. This is done only for sketch placement.
                if (newBoardHole.CounterType != Mechatronic.Contracts.CounterType.None)
                {
                    // A counterbore sets diameter and depth; any other counter type besides None
                    // is handled as a countersink and sets diameter and angle.
                    if (newBoardHole.HasCounterbore)
                    {
                        feature.CBoreDiameter.Value = InventorUnitsService.ConvertToInventorUnits(measurementUnitsService, newBoardHole.CounterSize, Mechatronic.Contracts.BoardUnitType.Mils);
                        feature.CBoreDepth.Value = InventorUnitsService.ConvertToInventorUnits(measurementUnitsService, newBoardHole.CounterDepth, Mechatronic.Contracts.BoardUnitType.Mils);
                    }
                    else
                    {
                        feature.CSinkDiameter.Value = InventorUnitsService.ConvertToInventorUnits(measurementUnitsService, newBoardHole.CounterSize, Mechatronic.Contracts.BoardUnitType.Mils);
                        feature.CSinkAngle.Value = System.Math.PI / 180.0 * newBoardHole.CounterAngle;
                    }
                }
            }
            else
            {
                feature.SetParameter(ParamsStorage.FeatureParameterDesignator, newBoardHole.Designator);
                feature.SetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator, newBoardHole.OriginalDesignator);
                feature.SetParameter(ParamsStorage.FeatureParameterHoleUniqueId, newBoardHole.UniqueID);
                feature.SetIsPlated(newBoardHole.IsPlated);
            }
        }

        /// <summary>
        /// Writes one hole's data. For sketch placement it acts only when the feature has exactly
        /// one center point, so multi-hole sketch features are left unchanged.
        /// </summary>
        public static void DesignateOneHoleFeature(this HoleFeature feature, Mechatronic.Contracts.BoardHole boardHole)
        {
            if (feature.PlacementType == PlacementTypeEnum.kSketchPlacement)
            {
                if (feature.HoleCenterPoints.Count == 1)
                {
                    SketchPoint sp = feature.HoleCenterPoints[1] as SketchPoint;
                    sp.SetHoleDesignator(boardHole.Designator);
                    sp.SetHoleOriginalDesignator(boardHole.OriginalDesignator);
                    sp.SetHoleUniqueId(boardHole.UniqueID);
                    sp.SetIsPlated(boardHole.IsPlated);
                    sp.SetHoleAssociatedComponentDesignator(boardHole.AssociatedComponentDesignator);
                }
            }
            else
            {
                feature.SetParameter(ParamsStorage.FeatureParameterAssociatedDesignator, boardHole.AssociatedComponentDesignator);
                feature.SetParameter(ParamsStorage.FeatureParameterDesignator, boardHole.Designator);
                feature.SetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator, boardHole.OriginalDesignator);
                feature.SetParameter(ParamsStorage.FeatureParameterHoleUniqueId, boardHole.UniqueID);
                feature.SetIsPlated(boardHole.IsPlated);
            }
        }

        /// <summary>
        /// Gives designators to sketch points that have none, numbering only those points. A
        /// single-point feature gets baseDesignator itself. With several points numbering starts at
        /// 1: for points A (none), B (set) and C (none) with base "H", A gets "H_1" and C gets
        /// "H_2". Other placements overwrite the feature's designator and original designator
        /// unconditionally.
        /// </summary>
        public static void DesignateUndesignatedHoles(this HoleFeature feature, string baseDesignator)
        {
            if (feature.PlacementType == PlacementTypeEnum.kSketchPlacement)
            {
                int sketchPointIndex = feature.HoleCenterPoints.Count == 1 ? 0 : 1;
                foreach (SketchPoint sp in feature.HoleCenterPoints)
                {
                    if (string.IsNullOrEmpty(sp.GetHoleDesignator()))
                    {
                        string newDesignator = baseDesignator + (sketchPointIndex > 0 ? "_" + sketchPointIndex : string.Empty);
                        sp.SetHoleDesignator(newDesignator);
                        sp.SetHoleOriginalDesignator(newDesignator);
                        sketchPointIndex++;
                    }
                }
            }
            else
            {
                feature.SetParameter(ParamsStorage.FeatureParameterDesignator, baseDesignator);
                feature.SetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator, baseDesignator);
            }
        }

        /// <summary>
        /// For sketch placement, this first deletes every iMate definition of the part, then
        /// deletes the first center point with the given designator; other placements are left
        /// untouched.
        /// </summary>
        public static void RemoveHoleByDesignator(this HoleFeature feature, string designatorToRemove)
        {
            if (feature.PlacementType == PlacementTypeEnum.kSketchPlacement)
            {
                foreach (iMateDefinition iMateDefinition in (feature.Parent as PartComponentDefinition).iMateDefinitions)
                {
                    _ = iMateDefinition.ReferenceComponent;
                    iMateDefinition.Delete();
                }

                foreach (SketchPoint sp in feature.HoleCenterPoints)
                {
                    if (designatorToRemove == sp.GetHoleDesignator())
                    {
                        sp.Delete();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Picks the first name not used by any center point of this feature, trying "Free-" plus
        /// the feature name, then that name with numeric suffixes. It passes the result through the
        /// document's GetVerifiedDesignator when the parent is a part document.
        /// </summary>
        private static string GetFreeSketchHoleDesignator(this HoleFeature feature)
        {
            if (feature.PlacementType == PlacementTypeEnum.kSketchPlacement)
            {
                HashSet<string> usedDesignators = new HashSet<string>();
                foreach (SketchPoint sp in feature.HoleCenterPoints)
                {
                    string designator = sp.GetHoleDesignator();
                    if (!string.IsNullOrEmpty(designator))
                    {
                        usedDesignators.Add(designator);
                    }
                }

                int i = feature.HoleCenterPoints.Count == 1 ? 0 : 1;
                string baseDesignator = "Free-" + feature.Name;
                string freeDesignator = baseDesignator;

                // The counter is raised before the first suffix is built, so with one point the
                // first suffix tried is _1 and with several it is _2. For example, feature "Hole1"
                // with three points where "Free-Hole1" is taken gives "Free-Hole1_2" before
                // verification.
                while (usedDesignators.Contains(freeDesignator))
                {
                    i = i + 1;
                    freeDesignator = baseDesignator + "_" + i;
                }

                PartDocument document = feature.Parent.Document as PartDocument;
                if (document != null)
                {
                    return document.GetVerifiedDesignator(freeDesignator);
                }
                else
                {
                    return freeDesignator;
                }
            }
            else
            {
                // Non-sketch features use their own name.
                return feature.Name;
            }
        }

        public static bool IsHoleFeatureValid(this HoleFeature feature, IEnumerable<HoleFeature> validFeatures)
        {
            return validFeatures.Contains(feature);
        }

        /// <summary>
        /// True only for more than one center point; a sketch feature with one point counts as a
        /// single hole.
        /// </summary>
        public static bool IsMultiHoleFeature(this HoleFeature feature)
        {
            return feature.HoleCenterPoints.Count > 1;
        }
    }
}
