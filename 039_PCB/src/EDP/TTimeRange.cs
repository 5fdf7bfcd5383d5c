/*
 * Three time ranges: trCurrent 0, trAll 1, trCustom 2.
 */
namespace EDP
{
  public enum TTimeRange
  {
    trCurrent,
    trAll,
    trCustom
  }
}
