/*
 * Gives a dispatch object a string GUID that can be read and replaced through two late-bound
 * calls, bound by their DispIds.
 */
using System;
using System.Runtime.InteropServices;
namespace ComponentLib
{
// ----------------------------------------------------------------------
    // INTERFACE: IGloballyIdentifiedObject
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IGloballyIdentifiedObject : IAbstractObject
    {
        [DispId(0x0007ca3f)]
        string
            GetGUID();

        /// <summary>
        /// Takes the identifier as text, and no format check happens on this side of the call.
        /// </summary>
        [DispId(0x0007ca40)]
        void
            SetGUID(string argValue);
    }
}
