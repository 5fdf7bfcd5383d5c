/*
 * Two scale modes: Standard is 0 and Extents is 1.
 */
namespace EDP
{
  public enum TPrintScaleMode
  {
    ePrintStandard,
    ePrintExtents
  }
}
