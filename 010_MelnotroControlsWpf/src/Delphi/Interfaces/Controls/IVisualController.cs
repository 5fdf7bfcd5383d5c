using System;
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Base;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Controls
{
    /// <summary>
    /// Defines the interface for a visual controller control   
    /// </summary>
    /// <remarks>
    /// This interface provides visual controller system container functionality with visibility and enabling controls and child 
    /// control access through name-based lookup. The controller object manages container-style controls that host and organize 
    /// child controls within Melnotro Designer's controller infrastructure.
    /// </remarks>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("66AE3A8A-010A-4B35-8DB6-34ABC64CB826")]
    public interface IVisualController : IControl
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
        /// Looks up a child control by name, with the name passed as a BSTR. This contract does not
        /// define the result when no child has that name.
        /// </summary>
        IControl GetChild([In, MarshalAs(UnmanagedType.BStr)] string name);
    }
}
