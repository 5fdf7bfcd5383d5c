/*
 * Draws a harness splice either as a circle (0) or inline (1).
 */
namespace SCH
{
public enum THarnessSpliceStyle
{
eCircle = 0,
eInline = 1,
}
}
