/*
 * Four logical states, numbered 0 to 3, with NoError as 3.
 */
namespace EDP
{
  public enum TLogicalState
  {
    eLogicalStateLow,
    eLogicalStateHigh,
    eLogicalStateUnknown,
    eLogicalStateNoError
  }
}
