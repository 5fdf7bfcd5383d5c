/*
 * Picks the auto-pan behaviour, and 0 turns auto-pan off and is the default.
 */
namespace SCH
{
public enum TAutoPanStyle
{
eAutoPanOff = 0,
eAutoPanFixedJump = 1,
eAutoPanReCenter = 2,
}
}
