/*
 * Tells which ends of a port are connected: none, origin, extremity or both, with both at 3.
 */
namespace SCH
{
public enum TPortConnectedEnd
{
ePortConnectedEnd_None = 0,
ePortConnectedEnd_Origin = 1,
ePortConnectedEnd_Extremity = 2,
ePortConnectedEnd_Both = 3,
}
}
