/*
 * COM contract for a menu entry that can hold child entries. Clear, Add and GetItem manage the
 * children, and each entry also has a caption, a checked flag, a click handler and a pointer-sized
 * tag.
 */
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Common;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Base;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Controls
{
    [ComVisible(true)]
    [Guid("6DE883EF-9A23-4A93-B23E-7C79718BA48E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMenuItem : Base.IControl
    {
        /// <summary>
        /// Declared again with new so that the IControl slots stay first in the COM layout.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        new bool GetVisible();

        new void SetVisible([MarshalAs(UnmanagedType.I1)]bool value);

        [return: MarshalAs(UnmanagedType.I1)]
        new bool GetEnabled();

        new void SetEnabled([MarshalAs(UnmanagedType.I1)]bool value);

        void Clear();

        /// <summary>
        /// A child is itself an IMenuItem, so submenus nest to any depth through Add and GetItem.
        /// </summary>
        void Add(IMenuItem item);

        IMenuItem GetItem(int index);

        string GetCaption();

        void SetCaption(string value);

        [return: MarshalAs(UnmanagedType.I1)]
        bool GetChecked();

        void SetChecked([MarshalAs(UnmanagedType.I1)] bool value);

        void SetClickHandler([In, MarshalAs(UnmanagedType.Interface)] Events.ISenderDelegate handler);

        /// <summary>
        /// The tag is an IntPtr, so it has pointer width and is only stored and returned.
        /// </summary>
        System.IntPtr GetTag();

        void SetTag(System.IntPtr value);
    }
}
