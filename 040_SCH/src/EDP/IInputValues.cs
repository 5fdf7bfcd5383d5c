/*
 * Supplies print and page geometry through read-only getters. These cover sizes, margins and
 * overlaps in mils or pixels, pixel density per axis, a reference device context, vector-device
 * and fit-to-document flags, and a frame rate.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP;

/// <summary>Interface</summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IInputValues
{
    [DispId(501609)]
    int GetMilsPrintingWidth();
    [DispId(501611)]
    int GetMilsPrintingHeight();
    [DispId(501613)]
    int GetPixelPrintingWidth();
    [DispId(501615)]
    int GetPixelPrintingHeight();
    [DispId(501617)]
    int GetOverlapHorizontal();
    [DispId(501619)]
    int GetOverlapVertical();
    [DispId(501621)]
    bool GetVectorDevice();
    [DispId(501623)]
    int GetMilsMarginLeft();
    [DispId(501625)]
    int GetMilsMarginBottom();
    [DispId(501627)]
    uint GetReferenceDC();
    [DispId(501629)]
    int GetPixelPageWidth();
    [DispId(501631)]
    int GetPixelPageHeight();
    [DispId(501633)]
    int GetPixelMarginLeft();
    [DispId(501635)]
    int GetPixelMarginBottom();
    [DispId(501637)]
    bool GetFitPrintSizeToDoc();
    [DispId(501639)]
    int GetMilsPageWidth();
    [DispId(501641)]
    int GetMilsPageHeight();
    /// <summary>
    /// A mil is a thousandth of an inch, so at 600 pixels per inch a 1000-mil width spans 600
    /// pixels.
    /// </summary>
    [DispId(501643)]
    int GetPixelsPerInchX();
    [DispId(501645)]
    int GetPixelsPerInchY();
    [DispId(501647)]
    double GetFramesPerSecond();
}
