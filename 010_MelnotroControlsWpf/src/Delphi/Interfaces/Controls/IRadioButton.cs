using System;
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Base;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Events;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Controls
{
    /// <summary>
    /// Defines the interface for a radio button control  
    /// </summary>
    /// <remarks>
    /// This interface provides radio button component functionality for creating radio buttons with click event handling, 
    /// visibility and enabling controls, state management, and integration with Melnotro Designer's controller infrastructure 
    /// for radio button control and user interaction.
    /// </remarks>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("D915C692-E0C4-4DAA-957D-568DC33A12D6")]
    public interface IRadioButton : IControl
    {
        
        /// <summary>
        /// Slot order follows IControl and must match the native declaration. The I1 marshaling
        /// gives a one-byte bool rather than a four-byte BOOL.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetVisible();
        
        void SetVisible([MarshalAs(UnmanagedType.I1)] bool value);
        
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetEnabled();
        
        void SetEnabled([MarshalAs(UnmanagedType.I1)] bool value);
        
        /// <summary>
        /// The checked state crosses the boundary as a single byte, like visibility.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetChecked();
        
        void SetChecked([MarshalAs(UnmanagedType.I1)] bool value);
        
        /// <summary>
        /// The handler is a COM callback interface that receives the sender.
        /// </summary>
        void SetClickHandler([In, MarshalAs(UnmanagedType.Interface)] ISenderDelegate handler);
    }
}
