/*
 * Bus kinds; Undefined is 0 and is therefore the default value.
 */
namespace EDP
{
  public enum TBusKind
  {
    eBusKindUndefined,
    eBusKindLowValueFirst,
    eBusKindHighValueFirst,
    eBusKindGeneric
  }
}
