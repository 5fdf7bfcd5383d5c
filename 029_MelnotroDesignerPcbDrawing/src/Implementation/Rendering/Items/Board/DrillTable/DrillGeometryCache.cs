/*
 * Builds, caches and draws the marker shapes of a drill table. Codes below CodeCount are geometric
 * symbols, and higher codes are drawn as letters. DrawSymbol is the entry point: for a symbol code
 * it asks GetSymbolWrappers for a stroke geometry and an optional fill geometry. These are reused
 * from a one-slot-per-symbol cache when position and scale match the last build, and otherwise
 * rebuilt by the shape helpers. Most outlines come from DrawRounded, which repeats a few
 * normalized points around the centre. The crossed-circle symbols also build a fill geometry for
 * selected quarters.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using System;
using System.Linq;
using System.Windows;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.DrillTable
{
    /// <summary>
    /// An instance holds at most one built geometry per symbol. Drawing the same symbol at
    /// alternating positions or scales therefore rebuilds it on each call.
    /// </summary>
    public class DrillGeometryCache
    {
        /// <summary>
        /// Количество геометрий символов 
        /// </summary>
        public static readonly int CodeCount = Enum.GetValues(typeof(DrillTableSymbol)).Length - 1;

        /// <summary>
        /// Slot i holds the stroke and fill geometries for the symbol whose integer value is i. The
        /// fill is null for shapes that are only outlined.
        /// </summary>
        private Tuple<StreamGeometryWrapper, StreamGeometryWrapper>[] items;
        /// <summary>
        /// Slot i records the position and scale that items[i] was built with. A null key never
        /// equals a lookup, so an entry stored through SetItem is not reused by GetSymbolWrappers.
        /// </summary>
        private (Vector, Vector)?[] keys;
        private ITextCachingService textCachingService;

        public DrillGeometryCache(ITextCachingService textCachingService)
        {
            this.textCachingService = textCachingService;
            this.items = new Tuple<StreamGeometryWrapper, StreamGeometryWrapper>[CodeCount];
            this.keys = new (Vector, Vector)?[CodeCount];
        }

        public Tuple<StreamGeometryWrapper, StreamGeometryWrapper> GetItem(int index)
        {
            // Only the upper bound is checked, so an index at or past the end yields null rather
            // than an exception.
            if (index >= items.Length)
            {
                return null;
            }
            return items[index];
        }

        public void SetItem(int index, StreamGeometryWrapper stroke, StreamGeometryWrapper fill)
        {
            // Indices past the end are ignored without any error.
            if (index < items.Length)
            {
                this.items[index] = new(stroke, fill);
                this.keys[index] = null;
            }
        }

        private Tuple<StreamGeometryWrapper, StreamGeometryWrapper> GetSymbolWrappers(DrillTableSymbol symbol, Vector position, Vector scale, DrawingContextWrapper wrapper)
        {
            // A cached geometry is returned only when it was built with the same position and
            // scale.
            var wrapper_ = GetItem((int)symbol);
            // Both vectors are compared exactly, so any change in position or scale, however
            // small, forces a rebuild.
            if (wrapper_ != null && this.keys[(int)symbol] == (position, scale))
            {
                return wrapper_;
            }

            // Created before the switch because every case adds figures to it. On the default path
            // it is dropped and the cache stays untouched.
            StreamGeometryWrapper stroke = wrapper.CreateStreamGeometry();
            StreamGeometryWrapper fill = null;

            switch (symbol)
            {
                case DrillTableSymbol.DrawingSquare:
                    this.DrawSquare(position, scale, stroke);
                    break;
                case DrillTableSymbol.Circle:
                    this.DrawCircle(position, scale, stroke);
                    break;
                case DrillTableSymbol.Diamond:
                    this.DrawDiamond(position, scale, stroke);
                    break;
                case DrillTableSymbol.DrawingX:
                    this.DrawX(position, scale, stroke);
                    break;
                case DrillTableSymbol.DrawingCross:
                    this.DrawCross(position, scale, stroke);
                    break;
                case DrillTableSymbol.Drawing4Star:
                    this.Draw4Star(position, scale, stroke);
                    break;
                case DrillTableSymbol.Drawing5Star:
                    this.Draw5Star(position, scale, stroke);
                    break;
                case DrillTableSymbol.Drawing6Star:
                    this.Draw6Star(position, scale, stroke);
                    break;
                case DrillTableSymbol.Drawing7Star:
                    this.Draw7Star(position, scale, stroke);
                    break;
                case DrillTableSymbol.DrawingTriangle:
                    this.DrawTriangle(position, scale, stroke);
                    break;
                case DrillTableSymbol.DrawingSquareA:
                    this.DrawSquare(position, scale, stroke);
                    // Each "A" variant draws the same outline twice into one geometry, the second
                    // time at half the scale around the same centre.
                    this.DrawSquare(position, scale * 0.5, stroke);
                    break;
                case DrillTableSymbol.DrawingCircleA:
                    this.DrawCircle(position, scale, stroke);
                    this.DrawCircle(position, scale * 0.5, stroke);
                    break;
                case DrillTableSymbol.DrawingDiamondA:
                    this.DrawDiamond(position, scale, stroke);
                    this.DrawDiamond(position, scale * 0.5, stroke);
                    break;
                case DrillTableSymbol.DrawingXa:
                    this.DrawX(position, scale, stroke);
                    this.DrawX(position, scale * 0.5, stroke);
                    break;
                case DrillTableSymbol.DrawingCrossA:
                    this.DrawCross(position, scale, stroke);
                    this.DrawCross(position, scale * 0.5, stroke);
                    break;
                case DrillTableSymbol.Drawing4StarA:
                    this.Draw4Star(position, scale, stroke);
                    this.Draw4Star(position, scale * 0.5, stroke);
                    break;
                case DrillTableSymbol.Drawing5StarA:
                    this.Draw5Star(position, scale, stroke);
                    this.Draw5Star(position, scale * 0.5, stroke);
                    break;
                case DrillTableSymbol.Drawing6StarA:
                    this.Draw6Star(position, scale, stroke);
                    this.Draw6Star(position, scale * 0.5, stroke);
                    break;
                case DrillTableSymbol.Drawing7StarA:
                    this.Draw7Star(position, scale, stroke);
                    this.Draw7Star(position, scale * 0.5, stroke);
                    break;
                case DrillTableSymbol.DrawingTriangleA:
                    this.DrawTriangle(position, scale, stroke);
                    this.DrawTriangle(position, scale * 0.5, stroke);
                    break;
                case DrillTableSymbol.CrossInCircleFill1111:
                    // The last argument is a bit mask of filled quarters whose binary digits match
                    // the digits in the symbol name: 1111 is 15, 1010 is 10 and 0011 is 3.
                    this.DrawCrossInCircle(position, scale, stroke, wrapper, out fill, 15);
                    break;
                case DrillTableSymbol.CrossInCircleFill0000:
                    this.DrawCrossInCircle(position, scale, stroke, wrapper, out fill, 0);
                    break;
                case DrillTableSymbol.CrossInCircleFill1010:
                    this.DrawCrossInCircle(position, scale, stroke, wrapper, out fill, 10);
                    break;
                case DrillTableSymbol.CrossInCircleFill0110:
                    this.DrawCrossInCircle(position, scale, stroke, wrapper, out fill, 6);
                    break;
                case DrillTableSymbol.CrossInCircleFill1001:
                    this.DrawCrossInCircle(position, scale, stroke, wrapper, out fill, 9);
                    break;
                case DrillTableSymbol.CrossInCircleFill0010:
                    this.DrawCrossInCircle(position, scale, stroke, wrapper, out fill, 2);
                    break;
                case DrillTableSymbol.CrossInCircleFill1000:
                    this.DrawCrossInCircle(position, scale, stroke, wrapper, out fill, 8);
                    break;
                case DrillTableSymbol.CrossInCircleFill0011:
                    this.DrawCrossInCircle(position, scale, stroke, wrapper, out fill, 3);
                    break;
                // Unknown symbol values return null, and DrawSymbol's null-conditional calls then
                // draw nothing.
                default:
                    return null;
            }
           
            // SetItem clears the key, so the key must be written after this call. Otherwise the
            // geometry just built would never be found again.
            this.SetItem((int)symbol, stroke, fill);
            this.keys[(int)symbol] = (position, scale);

            return new(stroke, fill);
        }

        /// <summary>
        /// Рисует символ по коду: геометрию символа из кэша или буквенный код, если код выходит за пределы набора символов.
        /// </summary>
        public void DrawSymbol(int code, Vector position, Vector scale, DrawingContextWrapper wrapper, LineStyle lineStyle, FontStyle fontStyle)
        {
            // Letter codes count from CodeCount, so CodeCount itself draws "A" and CodeCount + 26
            // draws "BA".
            if (code >= CodeCount)
            {
                var codeSymbol = this.GetCodeString(code - CodeCount);
                this.DrawCodeText(codeSymbol, position, scale, wrapper, fontStyle, lineStyle.Color);
                return;
            }

            var wrappers = GetSymbolWrappers((DrillTableSymbol)code, position, scale, wrapper);

            // The stroke is drawn with the line style. The fill, when present, uses a solid fill
            // of the same colour, so filled quarters match the outline.
            wrappers?.Item1?.Draw(lineStyle, null);
            wrappers?.Item2?.Draw(null, new FillStyle
            {
                Color = lineStyle.Color
            });
        }

        public string GetCodeName(int code)
        {
            // Symbol codes are named after their enum member, and higher codes get the same
            // letters DrawSymbol would draw.
            if (code < CodeCount)
            {
                return ((DrillTableSymbol)code).ToString();
            }

            return GetCodeString(code - CodeCount);
        }

        /// <summary>
        /// Inverse of GetCodeString for a single capital letter: 'A' gives CodeCount and 'C' gives
        /// CodeCount + 2.
        /// </summary>
        public int GetCode(char symbol) => symbol - 65 + CodeCount;

        /// <summary>
        /// Writes the code in base 26 with A as the zero digit, most significant digit first. For
        /// example, 0 is "A", 25 is "Z", and 26 gives quotient 1 and remainder 0, so "BA".
        /// </summary>
        public string GetCodeString(int code)
        {
            // Digits come out lowest first, so the stack reverses them into reading order.
            var rest = new System.Collections.Generic.Stack<char>();

            int count = code;
            // A do-while is used so that code 0 still produces one letter.
            do
            {
                var centuries = count / 26;
                var rem = count - centuries * 26;
                var character = (char)(65 + rem);
                rest.Push(character);
                count = centuries;
            } while (count != 0);

            var str = new System.Text.StringBuilder();
            while (rest.Count > 0)
            {
                str.Append(rest.Pop());
            }

            return str.ToString();
        }

        private void DrawCodeText(string codeSymbol, Vector position, Vector scale, DrawingContextWrapper drawer, FontStyle fontStyle, Color color)
        {
            // The letter height follows scale.Y. Decorations and family come from the given style,
            // and other members keep their defaults.
            var style = new FontStyle()
            {
                Size = scale.Y,
                Decorations = fontStyle.Decorations,
                FamilyName = fontStyle.FamilyName,
            };

            // The text is measured only for its height. The colour and alignment passed here do
            // not affect the position computed below.
            var tsize = this.textCachingService.GetFormattedText(codeSymbol, style, Colors.Black, Contracts.HorizontalAlignment.Left, null, null);

            // The text is centred horizontally on position.X, with its top edge half the measured
            // height past position.Y along Y.
            drawer.DrawText(codeSymbol, new Point(position.X, position.Y + (tsize.Height / 2)), style, color, Contracts.HorizontalAlignment.Center, Contracts.VerticalAlignment.Top, null, null);
        }

        /// <summary>
        ///    0 ----- 1
        ///    |       |
        ///    |       |
        ///    3 ----- 2
        /// </summary>
        public void DrawSquare(Vector position, Vector scale, StreamGeometryWrapper drawer)
        {
            // One corner rotated four times by 90 degrees gives (1,-1), (-1,-1), (-1,1) and (1,1).
            // Scaled by half the scale, the square spans exactly scale.
            var points = new[] { new Vector(1, -1) };
            DrawRounded(position, scale, points, 4, drawer);
        }

        public void DrawCircle(Vector position, Vector scale, StreamGeometryWrapper drawer)
        {
            // AddEllipse takes radii, so halving the scale makes the diameter equal to scale, like
            // the other shapes.
            var halfScale = scale / 2;
            drawer.AddEllipse(position.ToWindowsPoint(), halfScale.ToWindowsSize(), false);
        }

        /// <summary>
        ///        2
        //        / \ 
        //       /   \
        //      0 --- 1
        /// </summary>
        public void DrawTriangle(Vector position, Vector scale, StreamGeometryWrapper drawer)
        {
            // One apex rotated three times by 120 degrees gives the three corners.
            var points = new[] { new Vector(0, 1) };
            DrawRounded(position, scale, points, 3, drawer);
        }

        /// <summary>
        ///        1
        ///       / \
        //       0 - 2
        ///       \ /
        //        3
        /// </summary>
        public void DrawDiamond(Vector position, Vector scale, StreamGeometryWrapper drawer)
        {
            // (1,0) rotated four times gives (1,0), (0,-1), (-1,0) and (0,1), the tips of the
            // diamond.
            var points = new[] { new Vector(1, 0) };
            DrawRounded(position, scale, points, 4, drawer);
        }

        /// <summary>
        ///    1       2    
        ///    |\     /|
        ///    | 0   4 |
        ///    |/     \|
        ///    7       3    
        /// </summary>
        public void DrawX(Vector position, Vector scale, StreamGeometryWrapper drawer)
        {
            // Four points per quarter, repeated for four quarters, give the 16-vertex outline of
            // the X.
            var points = new[] { new Vector(1, -0.5), new Vector(1, -1), new Vector(0.5, -1), new Vector(0, -0.5) };
            DrawRounded(position, scale, points, 4, drawer);
        }

        public void Draw5Star(Vector position, Vector scale, StreamGeometryWrapper drawer) => DrawNStar(position, scale, 5, drawer);

        public void Draw6Star(Vector position, Vector scale, StreamGeometryWrapper drawer)
        {
            // Seven points repeated twice with a 180-degree turn form the closed 14-vertex
            // outline.
            var points = new[] { new Vector(0.5, 0d), new Vector(1, -0.5), new Vector(0.5, -0.5), new Vector(0, -1), new Vector(-0.5, -0.5), new Vector(-1, -0.5), new Vector(-0.5, 0d) };
            DrawRounded(position, scale, points, 2, drawer);
        }

        public void Draw7Star(Vector position, Vector scale, StreamGeometryWrapper drawer) => DrawNStar(position, scale, 7, drawer);

        public void Draw4Star(Vector position, Vector scale, StreamGeometryWrapper drawer)
        {
            // Each quarter adds an outer tip at (1,-1) and an inner notch at (0,-0.5), giving
            // eight vertices in all.
            var points = new[] { new Vector(1, -1), new Vector(0d, -0.5) };
            DrawRounded(position, scale, points, 4, drawer);
        }

        /// <summary>
        ///     ----
        ///     |  |
        //     1 -- 2
        //     |   |
        //     | 0 |
        //     3 - -4
        //     |   |
        //     |   |
        //     5- - 6
        //     |   |
        //     |   |
        //     |   |
        //     7 - -8
        /// </summary>
        public void DrawCross(Vector position, Vector scale, StreamGeometryWrapper drawer)
        {
            // Three points per quarter over four quarters give the 12-vertex outline of a plus
            // sign whose arms are half the scale wide.
            var points = new[] { new Vector(0.5, -1), new Vector(-0.5, -1), new Vector(-0.5, -0.5) };
            DrawRounded(position, scale, points, 4, drawer);
        }

        public void DrawNStar(Vector position, Vector scale, int rayCount, StreamGeometryWrapper drawer)
        {
            // A ray count of zero or less is rejected before anything is added to the geometry.
            if (rayCount <= 0)
            {
                throw new ArgumentException();
            }

            var mt = new Matrix();
            // The inner point is turned by half the angle between rays so it sits midway between
            // two tips. With 5 rays, the tips are 72 degrees apart and the inner point is turned
            // 36 degrees.
            mt.Rotate(-180.0 / rayCount);

            // Tips lie at the full normalized radius and inner points at half of it, so
            // DrawRounded emits 2 × rayCount vertices.
            var points = new[] {
                new Vector(0, -1),
                new Vector(0, -0.5) * mt };
            DrawRounded(position, scale, points, rayCount, drawer);
        }

        /// <summary>
        /// <para>Строит замкнутую фигуру, повторяя набор точек countGroups раз с поворотом на 360 / countGroups градусов.</para>
        /// <para>Исходные точки должны быть нормализованны на диапазон -1..1</para>
        /// </summary>
        public void DrawRounded(Vector position, Vector scale, System.Collections.Generic.IList<Vector> points, int countGroups, StreamGeometryWrapper wrapper)
        {
            if (countGroups == 0 || points == null || points.Count == 0)
            {
                throw new ArgumentException();
            }

            // Points are normalized to -1..1, so multiplying by half the scale makes the shape
            // exactly scale wide and high.
            var halfScale = scale / 2;

            var angle = 360.0 / countGroups;

            var start = new Vector();
            for (int i = 0; i < countGroups; i++)
            {
                var mt = new Matrix();
                // Group i is rotated by i × 360 / countGroups degrees, passed to Rotate as a
                // negative angle.
                mt.Rotate(-angle * i);

                Vector[] transform = points.Select(source => TransformVector(position, halfScale, source, ref mt)).ToArray();

                var first = transform[0];

                if (i == 0)
                {
                    // The first point of the first group opens the figure. Each later group joins
                    // on with a line from the previous group's last point.
                    start = first;
                    // The figure is unfilled and closed. Fills are built as separate geometries.
                    wrapper.BeginFigure(start.ToWindowsPoint(), false /*IsFilled*/, true /*IsClosed*/, default);
                }
                else
                {
                    wrapper.LineTo(first.ToWindowsPoint(), true /*IsStroked*/, true /*IsSmoothJoin*/, default);
                }
                for (int j = 1; j < transform.Length; j++)
                {
                    var tp = transform[j];
                    wrapper.LineTo(tp.ToWindowsPoint(), true /*IsStroked*/, true /*IsSmoothJoin*/, default);
                }
            }

            wrapper.LineTo(start.ToWindowsPoint(), true /*IsStroked*/, true /*IsSmoothJoin*/, default);
        }

        private Vector TransformVector(Vector position, Vector scale, Vector source, ref Matrix mt)
        {
            // Rotation happens first in normalized space, then each axis is scaled and offset.
            // With unequal scale.X and scale.Y, a shape therefore stretches along the page axes,
            // not along its rotated ones.
            var tp = source * mt;
            tp = new Vector(tp.X * scale.X + position.X, tp.Y * scale.Y + position.Y);

            return tp;
        }

        /// <summary>
        /// code classification:
        ///   3210
        ///    1
        ///    |
        ///  2- -3
        /// </summary>
        /// <param name="quarterCode">Битовая маска закрашиваемых четвертей круга.</param>
        private void DrawCrossInCircle(Vector position, Vector scale, StreamGeometryWrapper stroke, DrawingContextWrapper wrapper, out StreamGeometryWrapper fill, int quarterCode)
        {
            var halfScale = scale / 2;
            // Indices 0 to 3 are the right, -Y, left and +Y ends of the two diameters, at the full
            // half scale.
            var points = new[] { position + new Vector(halfScale.X, 0),
                                 position + new Vector(0, -halfScale.Y) ,
                                 position + new Vector(-halfScale.X, 0) ,
                                 position + new Vector(0, halfScale.Y) };

            // Circle cross
            stroke.BeginFigure(points[0].ToWindowsPoint(), false, false, default);
            // The two diameters are separate open figures. They extend past the circle, whose
            // radius is three quarters of the half scale.
            stroke.LineTo(points[2].ToWindowsPoint(), true, true, default);

            stroke.BeginFigure(points[1].ToWindowsPoint(), false, false, default);
            stroke.LineTo(points[3].ToWindowsPoint(), true, true, default);

            var radius = halfScale * 0.75;

            // Circle
            stroke.AddEllipse(position.ToWindowsPoint(), radius.ToWindowsSize(), false);

            fill = null;

            for (int i = 0; i < points.Length; i++)
            {
                // This scales the points about the position, so the fill corners lie on the circle.
                points[i] = position + (points[i] - position) * 0.75;
            }

            for (int i = 0; i < 4; i++)
            {
                // Quarter i is controlled by bit 3 - i, so the leftmost digit of the code fills
                // the quarter between points 0 and 1. For example, a code of 6 (0110) fills
                // quarters 1 and 2.
                if (((1 << (3 - i)) & quarterCode) != 0)
                {
                    if (fill == null)
                    {
                        // The fill geometry is created lazily, so a code of 0 leaves it null and
                        // DrawSymbol draws no fill.
                        fill = wrapper.CreateStreamGeometry();
                    }

                    fill.BeginFigure(position.ToWindowsPoint(), true, true, default);
                    fill.LineTo(points[i].ToWindowsPoint(), true, true, default);
                    // Each filled quarter is a wedge: from the centre out to point i, along the
                    // circle to point i + 1 (wrapping from 3 to 0), and back to the centre.
                    fill.ArcTo(points[(i + 1) % 4].ToWindowsPoint(), radius.X, false, SweepDirection.Counterclockwise, true);
                    fill.LineTo(position.ToWindowsPoint(), true, true, default);
                }
            }
        }
    }
}
