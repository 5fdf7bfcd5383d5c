/*
 * COM contract for a button. It covers the shared IControl members, a BSTR caption and one click
 * handler given as an ISenderDelegate.
 */
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Common;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Controls
{
    [ComVisible(true)]
    [Guid("25987B97-15CD-48FE-AD90-372C3BF51591")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IButton : Base.IControl
    {
        /// <summary>
        /// Declared again with new so that the COM layout starts with the IControl members in their
        /// base order; interop does not inherit base slots.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        new bool GetVisible();

        new void SetVisible([MarshalAs(UnmanagedType.I1)]bool value);

        [return: MarshalAs(UnmanagedType.I1)]
        new bool GetEnabled();

        new void SetEnabled([MarshalAs(UnmanagedType.I1)]bool value);

        void SetCaption([In, MarshalAs(UnmanagedType.BStr)] string value);

        /// <summary>
        /// With no attribute, a string in an IUnknown interface is still marshalled as a BSTR by
        /// default.
        /// </summary>
        string GetCaption();

        void SetClickHandler([In, MarshalAs(UnmanagedType.Interface)] Events.ISenderDelegate handler);
    }
}
