/*
 * Names the four grid line kinds: major and minor lines along X and Y.
 */
namespace SCH
{
public enum TGridLineType
{
eGridLine_MajorX = 0,
eGridLine_MajorY = 1,
eGridLine_MinorX = 2,
eGridLine_MinorY = 3,
}
}
