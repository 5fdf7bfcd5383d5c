/*
 * Gives rotation in quarter turns, where the value times 90 is the angle, so eRotate270 is 3.
 */
namespace SCH
{
public enum TRotationBy90
{
eRotate0 = 0,
eRotate90 = 1,
eRotate180 = 2,
eRotate270 = 3,
}
}
