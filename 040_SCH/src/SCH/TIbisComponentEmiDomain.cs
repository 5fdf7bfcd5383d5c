/*
 * Gives a component's domain as none, analog, digital or both, numbered 0 to 3.
 */
namespace SCH
{
public enum TIbisComponentEmiDomain
{
eNOT_DOMAIN = 0,
eANALOG_DOMAIN = 1,
eDIGITAL_DOMAIN = 2,
eDIGITAL_ANALOG_DOMAIN = 3,
}
}
