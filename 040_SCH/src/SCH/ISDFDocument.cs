/*
 * Declares a late-bound COM interface for a document. It gives the document name and its chart
 * collection as object, and takes notice of zoom, pan or resize changes and of cursor changes.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.Versioning;
using DXP;
using SCH;
using PCB;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISDFDocument
    {
        [DispId(0x7bdb7)]
        string GetProperty_DocumentName();
        [DispId(0x7bdb8)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProperty_ChartCollection();
        [DispId(0x7bdb9)]
        void OnChangeZoomPanResize();
        /// <summary>
        /// OnCursorChange is told only which cursor changed, by int index.
        /// </summary>
        [DispId(0x7bdba)]
        void OnCursorChange(int argIndex);
    }
}
