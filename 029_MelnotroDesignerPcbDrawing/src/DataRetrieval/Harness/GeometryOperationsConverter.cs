/*
 * Converts a flat list of SCH geometry operations into a tree of GeometryOperationGroup objects
 * whose coordinates, lengths and angles are in points and radians. ConvertGeometryList pushes a
 * root group and walks the list, and ConvertOperation dispatches each item by type to a converter
 * that reads the current transform and the measurement service. Drawable results are appended to
 * the group on top of groupStack. Begin/end group and push/pop transform items return null and
 * only change the stacks, so the order of items in the list decides which transform and which
 * group apply to each later item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;
using SCH;
using Color = System.Windows.Media.Color;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using Point = System.Windows.Point;
using Size = System.Windows.Size;

namespace Melnotro.Designer.PcbDrawing.DataRetrieval.Harness;

public class GeometryOperationsConverter
{
    /// <summary>
    /// A group whose parameter string starts with this text marks itself and every group nested in
    /// it as a physical model, and lines and images drawn inside it get the PhysicalModel snap
    /// designation.
    /// </summary>
    private const string PhysicalModelGroupPrefix = "PhysicalModelGroupPrefix";

    private IMeasurementUnitsService measurementUnitsService;
    /// <summary>
    /// Holds the matrix that was in force before each push transform, so a pop restores it exactly.
    /// </summary>
    private Stack<Matrix> transformStack = new();
    /// <summary>
    /// Product of all pushed matrices, applied to every point, length and angle.
    /// </summary>
    private Matrix currentTransform = Matrix.Identity;
    /// <summary>
    /// Open output groups, with the top one receiving new operations. The root from
    /// ConvertGeometryList sits only here, so the two bool stacks below hold one entry fewer, one
    /// per open begin group.
    /// </summary>
    private Stack<GeometryOperationGroup> groupStack = new();
    private Stack<bool> groupStackHasDesignator = new();
    private Stack<bool> groupStackHasPhysicalModel = new();
    /// <summary>
    /// Cached value of groupStackHasPhysicalModel.Contains(true), recomputed on each begin and end
    /// group.
    /// </summary>
    private bool groupHasPhysicalModel;
    /// <summary>
    /// Maps group parameter strings to component designators.
    /// </summary>
    private Dictionary<string, string> designators;

    public GeometryOperationsConverter(IMeasurementUnitsService measurementUnitsService, Dictionary<string, string> designators)
    {
        this.measurementUnitsService = measurementUnitsService;
        this.designators = designators;
    }

    private double ConvertDouble(double value)
    {
        return measurementUnitsService.CoordsToPoints(value);
    }

    private double ConvertLength(double value)
    {
        // Only a horizontal vector is transformed, so only the x axis of the matrix scales
        // lengths, and the offset is ignored. For example, a matrix scaling x by 2 and y by 3
        // turns 5 into 10 before unit conversion.
        var t = currentTransform.Transform(new Vector(value, 0)).Length;
        return ConvertDouble(t);
    }

    private Point ConvertPoint(double x, double y)
    {
        // Unlike lengths, points get the full transform including the offset, and then each
        // coordinate is converted.
        var t = currentTransform.Transform(new Point(x, y));
        return new Point(ConvertDouble(t.X), ConvertDouble(t.Y));
    }

    private double ConvertAngle(double value)
    {
        var baseVector = new Vector(1, 0);
        var transformedVector = currentTransform.Transform(baseVector);
        // The transform's rotation is the signed angle in degrees from the x axis to the
        // transformed x axis. The source angle is negated and added to it, so with the identity
        // matrix 90 becomes -90 degrees, that is -π/2.
        return MathService.ToRadians(-value + Vector.AngleBetween(baseVector, transformedVector));
    }

    private Color ConvertColor(int argb)
    {
        // Alpha is the top byte. An arithmetic shift of a negative int still leaves the right low
        // 8 bits after the byte cast, so 0x80FF0000 gives alpha 128 and red 255.
        return Color.FromArgb((byte)(argb >> 24), (byte)((argb >> 16) & 0xff), (byte)((argb >> 8) & 0xff), (byte)(argb & 0xff));
    }

    private void ProcessPenAndBrush(IGeometryOperation operation, GeometryOperation result)
    {
        // Pen
        var pen = IGeometryOperationHelper.GetPen(operation);
        if (pen != null)
        {
            var resultPen = new Contracts.LineStyle();
            // The transformed width is in points, and the pen's minimum width is used as is,
            // without conversion, as a lower bound.
            resultPen.Thickness = Math.Max(ConvertLength(pen.GetWidth()), pen.GetMinWidth());
            resultPen.Color = ConvertColor(pen.GetColor());
            // A dash pattern is set only for the custom style with at least one value, and the
            // values are copied without unit conversion.
            if (IGeometryPenInfoHelper.GetDashStyle(pen) == TPenDashStyle.pdsCustom)
            {
                var count = pen.GetDashCount();
                if (count > 0)
                {
                    var array = new double[count];
                    for (var i = 0; i < count; i++)
                    {
                        array[i] = pen.GetDashValue(i);
                    }
                    resultPen.DashPattern = array;
                }
            }
            result.Pen = resultPen;
        }

        // Brush
        var brush = IGeometryOperationHelper.GetBrush(operation);
        if (brush != null)
        {
            var resultFill = new Contracts.FillStyle();
            resultFill.Color = ConvertColor(brush.GetColor());
            result.Fill = resultFill;

            // The library writes the pattern to a file. Its bytes are copied into memory so the
            // temp file can be deleted in finally, and the stream is kept on the result undisposed
            // because a GDI+ Bitmap needs its source stream for its whole lifetime.
            if (IGeometryBrushInfoHelper.GetBrushType(brush) == TGeometryBrushType.gbtPattern)
            {
                var tmpPath = System.IO.Path.GetTempFileName();
                brush.SavePatternToFile(tmpPath);
                
                try
                {
                    using (var inputStream = new FileStream(tmpPath, FileMode.Open))
                    {
                        var memoryStream = new MemoryStream();
                        inputStream.CopyTo(memoryStream);
                        memoryStream.Position = 0;
                        
                        result.FillPattern = new Bitmap(memoryStream);
                        result.FillPatternOriginalStream = memoryStream;
                        result.FillPatternSize = new Size(ConvertLength(brush.GetPatternWidth()), ConvertLength(brush.GetPatternHeight()));
                    }
                }
                finally
                {
                    File.Delete(tmpPath);
                }
            }
        }
    }

    private GeometryOperation ConvertOperationLines(IGeometryOperationLines lines)
    {
        var opLines = new GeometryOperationLines();
        ProcessPenAndBrush(lines, opLines);
        // Marked when any enclosing open group is a physical model, not just the innermost one.
        if (groupHasPhysicalModel)
            opLines.SnapDesignation = DrawingSnapDesignation.PhysicalModel;

        var count = lines.GetCount();
        var points = new Point[count];
        for (var i = 0; i < count; i++)
        {
            points[i] = ConvertPoint(lines.GetX(i), lines.GetY(i));
        }
        opLines.Points = points;

        return opLines;
    }

    private GeometryOperation ConvertOperationPolygons(IGeometryOperationPolygons poly)
    {
        var polygons = new GeometryOperationPolygons();
        ProcessPenAndBrush(poly, polygons);
        var count = poly.GetCount();
        var polys = new Point[count][];
        for (var i = 0; i < count; i++)
        {
            // Each sub-polygon becomes its own point array; polygons get no physical-model mark.
            var linesInPoly = IGeometryOperationPolygonsHelper.GetLines(poly, i);
            var countInPoly = linesInPoly.GetCount();
            polys[i] = new Point[countInPoly];
            for (var j = 0; j < countInPoly; j++)
            {
                polys[i][j] = ConvertPoint(linesInPoly.GetX(j), linesInPoly.GetY(j));
            }
        }
        polygons.Points = polys;
        return polygons;
    }

    private GeometryOperation ConvertOperationArc(IGeometryOperationArc arc)
    {
        var resultArc = new GeometryOperationArc();
        ProcessPenAndBrush(arc, resultArc);

        var center = ConvertPoint(arc.GetCenterX(), arc.GetCenterY());
        var width = ConvertLength(arc.GetWidth());
        var height = ConvertLength(arc.GetHeight());
        // Built around the transformed center, with width and height both scaled by the x-axis
        // factor only.
        resultArc.Rect = new Rect(new Point(center.X - width / 2, center.Y - height / 2), new Point(center.X + width / 2, center.Y + height / 2));

        var startAngleDegrees = arc.GetStartAngle();
        var endAngleDegrees = arc.GetEndAngle();
        var startAngleRadians = ConvertAngle(startAngleDegrees);
        var endAngleRadians = ConvertAngle(endAngleDegrees);
        // Adds 2π until end is not below start. For example, source start 90 and end 180 give -π/2
        // and -π, so end becomes π and the sweep is 3π/2.
        for (; endAngleRadians < startAngleRadians; endAngleRadians += Math.PI * 2)
        { // Convert start&end angle to [start,start+2pi] range
        }

        resultArc.StartAngle = startAngleRadians;

        var sweepAngle = endAngleRadians - startAngleRadians;
        // Equal radian angles give a zero sweep. If the degrees differ by more than 359.9, as with
        // 0 and 360 (0 and -2π, then 0 after the loop), the arc is a full 2π circle.
        if (sweepAngle < 0.1 && Math.Abs(endAngleDegrees - startAngleDegrees) > 359.9)
        {
            sweepAngle = Math.PI * 2;
        }
        resultArc.SweepAngle = sweepAngle;

        return resultArc;
    }

    private GeometryOperation ConvertOperationRoundedRectangle(IGeometryOperationRoundedRectangle rect)
    {
        var rectangle = new GeometryOperationRoundedRectangle();
        ProcessPenAndBrush(rect, rectangle);
        // WPF Rect from two points spans both corners whatever their order, so a transform that
        // flips axes still gives a positive size.
        rectangle.Rect = new Rect(ConvertPoint(rect.GetX1(), rect.GetY1()), ConvertPoint(rect.GetX2(), rect.GetY2()));
        var sourceRadius = new Size(ConvertLength(rect.GetCornerXRadius()), ConvertLength(rect.GetCornerYRadius()));
        // Radii are clamped to half the size, so a 20 by 10 rectangle with radii 8 and 8 gets 8
        // and 5.
        rectangle.Radius = new Size(Math.Min(rectangle.Rect.Width / 2, sourceRadius.Width), Math.Min(rectangle.Rect.Height / 2, sourceRadius.Height));
        return rectangle;
    }

    private GeometryOperation ConvertOperationImage(IGeometryOperationImage image)
    {
        var resultImage = new GeometryOperationImage();
        // The source rectangle also goes through the current transform and unit conversion, the
        // same as the destination.
        resultImage.Source = new Rect(ConvertPoint(image.GetSourceX1(), image.GetSourceY1()), ConvertPoint(image.GetSourceX2(), image.GetSourceY2()));
        resultImage.Dest = new Rect(ConvertPoint(image.GetDestX1(), image.GetDestY1()), ConvertPoint(image.GetDestX2(), image.GetDestY2()));
        resultImage.Alpha = image.GetAlpha();
        if (groupHasPhysicalModel)
            resultImage.SnapDesignation = DrawingSnapDesignation.PhysicalModel;
        
        // Load temp file into MemoryStream
        var tmpPath = Path.GetTempFileName();
        image.SaveToFile(tmpPath);

        try
        {
            using (var inputStream = new FileStream(tmpPath, FileMode.Open))
            {
                var memoryStream = new MemoryStream();
                inputStream.CopyTo(memoryStream);
                memoryStream.Position = 0;
                
                resultImage.Bitmap = new Bitmap(memoryStream);
                resultImage.OriginalStream = memoryStream;
            }
        }
        finally
        {
            File.Delete(tmpPath);
        }
        
        return resultImage;
    }

    private GeometryOperation ConvertOperationPushClip(IGeometryOperationPushClip clip)
    {
        // Clips are passed on as operations, while transforms are applied here and never emitted.
        return new GeometryOperationPushClip() { Rect = new Rect(ConvertPoint(clip.GetX1(), clip.GetY1()), ConvertPoint(clip.GetX2(), clip.GetY2())) };
    }

    private void AddToCurrentGroup(GeometryOperation operation)
    {
        // Drops null results (state changes, ellipses, unknown types, strings without a font) and
        // anything produced while no group is open.
        if (operation == null || groupStack.Count == 0)
            return;

        groupStack.Peek().Operations.Add(operation);
    }

    /// <summary>
    /// Returns true only when groupName is a key in designators, with the mapped value as output.
    /// Otherwise the output is null if an enclosing group found a mapped designator, or groupName
    /// itself if none did. Because that fallback returns false, nested unmatched groups such as "A"
    /// inside "B" each keep their own name.
    /// </summary>
    private bool GetComponentDesignator(string groupName, out string designator)
    {
        if (string.IsNullOrEmpty(groupName))
        {
            designator = null;
            return false;
        }

        if (designators.TryGetValue(groupName, out designator))
            return true;
        
        if (groupStackHasDesignator.Contains(true))
            designator = null;  // there is a upper level group that already identified designator
        else
            designator = groupName; // this is top level group - use it as designator
        
        return false;
    }

    private GeometryOperation ConvertOperationBeginGroup(IGeometryOperationBeginGroup group)
    {
        var resultGroup = new GeometryOperationGroup();
        // Added to its parent before being pushed, so later operations land inside it, and null is
        // returned so ConvertGeometryList does not add it twice.
        AddToCurrentGroup(resultGroup);
        groupStack.Push(resultGroup);

        var parameters = group.GetParameters();

        // The lookup runs before this group's flag is pushed, so Contains(true) in
        // GetComponentDesignator sees only enclosing groups.
        groupStackHasDesignator.Push(GetComponentDesignator(parameters, out var designator));
        // Null parameters count as not a physical model.
        groupStackHasPhysicalModel.Push(parameters?.StartsWith(PhysicalModelGroupPrefix) ?? false);
        groupHasPhysicalModel = groupStackHasPhysicalModel.Contains(true);
        resultGroup.Designator = designator;
        return null;
    }

    private GeometryOperation ConvertOperationEndGroup()
    {
        // An end without a matching begin is ignored, so the root group is never popped here.
        if (groupStackHasDesignator.Count > 0)
        {
            // All three stacks are popped together so they stay aligned with each other.
            groupStack.Pop();
            groupStackHasDesignator.Pop();
            groupStackHasPhysicalModel.Pop();
            groupHasPhysicalModel = groupStackHasPhysicalModel.Contains(true);
        }
        return null;
    }

    private FontStyle ConvertFont(IGeometryFontInfo font)
    {
        var resultFont = new FontStyle();
        resultFont.FamilyName = font.GetName();
        // The family name is copied unchanged, while the size scales with the x axis of the
        // current transform.
        resultFont.Size = ConvertLength(font.GetSize());
        if (font.GetBold())
            resultFont.Decorations |= FontDecorationFlags.Bold;
        if (font.GetItalic())
            resultFont.Decorations |= FontDecorationFlags.Italic;
        if (font.GetStrikeout())
            resultFont.Decorations |= FontDecorationFlags.StrikeOut;
        if (font.GetUndeline())
            resultFont.Decorations |= FontDecorationFlags.Underline;
        return resultFont;
    }

    private GeometryOperation ConvertOperationString(IGeometryOperationString str)
    {
        var linesOp = new GeometryOperationString();
        ProcessPenAndBrush(str, linesOp);
        var font = IGeometryOperationStringHelper.GetFont(str);
        // A string without a font is dropped, along with the pen and brush already read.
        if (font == null)
            return null;
        linesOp.Font = ConvertFont(font);
        var center = ConvertPoint(str.GetX(), str.GetY());
        // The converted point is shifted along y by the converted font size.
        linesOp.Location = new Point(center.X, center.Y + linesOp.Font.Size);
        // In degrees: the transform's rotation from ConvertAngle(0), plus the font's own rotation
        // unconverted.
        linesOp.Rotation = MathService.ToDegrees(ConvertAngle(0)) + font.GetRotation();
        linesOp.Text = str.GetText();
        return linesOp;
    }

    private GeometryOperation ConvertOperationPushTransform(IGeometryOperationPushTransform transform)
    {
        // M31 and M32 are the offsets. With WPF row-vector multiplication, points go through the
        // earlier transform first and the new matrix second.
        var t = new Matrix(transform.GetM11(), transform.GetM12(), transform.GetM21(), transform.GetM22(), transform.GetM31(), transform.GetM32());
        transformStack.Push(currentTransform);
        currentTransform = currentTransform * t;
        return null;
    }

    private GeometryOperation ConvertOperationPopTransform()
    {
        // A pop with nothing pushed leaves the current transform unchanged.
        if (transformStack.Count > 0)
        {
            currentTransform = transformStack.Pop();
        }
        return null;
    }

    private GeometryOperation ConvertOperationPopClip()
    {
        return new GeometryOperationPopClip();
    }

    private GeometryOperation ConvertOperation(IGeometryOperation operation)
    {
        // Ellipses and unrecognised types map to null and are dropped by AddToCurrentGroup.
        return (IGeometryOperationHelper.GetOperationType(operation)) switch
        {
            TGeometryOperationType.gotLines => ConvertOperationLines((IGeometryOperationLines)operation),
            TGeometryOperationType.gotString => ConvertOperationString((IGeometryOperationString)operation),
            TGeometryOperationType.gotPushTransform => ConvertOperationPushTransform((IGeometryOperationPushTransform)operation),
            TGeometryOperationType.gotPopTransform => ConvertOperationPopTransform(),
            TGeometryOperationType.gotArc => ConvertOperationArc((IGeometryOperationArc)operation),
            TGeometryOperationType.gotEllipse => null,
            TGeometryOperationType.gotImage => ConvertOperationImage((IGeometryOperationImage)operation),
            TGeometryOperationType.gotPolygons => ConvertOperationPolygons((IGeometryOperationPolygons)operation),
            TGeometryOperationType.gotRoundedRectangle => ConvertOperationRoundedRectangle((IGeometryOperationRoundedRectangle)operation),
            TGeometryOperationType.gotPushClip => ConvertOperationPushClip((IGeometryOperationPushClip)operation),
            TGeometryOperationType.gotPopClip => ConvertOperationPopClip(),
            TGeometryOperationType.gotBeginGroup => ConvertOperationBeginGroup((IGeometryOperationBeginGroup)operation),
            TGeometryOperationType.gotEndGroup => ConvertOperationEndGroup(),
            _ => null,
        };
    }

    public GeometryOperationGroup ConvertGeometryList(IGeometryOperationList source)
    {
        var group = new GeometryOperationGroup();
        // The stacks are not cleared here or at the end. Unmatched begin groups keep later items
        // inside them, and leftover transforms and groups carry over to a later call on the same
        // instance.
        groupStack.Push(group);

        var count = source.GetCount();
        for (var i = 0; i < count; i++)
        {
            var operation = ConvertOperation(IGeometryOperationListHelper.GetItem(source, i));
            AddToCurrentGroup(operation);
        }

        return group;
    }
}
