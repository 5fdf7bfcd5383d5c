/*
 * Measures and draws the legend symbols of a drill table from an integer code. Codes below
 * CodeCount select a DrillTableSymbol shape, and higher codes become letter labels built by
 * GetCodeString; GetCode maps a single letter back to its code. Most outlines come from
 * DrawRounded, which repeats a small template of unit-space points at equal rotation steps around
 * the centre and joins them into one closed polyline. Stars go through DrawNStar, while circles
 * and cross-in-circle marks use the IDrawer rounded-rectangle and arc calls. The only shared state
 * is CodeCount, computed once from the enum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;


namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.DrillTable;

public static class DrillSymbolHelper
{
    /// <summary>
    /// One less than the number of DrillTableSymbol members; it is the boundary between shape codes
    /// and letter codes, so GetSymbolSize, GetCodeName and DrawSymbol compare against it and
    /// subtract it.
    /// </summary>
    private static readonly int CodeCount = Enum.GetValues(typeof(DrillTableSymbol)).Length - 1;

    /// <summary>
    /// Shape codes take a square of desiredSize on both axes. Letter codes are measured by the
    /// caller's getTextSize with the same label DrawSymbol prints, so the layout reserves the
    /// text's real extent.
    /// </summary>
    public static Vector GetSymbolSize(int code, double desiredSize, Func<string, double, Vector> getTextSize)
    {
        if (code < CodeCount)
        {
            return new Vector(desiredSize, desiredSize);
        }

        var codeName = GetCodeName(code);
        return getTextSize(codeName, desiredSize);

    }
    
    /// <summary>
    /// The position is the symbol centre and scale is its full width and height; each shape helper
    /// works from half of it.
    /// </summary>
    public static void DrawSymbol(int code, Vector position, Vector scale, IDrawer drawer, LineStyle lineStyle, FontStyle fontStyle)
    {
        switch ((DrillTableSymbol)code)
        {
            case DrillTableSymbol.DrawingSquare: 
                DrawSquare(position, scale, drawer, lineStyle);
                break;
            case DrillTableSymbol.Circle: 
                DrawCircle(position, scale, drawer, lineStyle);
                break;
            case DrillTableSymbol.Diamond: 
                DrawDiamond(position, scale, drawer, lineStyle);
                break;
            case DrillTableSymbol.DrawingX: 
                DrawX(position, scale, drawer, lineStyle);
                break;
            case DrillTableSymbol.DrawingCross: 
                DrawCross(position, scale, drawer, lineStyle);
                break;
            case DrillTableSymbol.Drawing4Star: 
                Draw4Star(position, scale, drawer, lineStyle);
                break;
            case DrillTableSymbol.Drawing5Star: 
                Draw5Star(position, scale, drawer, lineStyle);
                break;
            case DrillTableSymbol.Drawing6Star: 
                Draw6Star(position, scale, drawer, lineStyle);
                break;
            case DrillTableSymbol.Drawing7Star: 
                Draw7Star(position, scale, drawer, lineStyle);
                break;
            case DrillTableSymbol.DrawingTriangle: 
                DrawTriangle(position, scale, drawer, lineStyle);
                break;
            // The "A" variants draw the shape and then a concentric copy at half scale, so a scale
            // of (8, 8) gives an inner outline spanning (4, 4).
            case DrillTableSymbol.DrawingSquareA:
                DrawSquare(position, scale, drawer, lineStyle);
                DrawSquare(position, scale * 0.5, drawer, lineStyle);
                break;
            case DrillTableSymbol.DrawingCircleA:
                DrawCircle(position, scale, drawer, lineStyle);
                DrawCircle(position, scale * 0.5, drawer, lineStyle);
                break;
            case DrillTableSymbol.DrawingDiamondA:
                DrawDiamond(position, scale, drawer, lineStyle);
                DrawDiamond(position, scale * 0.5, drawer, lineStyle);
                break;
            case DrillTableSymbol.DrawingXa:
                DrawX(position, scale, drawer, lineStyle);
                DrawX(position, scale * 0.5, drawer, lineStyle);
                break;
            case DrillTableSymbol.DrawingCrossA:
                DrawCross(position, scale, drawer, lineStyle);
                DrawCross(position, scale * 0.5, drawer, lineStyle);
                break;
            case DrillTableSymbol.Drawing4StarA:
                Draw4Star(position, scale, drawer, lineStyle);
                Draw4Star(position, scale * 0.5, drawer, lineStyle);
                break;
            case DrillTableSymbol.Drawing5StarA:
                Draw5Star(position, scale, drawer, lineStyle);
                Draw5Star(position, scale * 0.5, drawer, lineStyle);
                break;
            case DrillTableSymbol.Drawing6StarA:
                Draw6Star(position, scale, drawer, lineStyle);
                Draw6Star(position, scale * 0.5, drawer, lineStyle);
                break;
            case DrillTableSymbol.Drawing7StarA:
                Draw7Star(position, scale, drawer, lineStyle);
                Draw7Star(position, scale * 0.5, drawer, lineStyle);
                break;
            case DrillTableSymbol.DrawingTriangleA:
                DrawTriangle(position, scale, drawer, lineStyle);
                DrawTriangle(position, scale * 0.5, drawer, lineStyle);
                break;
            // Each constant spells the enum name's digits as bits read from the left, so 1010 is
            // 10, 0110 is 6 and 0011 is 3; DrawCrossInCircle fills quarter i when bit 3 - i is
            // set.
            case DrillTableSymbol.CrossInCircleFill1111: 
                DrawCrossInCircle(position, scale, drawer, lineStyle, 15);
                break;
            case DrillTableSymbol.CrossInCircleFill0000: 
                DrawCrossInCircle(position, scale, drawer, lineStyle, 0);
                break;
            case DrillTableSymbol.CrossInCircleFill1010: 
                DrawCrossInCircle(position, scale, drawer, lineStyle, 10);
                break;
            case DrillTableSymbol.CrossInCircleFill0110: 
                DrawCrossInCircle(position, scale, drawer, lineStyle, 6);
                break;
            case DrillTableSymbol.CrossInCircleFill1001: 
                DrawCrossInCircle(position, scale, drawer, lineStyle, 9);
                break;
            case DrillTableSymbol.CrossInCircleFill0010: 
                DrawCrossInCircle(position, scale, drawer, lineStyle, 2);
                break;
            case DrillTableSymbol.CrossInCircleFill1000: 
                DrawCrossInCircle(position, scale, drawer, lineStyle, 8);
                break;
            case DrillTableSymbol.CrossInCircleFill0011: 
                DrawCrossInCircle(position, scale, drawer, lineStyle, 3);
                break;
            default: 
                // Subtracting CodeCount makes the first letter code 0, which GetCodeString turns
                // into "A".
                DrawCodeText(GetCodeString(code - CodeCount), position, scale, drawer, fontStyle, lineStyle.Color);
                break;
        }
    }

    /// <summary>
    /// Returns the enum member name for shape codes and the letter label otherwise; GetSymbolSize
    /// measures this same string.
    /// </summary>
    public static string GetCodeName(int code)
    {
        if (code < CodeCount)
        {
            return ((DrillTableSymbol)code).ToString();
        }
        
        return GetCodeString(code - CodeCount);
    }
    
    /// <summary>
    /// Inverse of the one-letter case only: 'A' gives CodeCount and 'C' gives CodeCount + 2.
    /// </summary>
    public static int GetCode(char symbol)
    {
        return symbol - 'A' + CodeCount;
    }
    /// <summary>
    /// Writes code in base 26 with 'A' to 'Z' as the digits 0 to 25. Here remainder holds the
    /// integer quotient and symbolIndex the remainder, so digits come out least significant first.
    /// Tracing 26: the first pass pushes 'A' and leaves 1, the second pushes 'B', giving "BA". Zero
    /// yields "A" because the do-while body runs once.
    /// </summary>
    public static string GetCodeString(int code)
    {
        Stack<char> stack = new Stack<char>();

        int quotient = code;
        do
        {
            int remainder = quotient / 26;
            int symbolIndex = quotient - remainder * 26;
            char alphabetSymbol = (char)('A' + symbolIndex);
            stack.Push(alphabetSymbol);
            quotient = remainder;
        }
        while (quotient != 0);

        var builder = new StringBuilder();
        // Popping the stack reverses the digits into most-significant-first order.
        while (stack.Count > 0)
        {
            builder.Append(stack.Pop());
        }

        return builder.ToString();

    }

    private static void DrawCodeText(string codeSymbol, Vector position, Vector scale, IDrawer drawer,
        FontStyle fontStyle, Color color)
    {
        // Only decorations and family are copied from fontStyle, and the size comes from scale.Y
        // so the letter height matches the shape symbols; other font properties keep their
        // defaults.
        var size = new FontStyle()
        {
            Size = scale.Y,
            Decorations = fontStyle.Decorations,
            FamilyName = fontStyle.FamilyName
        };
        
        drawer.DrawTextCenter(codeSymbol, position, size, color);
    }


    /// <summary>
    /// One corner (1, -1) repeated at 90-degree steps yields the four corners at plus or minus
    /// halfScale. With a one-point template, DrawRounded's joining and closing lines are the
    /// square's only edges.
    /// </summary>
    public static void DrawSquare(Vector position, Vector scale, IDrawer drawer, LineStyle lineStyle)
    {
        var split = new[]
        {
            new Vector(1, -1),
        };

        DrawRounded(position, scale, split, 4, drawer, lineStyle);
    }

    /// <summary>
    /// Corner radii of half the box size turn the rounded rectangle into an ellipse filling a box
    /// centred on position; the transparent fill leaves only the outline.
    /// </summary>
    public static void DrawCircle(Vector position, Vector scale, IDrawer drawer, LineStyle lineStyle)
    {
        var halfScale = scale / 2;
        var location = new Rect((position - halfScale).ToWindowsPoint(), scale);
            
        drawer.DrawRoundedRectangle(location, halfScale, lineStyle, new FillStyle {Color = Colors.Transparent});
    }

    /// <summary>
    /// The point (0, 1) repeated at 120-degree steps gives three vertices on the unit circle,
    /// scaled by halfScale.
    /// </summary>
    public static void DrawTriangle(Vector position, Vector scale, IDrawer drawer, LineStyle lineStyle)
    {
        var split = new[]
        {
            new Vector(0, 1),
        };

        DrawRounded(position, scale, split, 3, drawer, lineStyle);
    }

    /// <summary>
    /// The point (1, 0) at 90-degree steps puts the four tips on the axes, half the scale from the
    /// centre.
    /// </summary>
    public static void DrawDiamond(Vector position, Vector scale, IDrawer drawer, LineStyle lineStyle)
    {
        var split = new[]
        {
            new Vector(1, 0),
        };

        DrawRounded(position, scale, split, 4, drawer, lineStyle);
    }

    public static void DrawX(Vector position, Vector scale, IDrawer drawer, LineStyle lineStyle)
    {
        // Four points per quarter trace one arm and the notch to the next, so the closed outline
        // has 16 vertices.
        var split = new[]
        {
            new Vector(1, -0.5),
            new Vector(1, -1),
            new Vector(0.5, -1),
            new Vector(0, -0.5)
        };

        DrawRounded(position, scale, split, 4, drawer, lineStyle);
    }

    public static void Draw5Star(Vector position, Vector scale, IDrawer drawer, LineStyle lineStyle)
    {
        DrawNStar(position, scale, 5, drawer, lineStyle);
    }

    public static void Draw6Star(Vector position, Vector scale, IDrawer drawer, LineStyle lineStyle)
    {
        // Seven points per group with two groups 180 degrees apart give a 14-vertex outline built
        // directly rather than through DrawNStar.
        var split = new[]
        {
            new Vector(0.5, 0),
            new Vector(1, -0.5),
            new Vector(0.5, -0.5),
            new Vector(0, -1),
            new Vector(-0.5, -0.5),
            new Vector(-1, -0.5),
            new Vector(-0.5, 0)
        };

        DrawRounded(position, scale, split, 2, drawer, lineStyle);
    }

    public static void Draw7Star(Vector position, Vector scale, IDrawer drawer, LineStyle lineStyle)
    {
        DrawNStar(position, scale, 7, drawer, lineStyle);
    }

    public static void Draw4Star(Vector position, Vector scale, IDrawer drawer, LineStyle lineStyle)
    {
        // A tip at the corner (1, -1) and an inner notch at (0, -0.5), repeated over four groups,
        // give an 8-vertex star.
        var split = new[]
        {
            new Vector(1, -1),
            new Vector(0, -0.5)
        };

        DrawRounded(position, scale, split, 4, drawer, lineStyle);
    }

    public static void DrawCross(Vector position, Vector scale, IDrawer drawer, LineStyle lineStyle)
    {
        // Three points per quarter give a 12-vertex plus-shaped outline.
        var split = new[]
        {
            new Vector(0.5, -1),
            new Vector(-0.5, -1),
            new Vector(-0.5, -0.5),
        };

        DrawRounded(position, scale, split, 4, drawer, lineStyle);
    }

    /// <summary>
    /// Each ray is a tip at radius 1 and an inner vertex at radius 0.5.
    /// </summary>
    public static void DrawNStar(Vector position, Vector scale, int rayCount, IDrawer drawer, LineStyle lineStyle)
    {
        if (rayCount <= 0)
        {
            throw new ArgumentException();
        }

        Matrix matrix;
        matrix = new Matrix();
        // This is half of DrawRounded's per-group step and has the same sign, so the inner vertex
        // sits midway between neighbouring tips; with 5 rays the step is 72 degrees and the inner
        // vertex lies 36 degrees from its tip.
        matrix.Rotate(-180.0 / rayCount);

        var split = new[]
        {
            new Vector(0, -1),
            new Vector(0, -0.5) * matrix
        };

        DrawRounded(position, scale, split, rayCount, drawer, lineStyle);
    }

    /// <summary>
    /// Template points are in unit space around the origin, where plus or minus 1 maps to plus or
    /// minus halfScale on each axis. Group i is the template rotated by -i * 360 / countGroups
    /// degrees and drawn as a polyline. Each group is joined to the previous one, and the last
    /// point is joined back to the first, so the result is always one closed outline.
    /// </summary>
    public static void DrawRounded(Vector position, Vector scale, IList<Vector> points, int countGroups, IDrawer drawer, LineStyle lineStyle)
    {
        if (countGroups == 0 || points == null || points.Count == 0)
        {
            throw new ArgumentException();
        }

        var halfScale = scale / 2;
        // Matrix.Rotate takes degrees, so this is the step in degrees; 4 groups give 90.
        var angleg = 360.0 / countGroups;

        Vector first = default;
        Vector last = default;
        Vector line = default;
        for (int groupIndex = 0; groupIndex < countGroups; groupIndex++)
        {
            Matrix mt;
            mt = new Matrix();
            mt.Rotate(-angleg * groupIndex);

            // The rotation is applied in unit space before scaling, so a non-square scale
            // stretches the rotated shape instead of rotating a stretched one.
            var lpoints = points.Select(source => TransformVector(position, halfScale, source, ref mt)).ToArray();

            // draw first point: start from last point that was drawn or save position to first
            var start = lpoints[0];
            if (groupIndex == 0)
            {
                first = start;
            }
            else
            {
                // Joins the previous group's final point to this group's first point.
                drawer.DrawLine(line, start, lineStyle);
            }

            // Edges inside one group follow the template order.
            for (int pointIndex = 1; pointIndex < lpoints.Length; pointIndex++)
            {
                var next = lpoints[pointIndex];
                drawer.DrawLine(start, next, lineStyle);
                start = next;
            }

            line = start;
                
            // if last
            if (groupIndex == countGroups - 1)
            {
                last = line;
            }
        }

        // draw last line
        drawer.DrawLine(last, first, lineStyle);
    }

    /// <summary>
    /// Applies the rotation, then multiplies each axis by scale (callers pass half the symbol
    /// size), then offsets by position. For example, (1, -1) with no rotation, scale (5, 5) and
    /// position (10, 10) becomes (15, 5).
    /// </summary>
    private static Vector TransformVector(Vector position, Vector scale, Vector source, ref Matrix mt)
    {
        var transformed = source * mt;
        transformed = new Vector(transformed.X * scale.X + position.X, transformed.Y * scale.Y + position.Y);
        
        return transformed;
    }

    /// <summary>
    /// The cross arms reach halfScale from the centre, while the arcs use a smaller box, so the
    /// arms stick out past the filled quarters.
    /// </summary>
    private static void DrawCrossInCircle(Vector position, Vector scale, IDrawer drawer, LineStyle lineStyle, int quarterCode)
    {
        var halfScale = scale / 2;

        // +x
        var xLinePoint1 = position + new Vector(halfScale.X, 0);
        // -x
        var xLinePoint2 = position + new Vector(-halfScale.X, 0);
            
        // +y
        var yLinePoint1 = position + new Vector(0, halfScale.Y);
        
        // -y
        var yLinePoint2 = position + new Vector(0, -halfScale.Y);


        var fillScale = halfScale * 0.75;

        // A zero-size rect at the centre inflated by fillScale on each side is 0.75 of scale wide;
        // a scale of 20 gives a 15-wide box.
        var rect = new Rect(position.ToWindowsPoint(), new Size());
        rect.Inflate(fillScale.ToWindowsSize());
        
        // Filled quarters use the outline colour.
        var blackBrush = new FillStyle
        {
            Color = lineStyle.Color
        };
        
        for (int quarterIndex = 0; quarterIndex < 4; quarterIndex++)
        {
            var angle = Math.PI / 2 * quarterIndex;
            // Shift binds tighter than &, so this tests bit 3 - quarterIndex. For quarterCode 10
            // (1010), quarters 0 and 2 get the fill; otherwise null is passed as the fill.
            var fillBrush = (1 << (3 - quarterIndex) & quarterCode) != 0 ? blackBrush : null;
        
            // Each quarter's arc is drawn with the same line style, and only the fill argument
            // changes between quarters.
            drawer.DrawArc(rect, angle, Math.PI / 2, lineStyle,  fillBrush);
        }

        // The arms are drawn after the arcs, so they come later in the draw order than any filled
        // quarter.
        drawer.DrawLine(xLinePoint1, xLinePoint2, lineStyle);
        drawer.DrawLine(yLinePoint1, yLinePoint2, lineStyle);
    }
}
