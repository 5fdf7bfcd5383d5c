/*
 * Two variant graphics: Cross is 0 and MeshBox is 1.
 */
namespace EDP
{
  public enum TVariantGraphics
  {
    eVariantGraphics_Cross,
    eVariantGraphics_MeshBox
  }
}
