/*
 * Finds board-related features on a Fusion component, creates holes on it, and normalises its path
 * name. Features are told apart by the type attribute in the Melnotro attribute group: "BoardArea"
 * and "BoardOutline" are compared as strings, and other values are parsed to BoardFeatureType
 * through GetFeatureType. CreateHole dispatches by hole type. Round holes become native hole
 * features, while square and slot holes are sketched from the hole's shape and cut through all.
 * The path helpers split the full path name on '+', reduce each segment to its name and instance
 * number, and join the segments again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.FusionAddIn.Enums;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.Extensions
{
    public static class FusionComponentExtensions
    {
        /// <summary>
        /// Returns null when the component gives no list of new-body extrudes; otherwise it returns
        /// only the features tagged BoardArea.
        /// </summary>
        public static IEnumerable<ExtrudeFeatureObject> GetAllBoardAreaFeatures(this FusionComponent boardComponent)
        {
            var features = boardComponent.GetExtrudeFeatures(FusionFeatureOperation.NewBody);
            return features?.Where(f => AttributesHelper.GetAttributeValue(f, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.FeatureParameterType) == "BoardArea").OfType<ExtrudeFeatureObject>();
        }

        /// <summary>
        /// The outcome is one of three: the extrude tagged BoardOutline, the first new-body extrude
        /// with a warning logged, or null when there are no new-body extrudes at all.
        /// </summary>
        public static ExtrudeFeatureObject GetBoard(this FusionComponent boardComponent)
        {
            var boardFeatures = boardComponent.GetExtrudeFeatures(FusionFeatureOperation.NewBody);

            //New versions
            var extrudeFeatureObject = boardFeatures?
                .FirstOrDefault(f => AttributesHelper.GetAttributeValue(f,
                                         AttributesHelper.MelnotroAttributesGroupName,
                                         AttributesHelper.FeatureParameterType) == "BoardOutline");
            if (extrudeFeatureObject != null)
                return extrudeFeatureObject;

            //legacy versions, board extrude is firs feature in board component
            if (boardFeatures != null && boardFeatures.Any())
            {
                MechatronicAddIn.ErrorHandlingService.Logger.Warn($"Board extrude is not fully constructed, so assyming firt extrude in the board component is a board extrude");
                return boardFeatures.FirstOrDefault();
            }

            return null;
        }

        public static IEnumerable<FusionFeatureObject> GetAllHoles(this FusionComponent component)
        {
            var nativeHoles = component.GetHoles();
            // Native hole features come first, followed by cut extrudes whose type attribute
            // parses to Hole.
            var extrudeHoles = component.GetExtrudeFeatures(FusionFeatureOperation.Cut).Where(IsHoleExtrudeFeature);
            return nativeHoles.Concat(extrudeHoles);
        }

        public static FusionFeatureObject CreateHole(this FusionComponent component, IBoardGeometryService boardGeometryService, BoardHole hole, out bool cannotfindface)
        {
            // Only the round-hole path sets cannotfindface; for square and slot holes it stays
            // false. Any other hole type throws NotImplementedException.
            cannotfindface = false;
            switch (hole.HoleType)
            {
                case HoleType.Round:
                    return component.CreateHoleFeature(hole, out cannotfindface);
                case HoleType.Square:
                case HoleType.Slot:
                    return CreateExtrudeHoleFeature(component, hole.Designator, hole.GetShape(boardGeometryService));
                default:
                    throw new NotImplementedException("Attempt to create hole of unsupported type");
            }
        }

        /// <summary>
        /// The sketch and the extrude are both named after the designator. If the through-all cut
        /// cannot be created, the sketch is deleted so that it does not stay behind, and the method
        /// returns null.
        /// </summary>
        public static FusionFeatureObject CreateExtrudeHoleFeature(this FusionComponent component, string holeDesignator, GeometricShape shape)
        {
            var sketch = component.CreateSketch();
            sketch.CreateSketchGeometry(shape);
            sketch.Name = holeDesignator;
            var extrude = component.CreateExtrudeFeature(sketch, FusionExtrusionParameters.SimpleCutoutFeatureParameterTroughtAll());
            if (extrude == null)
            {
                sketch.Delete();
            }
            else
            {
                extrude.Name = holeDesignator;
            }

            return extrude;
        }
        
        /// <summary>
        /// In a full path, segments are joined by '+'. A segment ends with ':' followed by an
        /// instance number, and ' v' marks the version before that.
        /// </summary>
        private const char PathSeparator = '+';
        private const char InstanceSeparator = ':';
        private const string VersionSeparator = " v";

        /// <summary>
        /// Example: "Board v3:1+Part v2:1" becomes "Board:1+Part:1". The separator is added before
        /// every segment except the first.
        /// </summary>
        public static string GetPath(this FusionComponent component)
        {
            var components = component.FullPathName.Split(PathSeparator);
            if (components == null)
                return component.FullPathName;

            var resultPath = "";
            foreach (var componentName in components)
            {
                string name = GetNameWithoutVersion(componentName);
                if (resultPath.Any())
                    resultPath += PathSeparator;
                resultPath += name;
            }

            return resultPath;
        }
        /// <summary>
        /// A name without an instance number still ends with ':'; for example, "Bracket v2" becomes
        /// "Bracket:".
        /// </summary>
        public static string GetNameWithoutVersion(this FusionComponent component)
        {
            ParseComponentName(component.Name, out var name, out var version, out var instanceNumber);
            return $"{name}{InstanceSeparator}{instanceNumber}";
        }

        private static string GetNameWithoutVersion(string componentName)
        {
            ParseComponentName(componentName, out var name, out var version, out var instanceNumber);
            return $"{name}{InstanceSeparator}{instanceNumber}";
        }

        /// <summary>
        /// The text after the last ':' becomes the instance number, and a trailing ':' with nothing
        /// after it is trimmed instead. The version is the text after the last ' v'. Its position
        /// is found in the full name but used on the name without the instance part, which works
        /// because that part is removed from the end.
        /// </summary>
        private static void ParseComponentName(string componentName, out string name, out string version, out string instanceNumber)
        {
            name = version = instanceNumber = "";
            if (string.IsNullOrEmpty(componentName))
                return;
            int seperatorPosition = componentName.LastIndexOf(InstanceSeparator);
            string pureName;
            if (seperatorPosition == -1 || seperatorPosition + 1 == componentName.Length)
            {
                pureName = componentName.TrimEnd(InstanceSeparator);
            }     
            else
            {
                instanceNumber = componentName.Substring(seperatorPosition + 1);
                pureName = componentName.Substring(0, seperatorPosition);
            }

            var versionSeparatorPos = componentName.LastIndexOf(VersionSeparator);
            if (versionSeparatorPos == -1)
            {
                name = pureName;
                return;
            }
            version = pureName.Substring(versionSeparatorPos + VersionSeparator.Length);
            name = pureName.Substring(0, versionSeparatorPos);
        }

        private static bool IsHoleExtrudeFeature(FusionFeatureObject extrudeFeature)
        {
            return extrudeFeature.GetFeatureType() == BoardFeatureType.Hole;
        }
        
    }
}
