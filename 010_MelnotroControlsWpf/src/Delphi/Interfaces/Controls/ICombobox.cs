/*
 * COM contract for a combo box. It covers editable BSTR text, a change handler, the selected
 * position through ItemIndex, and the item list passed as a TStrings wrapper.
 */
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Common;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Base;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Controls
{
    [ComVisible(true)]
    [Guid("2D2D0B4D-743F-4A9C-AA5E-AF14598FE101")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICombobox : Base.IControl
    {
        /// <summary>
        /// Declared again with new so that the COM layout begins with the IControl members, in
        /// their base order.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        new bool GetVisible();

        new void SetVisible([MarshalAs(UnmanagedType.I1)]bool value);

        [return: MarshalAs(UnmanagedType.I1)]
        new bool GetEnabled();

        new void SetEnabled([MarshalAs(UnmanagedType.I1)]bool value);

        void SetText([In, MarshalAs(UnmanagedType.BStr)] string value);

        string GetText();

        void SetChangeHandler([In, MarshalAs(UnmanagedType.Interface)] Events.ISenderDelegate handler);

        int GetItemIndex();

        void SetItemIndex(int index);

        /// <summary>
        /// TStrings wraps an IStrings and enumerates it by calling GetCount once, then GetItem for
        /// each index.
        /// </summary>
        TStrings GetItems();

        void SetItems(TStrings value);
    } 
}
