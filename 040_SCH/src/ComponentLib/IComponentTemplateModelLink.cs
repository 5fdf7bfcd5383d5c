/*
 * Declares a COM dispatch interface for one model-link entry of a template. It has the same shape
 * as the component-type entry: name, data type, description and default-value strings, plus
 * read-only, hidden and required flags, each exposed as Get/Set methods. Only the DispIds tell the
 * two apart, because dispatch is done by number.
 */
using System;
using System.Runtime.InteropServices;

namespace ComponentLib
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentTemplateModelLink : IAbstractObject
    {
        [DispId(513387)]
        String GetName();
        [DispId(513388)]
        void SetName(String argValue);

        [DispId(513389)]
        String GetDataType();
        [DispId(513390)]
        void SetDataType(String argValue);

        [DispId(513391)]
        bool GetIsReadOnly();
        [DispId(513392)]
        void SetIsReadOnly(bool argValue);

        [DispId(513393)]
        bool GetIsHidden();
        [DispId(513394)]
        void SetIsHidden(bool argValue);

        [DispId(513395)]
        bool GetIsRequired();
        [DispId(513396)]
        void SetIsRequired(bool argValue);

        [DispId(513397)]
        String GetDefaultValue();
        [DispId(513398)]
        void SetDefaultValue(String argValue);

        [DispId(513399)]
        String GetDescription();
        [DispId(513400)]
        void SetDescription(String argValue);
    }
}
