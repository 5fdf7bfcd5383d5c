/*
 * Declares a COM dispatch interface for a template's target vault. It pairs a vault GUID string
 * with an AllowOverride flag, each exposed as Get/Set methods.
 */
using System;
using System.Runtime.InteropServices;

namespace ComponentLib
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentTemplateVault : IAbstractObject
    {
        [DispId(510779)]
        String GetVaultGUID();
        [DispId(510780)]
        void SetVaultGUID(String argValue);

        [DispId(510781)]
        bool GetAllowOverride();
        [DispId(510782)]
        void SetAllowOverride(bool argValue);
    }
}
