/*
 * Fixed control point indices: 0 for the base location and 1 for the frame location.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns
{
    public static class RenderingConstants
    {
        public const int BaseLocationControlPointIndex = 0;
        public const int FrameLocationControlPointIndex = 1;
    }
}
