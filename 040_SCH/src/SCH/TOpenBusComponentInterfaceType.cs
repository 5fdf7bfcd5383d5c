/*
 * Tells whether an open bus component interface is pin (0) or harness (1).
 */
namespace SCH
{
public enum TOpenBusComponentInterfaceType
{
obcitPin = 0,
obcitHarness = 1,
}
}
