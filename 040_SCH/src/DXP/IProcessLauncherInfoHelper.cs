/*
 * Rebuilds the two shift states as TShiftStateSet values from their raw masks, using
 * SetHelper.GetEnumSet with the same count of 9 that HandleKeyPress uses to build such a mask.
 */
namespace DXP;

public static class IProcessLauncherInfoHelper
{
    public static TShiftStateSet GetShift(this IProcessLauncherInfo processlauncherinfoIntf)
    {
        return new TShiftStateSet(SetHelper<TShiftState>.GetEnumSet(processlauncherinfoIntf.Internal_GetShift(), 9));
    }
    public static TShiftStateSet GetShift2(this IProcessLauncherInfo processlauncherinfoIntf)
    {
        return new TShiftStateSet(SetHelper<TShiftState>.GetEnumSet(processlauncherinfoIntf.Internal_GetShift2(), 9));
    }
}
