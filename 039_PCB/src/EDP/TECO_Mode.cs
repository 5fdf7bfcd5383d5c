/*
 * Three ECO modes; PerformAction is 0, so it is the default.
 */
namespace EDP
{
  public enum TECO_Mode
  {
    eECO_PerformAction,
    eECO_ValidateAction,
    eECO_CheckSupportForAction
  }
}
