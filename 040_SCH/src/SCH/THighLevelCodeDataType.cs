/*
 * Gives the data type of a high-level code entry: signed, unsigned, floating point, boolean or
 * void.
 */
namespace SCH
{
public enum THighLevelCodeDataType
{
eHighLevelCodeDataType_SignedInteger = 0,
eHighLevelCodeDataType_UnsignedInteger = 1,
eHighLevelCodeDataType_FloatingPoint = 2,
eHighLevelCodeDataType_Boolean = 3,
eHighLevelCodeDataType_Void = 4,
}
}
