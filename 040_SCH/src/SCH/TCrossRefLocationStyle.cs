/*
 * Sets how a cross-reference shows its location: none, zone or XY coordinates.
 */
namespace SCH
{
public enum TCrossRefLocationStyle
{
eCrossRefLocationNone = 0,
eCrossRefLocationZone = 1,
eCrossRefLocationXY = 2,
}
}
