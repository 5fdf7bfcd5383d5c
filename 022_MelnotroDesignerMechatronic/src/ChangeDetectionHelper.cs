/*
 * Compares a new and an old state of a board design and turns the differences into
 * DesignChangeItem lists, with tolerance checks for bending lines, holes and board regions.
 * DetectCollectionChanges is the generic engine: it pairs old and new items, reports unpaired
 * items as added or removed, and passes each pair to a per-item detector. The bending-line path
 * starts at the public AddRecreateBendingLineChanges. It runs only when region changes are
 * present, goes through the IDesignData overload and then the list overload, and folds the bend
 * details into a board-outline UpdateContent item. Apart from this, the class cleans names and
 * values with regular expressions and merges project and variant properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core.Utils;
using Melnotro.Designer.Mechatronic.Design;
using System.Text.RegularExpressions;

namespace Melnotro.Designer.Mechatronic
{
    public static class ChangeDetectionHelper
    {
        /// <summary>
        /// Tolerance for bending-line radius, region Z top and bottom, and hole side comparisons.
        /// Checks use strict greater-than, so a difference of exactly 10 is not a change.
        /// </summary>
        public const int EpsilonInt = 10;

        /// <summary>
        /// Angle tolerance for bending-line angle and hole rotation checks.
        /// </summary>
        public const double EpsilonAngle = 0.01;

        public const int EpsilonValueComparsion = 20;

        /// <summary>
        /// Returns at most one UpdateAttributes item, labelled "Bend properties". It is raised when
        /// the geometry differs or the fold index differs, or when the radius differs by more than
        /// 10 (for example 500 against 512), the angle by more than 0.01, or the affected regions
        /// differ.
        /// </summary>
        internal static IEnumerable<DesignChangeItem> DetectBendingLineChanges(
            BendingLine newBendingLine,
            BendingLine oldBendingLine)
        {
            List<DesignChangeItem> changes = new List<DesignChangeItem>();

            if (!AreBendingLinesEqual(newBendingLine, oldBendingLine) || newBendingLine.FoldIndex != oldBendingLine.FoldIndex
                || Math.Abs(newBendingLine.Radius - oldBendingLine.Radius) > EpsilonInt || Math.Abs(newBendingLine.Angle - oldBendingLine.Angle) > EpsilonAngle
                || HasAffectedRegionsChange(newBendingLine, oldBendingLine))
            {
                DesignChangeItem change = new DesignChangeItem
                {
                    ObjectType = DataChangeObjectType.BoardBendingLine,
                    OldObject = oldBendingLine,
                    NewObject = newBendingLine,
                    ChangeType = DataChangeType.UpdateAttributes,
                    BoardOutlineChangeDetails = "Bend properties"
                };
                changes.Add(change);
            }

            return changes;
        }

        /// <summary>
        /// A null region collection on either side counts as no change. Otherwise the counts must
        /// match and every new region must be found in the old list. The test is membership only,
        /// so ["A","A"] against ["A","B"] counts as unchanged.
        /// </summary>
        internal static bool HasAffectedRegionsChange(
            BendingLine newBendingLine,
            BendingLine oldBendingLine)
        {
            if (newBendingLine.AffectedRegions == null || oldBendingLine.AffectedRegions == null)
            {
                return false;
            }

            if (newBendingLine.AffectedRegions.Count() != oldBendingLine.AffectedRegions.Count())
            {
                return true;
            }

            foreach (string region in newBendingLine.AffectedRegions)
            {
                if (!oldBendingLine.AffectedRegions.Contains(region))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Pairs greedily: each old item, in order, takes the first new item that is still unpaired
        /// and that itemEqualityComparer accepts. Output order is adds, then removes, then the
        /// per-pair changes. Example: old [A,B], new [A',C], with A matching A', gives Add C,
        /// Remove B, then detectItemChanges(A',A).
        /// </summary>
        internal static IEnumerable<DesignChangeItem> DetectCollectionChanges<T>(
            IReadOnlyList<T> newItems,
            IReadOnlyList<T> oldItems,
            Func<T, T, bool> itemEqualityComparer,
            Func<T, T, IEnumerable<DesignChangeItem>> detectItemChanges,
            Func<T, DesignChangeItem> addChangeCreator,
            Func<T, DesignChangeItem> removeChangeCreator)
            where T : class
        {
            List<DesignChangeItem> changes = new List<DesignChangeItem>();

            Dictionary<T, T> newToOldMap = new Dictionary<T, T>();

            // Go through old items. Try to find corresponding new item.
            foreach (T oldItem in oldItems)
            {
                // The ContainsKey check keeps one new item from being paired with two old items.
                // The dictionary is keyed by the new items, using T's own equality.
                T newItem = newItems.Where(x => !newToOldMap.ContainsKey(x)
                                                && itemEqualityComparer(x, oldItem)).FirstOrDefault();

                // FirstOrDefault gives null when nothing matches, which is why T is constrained to
                // class.
                if (newItem != null)
                {
                    newToOldMap.Add(newItem, oldItem);
                }
            }

            // Create DesignChangeItems for added items.
            foreach (T newItem in newItems
                .Where(x => !newToOldMap.ContainsKey(x)))
            {
                changes.Add(addChangeCreator(newItem));
            }

            // Create DesignChangeItems for removed items.
            foreach (T oldItem in oldItems
                .Where(x => !newToOldMap.ContainsValue(x)))
            {
                changes.Add(removeChangeCreator(oldItem));
            }

            // Check attributes of corresponding items.
            foreach (var item in newToOldMap)
            {
                changes.AddRange(detectItemChanges(item.Key, item.Value));
            }

            return changes;
        }

        /// <summary>
        /// Two tests, and either one is enough. The first is a direct shape comparison at tolerance
        /// 2000. The second needs both of line2's endpoints to lie on line1 within 2000, and each
        /// of them to be within 10000 of either end of line1, so a line drawn in the opposite
        /// direction still compares equal.
        /// </summary>
        public static bool AreBendingLinesEqual(BendingLine line1, BendingLine line2)
        {
            if (ShapeComparisonUtility.Equal(line1, line2, 2000))
            {
                return true;
            }

            // Compare the BendingLines (BoardLines) disregarding that they might be reversed 
            var l2start = line2.StartPoint;
            var l2end = line2.EndPoint;

            var l1start = line1.StartPoint;
            var l1end = line1.EndPoint;

            if (GeometryUtilities.IsPointOnLine2d(l2start, line1, 2000) && GeometryUtilities.IsPointOnLine2d(l2end, line1, 2000))
            {
                int pointCoincidenceTolerance = 10000;

                if (l2start.IsCloseTo(l1start, pointCoincidenceTolerance) || l2start.IsCloseTo(l1end, pointCoincidenceTolerance))
                {
                    if (l2end.IsCloseTo(l1start, pointCoincidenceTolerance) || l2end.IsCloseTo(l1end, pointCoincidenceTolerance))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Does nothing unless some BoardRegion change is Add, Remove, UpdateSize or Move. In that
        /// case, any bend changes it finds are appended to changesToApply in place.
        /// </summary>
        public static void AddRecreateBendingLineChanges(
            IDesignData newDesign,
            IDesignData oldDesign,
            List<DesignChangeItem> changesToApply)
        {
            // Holds UpdateContent changes of every object type. Only the BoardBendingLine ones are
            // passed on as existing changes.
            var newChanges = changesToApply.Where(c => c.ChangeType == DataChangeType.UpdateContent).ToList();
            if (changesToApply.Where(
                    x => (x.ObjectType == DataChangeObjectType.BoardRegion && 
                          (x.ChangeType == DataChangeType.Remove || x.ChangeType == DataChangeType.Add || x.ChangeType == DataChangeType.UpdateSize || x.ChangeType == DataChangeType.Move))).Any())
            {
                // The first UpdateContent item of any object type becomes the outline change whose
                // details get extended. When there is none, it is null, and the overload creates a
                // new UpdateContent item instead.
                var boardOutineChange = newChanges.FirstOrDefault();
                var addRecreateBendingLineChanges = ChangeDetectionHelper.AddRecreateBendingLineChanges(
                newDesign,
                oldDesign,
                newChanges.Where(c => c.ObjectType == DataChangeObjectType.BoardBendingLine),
                boardOutineChange);

                if (addRecreateBendingLineChanges != null)
                {
                    changesToApply.AddRange(addRecreateBendingLineChanges);
                }
            }
        }

        /// <summary>
        /// Plating and hole type must match first. Round holes then compare diameter within 10.
        /// Rectangular and oval holes match if their sizes agree directly, with rotation ignored.
        /// Swapped sizes, such as 100x50 against 50x100, are accepted only if hole1's rotation
        /// minus 90 is angle-close to hole2's rotation. Any other hole type returns false.
        /// </summary>
        public static bool AreHolesShapeEqual(BoardHole hole1, BoardHole hole2)
        {
            if (hole1.IsPlated != hole2.IsPlated)
            {
                return false;
            }

            if (hole1.HoleType != hole2.HoleType)
            {
                return false;
            }

            switch (hole1.HoleType)
            {
                case HoleType.Round:
                    return MathUtilities.AreClose(hole1.Diameter, hole2.Diameter, 10);

                case HoleType.Rectangular:
                case HoleType.Oval:
                    if (MathUtilities.AreClose(hole1.Size.X, hole2.Size.X, 10)
                        && MathUtilities.AreClose(hole1.Size.Y, hole2.Size.Y, 10))
                    {
                        return true;
                    }
                    else if (MathUtilities.AreClose(hole1.Size.X, hole2.Size.Y, 10)
                        && MathUtilities.AreClose(hole1.Size.Y, hole2.Size.X, 10))
                    {
                        //// Rotations should differ by 90
                        return MathUtilities.AreCloseAngle(hole1.Rotation - 90, hole2.Rotation, 0.01, 180);
                    }

                    return false;

                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// Both location coordinates must be within 10. The switch uses only hole1's type, so hole
        /// types themselves are not compared here. Round holes pass on location alone. Rectangular
        /// and oval holes must also pass a rotation test. Any other type returns false.
        /// </summary>
        public static bool AreHolesPlacementEqual(BoardHole hole1, BoardHole hole2)
        {
            if (MathUtilities.AreClose(hole1.Location.X, hole2.Location.X, 10)
                && MathUtilities.AreClose(hole1.Location.Y, hole2.Location.Y, 10))
            {
                switch (hole1.HoleType)
                {
                    case HoleType.Round:
                        return true;

                    case HoleType.Rectangular:
                    case HoleType.Oval:
                        // When hole1's two sides are within EpsilonInt of each other, 90 is passed
                        // to AreCloseAngle instead of 180.
                        bool xIsYSize = MathUtilities.AreClose(hole1.Size.X, hole1.Size.Y, ChangeDetectionHelper.EpsilonInt);

                        if (MathUtilities.AreCloseAngle(hole1.Rotation, hole2.Rotation, ChangeDetectionHelper.EpsilonAngle, xIsYSize ? 90 : 180))
                        {
                            return true;
                        }

                        // The rotation test failed, so a hole whose sides are swapped can still
                        // match if its rotation is offset by 90.
                        if (MathUtilities.AreClose(hole1.Size.X, hole2.Size.Y, ChangeDetectionHelper.EpsilonInt)
                            && MathUtilities.AreClose(hole1.Size.Y, hole2.Size.X, ChangeDetectionHelper.EpsilonInt))
                        {
                            //// Rotations should differ by 90
                            return MathUtilities.AreCloseAngle(hole1.Rotation - 90, hole2.Rotation, ChangeDetectionHelper.EpsilonAngle, 180);
                        }

                        return false;

                    default:
                        break;
                }
            }

            return false;
        }

        /// <summary>
        /// A null bending-line collection on either design is treated as empty. When changes are
        /// found, their distinct non-empty detail strings are joined with ", ". Example: "Bend
        /// added", "Bend added" and "Bend properties" become "Bend added, Bend properties". With an
        /// existing outline detail "Outline", the result is "Outline, Bend added, Bend properties".
        /// </summary>
        internal static List<DesignChangeItem> AddRecreateBendingLineChanges(
            IDesignData newDesign,
            IDesignData oldDesign,
            IEnumerable<DesignChangeItem> bendinLineExistingChanges,
            DesignChangeItem boardOutLineChange)
        {
            var newBendLines = newDesign.BoardBendingLines?.ToList() ?? new List<BendingLine>();
            var oldBendLines = oldDesign.BoardBendingLines?.ToList() ?? new List<BendingLine>();
            var bendingLineChanges = AddRecreateBendingLineChanges(newBendLines, oldBendLines, bendinLineExistingChanges).ToList();

            if (bendingLineChanges.Any())
            {
                var changeDetails = bendingLineChanges.Select(x => x.BoardOutlineChangeDetails).Where(x => !string.IsNullOrEmpty(x)).Distinct().ToList();
                if (boardOutLineChange == null)
                {
                    // The new item has no ObjectType set. It only carries the joined details, and
                    // it is returned along with the bend changes.
                    bendingLineChanges.Add(new DesignChangeItem()
                    {
                        ChangeType = DataChangeType.UpdateContent,
                        BoardOutlineChangeDetails = string.Join(", ", changeDetails)

                    });
                }
                else
                {
                    var joinedDetails = string.Join(", ", changeDetails);
                    // The caller's outline change is changed in place, not copied.
                    boardOutLineChange.BoardOutlineChangeDetails = string.IsNullOrEmpty(boardOutLineChange.BoardOutlineChangeDetails)
                        ? joinedDetails
                        : boardOutLineChange.BoardOutlineChangeDetails + ", " + joinedDetails;
                }
            }
            return bendingLineChanges;
        }

        /// <summary>
        /// Two bending lines are paired only if an existing change has exactly that old line as
        /// OldObject and that new line as NewObject, and that change is an Add or Remove. Each pair
        /// then goes through DetectBendingLineChanges. Unpaired lines become "Bend added" or "Bend
        /// removed" items.
        /// </summary>
        internal static IEnumerable<DesignChangeItem> AddRecreateBendingLineChanges(
            IReadOnlyList<BendingLine> newBendingLines,
            IReadOnlyList<BendingLine> oldBendingLines,
            IEnumerable<DesignChangeItem> bendinLineExistingChanges)
        {
            return DetectCollectionChanges(
                   newBendingLines,
                   oldBendingLines,
                   (newItem, oldItem) => bendinLineExistingChanges.Any(c => c.OldObject == oldItem && c.NewObject == newItem && (c.ChangeType == DataChangeType.Add || c.ChangeType == DataChangeType.Remove)),
                   DetectBendingLineChanges,
                   newItem => new DesignChangeItem
                   {
                       ObjectType = DataChangeObjectType.BoardBendingLine,
                       NewObject = newItem,
                       ChangeType = DataChangeType.Add,
                       BoardOutlineChangeDetails = "Bend added"
                   },
                   oldItem => new DesignChangeItem
                   {
                       ObjectType = DataChangeObjectType.BoardBendingLine,
                       OldObject = oldItem,
                       ChangeType = DataChangeType.Remove,
                       BoardOutlineChangeDetails = "Bend removed"
                   });
        }

        /// <summary>
        /// Null gives an empty string. Each run of characters outside ASCII letters and digits
        /// collapses to one underscore, and the result is cut to 31 characters. Example: "Flex
        /// Region #2" becomes "Flex_Region_2".
        /// </summary>
        public static string CorrectNameForCreo(string sourceName)
        {
            if (sourceName == null)
            {
                return string.Empty;
            }

            string alphanumeric = Regex.Replace(sourceName, "[^0-9a-zA-Z]+", "_");

            return alphanumeric.Substring(0, Math.Min(alphanumeric.Length, 31));
        }

        /// <summary>
        /// Unlike the name variant, null stays null here. Dots and commas are kept, and the limit
        /// is 80 characters. Example: "12.5 mm" becomes "12.5_mm".
        /// </summary>
        public static string CorrectValueCreo(string sourceValue)
        {
            if (sourceValue == null)
            {
                return null;
            }

            string alphanumeric = Regex.Replace(sourceValue, "[^0-9a-zA-Z.,]+", "_");

            return alphanumeric.Substring(0, Math.Min(alphanumeric.Length, 80));
        }

        public static bool CompareRegionsShapes(BoardRegion newRegion, BoardRegion oldRegion, IDesignShapeService designShapeService)
        {
            return CompareShapes(newRegion.Shape, oldRegion.Shape, designShapeService);
        }

        /// <summary>
        /// A direct comparison at tolerance 100 is tried first. If it fails, both contours are
        /// simplified with tolerance 100 and compared again, and either success counts as equal.
        /// </summary>
        public static bool CompareShapes(ComplexShape newShape, ComplexShape oldShape, IDesignShapeService designShapeService)
        {
            if (ShapeComparisonUtility.Equal(newShape, oldShape, designShapeService, 100))
            {
                return true;
            }

            var simplifiedNewShape = TopologyHelper.SimplifyContour(newShape, 100, false);
            var simplifiedOldShape = TopologyHelper.SimplifyContour(oldShape, 100, false);
            if (!ShapeComparisonUtility.Equal(simplifiedNewShape, simplifiedOldShape, designShapeService, 100))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Regions are paired by Name, taking the first old region with that name. New regions with
        /// no old namesake are skipped, and old-only regions are ignored. Only pairs whose shapes
        /// differ are returned, as (new, old).
        /// </summary>
        public static List<Tuple<BoardRegion, BoardRegion>> CompareRegionsShapes(IReadOnlyList<BoardRegion> newRegions, IReadOnlyList<BoardRegion> oldRegions, IDesignShapeService designShapeService)
        {
            var toRecreateBenLines = new List<Tuple<BoardRegion, BoardRegion>>();
            foreach (var newRegion in newRegions)
            {
                var oldRegion = oldRegions.FirstOrDefault(r => r.Name == newRegion.Name);
                if (oldRegion != null)
                {
                    if (!ChangeDetectionHelper.CompareRegionsShapes(newRegion, oldRegion, designShapeService))
                    {
                        toRecreateBenLines.Add(Tuple.Create(newRegion, oldRegion));
                    }
                }
            }

            return toRecreateBenLines;
        }

        /// <summary>
        /// The checks short-circuit from left to right, so the later ones are not evaluated once
        /// one of them reports a change.
        /// </summary>
        public static bool HasPropertiesChange(BoardRegion newBoardRegion, BoardRegion oldBoardRegion)
        {
            return
                HasLocked3dChange(newBoardRegion, oldBoardRegion) ||
                HasFlexRigidChange(newBoardRegion, oldBoardRegion) ||
                HasTopBottomChange(newBoardRegion, oldBoardRegion) ||
                HasColorChange(newBoardRegion, oldBoardRegion);
        }

        public static bool HasTopBottomChange(BoardRegion newBoardRegion, BoardRegion oldBoardRegion)
        {
            return Math.Abs(newBoardRegion.RegionLayerZBottom - oldBoardRegion.RegionLayerZBottom) > EpsilonInt ||
                Math.Abs(newBoardRegion.RegionLayerZTop - oldBoardRegion.RegionLayerZTop) > EpsilonInt;
        }

        public static bool HasColorChange(BoardRegion newBoardRegion, BoardRegion oldBoardRegion)
        {
            // The colors count as changed only when ColorUtils does not consider them close with
            // tolerance 2.
            return !ColorUtils.AreRgbColorsClose(newBoardRegion.Color, oldBoardRegion.Color, 2);
        }

        public static bool HasLocked3dChange(BoardRegion newBoardRegion, BoardRegion oldBoardRegion)
        {
            return newBoardRegion.IsLocked3d != oldBoardRegion.IsLocked3d;
        }

        public static bool HasFlexRigidChange(BoardRegion newBoardRegion, BoardRegion oldBoardRegion)
        {
            return newBoardRegion.IsFlex != oldBoardRegion.IsFlex;
        }

        /// <summary>
        /// True only when the color changed and the lock, flex and Z properties did not.
        /// </summary>
        public static bool HasOnlyColorPropertyChange(BoardRegion newBoardRegion, BoardRegion oldBoardRegion)
        {
            return HasColorChange(newBoardRegion, oldBoardRegion) &&
                !HasLocked3dChange(newBoardRegion, oldBoardRegion) &&
                !HasFlexRigidChange(newBoardRegion, oldBoardRegion) &&
                !HasTopBottomChange(newBoardRegion, oldBoardRegion);
        }

        /// <summary>
        /// Project properties are copied first, then the named variant's properties are laid over
        /// them by key (Item1). A matching key is replaced at its original position, and a new key
        /// is appended. A missing variant leaves only the project properties. Example: project
        /// [(A,1),(B,2)] and variant [(B,3),(C,4)] give [(A,1),(B,3),(C,4)].
        /// </summary>
        public static List<Tuple<string, string>> GetActualProjectProperties(IDesignData designData, string variantname)
        {
            var properties = new List<Tuple<string, string>>();

            if (designData.Properties != null)
            {
                foreach (var prop in designData.Properties)
                {
                    properties.Add(new Tuple<string, string>(prop.Item1, prop.Item2));
                }
            }

            var variant = designData.Variants?.Variants?.FirstOrDefault(v => v.Name == variantname);
            if ((variant != null) && (variant.Properties != null))
            {
                foreach (var varprop in variant.Properties)
                {
                    // Combine variant props with project props. Variant props have priority.
                    var newprop = new Tuple<string, string>(varprop.Item1, varprop.Item2);
                    // Only the first entry with the key is found, so if the project list repeats a
                    // key, only that first entry is replaced.
                    var existingprop = properties.FirstOrDefault(p => p.Item1 == varprop.Item1);
                    if (existingprop == null)
                    {
                        properties.Add(newprop);
                    }
                    else
                    {
                        var index = properties.IndexOf(existingprop);
                        properties[index] = newprop;
                    }
                }
            }

            return properties;
        }
    }
}
