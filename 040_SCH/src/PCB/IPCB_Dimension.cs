/*
 * Describes a dimension object that is also a group primitive: text placement, size and font,
 * number formatting, arrow and extension-line geometry, and an indexed list of references. Nearly
 * every property is a GetState/SetState pair. The setters' DispIds run in the same order as the
 * getters'. Kind, text position, unit, arrow position and style travel as raw ints through hidden
 * Internal_ getters and hidden setters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_Dimension : IPCB_Group, IPCB_Primitive
    {
        /// <summary>
        /// The 28 getters from 504864 to 504891 each have a setter exactly 33 higher. The reference
        /// count at 504892 has no setter, so the four font getters from 504893 pair at 32 higher.
        /// </summary>
        [DispId(504864)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_DimensionKind();
        /// <summary>
        /// Worked example: GetState_TextX is 504865 and SetState_TextX is 504865 + 33 = 504898.
        /// </summary>
        [DispId(504865)]
        int GetState_TextX();
        [DispId(504866)]
        int GetState_TextY();
        [DispId(504867)]
        int GetState_X1Location();
        [DispId(504868)]
        int GetState_Y1Location();
        [DispId(504869)]
        int GetState_Size();
        [DispId(504870)]
        int GetState_LineWidth();
        [DispId(504871)]
        int GetState_TextHeight();
        [DispId(504872)]
        int GetState_TextWidth();
        [DispId(504873)]
        short GetState_TextFont();
        [DispId(504874)]
        int GetState_TextLineWidth();
        [DispId(504875)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_TextPosition();
        [DispId(504876)]
        int GetState_TextGap();
        [DispId(504877)]
        string GetState_TextFormat();
        [DispId(504878)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_TextDimensionUnit();
        [DispId(504879)]
        int GetState_TextPrecision();
        [DispId(504880)]
        string GetState_TextPrefix();
        [DispId(504881)]
        string GetState_TextSuffix();
        /// <summary>
        /// The text value is a double, while locations, sizes and widths are ints and the precision
        /// is its own int.
        /// </summary>
        [DispId(504882)]
        double GetState_TextValue();
        [DispId(504883)]
        int GetState_ArrowSize();
        [DispId(504884)]
        int GetState_ArrowLineWidth();
        [DispId(504885)]
        int GetState_ArrowLength();
        [DispId(504886)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_ArrowPosition();
        [DispId(504887)]
        int GetState_ExtensionOffset();
        [DispId(504888)]
        int GetState_ExtensionLineWidth();
        [DispId(504889)]
        int GetState_ExtensionPickGap();
        [DispId(504890)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_Style();
        /// <summary>
        /// References are read by index, with GetState_References_Count as the bound. The count has
        /// no setter of its own; only the References_ members further down take an entry in or drop
        /// one.
        /// </summary>
        [DispId(504891)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IDimensionReference Internal_GetState_References(int argI);
        [DispId(504892)]
        int GetState_References_Count();
        /// <summary>
        /// Worked example: GetState_UseTTFonts is 504893 and SetState_UseTTFonts is 504893 + 32 =
        /// 504925, since the count before it has no setter.
        /// </summary>
        [DispId(504893)]
        bool GetState_UseTTFonts();
        [DispId(504894)]
        bool GetState_Bold();
        [DispId(504895)]
        bool GetState_Italic();
        [DispId(504896)]
        string GetState_FontName();
        [DispId(504897)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_DimensionKind(int argValue);
        [DispId(504898)]
        void SetState_TextX(int argValue);
        [DispId(504899)]
        void SetState_TextY(int argValue);
        [DispId(504900)]
        void SetState_X1Location(int argValue);
        [DispId(504901)]
        void SetState_Y1Location(int argValue);
        [DispId(504902)]
        void SetState_Size(int argValue);
        [DispId(504903)]
        void SetState_LineWidth(int argValue);
        [DispId(504904)]
        void SetState_TextHeight(int argValue);
        [DispId(504905)]
        void SetState_TextWidth(int argValue);
        [DispId(504906)]
        void SetState_TextFont(short argValue);
        [DispId(504907)]
        void SetState_TextLineWidth(int argValue);
        [DispId(504908)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_TextPosition(int argValue);
        [DispId(504909)]
        void SetState_TextGap(int argValue);
        [DispId(504910)]
        void SetState_TextFormat(string argValue);
        [DispId(504911)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_TextDimensionUnit(int argValue);
        [DispId(504912)]
        void SetState_TextPrecision(int argValue);
        [DispId(504913)]
        void SetState_TextPrefix(string argValue);
        [DispId(504914)]
        void SetState_TextSuffix(string argValue);
        [DispId(504915)]
        void SetState_TextValue(double argValue);
        [DispId(504916)]
        void SetState_ArrowSize(int argValue);
        [DispId(504917)]
        void SetState_ArrowLineWidth(int argValue);
        [DispId(504918)]
        void SetState_ArrowLength(int argValue);
        [DispId(504919)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_ArrowPosition(int argValue);
        [DispId(504920)]
        void SetState_ExtensionOffset(int argValue);
        [DispId(504921)]
        void SetState_ExtensionLineWidth(int argValue);
        [DispId(504922)]
        void SetState_ExtensionPickGap(int argValue);
        [DispId(504923)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Style(int argValue);
        /// <summary>
        /// This setter takes the index first and the reference second, mirroring
        /// Internal_GetState_References.
        /// </summary>
        [DispId(504924)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_References(int argI, IDimensionReference argValue);
        [DispId(504925)]
        void SetState_UseTTFonts(bool argUseTTFonts);
        [DispId(504926)]
        void SetState_Bold(bool argBold);
        [DispId(504927)]
        void SetState_Italic(bool argItalic);
        [DispId(504928)]
        void SetState_FontName(string argFontName);
        /// <summary>
        /// MoveTextByXY and MoveTextToXY take the same pair of ints, so the compiler cannot catch a
        /// call to the wrong one. Only DispIds 504929 and 504930 tell them apart at run time.
        /// </summary>
        [DispId(504929)]
        void MoveTextByXY(int argX, int argY);
        [DispId(504930)]
        void MoveTextToXY(int argX, int argY);
        /// <summary>
        /// Takes an int centre point and then a double angle, in that order.
        /// </summary>
        [DispId(504931)]
        void RotateAroundXY(int argX, int argY, double argngle);
        [DispId(504932)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void References_Add(IDimensionReference argR);
        [DispId(504933)]
        void References_Delete(int argIndex);
        [DispId(504934)]
        void References_DeleteLast();
        /// <summary>
        /// Takes an untyped object and an int and returns an int, so the object's type is not
        /// checked at compile time.
        /// </summary>
        [DispId(504935)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int References_IndexOf(object argP, int argIndex);
        /// <summary>
        /// Takes no arguments and returns a bool, so it works only on the references already held
        /// by the host object.
        /// </summary>
        [DispId(504936)]
        bool References_Validate();
        /// <summary>
        /// Takes no input, so any condition it tests lives on the host object.
        /// </summary>
        [DispId(504937)]
        void ResetPrefixIfNeeded();
    }
}
