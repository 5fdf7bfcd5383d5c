/*
 * Reads a process launcher's shift state sets out of transport sets into typed TShiftStateSet
 * values.
 */
using ILocalization;

namespace DXP
{
  public static class IProcessLauncherInfoHelper
  {
    public static TShiftStateSet GetShift(this IProcessLauncherInfo processlauncherinfoIntf)
    {
      ITransportSet result = processlauncherinfoIntf.Internal_GetShift();

      // SetHelper builds the enum set from the transport set, called with 9 as given, and the
      // result is used to create a new TShiftStateSet; GetShift2 does the same for the second set.
      return new TShiftStateSet(SetHelper<TShiftState>.GetEnumSet(result,9));
    }

    public static TShiftStateSet GetShift2(this IProcessLauncherInfo processlauncherinfoIntf)
    {
      ITransportSet result = processlauncherinfoIntf.Internal_GetShift2();

      return new TShiftStateSet(SetHelper<TShiftState>.GetEnumSet(result,9));
    }
  }
}
