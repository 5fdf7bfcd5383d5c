using System;
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Common;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Controls
{
    /// <summary>
    /// Defines the interface for a tree list check column control   
    /// </summary>
    /// <remarks>
    /// This interface provides tree list check column control functionality with comprehensive column properties including 
    /// index management, name identification, visibility control, caption display, width control, band organization, 
    /// alignment settings, and sorting capabilities. Extends ITreeListColumn with specialized checkbox behavior for 
    /// Boolean values and supports integration with Melnotro Designer's tree list systems for checkbox-based data display 
    /// and user interaction.
    /// </remarks>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("566714FE-4175-45CE-938A-23A145D620EC")]
    public interface ITreeListCheckColumn : ITreeListColumn
    {
        /// <summary>
        /// This redeclares every ITreeListColumn member in the same order. A COM interface that
        /// derives from another repeats the base's slots here, so the two lists must stay
        /// identical.
        /// </summary>
        int GetIndex();
        
        void SetIndex(int value);

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetName();
        
        void SetName([In, MarshalAs(UnmanagedType.BStr)] string value);

        [return: MarshalAs(UnmanagedType.I1)]
        bool GetVisible();
        
        void SetVisible([MarshalAs(UnmanagedType.I1)] bool value);

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetCaption();
        
        void SetCaption([In, MarshalAs(UnmanagedType.BStr)] string value);
        
        int GetWidth();
        
        void SetWidth(int value);

        int GetBandIndex();
        
        void SetBandIndex(int index);

        /// <summary>
        /// There is a getter but no setter for horizontal alignment. Only vertical alignment can be
        /// set.
        /// </summary>
        int GetAlignment();

        int GetVertAlignment();
        
        void SetVertAlignment(int value);
        
        TdxTreeListColumnSort GetSorted();
        
        void SetSorted(TdxTreeListColumnSort value);

        /// <summary>
        /// Releases the native column. Do not use this reference after the call.
        /// </summary>
        void Free();
    }
}
