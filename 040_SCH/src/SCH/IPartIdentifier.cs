/*
 * Declares a part identifier made of part ID, manufacturer name, MPN and part source GUID strings,
 * each with a getter and a setter; the MPN and part source pairs sit in later DispId blocks.
 */
using System;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartIdentifier
    {
        [DispId(513689)]
        string GetPartID();

        [DispId(513690)]
        string GetManufacturerName();

        [DispId(513693)]
        void SetPartID(string argValue);

        [DispId(513694)]
        void SetManufacturerName(string argValue);

        [DispId(513763)]
        string GetMPN();

        [DispId(513764)]
        void SetMPN(string argValue);

        [DispId(513901)]
        string GetPartSourceGUID();

        [DispId(513902)]
        void SetPartSourceGUID(string argValue);
    }
}
