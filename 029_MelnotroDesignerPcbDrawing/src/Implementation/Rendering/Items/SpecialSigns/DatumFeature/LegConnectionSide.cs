/*
 * Four sides starting with Bottom, which is value 0 and the default.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.DatumFeature
{
    public enum LegConnectionSide
    {
        Bottom,
        Left,
        Right,
        Top
    }
}
