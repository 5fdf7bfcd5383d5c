/*
 * Gives a port's direction: unspecified (0), output (1), input (2) or bidirectional (3).
 */
namespace SCH
{
public enum TPortIO
{
ePortUnspecified = 0,
ePortOutput = 1,
ePortInput = 2,
ePortBidirectional = 3,
}
}
