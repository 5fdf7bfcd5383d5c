/*
 * Three check levels; Off is 0, so a default value means off.
 */
namespace EDP
{
  public enum TDifferenceCheckLevel
  {
    eDifferenceCheck_Off,
    eDifferenceCheck_On,
    eDifferenceCheck_On_CaseSensitive
  }
}
