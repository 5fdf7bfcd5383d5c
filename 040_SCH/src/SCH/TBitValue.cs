/*
 * Gives a bit's state, but the number is not the bit itself: eBit_0 is 1, eBit_1 is 2 and 0 means
 * undefined.
 */
namespace SCH
{
public enum TBitValue
{
eBit_Undefined = 0,
eBit_0 = 1,
eBit_1 = 2,
eBit_X = 3,
}
}
