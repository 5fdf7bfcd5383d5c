/*
 * Three variation kinds; None is 0 and is the default value.
 */
namespace EDP
{
  public enum TVariationKind
  {
    eVariation_None,
    eVariation_NotFitted,
    eVariation_Alternate
  }
}
