using System;
using System.Runtime.InteropServices;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Controls
{
    /// <summary>
    /// Defines the interface for a tree list band control   
    /// </summary>
    /// <remarks>
    /// This interface provides tree list band control functionality for Melnotro Designer's tree list systems with caption management, 
    /// index control, and visibility control. The band object manages band headers that can group multiple columns together with 
    /// customizable captions and supports integration with Melnotro Designer's controller infrastructure for band management and 
    /// column organization.
    /// </remarks>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("95D47FE0-418A-4D79-9D3A-B522B085C7DB")]
    public interface ITreeListBand
    {
        /// <summary>
        /// Slot order must match the native interface. The caption is a BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetCaption();
        
        void SetCaption([In, MarshalAs(UnmanagedType.BStr)] string value);

        /// <summary>
        /// The band's position among bands. It is the same index that columns refer to through
        /// GetBandIndex.
        /// </summary>
        int GetIndex();
        
        void SetIndex(int index);

        /// <summary>
        /// The bool marshals as one byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetVisible();
        
        void SetVisible([MarshalAs(UnmanagedType.I1)] bool value);
    }
}
