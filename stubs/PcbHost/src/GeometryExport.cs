// Plain stand-in for the PCB design host (PcbHost): a harness document's geometry export
// (SCH.IGeometryExporter.ExportGeometry), the drawing operations made from the document's objects: a
// connector's or cable's box with its name and its pins (a stub from the box to the pin and the pin's
// name), a wire's line through its vertices in its colour, a connection point's circle and name, a
// bundle's line between its connection points and its name. Each connector, cable and connection point
// is a group named by its unique id. Coordinates are the host's (10000 a mil), y downwards from the
// sheet's top; colours are 0xAARRGGBB.
using System;
using System.Collections.Generic;
using System.Linq;
using SCH;

namespace PcbHost
{
    public sealed class GeometryExport : HostObject
    {
        private const int Mil = BoardFile.Mil;
        private readonly List<GeometryOperation> operations = new List<GeometryOperation>();
        private readonly int sheetHeight;

        public GeometryExport(HarnessDocument document)
        {
            sheetHeight = document.Get<int>("SheetSizeY");
            foreach (SchObject item in document.Children)
                Draw(document, item);
        }

        protected override Type[] Interfaces => new[] { typeof(IGeometryOperationList) };

        public int GetCount() => operations.Count;
        public object Internal_GetItem(int index) => operations.ElementAtOrDefault(index);

        private void Draw(HarnessDocument document, SchObject item)
        {
            var black = new GeometryPen(unchecked((int)0xFF000000), 10 * Mil);
            switch (item.Kind)
            {
                case TObjectId.eHarnessComponent:
                case TObjectId.eHarnessCable when !document.IsLayout:
                    var (x, y) = item.Location;
                    int width = item.Get<int>("Width"), height = item.Get<int>("Height");
                    Group(item, () =>
                    {
                        Add(new GeometryOperation(TGeometryOperationType.gotRoundedRectangle, x, Y(y), x + width, Y(y - height), 10 * Mil, 10 * Mil)
                            { Pen = black, Brush = new GeometryBrush(unchecked((int)0xFFE0E0E0)) });
                        Text(x, y + 20 * Mil, item.Get<string>("IdentifierString"), 60 * Mil);
                        foreach (SchObject pin in item.Children.Where(c => c.Kind == TObjectId.eHarnessPin))
                        {
                            var (px, py) = pin.Location;
                            int ex = Math.Max(x, Math.Min(x + width, px)), ey = Math.Max(y - height, Math.Min(y, py));
                            Add(new GeometryOperation(TGeometryOperationType.gotLines) { Points = { (ex, Y(ey)), (px, Y(py)) }, Pen = black });
                            Text(px + 10 * Mil, py + 50 * Mil, pin.Get<string>("Designator"), 40 * Mil);
                        }
                    });
                    break;
                case TObjectId.eHarnessWire when !document.IsLayout:
                    var wire = new GeometryOperation(TGeometryOperationType.gotLines) { Pen = new GeometryPen(Argb(item.Get<int>("Color")), 20 * Mil) };
                    wire.Points.AddRange(item.Get<(int X, int Y)[]>("Vertices").Select(v => ((double)v.X, Y(v.Y))));
                    Add(wire);
                    break;
                case TObjectId.eHarnessLayoutConnectionPoint:
                    var (cx, cy) = item.Location;
                    Group(item, () =>
                    {
                        Add(new GeometryOperation(TGeometryOperationType.gotArc, cx, Y(cy), 50 * Mil, 50 * Mil, 0, 360) { Pen = black });
                        Text(cx + 40 * Mil, cy - 40 * Mil, item.Get<string>("IdentifierString"), 40 * Mil);
                    });
                    break;
                case TObjectId.eHarnessBundle:
                    var from = document.Find(item.Get<string>("EndVertex1ConnectedConnectionPointUniqueId")).Location;
                    var to = document.Find(item.Get<string>("EndVertex2ConnectedConnectionPointUniqueId")).Location;
                    Add(new GeometryOperation(TGeometryOperationType.gotLines)
                        { Points = { (from.X, Y(from.Y)), (to.X, Y(to.Y)) }, Pen = new GeometryPen(unchecked((int)0xFF606060), 40 * Mil) });
                    Text((from.X + to.X) / 2, (from.Y + to.Y) / 2 + 80 * Mil, item.Get<string>("IdentifierString"), 40 * Mil);
                    break;
            }
        }

        private double Y(int y) => sheetHeight - y;

        /// <summary>The host's 0xBBGGRR colour as 0xAARRGGBB.</summary>
        private static int Argb(int bgr) => unchecked((int)0xFF000000) | (bgr & 0xFF) << 16 | (bgr & 0xFF00) | (bgr >> 16) & 0xFF;

        private void Add(GeometryOperation operation) => operations.Add(operation);

        private void Group(SchObject item, Action draw)
        {
            Add(new GeometryOperation(TGeometryOperationType.gotBeginGroup) { Text = item.UniqueId });
            draw();
            Add(new GeometryOperation(TGeometryOperationType.gotEndGroup));
        }

        /// <summary>A text whose top left is at (x, y) in sheet coordinates.</summary>
        private void Text(int x, int y, string text, int size) =>
            Add(new GeometryOperation(TGeometryOperationType.gotString, x, Y(y)) { Text = text, Font = new GeometryFont(size), Brush = new GeometryBrush(unchecked((int)0xFF000000)) });
    }

    /// <summary>One operation; it answers the members of its type's interface (its values in their order).</summary>
    public sealed class GeometryOperation : HostObject
    {
        private static readonly Dictionary<TGeometryOperationType, Type> types = new Dictionary<TGeometryOperationType, Type>
        {
            { TGeometryOperationType.gotLines, typeof(IGeometryOperationLines) },
            { TGeometryOperationType.gotRoundedRectangle, typeof(IGeometryOperationRoundedRectangle) },
            { TGeometryOperationType.gotArc, typeof(IGeometryOperationArc) },
            { TGeometryOperationType.gotString, typeof(IGeometryOperationString) },
            { TGeometryOperationType.gotBeginGroup, typeof(IGeometryOperationBeginGroup) },
            { TGeometryOperationType.gotEndGroup, typeof(IGeometryOperation) },
        };

        private readonly TGeometryOperationType type;
        private readonly double[] values;

        public GeometryOperation(TGeometryOperationType type, params double[] values)
        {
            this.type = type;
            this.values = values;
        }

        protected override Type[] Interfaces => new[] { types[type] };

        public List<(double X, double Y)> Points { get; } = new List<(double X, double Y)>();
        public string Text { get; set; }
        public GeometryPen Pen { get; set; }
        public GeometryBrush Brush { get; set; }
        public GeometryFont Font { get; set; }

        public int Internal_GetOperationType() => (int)type;
        public object Internal_GetPen() => Pen;
        public object Internal_GetBrush() => Brush;

        public int GetCount() => Points.Count;
        public double GetX(int index) => Points[index].X;
        public double GetY(int index) => Points[index].Y;

        public double GetX1() => values[0];
        public double GetY1() => values[1];
        public double GetX2() => values[2];
        public double GetY2() => values[3];
        public double GetCornerXRadius() => values[4];
        public double GetCornerYRadius() => values[5];

        public double GetCenterX() => values[0];
        public double GetCenterY() => values[1];
        public double GetWidth() => values[2];
        public double GetHeight() => values[3];
        public double GetStartAngle() => values[4];
        public double GetEndAngle() => values[5];

        public double GetX() => values[0];
        public double GetY() => values[1];
        public string GetText() => Text;
        public object Internal_GetFont() => Font;

        public string GetParameters() => Text;
    }

    public sealed class GeometryPen : HostObject
    {
        private readonly int color;
        private readonly double width;

        public GeometryPen(int color, double width)
        {
            this.color = color;
            this.width = width;
        }

        protected override Type[] Interfaces => new[] { typeof(IGeometryPenInfo) };

        public int GetColor() => color;
        public double GetWidth() => width;
        /// <summary>
        /// Every pen here reports a zero minimum width, line join 0, a solid dash style and no dash
        /// values, whatever is drawn with it; only its colour and width vary.
        /// </summary>
        public double GetMinWidth() => 0;
        public int Internal_GetLineJoin() => 0;
        public int Internal_GetDashStyle() => (int)TPenDashStyle.pdsSolid;
        public int GetDashCount() => 0;
        public double GetDashValue(int index) => 0;
    }

    public sealed class GeometryBrush : HostObject
    {
        private readonly int color;

        public GeometryBrush(int color) { this.color = color; }

        protected override Type[] Interfaces => new[] { typeof(IGeometryBrushInfo) };

        public int Internal_GetBrushType() => (int)TGeometryBrushType.gbtSolid;
        public int GetColor() => color;
    }

    /// <summary>The stand-in has no fonts of its own: texts are in Arial of the given height.</summary>
    public sealed class GeometryFont : HostObject
    {
        private readonly double size;

        public GeometryFont(double size) { this.size = size; }

        protected override Type[] Interfaces => new[] { typeof(IGeometryFontInfo) };

        public string GetName() => "Arial";
        public double GetSize() => size;
        public double GetRotation() => 0;
        public bool GetBold() => false;
        public bool GetItalic() => false;
        public bool GetUndeline() => false;
        public bool GetStrikeout() => false;
    }
}
