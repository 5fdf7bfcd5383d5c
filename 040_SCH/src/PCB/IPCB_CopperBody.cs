/*
 * Declares a late-bound COM view of a copper body. It exposes the body's net, layer, suffix, hash
 * and reference body, its X and Y offsets, and an indexed list of shapes. The body can be exported
 * to a file, to a string or to an SVG file.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComImport]
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_CopperBody
    {

        [DispId(0x7F20C)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_Net();

        [DispId(0x7F250)]
        string GetState_Suffix();

        /// <summary>
        /// The layer is returned as the typed IV7_Layer, while the net and the reference body come
        /// back as untyped objects.
        /// </summary>
        [DispId(0x7F20D)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IV7_Layer Internal_GetState_Layer();

        [DispId(0x7F20E)]
        string GetState_Hash();

        [DispId(0x7F20F)]
        void ExportToFile(string argFileName);

        [DispId(0x7F234)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetReferenceBody();

        [DispId(0x7F235)]
        int GetXOffset();

        [DispId(0x7F236)]
        int GetYOffset();

        /// <summary>
        /// GetState_ShapeCount gives the size of the shape list, and Internal_GetState_Shape
        /// fetches one shape by index as an untyped object.
        /// </summary>
        [DispId(0x7F267)]
        int GetState_ShapeCount();

        [DispId(0x7F268)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_Shape(int argIndex);

        /// <summary>
        /// ExportToString returns text in memory, while ExportToFile and SaveToSVGFile write to the
        /// path the caller gives.
        /// </summary>
        [DispId(0x7F26A)]
        string ExportToString();

        [DispId(0x7F280)]
        void SaveToSVGFile(string argFileName);
    }

}
