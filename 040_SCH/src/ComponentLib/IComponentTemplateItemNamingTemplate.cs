/*
 * Declares a COM dispatch interface for a template's item naming template. It pairs the template
 * string with an AllowOverride flag, each exposed as Get/Set methods with consecutive DispIds.
 */
using System;
using System.Runtime.InteropServices;

namespace ComponentLib
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentTemplateItemNamingTemplate : IAbstractObject
    {
        [DispId(510791)]
        String GetItemNamingTemplate();
        [DispId(510792)]
        void SetItemNamingTemplate(String argValue);

        [DispId(510793)]
        bool GetAllowOverride();
        [DispId(510794)]
        void SetAllowOverride(bool argValue);
    }
}
