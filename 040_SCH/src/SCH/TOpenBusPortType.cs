/*
 * Gives an open bus port type: unspecified (0), master (1) or slave (2).
 */
namespace SCH
{
public enum TOpenBusPortType
{
obptUnspecified = 0,
obptMaster = 1,
obptSlave = 2,
}
}
