/*
 * Lists measurements taken between B and A, from eBminusA at 0 to eFrequency at 6.
 */
namespace SCH
{
public enum TDeltaType
{
eBminusA = 0,
eMinBtoA = 1,
eMaxBtoA = 2,
eAverageBtoA = 3,
eAcRmsBtoA = 4,
eRmsBtoA = 5,
eFrequency = 6,
}
}
