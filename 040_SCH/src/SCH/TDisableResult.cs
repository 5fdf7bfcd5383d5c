/*
 * Tells what a disabled output becomes, from high impedance to weak, pulled or kept levels, with 0
 * undefined.
 */
namespace SCH
{
public enum TDisableResult
{
eDisableResult_Undefined = 0,
eDisableResult_HiZ = 1,
eDisableResult_Weak0 = 2,
eDisableResult_Weak1 = 3,
eDisableResult_Pull0 = 4,
eDisableResult_Pull1 = 5,
eDisableResult_Keeper = 6,
}
}
