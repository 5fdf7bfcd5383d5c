/*
 * Adds radius, start angle and end angle as doubles to a Draftsman document item. Each getter and
 * setter has its own DispId, and the numbers of a pair are unrelated.
 */
namespace EDP;

using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_ArcItem : IDraftsman_DocumentItem
{
    [DispId(527170)]
    double GetState_Radius();

    [DispId(527177)]
    void SetState_Radius(double argValue);

    [DispId(527163)]
    double GetState_StartAngle();

    [DispId(527218)]
    void SetState_StartAngle(double argValue);

    [DispId(527238)]
    double GetState_EndAngle();

    [DispId(527153)]
    void SetState_EndAngle(double argValue);
}
