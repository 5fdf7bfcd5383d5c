/*
 * Describes one lock record as six values, each with a getter and a setter, called through
 * IDispatch by DispId. Getters use 2761–2766 and setters 2767–2772 in the same field order, so
 * each setter's DispId is its getter's plus six. The lock date travels as a raw double, with no
 * conversion here.
 */
using System.Runtime.InteropServices;

namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_LockedItem
{
    [DispId(2761)]
    string GetENTITYID();

    [DispId(2762)]
    string GetGroup();

    [DispId(2763)]
    double GetLockDate();

    [DispId(2764)]
    string GetLockedBy();

    [DispId(2765)]
    int GetLockType();

    [DispId(2766)]
    string GetParams();

    [DispId(2767)]
    void SetEntityId(string argValue);

    [DispId(2768)]
    void SetGroup(string argValue);

    [DispId(2769)]
    void SetLockDate(double argValue);

    [DispId(2770)]
    void SetLockedBy(string argValue);

    [DispId(2771)]
    void SetLockType(int argValue);

    [DispId(2772)]
    void SetParams(string argValue);

}
