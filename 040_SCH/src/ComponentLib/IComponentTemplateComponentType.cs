/*
 * Declares a COM dispatch interface for one component-type entry of a template. It holds a name, a
 * data type, a description and a default value as strings, plus read-only, hidden and required
 * flags as bools. Each setting is a separate Get/Set method pair with consecutive DispIds.
 */
using System;
using System.Runtime.InteropServices;

namespace ComponentLib
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentTemplateComponentType : IAbstractObject
    {
        [DispId(513407)]
        String GetName();
        [DispId(513408)]
        void SetName(String argValue);

        [DispId(513409)]
        String GetDataType();
        [DispId(513410)]
        void SetDataType(String argValue);

        [DispId(513411)]
        bool GetIsReadOnly();
        [DispId(513412)]
        void SetIsReadOnly(bool argValue);

        [DispId(513413)]
        bool GetIsHidden();
        [DispId(513414)]
        void SetIsHidden(bool argValue);

        [DispId(513415)]
        bool GetIsRequired();
        [DispId(513416)]
        void SetIsRequired(bool argValue);

        [DispId(513417)]
        String GetDefaultValue();
        [DispId(513418)]
        void SetDefaultValue(String argValue);

        [DispId(513419)]
        String GetDescription();
        [DispId(513420)]
        void SetDescription(String argValue);
    }
}
