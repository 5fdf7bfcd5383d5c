/*
 * Picks how junctions are locked or converted, numbered 0 to 2.
 */
namespace SCH
{
public enum TJunctionConversionKind
{
jckLockAllAutoJunctions = 0,
jckLockXJunctionsOnly = 1,
jckConvertXJunctions = 2,
}
}
