/*
 * Three parameter add or remove choices, numbered 0 to 2 in order.
 */
namespace EDP
{
  public enum TAddRemoveParameterOption
  {
    eAddRemoveYes,
    eAddRemoveNo,
    eAddRemoveBlankConditional
  }
}
