/*
 * Declares a read-only part parameter as three strings, name, value and unit, each under its own
 * DispId.
 */
using System;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartParameter
    {
        [DispId(515577)]
        string GetName();

        [DispId(515578)]
        string GetValue();

        [DispId(515579)]
        string GetUnit();
    }
}
