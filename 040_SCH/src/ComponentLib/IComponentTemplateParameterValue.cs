/*
 * Declares a COM dispatch interface that wraps one template parameter value and exposes it only as
 * a string through GetAsString and SetAsString.
 */
using System;
using System.Runtime.InteropServices;

namespace ComponentLib
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentTemplateParameterValue : IAbstractObject
    {
        [DispId(510837)]
        String GetAsString();
        [DispId(510838)]
        void SetAsString(String argValue);
    }
}
