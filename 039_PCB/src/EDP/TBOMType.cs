/*
 * BOM styles; Unknown is 0, so the default value is Unknown.
 */
namespace EDP
{
  public enum TBOMType
  {
    eBOMStyle_Unknown,
    eBOMStyle_Prototype,
    eBOMStyle_Production
  }
}
