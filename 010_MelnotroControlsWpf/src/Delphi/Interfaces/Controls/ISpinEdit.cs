using System;
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Base;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Events;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Controls
{
    /// <summary>
    /// Defines the interface for a spin edit control    
    /// </summary>
    /// <remarks>
    /// This interface provides spin edit component functionality for creating spin edit controls with value management, 
    /// change event handling, visibility and enabling controls, and integration with Melnotro Designer's controller infrastructure 
    /// for spin edit control management and numeric input handling.
    /// </remarks>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("C063D824-E3B8-4CA1-ADA0-25BB7F8420CA")]
    public interface ISpinEdit : IControl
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
        /// The value is a 64-bit long, so a 32-bit caller field would truncate large values.
        /// </summary>
        long GetValue();
        
        void SetValue(long value);

        /// <summary>
        /// Takes a COM sender callback that is raised when the value changes.
        /// </summary>
        void SetChangeHandler([In, MarshalAs(UnmanagedType.Interface)] ISenderDelegate handler);
    }
}
