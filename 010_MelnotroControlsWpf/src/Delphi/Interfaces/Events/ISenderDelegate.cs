using System;
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Base;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Controls;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Events
{
    /// <summary>
    /// Host callback that only names the control that raised the event (click, change, popup).
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("5C0B0E51-2F0B-4C43-9B61-3E3C1D7A2A01")]
    public interface ISenderDelegate
    {
        void Invoke([In, MarshalAs(UnmanagedType.Interface)] IControl sender);
    }

    /// <summary>
    /// Mouse button callback: the host's button code, its shift state and the point relative to the
    /// control.
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("5C0B0E51-2F0B-4C43-9B61-3E3C1D7A2A02")]
    public interface IMouseButtonDelegate
    {
        void Invoke([In, MarshalAs(UnmanagedType.Interface)] IControl sender, int button, UInt16 shiftState, int x, int y);
    }

    /// <summary>
    /// Key press callback. Key is passed by reference, so the handler can replace or clear it.
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("5C0B0E51-2F0B-4C43-9B61-3E3C1D7A2A03")]
    public interface IKeyPressDelegate
    {
        void Invoke([In, MarshalAs(UnmanagedType.Interface)] IControl sender, ref UInt16 key);
    }

    /// <summary>
    /// Raised when the selected node changes; node is null when nothing is selected.
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("5C0B0E51-2F0B-4C43-9B61-3E3C1D7A2A04")]
    public interface ISelectionChangedDelegate
    {
        void Invoke([In, MarshalAs(UnmanagedType.Interface)] IControl sender, [In, MarshalAs(UnmanagedType.Interface)] ITreeListNode node);
    }

    /// <summary>
    /// Raised when the focused column changes while navigating a row.
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("5C0B0E51-2F0B-4C43-9B61-3E3C1D7A2A05")]
    public interface INavigateColumnDelegate
    {
        void Invoke([In, MarshalAs(UnmanagedType.Interface)] IControl sender, int column);
    }

    /// <summary>
    /// Counterpart of IGetStringValueCallback: hands the text edited in a cell back to the host for
    /// the node's data pointer and column index.
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("5C0B0E51-2F0B-4C43-9B61-3E3C1D7A2A06")]
    public interface ISetStringValueCallback
    {
        void Invoke([In] IntPtr data, int column, [In, MarshalAs(UnmanagedType.BStr)] string value);
    }
}
