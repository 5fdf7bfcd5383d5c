using System;
using System.Runtime.InteropServices;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Controls
{
    /// <summary>
    /// Defines the interface for a tree list node    
    /// </summary>
    /// <remarks>
    /// This interface provides comprehensive tree list node functionality for Melnotro Designer's tree controls with data access 
    /// through value and string methods for any data type or string representation of columns, visual state management through 
    /// focus and selection control, child node management with parent-child hierarchy operations, expansion control for hierarchical 
    /// display, and lifecycle management. The node object handles tree item representation with flexible data access patterns 
    /// and supports integration with Melnotro Designer's controller infrastructure for component lists, parameter displays, design 
    /// hierarchies, and other tree-based interface elements requiring node-level data management and visual control.
    /// </remarks>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("7B40ECAA-FC96-41BE-AD80-BD6885167989")]
    public interface ITreeListNode
    {
        /// <summary>
        /// The value travels as a VARIANT, so any COM-compatible type can pass. The column is
        /// addressed by index.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValue(int columnIndex);
        
        void SetValue(int columnIndex, [In, MarshalAs(UnmanagedType.Struct)] object value);
        
        /// <summary>
        /// This string return has no explicit MarshalAs and uses the default COM string marshaling.
        /// </summary>
        string GetString(int columnIndex);
        
        void SetString(int columnIndex, [In, MarshalAs(UnmanagedType.BStr)] string value);
        
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetFocused();
        
        void SetFocused([MarshalAs(UnmanagedType.I1)] bool value);
        
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetSelected();
        
        void SetSelected([MarshalAs(UnmanagedType.I1)] bool value);
        
        /// <summary>
        /// Returns the count of direct children, which is the valid range for GetChild.
        /// </summary>
        int GetCount();
        
        /// <summary>
        /// Opaque pointer owned by the caller. The same pointer is handed to
        /// IGetStringValueCallback.
        /// </summary>
        IntPtr GetData();
        
        void SetData(IntPtr value);
        
        /// <summary>
        /// These two methods have no I1 attribute, so the bool marshals as a four-byte BOOL, unlike
        /// the other bool members.
        /// </summary>
        bool GetIsVisible();
        
        void SetIsVisible(bool value);

        int GetImageIndex();
       
        void SetImageIndex(int v);
       
        int GetSelectedImageIndex();
        
        void SetSelectedImageIndex(int v);
       
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetExpanded();
        
        void SetExpanded([MarshalAs(UnmanagedType.I1)] bool v);
       
        [return: MarshalAs(UnmanagedType.Interface)]
        ITreeListNode AddChild();
        
        /// <summary>
        /// Removes the given child from this node.
        /// </summary>
        void DeleteChild(ITreeListNode item);
        
        void DeleteChildren();
       
        [return: MarshalAs(UnmanagedType.Interface)]
        ITreeListNode GetChild(int index);
        
        [return: MarshalAs(UnmanagedType.Interface)]
        ITreeListNode GetParent();
        
        /// <summary>
        /// Reports whether the given node is an ancestor of this one.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        bool HasAsParent(ITreeListNode item);
        
        int GetIndex();
        
        int GetAbsoluteIndex();
       
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetGrayedOut();
        
        void SetGrayedOut([MarshalAs(UnmanagedType.I1)] bool value);
    
        /// <summary>
        /// The bool parameter has no MarshalAs attribute, so it is a four-byte BOOL.
        /// </summary>
        void Expand(bool recursive);
        
        int GetLevel();
       
        /// <summary>
        /// Frees the native node. Do not use any reference to it afterwards.
        /// </summary>
        void Free();
        /// <summary>
        /// Added as the last slot, after Free.
        /// </summary>
        ITreeList GetOwner();
    }
}
