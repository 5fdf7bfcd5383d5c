/*
 * Declares a COM dispatch interface for one parameter value. Its value is exposed both as a string
 * and as a Double, alongside a read-only name, a system-parameter check, and a hidden link to its
 * required-parameter object that is read and written as Object.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ComponentLib
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IParameter : IAbstractObject
    {
        [DispId(510588)]
        String GetValue();
        [DispId(510589)]
        void SetValue(String argValue);

        [DispId(510590)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_GetRequiredParameter();

        [DispId(510591)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetRequiredParameter(Object argValue);

        /// <summary>
        /// Only a getter is declared for the name, so it cannot be changed through this interface.
        /// </summary>
        [DispId(510592)]
        String GetName();

        [DispId(510593)]
        bool IsSystemParameter();

        /// <summary>
        /// GetRealValue and SetRealValue are a second pair of accessors, separate from GetValue and
        /// SetValue, that use a Double instead of a string.
        /// </summary>
        [DispId(513450)]
        Double GetRealValue();
        [DispId(513451)]
        void SetRealValue(Double argValue);
    }
}
