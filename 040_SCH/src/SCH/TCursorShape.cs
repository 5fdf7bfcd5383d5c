/*
 * Lists cursor shapes by size and angle, from large 90 at 0 to tiny 45 at 3.
 */
namespace SCH
{
public enum TCursorShape
{
eLargeCursor90 = 0,
eSmallCursor90 = 1,
eSmallCursor45 = 2,
eTinyCursor45 = 3,
}
}
