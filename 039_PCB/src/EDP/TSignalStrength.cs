/*
 * Four strengths from Supply at 0 to HighZ at 3.
 */
namespace EDP
{
  public enum TSignalStrength
  {
    eStrengthSupply,
    eStrengthDriving,
    eStrengthResistive,
    eStrengthHighZ
  }
}
