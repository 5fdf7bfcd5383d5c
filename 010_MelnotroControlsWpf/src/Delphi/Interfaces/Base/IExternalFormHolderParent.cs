/*
 * COM contract for a control that holds one external form, which can be read and replaced through
 * GetExternalForm and SetExternalForm.
 */
using System;
using System.Runtime.InteropServices;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Base
{
    [ComVisible(true)]
    [Guid("3204C060-C73A-4C6B-A817-0F9F5AFD3D22")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IExternalFormHolderParent : IControl
    {

        /// <summary>
        /// The IControl methods are declared again with new because COM interop lays out only an
        /// interface's own members. They must therefore come first, in the base order.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        new bool GetVisible();

        new void SetVisible([MarshalAs(UnmanagedType.I1)]bool value);

        [return: MarshalAs(UnmanagedType.I1)]
        new bool GetEnabled();

        new void SetEnabled([MarshalAs(UnmanagedType.I1)]bool value);

        IExternalForm GetExternalForm();

        void SetExternalForm(IExternalForm form);
   };
}
