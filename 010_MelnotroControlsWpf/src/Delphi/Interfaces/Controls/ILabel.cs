/*
 * COM contract for a text label. It has a BSTR caption and a click handler given as an
 * ISenderDelegate, on top of the IControl members.
 */
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Common;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Base;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Controls
{
    [ComVisible(true)]
    [Guid("5424002E-5913-4999-8059-5470E617E5BD")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ILabel : Base.IControl
    {
        /// <summary>
        /// Declared again with new because COM interop does not carry an inherited interface's
        /// slots; these must lead the layout in their base order.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        new bool GetVisible();

        new void SetVisible([MarshalAs(UnmanagedType.I1)]bool value);

        [return: MarshalAs(UnmanagedType.I1)]
        new bool GetEnabled();

        new void SetEnabled([MarshalAs(UnmanagedType.I1)]bool value);

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetCaption();

        void SetCaption([MarshalAs(UnmanagedType.BStr)] string value);

        void SetClickHandler([In, MarshalAs(UnmanagedType.Interface)] Events.ISenderDelegate handler);
    }
}
