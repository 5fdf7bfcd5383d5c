/*
 * Defines the base vault item contract that IEDesignData_HWPart and IEDesignData_PartChoiceList
 * extend: vault, item and revision GUIDs and a map, all held as strings, plus a named parameter
 * set. Parameter edits and lookups report through a bool result. GetParameterValue also delivers
 * the value through a by-reference string, so callers should check the returned flag before
 * reading that string.
 */
using System;
using System.Runtime.InteropServices;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDesignData_Item
    {
        [DispId(1931)]
        string GetVaultGUID();

        [DispId(1932)]
        string GetItemGUID();

        [DispId(1933)]
        string GetRevisionGUID();

        [DispId(1934)]
        string GetMapAsString();

        [DispId(1935)]
        string GetParameters();

        [DispId(1936)]
        void SetVaultGUID(string argValue);

        [DispId(1937)]
        void SetItemGUID(string argValue);

        [DispId(1938)]
        void SetRevisionGUID(string argValue);

        [DispId(1939)]
        void SetMapAsString(string argValue);

        [DispId(1940)]
        void ClearParameters();

        [DispId(1941)]
        bool AddParameter(string argName, string argValue);

        [DispId(1942)]
        bool RemoveParameter(string argName);

        [DispId(1943)]
        bool ParameterExists(string argName);

        [DispId(1944)]
        bool GetParameterValue(string argName, ref string argValue);

        [DispId(1945)]
        bool SetParameterValue(string argName, string argValue);
    }
}
