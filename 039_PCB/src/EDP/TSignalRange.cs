/*
 * Two signal ranges, srCurrent 0 and srAll 1; the trailing comma is legal.
 */
namespace EDP
{
  public enum TSignalRange
  {
    srCurrent,
    srAll,
  }
}
