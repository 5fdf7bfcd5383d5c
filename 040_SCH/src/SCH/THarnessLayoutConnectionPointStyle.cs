/*
 * Picks how a harness layout connection point is drawn, numbered 0 to 2.
 */
namespace SCH
{
public enum THarnessLayoutConnectionPointStyle
{
eHLCCircle = 0,
eHLCSquare = 1,
eHLInsulator = 2,
}
}
