using System;
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Base;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Controls
{
    /// <summary>
    /// Defines the interface for a slider control  
    /// </summary>
    /// <remarks>
    /// This interface provides slider component functionality for creating slider controls with position management, 
    /// visibility and enabling controls, value manipulation, and integration with Melnotro Designer's controller infrastructure 
    /// for slider control management and user interaction.
    /// </remarks>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("F7D83F03-E2F9-44CD-82DA-294FAEB33A7D")]
    public interface ISlider : IControl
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
        /// Position is a 32-bit int. The range is whatever the native slider allows.
        /// </summary>
        int GetPosition();
        
        /// <summary>
        /// This contract does not say how a value outside the slider's range is handled.
        /// </summary>
        void SetPosition(int value);
    }
}
