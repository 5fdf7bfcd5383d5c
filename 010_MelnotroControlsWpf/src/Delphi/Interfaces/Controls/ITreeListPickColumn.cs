using System;
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Common;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Controls
{
    /// <summary>
    /// Defines the interface for a tree list pick column control   
    /// </summary>
    /// <remarks>
    /// This interface provides tree list pick column control functionality with comprehensive column properties including 
    /// index management, name identification, visibility control, caption display, width control, band organization, 
    /// alignment settings, and sorting capabilities. Extends ITreeListColumn with specialized picklist behavior and item 
    /// management for dropdown selection values and supports integration with Melnotro Designer's tree list systems for 
    /// selection-based data display and user interaction.
    /// </remarks>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("984555B2-88C8-4DDB-9331-38E17A10FEB9")]
    public interface ITreeListPickColumn : ITreeListColumn
    {
        /// <summary>
        /// This must mirror ITreeListColumn's member order exactly, as the check column does.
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

        int GetAlignment();

        int GetVertAlignment();
       
        void SetVertAlignment(int value);
        
        TdxTreeListColumnSort GetSorted();
        
        void SetSorted(TdxTreeListColumnSort value);

        /// <summary>
        /// Frees the native column. The reference is invalid afterwards.
        /// </summary>
        void Free();

        /// <summary>
        /// Added only to the pick column, after the mirrored base members. It supplies the
        /// drop-down item list.
        /// </summary>
        void SetItems(IStrings strings);
    }
}
