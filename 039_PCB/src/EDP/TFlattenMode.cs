/*
 * Five flatten modes; Smart is 0 and is the default value.
 */
namespace EDP
{
  public enum TFlattenMode
  {
    eFlatten_Smart,
    eFlatten_Flat,
    eFlatten_Hierarchical_GlobalPorts,
    eFlatten_Global,
    eFlatten_Hierarchical_Strict
  }
}
