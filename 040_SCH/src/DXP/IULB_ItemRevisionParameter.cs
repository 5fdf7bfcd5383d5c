/*
 * Declares a parameter attached to an item revision and keyed by that revision's GUID. The value
 * is held both as a string and as a double, each through separate late-bound Set/Get calls.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_ItemRevisionParameter : IEDM_Record, IEDM_Object
    {
        [DispId(3116)]
        void SetParameterValue(string argValue);

        [DispId(3117)]
        void SetItemRevisionGUID(string argValue);

        [DispId(3118)]
        string GetParameterValue();

        [DispId(3119)]
        string GetItemRevisionGUID();

        [DispId(3929)]
        void SetParameterRealValue(double argValue);

        [DispId(3930)]
        double GetParameterRealValue();
    }
}
