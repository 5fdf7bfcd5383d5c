/*
 * Eight electrical pin types, numbered 0 to 7; Input is the default.
 */
namespace EDP
{
  public enum TPinElectrical
  {
    eElectricInput,
    eElectricIO,
    eElectricOutput,
    eElectricOpenCollector,
    eElectricPassive,
    eElectricHiZ,
    eElectricOpenEmitter,
    eElectricPower
  }
}
