/*
 * Draws a parameter set either large (0) or tiny (1).
 */
namespace SCH
{
public enum TParameterSetStyle
{
eParameterSetLarge = 0,
eParameterSetTiny = 1,
}
}
