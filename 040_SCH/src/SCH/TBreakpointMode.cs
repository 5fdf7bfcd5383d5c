/*
 * Chooses a soft, hard or either kind of breakpoint, numbered 0 to 2.
 */
namespace SCH
{
public enum TBreakpointMode
{
eBreakpointMode_SOFT = 0,
eBreakpointMode_HARD = 1,
eBreakpointMode_ANY = 2,
}
}
