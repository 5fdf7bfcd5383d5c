/*
 * Classifies an open bus component, from processor at 0 to terminator at 6.
 */
namespace SCH
{
public enum TOpenBusComponentKind
{
obckProcessor = 0,
obckArbiter = 1,
obckInterconnect = 2,
obckPeripheral = 3,
obckMemory = 4,
obckConnector = 5,
obckTerminator = 6,
}
}
