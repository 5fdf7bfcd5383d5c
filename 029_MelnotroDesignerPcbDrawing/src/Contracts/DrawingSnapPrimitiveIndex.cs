/*
 * Converts snap primitives to and from strings and builds board-region group ids. GetIndex writes
 * the type name and coordinates with invariant culture. GetPrimitive reads strings of the form
 * group|item|Type: values, splitting on '|' first, then on ':', then on commas and spaces.
 * GetOldRectIndex rewrites an older rectangle id layout, and the last two methods add and strip
 * the board-region prefix.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public static class DrawingSnapPrimitiveIndex
    {
        /// <summary>
        /// TypeFromString compares these type names exactly and case-sensitively. The delimiters
        /// are shared by writing and parsing.
        /// </summary>
        private const string TypeNameArc = "Arc";
        private const string TypeNameLine = "Line";
        private const string TypeNamePoint = "Point";
        private const string TypeNameRect = "Rect";
        private const string IndexDelimiter = ", ";
        private const string TypeNameDelimiter = ": ";
        private const char GroupDelimiter = '|';
        private const string GroupTemplateBoardRegion = "BR:";

        /// <summary>
        /// Removes the fourth ", " delimiter and joins the text around it: "a, b, c, d, e" becomes
        /// "a, b, c, de". Each search starts one character past the previous hit. When the last
        /// search finds nothing, the id comes back unchanged.
        /// </summary>
        public static string GetOldRectIndex(string oldId)
        {
            // BD Shape:F3BD5E26F25D46959FB3ACE4ACA5F3E2.0, 1.987244, 90.23064, 1.987244, 153.9079, 386.1378, 153.9079, 386.1378, 90.23064
            int index = 0;
            for (int i = 0; i < 4; i++)
                index = oldId.IndexOf(IndexDelimiter, index + 1);
            if (index > 0)
            {
                return oldId.Substring(0, index) + oldId.Substring(index + IndexDelimiter.Length);
            }
            else
            {
                return oldId;
            }
        }

        /// <summary>
        /// Invariant culture keeps '.' as the decimal mark, which leaves commas free for
        /// delimiting: (1.5, 2) becomes "Point: 1.5, 2".
        /// </summary>
        private static string GetInternalPointIndex(Point point)
        {
            return TypeNamePoint + TypeNameDelimiter + point.X.ToString(CultureInfo.InvariantCulture) + IndexDelimiter + point.Y.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes only the type and coordinates, without group or item ids. Lines read Points[0..1]
        /// and rectangles read Points[0..3]; unknown types throw.
        /// </summary>
        public static string GetIndex(DrawingSnapPrimitive prim)
        {
            switch (prim.SnapType)
            {
                case DrawingSnapType.Point:
                    return GetInternalPointIndex(prim.Points[0]);
                case DrawingSnapType.Line:
                    return TypeNameLine + TypeNameDelimiter + prim.Points[0].X.ToString(CultureInfo.InvariantCulture) + IndexDelimiter + prim.Points[0].Y.ToString(CultureInfo.InvariantCulture) + IndexDelimiter + prim.Points[1].X.ToString(CultureInfo.InvariantCulture) + IndexDelimiter + prim.Points[1].Y.ToString(CultureInfo.InvariantCulture);
                case DrawingSnapType.Rectangle:
                    return TypeNameRect + TypeNameDelimiter + prim.Points[0].X.ToString(CultureInfo.InvariantCulture) + IndexDelimiter + prim.Points[0].Y.ToString(CultureInfo.InvariantCulture) + IndexDelimiter + prim.Points[1].X.ToString(CultureInfo.InvariantCulture) + IndexDelimiter + prim.Points[1].Y.ToString(CultureInfo.InvariantCulture) + IndexDelimiter + prim.Points[2].X.ToString(CultureInfo.InvariantCulture) + IndexDelimiter + prim.Points[2].Y.ToString(CultureInfo.InvariantCulture) + IndexDelimiter + prim.Points[3].X.ToString(CultureInfo.InvariantCulture) + IndexDelimiter + prim.Points[3].Y.ToString(CultureInfo.InvariantCulture);
                case DrawingSnapType.Arc:
                    return GetIndex(prim.Arc);
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Arcs use a different layout: no space after the colon, and each point written as "x,y"
        /// with ", " between points, in the order start, end, middle, center.
        /// </summary>
        public static string GetIndex(DrawingSnapPrimitiveArc prim)
        {
            return $"{TypeNameArc}:{PointToString(prim.StartPoint)}{IndexDelimiter}{PointToString(prim.EndPoint)}{IndexDelimiter}{PointToString(prim.MiddlePoint)}{IndexDelimiter}{PointToString(prim.Center)}";
        }

        /// <summary>
        /// Returns null for blank or unparsable text. An arc is rebuilt from start, end, middle and
        /// center in that order, with its radius taken as the start-to-center distance. Other types
        /// keep all parsed points and get one zero Z value per point.
        /// </summary>
        public static DrawingSnapPrimitive GetPrimitive(string index)
        {
            if (string.IsNullOrWhiteSpace(index))
            {
                return null;
            }

            Point[] points;
            DrawingSnapType type;
            string groupId, itemId;

            if (!Parse(index, out type, out itemId, out groupId, out points))
            {
                return null;
            }

            DrawingSnapPrimitive prim = new DrawingSnapPrimitive() { SnapType = type, ItemId = itemId, GroupId = groupId };
            if (prim.SnapType == DrawingSnapType.Arc)
            {
                prim.Arc = new DrawingSnapPrimitiveArc() { StartPoint = points[0], EndPoint = points[1], MiddlePoint = points[2], Center = points[3], Radius = MathService.Distance(points[0], points[3]) };
            }
            else
            {
                prim.Points = points;
                prim.PointsZ = points.Select(point => 0.0).ToArray();
            }

            return prim;
        }

        /// <summary>
        /// Outputs are set to defaults first, so every early return leaves them assigned. The text
        /// after the second '|' must hold exactly one ':', and extra '|' parts are ignored. For
        /// example, "G|I|Line: 0, 0, 3, 4" gives group G, item I, type Line and points (0,0) and
        /// (3,4).
        /// </summary>
        private static bool Parse(string snapId, out DrawingSnapType type, out string itemId, out string groupId, out Point[] points)
        {
            type = DrawingSnapType.Point;
            points = new Point[] { new Point(0, 0) };
            itemId = string.Empty;
            groupId = string.Empty;

            string[] strGroups = snapId.Split(GroupDelimiter);
            //0 GroupType Name
            //1 ItemId
            //2 SnapType: ValueList

            if (strGroups.Length < 3)
            {
                return false;
            }

            // The group is split off on '|' before the ':' split, so a group id such as "BR:S1"
            // can keep its colon without clashing with the type delimiter.
            groupId = strGroups[0];
            itemId = strGroups[1];

            strGroups = strGroups[2].Split(':');
            //0 SnapType
            //1 ValueList
            
            if (strGroups.Length != 2)
            {
                return false;
            }

            if (TypeFromString(strGroups[0], out type) == false)
            {
                return false;
            }

            bool parseResult = true;
            // Commas and spaces both separate numbers and empty pieces are dropped, so "1, 2" and
            // the arc form "1,2" each read as two values. Any unparsable number or an odd count of
            // numbers fails the whole parse.
            double[] pointCoordinates = strGroups[1]
              .Split(',').SelectMany(c => c.Split(' '))
              .Where(c => !string.IsNullOrWhiteSpace(c))
              .Select(c => { double result; parseResult &= double.TryParse(c.Trim(), System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out result); return result; })
              .ToArray();

            if (!parseResult || pointCoordinates.Length % 2 != 0)
            {
                return false;
            }

            int pointCount = pointCoordinates.Length / 2;
            points = new Point[pointCount];
            for (int i = 0; i < pointCount; ++i)
            {
                points[i] = new Point(pointCoordinates[i * 2], pointCoordinates[i * 2 + 1]);
            }
                       
            return true;
        }

        /// <summary>
        /// Unknown names return false and leave type as Point.
        /// </summary>
        private static bool TypeFromString(string s, out DrawingSnapType type)
        {
            bool result = true;
            type = DrawingSnapType.Point;

            if (s == TypeNameArc)
            {
                type = DrawingSnapType.Arc;
            }
            else if (s == TypeNameLine)
            {
                type = DrawingSnapType.Line;
            }
            else if (s == TypeNamePoint)
            {
                type = DrawingSnapType.Point;
            }
            else if (s == TypeNameRect)
            {
                type = DrawingSnapType.Rectangle;
            }
            else
                result = false;

            return result;
        }

        private static string PointToString(Point point)
        {
            return point.X.ToString(CultureInfo.InvariantCulture) + "," + point.Y.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// For example, "S1" becomes "BR:S1"; GetBoardStackIdFromGroupId reverses this.
        /// </summary>
        public static string GetGroupIdForStack(string stackId)
        {
            return GroupTemplateBoardRegion + stackId;
        }

        /// <summary>
        /// Returns null when the prefix is missing, so "S1" yields null and "BR:S1" yields "S1".
        /// </summary>
        public static string GetBoardStackIdFromGroupId(string groupId)
        {
            if (!groupId.StartsWith(GroupTemplateBoardRegion))
            {
                return null;
            }

            return groupId.Substring(GroupTemplateBoardRegion.Length);
        }
    }
}
