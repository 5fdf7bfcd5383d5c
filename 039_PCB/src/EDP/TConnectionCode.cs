/*
 * Seventeen connection codes, numbered 0 to 16 in order. The eight pin codes use the same order as
 * TPinElectrical, so their numbers match 0 to 7.
 */
namespace EDP
{
  public enum TConnectionCode
  {
    eCC_PinInput,
    eCC_PinIO,
    eCC_PinOutput,
    eCC_PinOpenCollector,
    eCC_PinPassive,
    eCC_PinHiZ,
    eCC_PinOpenEmitter,
    eCC_PinPower,
    eCC_PortInput,
    eCC_PortOutput,
    eCC_PortBidirectional,
    eCC_PortUnspecified,
    eCC_SheetEntryInput,
    eCC_SheetEntryOutput,
    eCC_SheetEntryBidirectional,
    eCC_SheetEntryUnspecified,
    eCC_UnConnected
  }
}
