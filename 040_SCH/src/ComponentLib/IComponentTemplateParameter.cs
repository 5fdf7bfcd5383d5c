/*
 * Declares a COM dispatch interface for one parameter definition of a component template. Its
 * string settings are name, data type, description, parameter type, definition type and definition
 * GUID, and its bool flags are read-only, hidden and required. Unlike the model-link and
 * component-type entries, the default value is an Object, read through a hidden Internal_ getter
 * and written through SetDefaultValue.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ComponentLib
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentTemplateParameter : IAbstractObject
    {
        [DispId(510799)]
        String GetName();
        [DispId(510800)]
        void SetName(String argValue);

        [DispId(510801)]
        String GetDataType();
        [DispId(510802)]
        void SetDataType(String argValue);

        [DispId(510803)]
        bool GetIsReadOnly();
        [DispId(510804)]
        void SetIsReadOnly(bool argValue);

        [DispId(510805)]
        bool GetIsHidden();
        [DispId(510806)]
        void SetIsHidden(bool argValue);

        [DispId(510807)]
        bool GetIsRequired();
        [DispId(510808)]
        void SetIsRequired(bool argValue);

        [DispId(510809)]
        String GetDescription();
        [DispId(510810)]
        void SetDescription(String argValue);

        /// <summary>
        /// The default value is untyped here. The getter returns Object and the setter accepts
        /// Object, so callers cast the result themselves.
        /// </summary>
        [DispId(510839)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_GetDefaultValue();

        [DispId(510840)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetDefaultValue(Object argValue);

        [DispId(513452)]
        String GetParamType();
        [DispId(513453)]
        void SetParamType(String argValue);

        /// <summary>
        /// These DispIds do not follow the Get/Set order of the names: the getter has 526868 and
        /// the setter 526865. Dispatch uses only the number, so this does not affect binding.
        /// </summary>
        [DispId(526868)]
        String GetDefinitionType();
        [DispId(526865)]
        void SetDefinitionType(String argValue);

        [DispId(526867)]
        String GetDefinitionGUID();
        [DispId(526866)]
        void SetDefinitionGUID(String argValue);
    }
}
