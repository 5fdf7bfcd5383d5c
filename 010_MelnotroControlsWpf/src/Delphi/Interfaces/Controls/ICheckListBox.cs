/*
 * COM contract for a list whose rows each carry a check state. The items come back as an IStrings
 * interface, the check state of each row is read and set by its zero-based position, and GetCount
 * reports the number of rows.
 */
using System;
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Common;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Base;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Controls
{
    [ComVisible(true)]
    [Guid("5ABEB66E-3EBB-4DBD-91CE-68339FDADFB9")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICheckListBox : Base.IControl
    {
        /// <summary>
        /// Declared again with new to keep the IControl slots first, in the same order.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        new bool GetVisible();

        new void SetVisible([MarshalAs(UnmanagedType.I1)]bool value);

        [return: MarshalAs(UnmanagedType.I1)]
        new bool GetEnabled();

        new void SetEnabled([MarshalAs(UnmanagedType.I1)]bool value);

        [return: MarshalAs(UnmanagedType.Interface)]
        IStrings GetItems();

        /// <summary>
        /// The index selects a row within the range that GetCount reports.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetChecked(int index);
        void SetChecked(int index, [MarshalAs(UnmanagedType.I1)] bool value);

        int GetCount();
    }
}
