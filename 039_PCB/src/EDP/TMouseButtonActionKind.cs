/*
 * Two button action kinds: middle button click is 0, wheel is 1.
 */
namespace EDP
{
  public enum TMouseButtonActionKind
  {
    eMiddleButtonClick,
    eWheel
  }
}
