/*
 * Declares the IUnknown-based COM contract for a tree list control, covering columns, bands,
 * nodes, selection, scrolling, clipboard and event callbacks. Nodes, columns, bands, the popup
 * menu and the image list are reached through further interfaces that these methods return, and
 * handlers are passed in as callback interfaces. Because the interface derives from IUnknown, its
 * vtable follows the declaration order, so moving a member or inserting one mid-list shifts every
 * later slot.
 */
using System;
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Common;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Base;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Events;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Controls
{
    /// <summary>
    /// Defines the interface for a tree list control   
    /// </summary>
    /// <remarks>
    /// This interface provides tree list component functionality for creating tree list controls with column management, 
    /// node operations, selection management, and comprehensive event handling that abstracts Melnotro Designer's underlying 
    /// TdxTreeList implementation for script integration with extensive tree list capabilities.
    /// </remarks>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("30B9204E-4C90-4A61-BE64-4E3A038C307E")]
    public interface ITreeList : IControl
    {
        /// <summary>
        /// Booleans here cross the boundary as a single byte, so the other side must use a one-byte
        /// boolean in these slots.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetVisible();
        
        void SetVisible([MarshalAs(UnmanagedType.I1)] bool value);
        
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetEnabled();
        
        void SetEnabled([MarshalAs(UnmanagedType.I1)] bool value);

        void BeginUpdate();

        void EndUpdate();

        void ClearNodes();
        
        /// <summary>
        /// Finds a cell by plain row and column indexes and returns its text as a BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetValue(int rowIndex, int columnIndex);
        
        int SelectedCount();
        
        [return: MarshalAs(UnmanagedType.Interface)]
        ITreeListNode GetSelectedNode(int index);
        
        /// <summary>
        /// Selection and focus take an integer handle rather than an ITreeListNode, so a caller
        /// that holds only a node interface cannot pass it directly.
        /// </summary>
        void SetSelectedNode(int handle);
        
        void SetFocusedNode(int handle);
        
        int GetColumnCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        ITreeListColumn GetColumn(int index);
        
        /// <summary>
        /// Chooses the column kind with a GUID passed by value, whereas AddColumn takes no
        /// arguments.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        ITreeListColumn CreateColumn([In] Guid сolumnClass);
        
        [return: MarshalAs(UnmanagedType.Interface)]
        ITreeListColumn AddColumn();
        
        ITreeListColumn InsertColumn(int index, int bandIndex);

        [return: MarshalAs(UnmanagedType.Interface)]
        ITreeListColumn GetColumnByName([In, MarshalAs(UnmanagedType.BStr)] string name);
        
        void RemoveColumn(int index);
        
        void DestroyColumns();
                
        int GetNodeCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        ITreeListNode  GetNode(int index);
        
        [return: MarshalAs(UnmanagedType.Interface)]
        ITreeListNode Add();

        [return: MarshalAs(UnmanagedType.Interface)]
        ITreeListNode GetTopNode();

        [return: MarshalAs(UnmanagedType.Interface)]
        ITreeListNode GetTopVisibleNode();

        void SetTopVisibleNode(ITreeListNode node);

        [return: MarshalAs(UnmanagedType.Interface)]
        ITreeListNode GetNodeByAbsoluteIndex(int index);
        
        int GetBandCount();
        
        ITreeListBand GetBand(int index);
        
        void BeginSelection();
        
        void EndSelection();
        
        void ClearSelection();
        
        void SetClickHandler([In, MarshalAs(UnmanagedType.Interface)] ISenderDelegate handler);
        
        void SetDblClickHandler([In, MarshalAs(UnmanagedType.Interface)] ISenderDelegate handler);

        /// <summary>
        /// Each of these registrations takes its own delegate interface instead of ISenderDelegate.
        /// </summary>
        void SetSelectionChangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] ISelectionChangedDelegate handler);

        void SetKeyDownHandler([In, MarshalAs(UnmanagedType.Interface)] IKeyDelegate handler);

        void SetKeyPressHandler([In, MarshalAs(UnmanagedType.Interface)] IKeyPressDelegate handler);

        void SetKeyUpHandler([In, MarshalAs(UnmanagedType.Interface)] IKeyDelegate handler);

        void SetMouseDownHandler([In, MarshalAs(UnmanagedType.Interface)] IMouseButtonDelegate handler);

        void SetMouseUpHandler([In, MarshalAs(UnmanagedType.Interface)] IMouseButtonDelegate handler);

        void SetChangeNodeHandler([In, MarshalAs(UnmanagedType.Interface)] IChangeNodeDelegate handler);

        void SetNavigateColumnHandler([In, MarshalAs(UnmanagedType.Interface)] INavigateColumnDelegate handler);

        /// <summary>
        /// The IEditingNodeDelegate handler gets a by-reference allow flag that it can write to.
        /// </summary>
        void SetEditingHandler([In, MarshalAs(UnmanagedType.Interface)] IEditingNodeDelegate handler);

        [return: MarshalAs(UnmanagedType.Interface)]
        IPopupMenu GetPopupMenu();

        IImageList GetImageList();
        
        void SetImageList(IImageList list);
        
        /// <summary>
        /// Sends the point as a struct by value and gets the hit information back as a struct, not
        /// as an interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        TdxTreeListHitInfo GetHitInfo([In, MarshalAs(UnmanagedType.Struct)] TPoint point);
        
        int GetTopIndex();
        
        void SetTopIndex(int index);
        
        ITreeListNode GetFocusedNode();

        void Invalidate();
        
        void Repaint();
        
        /// <summary>
        /// Returns the state enum as one unsigned byte, so its values must fit in 0 to 255 on both
        /// sides.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        TdxTreeListState GetState();

        /// <summary>
        /// The getter callback receives an opaque pointer and a column index and returns the cell
        /// text.
        /// </summary>
        void SetGetStringValueCallback([In, MarshalAs(UnmanagedType.Interface)] IGetStringValueCallback handler);

        void SetSetStringValueCallback([In, MarshalAs(UnmanagedType.Interface)] ISetStringValueCallback handler);

        void BestFitColumns();

        void UpdateStringValues();

        void CopyToClipboard();

        void PasteFromClipboard();

        int GetFocusedColumn();

        void SetFocusedColumn(int index);

        /// <summary>
        /// Marshals this flag as an unsigned byte, while the visibility and enabled setters use a
        /// signed byte; both take one byte.
        /// </summary>
        void SetAllowEditing([In, MarshalAs(UnmanagedType.U1)] bool value);        
    }
}
