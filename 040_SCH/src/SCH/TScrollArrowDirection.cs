/*
 * Gives a scroll arrow direction, up (0) or down (1).
 */
namespace SCH
{
public enum TScrollArrowDirection
{
eScrollUp = 0,
eScrollDown = 1,
}
}
