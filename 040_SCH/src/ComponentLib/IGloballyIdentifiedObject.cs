/*
 * Declares a COM dispatch interface that adds a GUID string, exposed through GetGUID and SetGUID,
 * on top of IAbstractObject.
 */
using System;
using System.Runtime.InteropServices;

namespace ComponentLib
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IGloballyIdentifiedObject : IAbstractObject
    {
        [DispId(510527)]
        String GetGUID();
        [DispId(510528)]
        void SetGUID(String argValue);
    }
}
