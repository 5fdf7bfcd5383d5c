/*
 * Names four sides, left, right, top and bottom, numbered 0 to 3.
 */
namespace SCH
{
public enum TLeftRightSide
{
eLeftSide = 0,
eRightSide = 1,
eTopSide = 2,
eBottomSide = 3,
}
}
