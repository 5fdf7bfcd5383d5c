/*
 * Names clock operations: phase shift (0), divide (1) and multiply (2).
 */
namespace SCH
{
public enum TClockOperationKind
{
eClockOperation_PhaseShift = 0,
eClockOperation_DivideBy = 1,
eClockOperation_MultiplyBy = 2,
}
}
