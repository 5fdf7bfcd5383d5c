/*
 * Declares the COM callback registered through ITreeList.SetChangeNodeHandler, which receives the
 * sender, a previous node and a new node.
 */
using System;
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Common;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Base;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Controls;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Events
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("CCC6E8B2-B78B-4900-888F-098D4C7447B0")]
    public interface IChangeNodeDelegate
    {
        /// <summary>
        /// Both nodes arrive as input-only interface pointers, so the handler cannot replace either
        /// one for the caller.
        /// </summary>
        void Invoke([In, MarshalAs(UnmanagedType.Interface)] IControl sender, [In, MarshalAs(UnmanagedType.Interface)] ITreeListNode oldNode, [In, MarshalAs(UnmanagedType.Interface)] ITreeListNode node);
    }
}
