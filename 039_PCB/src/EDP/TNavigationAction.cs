/*
 * Four navigation actions; None is 0 and is the default value.
 */
namespace EDP
{
  public enum TNavigationAction
  {
    eNA_None,
    eNA_Highlight,
    eNA_Navigate,
    eNA_Browse
  }
}
