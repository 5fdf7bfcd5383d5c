/*
 * COM contract for a popup built on IVisualController. Its named child controls are reached
 * through GetChild, handlers are set for the opened and closed events, and GetModalResult reports
 * the result as a TModalResult code.
 */
using System;
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Common;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Base;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Events;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Controls
{
    [ComVisible(true)]
    [Guid("0ECA6F2B-1E9E-4253-936D-9ECB95D7CD6B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPopupController : IVisualController
    { 
        /// <summary>
        /// Declared again with new so that the COM layout starts with these members, in their base
        /// order.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        new bool GetVisible();

        new void SetVisible([MarshalAs(UnmanagedType.I1)]bool value);

        [return: MarshalAs(UnmanagedType.I1)]
        new bool GetEnabled();

        new void SetEnabled([MarshalAs(UnmanagedType.I1)]bool value);

        /// <summary>
        /// Looks up a child control by its BSTR name and returns it as the base IControl.
        /// </summary>
        Base.IControl GetChild([In, MarshalAs(UnmanagedType.BStr)] string name);

        void SetOpenedHandler([In, MarshalAs(UnmanagedType.Interface)] ISenderDelegate handler);

        void SetClosedHandler([In, MarshalAs(UnmanagedType.Interface)] ISenderDelegate handler);

        TModalResult GetModalResult();
    }
}
