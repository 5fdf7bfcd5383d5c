using System;
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Base;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Events;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Controls
{
    /// <summary>
    /// Defines the interface for a popup menu control  
    /// </summary>
    /// <remarks>
    /// This interface provides pop-up menu component functionality for creating context menus with submenu support, 
    /// customizable content, and integration with Melnotro Designer's controller infrastructure for menu management and display.
    /// </remarks>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("1A96F784-9E7A-4217-A5F8-3E0B0345604B")]
    public interface IPopupMenu : IControl
    {        
        /// <summary>
        /// Methods of an IUnknown interface are bound by vtable slot, so this declaration order
        /// must match the native side. Adding, removing or reordering members shifts every later
        /// slot. The bool marshals as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetVisible();
        
        void SetVisible([MarshalAs(UnmanagedType.I1)] bool value);
        
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetEnabled();
        
        void SetEnabled([MarshalAs(UnmanagedType.I1)] bool value);
        
        /// <summary>
        /// Returns the new item as a COM interface, so the caller holds a reference to it. The
        /// header travels as a BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IMenuItem AddMenuItem([In, MarshalAs(UnmanagedType.BStr)] string header, [In, MarshalAs(UnmanagedType.Interface)] ISenderDelegate handler);
        
        void AddSeparator();

        /// <summary>
        /// Unlike AddMenuItem, this takes no header and no handler.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IMenuItem CreateMenuItem();     

        [return: MarshalAs(UnmanagedType.Interface)]
        IMenuItem GetItems();
        
        /// <summary>
        /// Takes a sender callback rather than a .NET delegate, so native code can call it through
        /// COM.
        /// </summary>
        void SetPopupHandler([In, MarshalAs(UnmanagedType.Interface)] ISenderDelegate handler);
    }
}
