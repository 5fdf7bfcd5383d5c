/*
 * Picks a memory interface type, from none at 0 to true dual port at 4.
 */
namespace SCH
{
public enum TMemoryInterfaceType
{
eMemoryInterface_None = 0,
eMemoryInterface_Wishbone = 1,
eMemoryInterface_SinglePort = 2,
eMemoryInterface_DualPort = 3,
eMemoryInterface_TrueDualPort = 4,
}
}
