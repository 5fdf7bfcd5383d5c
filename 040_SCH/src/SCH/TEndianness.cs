/*
 * Gives byte order as none, big or little, with none at 0.
 */
namespace SCH
{
public enum TEndianness
{
eEndianness_None = 0,
eEndianness_Big = 1,
eEndianness_Little = 2,
}
}
