/*
 * Four sides in Left, Right, Top, Bottom order; unlike LegConnectionSide, here Left is value 0.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.FeatureControlFrame.LeaderRenderStrategies
{
    public enum LeaderConnectionSide
    {
        Left,
        Right,
        Top,
        Bottom
    }
}
