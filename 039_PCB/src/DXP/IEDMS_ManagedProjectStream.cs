/*
 * Declares a late-bound COM dispatch interface for a stored project stream record, with get and
 * set pairs for creation value, data, identifier and project identifier.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_ManagedProjectStream
    {
        /// <summary>
        /// Calls go through IDispatch by these DispIds, so each number must match the one the COM
        /// server exposes.
        /// </summary>
        [DispId(2385)]
        double GetCREATEDAT();

        [DispId(2386)]
        string GetData();

        [DispId(2387)]
        string GetGUID();

        [DispId(2388)]
        string GetPROJECTGUID();

        [DispId(2389)]
        void SetCREATEDAT(double argValue);

        [DispId(2390)]
        void SetDATA(string argValue);

        [DispId(2391)]
        void SetGUID(string argValue);

        [DispId(2392)]
        void SetPROJECTGUID(string argValue);
    }
}
