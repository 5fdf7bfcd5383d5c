/*
 * Three print kinds; FullColor is 0 and is the default value.
 */
namespace EDP
{
  public enum TPrintKind
  {
    ePrintKind_FullColor,
    ePrintKind_GrayScale,
    ePrintKind_Monochrome
  }
}
