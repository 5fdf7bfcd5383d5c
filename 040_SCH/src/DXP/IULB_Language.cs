/*
 * Declares a language record whose only own field is a description string, read and written
 * through late-bound calls.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_Language : IEDM_Record, IEDM_Object
    {
        [DispId(1614)]
        void SetDescription(string argValue);

        [DispId(1615)]
        string GetDescription();
    }
}
