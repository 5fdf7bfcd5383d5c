/*
 * Declares int as the underlying type, which is already the default; members are 0 to 2.
 */
namespace EDP
{
  public enum TPrintRange : int
  {
    ePrintAllPages,
    ePrintCurrent,
    ePrintRange
  }
}
