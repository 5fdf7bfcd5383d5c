/*
 * Picks a linear (0) or logarithmic (1) scale.
 */
namespace SCH
{
public enum TScaleMode
{
eLinear = 0,
eLog = 1,
}
}
