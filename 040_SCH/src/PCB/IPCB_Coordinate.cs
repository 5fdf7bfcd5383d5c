/*
 * Declares a late-bound COM view of a coordinate marker that is both a group and a primitive. It
 * inherits both base interfaces. The marker's size, line width, text metrics, font choice, style
 * and rotation are each read and written through separate getter and setter methods. It also
 * exposes its text and two track parts as untyped objects, and offers a strict hit test at a given
 * point.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComImport]
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_Coordinate : IPCB_Group, IPCB_Primitive
    {

        [DispId(0x7B77B)]
        int GetState_Size();

        [DispId(0x7B77C)]
        int GetState_LineWidth();

        [DispId(0x7B77D)]
        int GetState_TextHeight();

        [DispId(0x7B77E)]
        int GetState_TextWidth();

        /// <summary>
        /// TextFont is a short, unlike the int sizes around it, so values must fit in 16 bits when
        /// passed to SetState_TextFont.
        /// </summary>
        [DispId(0x7B77F)]
        short GetState_TextFont();

        /// <summary>
        /// Style is read through Internal_GetState_Style but written through SetState_Style, and
        /// both use a plain int.
        /// </summary>
        [DispId(0x7B780)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_Style();

        [DispId(0x7B781)]
        double GetState_Rotation();

        [DispId(0x7B782)]
        bool GetState_UseTTFonts();

        [DispId(0x7B783)]
        bool GetState_Bold();

        [DispId(0x7B784)]
        bool GetState_Italic();

        [DispId(0x7B785)]
        string GetState_FontName();

        [DispId(0x7B786)]
        void SetState_Size(int argValue);

        [DispId(0x7B787)]
        void SetState_LineWidth(int argValue);

        [DispId(0x7B788)]
        void SetState_TextHeight(int argValue);

        [DispId(0x7B789)]
        void SetState_TextWidth(int argValue);

        [DispId(0x7B78A)]
        void SetState_TextFont(short argValue);

        [DispId(0x7B78B)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Style(int argValue);

        [DispId(0x7B78C)]
        void SetState_Rotation(double argValue);

        /// <summary>
        /// The Boolean and font name setters name their parameter after the property instead of
        /// argValue, but work like the other setters.
        /// </summary>
        [DispId(0x7B78D)]
        void SetState_UseTTFonts(bool argUseTTFonts);

        [DispId(0x7B78E)]
        void SetState_Bold(bool argBold);

        [DispId(0x7B78F)]
        void SetState_Italic(bool argItalic);

        [DispId(0x7B790)]
        void SetState_FontName(string argFontName);

        /// <summary>
        /// Despite the Set prefix, this takes no arguments and returns a bool.
        /// </summary>
        [DispId(0x7B791)]
        bool SetState_XSizeYSize_1();

        /// <summary>
        /// Here the pivot point comes first and the angle last, and the angle is a double.
        /// </summary>
        [DispId(0x7B792)]
        void RotateAroundXY(int argX, int argY, double argngle);

        /// <summary>
        /// Internal_Text, Internal_Track1 and Internal_Track2 hand back the marker's parts as
        /// untyped objects for the caller to cast.
        /// </summary>
        [DispId(0x7B793)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Text();

        [DispId(0x7B794)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Track1();

        [DispId(0x7B795)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Track2();

        /// <summary>
        /// The hit point is passed as two ints, and the result is a bool.
        /// </summary>
        [DispId(0x7B796)]
        bool GetState_StrictHitTest(int argHitX, int argHitY);
    }

}
