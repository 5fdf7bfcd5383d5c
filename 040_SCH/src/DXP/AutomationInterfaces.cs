/*
 * Declares late-bound COM views of a font description, a window message and a width/height size,
 * each exposing one getter per value. All three carry the standard IDispatch interface ID and are
 * marked InterfaceIsIDispatch, so every call goes through IDispatch::Invoke using the method's
 * DispId rather than a vtable slot.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ItagLOGFONTW
    {
        /// <summary>
        /// Calls are matched by these dispatch IDs, not by method name or order, so each must equal
        /// the ID the COM object reports.
        /// </summary>
        [DispId(802)]
        int GetLfHeight();
        [DispId(804)]
        int GetLfWidth();
        [DispId(806)]
        int GetLfEscapement();
        [DispId(808)]
        int GetLfOrientation();
        [DispId(810)]
        int GetLfWeight();
        /// <summary>
        /// Flag-like fields return single bytes, as in the Win32 LOGFONTW structure.
        /// </summary>
        [DispId(812)]
        byte GetLfItalic();
        [DispId(814)]
        byte GetLfUnderline();
        [DispId(816)]
        byte GetLfStrikeOut();
        [DispId(818)]
        byte GetLfCharSet();
        [DispId(820)]
        byte GetLfOutPrecision();
        [DispId(822)]
        byte GetLfClipPrecision();
        [DispId(824)]
        byte GetLfQuality();
        [DispId(826)]
        byte GetLfPitchAndFamily();
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ItagMSG
    {
        [DispId(2508)]
        uint GetHWND();
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ItagSIZE
    {
        [DispId(798)]
        int GetCx();
        [DispId(800)]
        int GetCy();
    }
}
