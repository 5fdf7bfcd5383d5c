/*
 * Declares a late-bound painting interface over a canvas. It covers redraw and scale state,
 * display context and window handle setup, view and clip rectangles, pen, brush and font settings,
 * and drawing calls in int coordinates. The interface is IDispatch-only, so each call is looked up
 * by its DispId. Member order is therefore free, but every DispId must match the host. Every
 * interface in this document carries the same Guid value, so the Guid does not tell them apart.
 * Members marked EditorBrowsable Never are hidden from the editor but can still be called.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPainter
    {
        /// <summary>
        /// DoingRedraw is exposed as a getter and a setter under consecutive DispIds rather than as
        /// a C# property.
        /// </summary>
        [DispId(507392)]
        bool GetProperty_DoingRedraw();
        [DispId(507393)]
        void SetProperty_DoingRedraw(bool argValue);
        /// <summary>
        /// Canvas size is read-only here and given in int mils; neither dimension has a setter.
        /// </summary>
        [DispId(507394)]
        int GetProperty_CanvasWidth_Mils();
        [DispId(507395)]
        int GetProperty_CanvasHeight_Mils();
        /// <summary>
        /// The X and Y scale factors are separate double pairs, so the two axes can be scaled
        /// differently.
        /// </summary>
        [DispId(507396)]
        double GetProperty_XScaleFactor();
        [DispId(507397)]
        void SetProperty_XScaleFactor(double argValue);
        [DispId(507398)]
        double GetProperty_YScaleFactor();
        [DispId(507399)]
        void SetProperty_YScaleFactor(double argValue);
        /// <summary>
        /// The display context arrives as a uint handle, and ClearExternalDisplayContext, under the
        /// next DispId, is its counterpart.
        /// </summary>
        [DispId(507400)]
        void SetupExternalDisplayContext(uint argDC);
        [DispId(507401)]
        void ClearExternalDisplayContext();
        [DispId(507402)]
        void SetWindowHandle(uint argHandle);
        /// <summary>
        /// Each of these Internal_ setters returns a value of the same type it takes; the interface
        /// does not say what that value holds.
        /// </summary>
        [DispId(507403)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IRect Internal_SetViewRect(IRect argRect);
        [DispId(507404)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IRect Internal_GetViewRect();
        [DispId(507405)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IRect Internal_SetClipRect(IRect argRect);
        [DispId(507406)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IRect Internal_GetClipRect();
        [DispId(507407)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_SetPenColor(int argColor);
        [DispId(507408)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetPenColor();
        [DispId(507409)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_SetPenMode(int argMode);
        /// <summary>
        /// The pen width, pen style, font size and font angle setters likewise return a value typed
        /// like their argument.
        /// </summary>
        [DispId(507410)]
        int SetPenWidth(int argWidth);
        [DispId(507411)]
        int GetPenWidth();
        [DispId(507412)]
        ushort SetPenStyle(ushort argStyle);
        [DispId(507413)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_SetBrushColor(int argColor);
        [DispId(507414)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetBrushColor();
        [DispId(507415)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_SetFontColor(int argColor);
        [DispId(507416)]
        int SetFontSize(int argSize);
        [DispId(507417)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ITransportSet Internal_SetFontStyle(ITransportSet argStyle);
        [DispId(507418)]
        int SetFontAngle(int argngle_Degrees);
        [DispId(507419)]
        void ClearViewRect();
        [DispId(507420)]
        void SetScaling();
        /// <summary>
        /// The Export_ToScreen calls take the primitive as an untyped object; Update adds a double
        /// plot value and HighLight adds a bool hide flag.
        /// </summary>
        [DispId(507421)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Export_ToScreen_Paint(object argPrimitive);
        [DispId(507422)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Export_ToScreen_Update(object argPrimitive, double argNewXPlotValue);
        [DispId(507423)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Export_ToScreen_HighLight(object argPrimitive, bool argHide);
        [DispId(507424)]
        void DrawDesignationSymbol(int argnX, int argY, int argWaveIndex);
        /// <summary>
        /// The rectangle and circle calls take DXP IRect or IPoint values, while most other drawing
        /// calls take raw int coordinates.
        /// </summary>
        [DispId(507425)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void DrawRect(IRect argRect, ushort argPenStyle);
        [DispId(507426)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void DoCircle(IPoint argTopLeft, int argDiameter);
        [DispId(507427)]
        void DoEllipse(int argX1, int argY1, int argX2, int argY2);
        [DispId(507428)]
        void DoPole(int argX1, int argY1, int argX2, int argY2);
        [DispId(507429)]
        void DoZero(int argX1, int argY1, int argX2, int argY2);
        [DispId(507430)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void DrawWaveScrollArrow(IRect argR, int argDir, bool argHiLight);
        [DispId(507431)]
        void DoTextOut(int argX, int argY, string argString);
        [DispId(507432)]
        int GetTextWidth(string argString);
        [DispId(507433)]
        int GetTextHeight(string argString);
        /// <summary>
        /// No member uses DispId 507434; numbering resumes here at 507435.
        /// </summary>
        [DispId(507435)]
        void DoMoveTo(int argX, int argY);
        [DispId(507436)]
        void DoLineTo(int argX, int argY);
        [DispId(507437)]
        void WriteStringWithinWidth(string argString, int argnX, int argY, int argMaxWidth);
        [DispId(507438)]
        void DrawCursorTab(int argX, int argY, char argLabelChar);
        [DispId(507439)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void DoFillRect(IRect argRect);
        [DispId(507440)]
        void DrawHorizontalCursorLine(int argnX1, int argnX2, int argY, int argYMin, int argYMax);
        [DispId(507441)]
        void DrawVerticalCursorLine(int argY1, int argY2, int argnX);
        [DispId(507442)]
        void DrawLinearXMinorDivisions(int argnX, int argTop, int argBottom, int argDivWidth);
        [DispId(507443)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void DrawSelectionButton(IRect argRect, bool argSelected);
    }
}
