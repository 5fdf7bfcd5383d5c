/*
 * Eight mouse action kinds; eZoom is 0 and is the default.
 */
namespace EDP
{
  public enum TMouseActionKind
  {
    eZoom,
    eScrollVertical,
    eScrollLeftHorizontal,
    eRunBoardInsight,
    eChangeLayer,
    eZoomInsightLens,
    eInsightLensAutoZoomToggle,
    eChangeChannel
  }
}
