/*
 * Holds shared string values for snap names, ID prefixes, tags, group IDs and an ID-part
 * separator, plus one numeric drag threshold. All are static readonly fields rather than const, so
 * they are read at run time and cannot be used as constant case labels or attribute arguments.
 */
using System.Windows;

namespace Melnotro.Designer.PcbDrawing
{
    public static class SnapConsts
    {
        public static readonly string SectionProjection = "SectionProjection";

        public static readonly string TopLeft = "TopLeft";
        public static readonly string MidTop = "MidTop";
        public static readonly string TopRight = "TopRight";
        public static readonly string MidRight = "MidRight";
        public static readonly string BottomRight = "BottomRight";
        public static readonly string MidBottom = "MidBottom";
        public static readonly string BottomLeft = "BottomLeft";
        public static readonly string MidLeft = "MidLeft";

        public static readonly string ExtremePoint1 = "ExtremePoint1";
        public static readonly string ExtremePoint2 = "ExtremePoint2";
        public static readonly string Center = "Center";
        public static readonly string MiddlePoint = "MiddlePoint";
        public static readonly string Arc = "Arc";
        public static readonly string Circle = "Circle";
        public static readonly string StartPoint = "StartPoint";
        public static readonly string MidPoint = "MidPoint";
        public static readonly string EndPoint = "EndPoint";
        public static readonly string Line = "Line";
        public static readonly string Region = "Region";
        public static readonly string VLine = "VLine";
        public static readonly string HLine = "HLine";
        /// <summary>
        /// This value ends in a space, and several below end in a colon, so text can follow them
        /// directly without another separator.
        /// </summary>
        public static readonly string HolePrefix = "Hole: ";
        public static readonly string GroupInstanceTag = "GI";
        public static readonly string Harness = "Harness:";
        public static readonly string Mba = "Mba:";
        public static readonly string MbaSection = "MbaSection:";
        public static readonly string ViaStructureGroupInstanceTag = "ViaStructure";
        /// <summary>
        /// These two values begin with an underscore.
        /// </summary>
        public static readonly string ViaStructureTop = "_T";
        public static readonly string ViaStructureBottom = "_B";
        /// <summary>
        /// A single vertical bar character.
        /// </summary>
        public static readonly string SnapIdPartsSeparator = "|";
        public static readonly string LayerPrefix = "Layer:";

        public static readonly string BoardSnapGroupID = "Board Outline";
        public static readonly string BoardRegionsSnapGroupID = "Board Regions";
        /// <summary>
        /// nameof yields the identifier text itself, so the value is "ContentPoint", and likewise
        /// "ContentArc" and "ComponentReference" below.
        /// </summary>
        public static readonly string ContentPoint = nameof(ContentPoint);
        public static readonly string ContentArc = nameof(ContentArc);

        public static readonly string ComponentReference = nameof(ComponentReference);

        /// <summary>
        /// A double with value 1.
        /// </summary>
        public static readonly double MinSignificantDragValue = 1;
    }
}
