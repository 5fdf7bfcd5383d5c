/*
 * Tags a clock modifier as input, output or internal, numbered 0 to 2.
 */
namespace SCH
{
public enum TClockModifierType
{
CMT_INPUT = 0,
CMT_OUTPUT = 1,
CMT_INTERNAL = 2,
}
}
