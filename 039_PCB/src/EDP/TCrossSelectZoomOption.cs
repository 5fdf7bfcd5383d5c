/*
 * Three zoom choices; None is 0 and is the default value.
 */
namespace EDP
{
  public enum TCrossSelectZoomOption
  {
    eZoom_None,
    eZoom_Last,
    eZoom_All
  }
}
