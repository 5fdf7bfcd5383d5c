/*
 * Declares a get/set pair for the managed part GUID; the setter's DispId, 532488, is one below the
 * getter's.
 */
using System;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartChoice6
    {
        [DispId(532489)]
        string GetManagedPartGUID();

        [DispId(532488)]
        void SetManagedPartGUID(string argValue);
    }
}
