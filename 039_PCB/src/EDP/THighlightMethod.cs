/*
 * Eight highlight methods, numbered 0 to 7; Filter is 0, the default value.
 */
namespace EDP
{
  public enum THighlightMethod
  {
    eHighlight_Filter,
    eHighlight_Zoom,
    eHighlight_Select,
    eHighlight_Graph,
    eHighlight_Dim,
    eHighlight_Thicken,
    eHighlight_ZoomCursor,
    eHighlight_ForceSmooth
  }
}
