/*
 * Gives where a test is located: not set, none, die or pin.
 */
namespace SCH
{
public enum TIbisTestLocationType
{
eLOC_NOT_SET = 0,
eNO_LOC = 1,
eCMPNT_DIE = 2,
eCMPNT_PIN = 3,
}
}
