/*
 * Sets a scan clock halt mode: none (0), low (1) or both (2).
 */
namespace SCH
{
public enum TScanClockHaltMode
{
eScanClockHaltMode_None = 0,
eScanClockHaltMode_Low = 1,
eScanClockHaltMode_Both = 2,
}
}
