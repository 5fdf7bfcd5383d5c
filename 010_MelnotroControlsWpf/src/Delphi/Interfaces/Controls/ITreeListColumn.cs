using System;
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Common;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Controls
{
    /// <summary>
    /// Defines the interface for a tree list column control    
    /// </summary>
    /// <remarks>
    /// This interface provides tree list column control functionality for Melnotro Designer's tree list systems with comprehensive 
    /// column properties including index management, name identification, visibility control, caption display, width control, 
    /// band organization, alignment settings, and sorting capabilities. The column object manages column appearance and behavior 
    /// within tree list controls and supports integration with Melnotro Designer's controller infrastructure for dock lists, 
    /// system tables, bill of materials, net lists, and other tree-based interface elements with flexible column management and 
    /// display control.
    /// </remarks>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("DB2A2749-AC73-40EA-A538-52493D9C601C")]
    public interface ITreeListColumn
    {
        /// <summary>
        /// Slot order is binding for native code. The check and pick column interfaces repeat this
        /// exact sequence, so change all three together.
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

        /// <summary>
        /// This is an index into the owning tree list's bands, as read through GetBand.
        /// </summary>
        int GetBandIndex();
        
        void SetBandIndex(int index);

        int GetAlignment();

        int GetVertAlignment();
        
        void SetVertAlignment(int value);
        
        /// <summary>
        /// The sort state uses the TdxTreeListColumnSort enum on both sides.
        /// </summary>
        TdxTreeListColumnSort GetSorted();
        
        void SetSorted(TdxTreeListColumnSort value);

        /// <summary>
        /// Frees the native column. Any interface pointer to it is then invalid.
        /// </summary>
        void Free();
    }
}
