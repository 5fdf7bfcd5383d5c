/*
 * Lists port arrow styles: 0 to 3 cover none, left, right and both, and 4 to 7 are the vertical
 * counterparts.
 */
namespace SCH
{
public enum TPortArrowStyle
{
ePortNone = 0,
ePortLeft = 1,
ePortRight = 2,
ePortLeftRight = 3,
ePortNoneVertical = 4,
ePortTop = 5,
ePortBottom = 6,
ePortTopBottom = 7,
}
}
