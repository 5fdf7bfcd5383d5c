/*
 * Declares a COM dispatch interface for a template's default folder setting. It pairs a folder
 * GUID string with an AllowOverride flag, each exposed as a Get/Set method pair.
 */
using System;
using System.Runtime.InteropServices;

namespace ComponentLib
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentTemplateDefaultFolder : IAbstractObject
    {
        [DispId(510795)]
        String GetDefaultFolderGUID();
        [DispId(510796)]
        void SetDefaultFolderGUID(String argValue);

        [DispId(510797)]
        bool GetAllowOverride();
        [DispId(510798)]
        void SetAllowOverride(bool argValue);
    }
}
