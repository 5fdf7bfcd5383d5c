/*
 * Picks a geometry brush: solid, linear gradient or pattern, numbered 0 to 2.
 */
namespace SCH
{
public enum TGeometryBrushType
{
gbtSolid = 0,
gbtLinearGradient = 1,
gbtPattern = 2,
}
}
