/*
 * Gives a parameter's value type: string at 0, then boolean, integer and float.
 */
namespace SCH
{
public enum TParameterType
{
eParameterType_String = 0,
eParameterType_Boolean = 1,
eParameterType_Integer = 2,
eParameterType_Float = 3,
}
}
