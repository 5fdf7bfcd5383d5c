using System;
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Base;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Events
{
    /// <summary>
    /// Defines the interface for a key event delegate
    /// </summary>
    /// <remarks>
    /// This interface defines the callback contract for key down and key up events with parameters for the source control, 
    /// key code, and shift state. It provides COM-compatible delegate functionality with support for keyboard event handling, 
    /// shift state detection, and key modification in Melnotro Designer's event system with COM wrapper integration for 
    /// cross-language interoperability between managed and unmanaged code.
    /// </remarks>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("498803D9-66D1-4572-8D6B-E98D9F6E04E9")]
    public interface IKeyDelegate
    {
        /// <summary>
        /// Key is passed by reference, so the handler can replace or clear the key code. The shift
        /// state is passed by value and is read-only.
        /// </summary>
        void Invoke([In, MarshalAs(UnmanagedType.Interface)] IControl sender, ref UInt16 key, UInt16 shiftState);
    }
}
