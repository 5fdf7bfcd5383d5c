/*
 * Tells how a part changed in an action, and apcNone at 0 is the default.
 */
namespace SCH
{
public enum TActionPartChoice
{
apcNone = 0,
apcAdded = 1,
apcRemoved = 2,
apcUpdateToInternalId = 3,
}
}
