/*
 * Declares a COM dispatch interface for a template's lifecycle definition setting. It pairs a
 * definition GUID string with an AllowOverride flag, each exposed as Get/Set methods with
 * consecutive DispIds.
 */
using System;
using System.Runtime.InteropServices;

namespace ComponentLib
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentTemplateLifecyleDefinition : IAbstractObject
    {
        [DispId(510783)]
        String GetLifecycleDefinitionGUID();
        [DispId(510784)]
        void SetLifecycleDefinitionGUID(String argValue);

        [DispId(510785)]
        bool GetAllowOverride();
        [DispId(510786)]
        void SetAllowOverride(bool argValue);
    }
}
