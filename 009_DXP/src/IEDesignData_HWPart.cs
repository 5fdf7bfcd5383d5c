/*
 * Describes a hardware part as a late-bound COM dispatch interface. It extends the vault item
 * contract of IEDesignData_Item with name, description and comment strings, and with a list of
 * model objects that can be counted, read by index, added, removed or cleared. Calls bind by
 * DispId through IDispatch, so each DispId must stay as declared.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDesignData_HWPart : IEDesignData_Item
    {
        [DispId(1956)]
        string GetName();

        [DispId(1957)]
        void SetName(string argValue);

        [DispId(1958)]
        string GetDescription();

        [DispId(1959)]
        void SetDescription(string argValue);

        [DispId(1960)]
        string GetComment();

        [DispId(1961)]
        void SetComment(string argValue);

        [DispId(1962)]
        int GetModelsCount();

        [DispId(1963)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetModelInterface(int argIndex);

        [DispId(1964)]
        void ClearAllModels();

        [DispId(1965)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool AddModelInterface(object argModel);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1966)]
        bool RemoveModelInterface(object argModel);
    }
}
