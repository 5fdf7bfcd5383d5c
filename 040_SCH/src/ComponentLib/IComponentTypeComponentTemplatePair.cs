/*
 * Declares a COM dispatch interface pairing a component-type GUID with a component-template
 * revision GUID, both strings with Get/Set methods. Unlike the other interfaces in this namespace,
 * it does not inherit IAbstractObject.
 */
using System;
using System.Runtime.InteropServices;

namespace ComponentLib
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentTypeComponentTemplatePair
    {
        [DispId(522122)]
        String GetComponentTypeGUID();
        [DispId(522123)]
        void SetComponentTypeGUID(String argValue);

        [DispId(522124)]
        String GetComponentTemplateRevisionGUID();
        [DispId(522125)]
        void SetComponentTemplateRevisionGUID(String argValue);
    }
}
