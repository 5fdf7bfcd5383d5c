/*
 * Declares a COM dispatch interface for a template's revision naming scheme. It pairs a scheme
 * GUID string with an AllowOverride flag, each exposed as Get/Set methods.
 */
using System;
using System.Runtime.InteropServices;

namespace ComponentLib
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentTemplateRevisionNamingScheme : IAbstractObject
    {
        [DispId(510787)]
        String GetRevisionNamingSchemeGUID();
        [DispId(510788)]
        void SetRevisionNamingSchemeGUID(String argValue);

        [DispId(510789)]
        bool GetAllowOverride();
        [DispId(510790)]
        void SetAllowOverride(bool argValue);
    }
}
