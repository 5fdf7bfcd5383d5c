/*
 * Describes a hatched fill. It stores packed line and background colours, the hatch angle in
 * radians, line thickness, spacing, and whether a second crossing set of lines is drawn.
 */
using System;
using System.Windows.Media;

namespace DirectXHelper.Meshes
{
    public class DXDrawingBrush : DXBaseBrush
    {
        const double DegToRad = Math.PI / 180.0;

        public uint Color { get; }
        public uint BackgroundColor { get; }
        public float RotationAngle { get; }//radians
        public double LineThickness { get; }
        public double HatchSpacing { get; }
        public bool HasCrossing { get; }

        public DXDrawingBrush(Color color, Color backgroundColor, double rotationAngle, double lineThickness, double hatchSpacing, bool hasCrossing)
        {
            Color = DXColor.FromSystemColor(color);
            BackgroundColor = DXColor.FromSystemColor(backgroundColor);
            // The angle in degrees is converted to radians, offset by the fixed constant and
            // wrapped with % 2π before being narrowed to float.
            RotationAngle = (float)((((rotationAngle * DegToRad) + 14.922565104551516) % (2.0 * System.Math.PI)));//14.922565104551516 - why? because rotation of fill-pattern looks wrong, so added magic constant
            LineThickness = lineThickness;
            HatchSpacing = hatchSpacing;
            HasCrossing = hasCrossing;
        }
    }
}
