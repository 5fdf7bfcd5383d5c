/*
 * Names internal pin types: interrupt (0), reset (1) and clock (2).
 */
namespace SCH
{
public enum TOpenBusInternalPinType
{
iptInterrupt = 0,
iptReset = 1,
iptClock = 2,
}
}
