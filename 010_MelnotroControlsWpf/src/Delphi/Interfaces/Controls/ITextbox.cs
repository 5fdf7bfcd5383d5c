using System;
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Base;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Events;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Controls
{
    /// <summary>
    /// Defines the interface for a textbox control   
    /// </summary>
    /// <remarks>
    /// This interface provides textbox component functionality for creating textbox controls with text management, 
    /// change event handling, visibility and enabling controls, and integration with Melnotro Designer's controller infrastructure 
    /// for textbox control management and text input handling.
    /// </remarks>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("E3CF1FBF-B1E4-4C56-9591-BCFD8913A94A")]
    public interface ITextbox : IControl
    {
        /// <summary>
        /// Slot order must match the native interface. The bool marshals as one byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetVisible();
        
        void SetVisible([MarshalAs(UnmanagedType.I1)] bool value);
        
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetEnabled();
        
        void SetEnabled([MarshalAs(UnmanagedType.I1)] bool value);
        
        /// <summary>
        /// The text is passed in as a BSTR.
        /// </summary>
        void SetText([In, MarshalAs(UnmanagedType.BStr)] string value);
        
        /// <summary>
        /// This string return has no explicit MarshalAs. COM interop marshals it with the default
        /// for a string return on a COM interface.
        /// </summary>
        string GetText();
        
        /// <summary>
        /// Registers a COM sender callback for text changes.
        /// </summary>
        void SetChangeHandler([In, MarshalAs(UnmanagedType.Interface)] ISenderDelegate handler);
    }
}
