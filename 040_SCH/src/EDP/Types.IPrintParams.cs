/*
 * Declares a read-only dispatch contract for print settings. It exposes integer page size, margins
 * and page positions, double print ratios, and the printer device context as an untyped object. It
 * also exposes color, fit and centering flags, enum-typed signal range, time range and time scale,
 * double time range bounds, and a count of pages wide.
 */
namespace EDP;

[global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
public interface IPrintParams
{
    [global::System.Runtime.InteropServices.DispIdAttribute(508029)]
    int GetPageWidth();

    [global::System.Runtime.InteropServices.DispIdAttribute(508031)]
    int GetPageHeight();

    [global::System.Runtime.InteropServices.DispIdAttribute(508033)]
    int GetHorizontalMargin();

    [global::System.Runtime.InteropServices.DispIdAttribute(508035)]
    int GetVerticalMargin();

    /// <summary>
    /// The print ratios are doubles while page sizes and margins are ints, so in C# scaling a page
    /// width by a ratio yields a double that needs an explicit cast to go back to int.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(508037)]
    double GetPrintRatioX();

    [global::System.Runtime.InteropServices.DispIdAttribute(508039)]
    double GetPrintRatioY();

    [global::System.Runtime.InteropServices.DispIdAttribute(508041)]
    int GetPrintPageX();

    [global::System.Runtime.InteropServices.DispIdAttribute(508043)]
    int GetPrintPageY();

    /// <summary>
    /// GetPrinterDC returns object, so the device context arrives untyped and the caller must cast
    /// or convert it.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(508045)]
    object GetPrinterDC();

    [global::System.Runtime.InteropServices.DispIdAttribute(508047)]
    bool GetUseColor();

    [global::System.Runtime.InteropServices.DispIdAttribute(508049)]
    bool GetFitToPage();

    [global::System.Runtime.InteropServices.DispIdAttribute(508051)]
    bool GetCenterHorizontal();

    [global::System.Runtime.InteropServices.DispIdAttribute(508053)]
    bool GetCenterVertical();

    /// <summary>
    /// The 19 DispIds step by two from 508029 to 508065, and each must match its dispatch member on
    /// the COM side. The values skipped between them are not used by this interface.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(508055)]
    global::EDP.TSignalRange GetSignalRange();

    [global::System.Runtime.InteropServices.DispIdAttribute(508057)]
    global::EDP.TTimeRange GetTimeRange();

    [global::System.Runtime.InteropServices.DispIdAttribute(508059)]
    global::EDP.TTimeScale GetTimeScale();

    [global::System.Runtime.InteropServices.DispIdAttribute(508061)]
    double GetTimeRangeStart();

    [global::System.Runtime.InteropServices.DispIdAttribute(508063)]
    double GetTimeRangeEnd();

    [global::System.Runtime.InteropServices.DispIdAttribute(508065)]
    int GetPagesWide();
}
