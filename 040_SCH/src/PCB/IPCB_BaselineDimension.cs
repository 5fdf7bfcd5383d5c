/*
 * Declares a late-bound baseline dimension that adds to IPCB_Dimension, IPCB_Group and
 * IPCB_Primitive. It adds an angle, an indexed list of text locations, and indexed access to the
 * text and track objects that make up the dimension. Text locations can be handled like an array,
 * by setting a count and then each slot by index. They can also be handled like a list, with add,
 * delete by index, delete-last and clear. The drawing parts come back as VARIANT objects, so
 * callers must cast them before use.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_BaselineDimension: IPCB_Dimension, IPCB_Group, IPCB_Primitive
    {
        [DispId(506958)]
        double GetState_Angle();

        /// <summary>
        /// argI selects one text location. Read GetState_TextLocationsCount first to learn how many
        /// slots there are to index.
        /// </summary>
        [DispId(506959)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICoordPoint Internal_GetState_TextLocations(int argI);

        [DispId(506960)]
        int GetState_TextLocationsCount();

        [DispId(506961)]
        void SetState_Angle(double argValue);

        /// <summary>
        /// Writes one indexed slot. The point crosses as an ICoordPoint interface reference.
        /// </summary>
        [DispId(506962)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_TextLocations(int argI, [MarshalAs(UnmanagedType.Interface)] ICoordPoint argValue);

        [DispId(506963)]
        void SetState_TextLocationsCount(int argValue);

        /// <summary>
        /// This getter takes no index, while Internal_Texts does. The dimension therefore exposes
        /// one text alongside an indexed set of texts.
        /// </summary>
        [DispId(506964)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Internal_Text();

        [DispId(506965)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Internal_Texts(int argI);

        /// <summary>
        /// The arrow, line and extension parts are each fetched by index. Arrow1, Arrow2 and the
        /// line each have two track getters, and each extension has one.
        /// </summary>
        [DispId(506966)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Internal_Arrow1_Track1(int argI);

        [DispId(506967)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Internal_Arrow1_Track2(int argI);

        [DispId(506968)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Internal_Arrow2_Track1(int argI);

        [DispId(506969)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Internal_Arrow2_Track2(int argI);

        [DispId(506970)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Internal_Line_Track1(int argI);

        [DispId(506971)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Internal_Line_Track2(int argI);

        [DispId(506972)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Internal_Extension1_Track(int argI);

        [DispId(506973)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Internal_Extension2_Track(int argI);

        [DispId(506974)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void TextLocations_Add([MarshalAs(UnmanagedType.Interface)] ICoordPoint argPoint);

        /// <summary>
        /// Removal works only by position, from the end, or all at once. No member removes an entry
        /// by its point value.
        /// </summary>
        [DispId(506975)]
        void TextLocations_Delete(int argIndex);

        [DispId(506976)]
        void TextLocations_DeleteLast();

        [DispId(506977)]
        void TextLocations_Clear();
    }
}
