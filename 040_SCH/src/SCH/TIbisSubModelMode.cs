/*
 * Gives a submodel mode: driving, non-driving, all or none, numbered 0 to 3.
 */
namespace SCH
{
public enum TIbisSubModelMode
{
eDRIVING = 0,
eNON_DRIVING = 1,
eMODE_ALL = 2,
eNO_MODE = 3,
}
}
