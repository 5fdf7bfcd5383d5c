/*
 * Declares the COM callback registered through ITreeList.SetEditingHandler, which receives the
 * sender, a node and a writable flag.
 */
using System;
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Common;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Base;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Controls;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Events
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("636E0C83-5DDD-4D0B-BC5A-EFC5159819CC")]
    public interface IEditingNodeDelegate
    {
        /// <summary>
        /// The ref one-byte bool is marked In and Out, so whatever the handler writes to allow is
        /// copied back to the caller.
        /// </summary>
        void Invoke([In, MarshalAs(UnmanagedType.Interface)] IControl sender, [In, MarshalAs(UnmanagedType.Interface)] ITreeListNode node, [In, Out, MarshalAs(UnmanagedType.I1)] ref bool allow);
    }
}
