/*
 * Declares a read-only dispatch contract for printer options. Copies, duplex, TrueType options and
 * collation come back as ints. The print range is an enum with first and last page ints, and the
 * job kind and print-what value are also enums. It also gives a maximum page and the
 * GetAllowPrintRange and GetAllowPrintCurrent flags.
 */
namespace EDP;

[global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
public interface IPrinterOptionsRecord
{
    [global::System.Runtime.InteropServices.DispIdAttribute(507969)]
    int GetCopies();

    [global::System.Runtime.InteropServices.DispIdAttribute(507971)]
    int GetDuplex();

    [global::System.Runtime.InteropServices.DispIdAttribute(507973)]
    int GetTrueTypeOptions();

    [global::System.Runtime.InteropServices.DispIdAttribute(507975)]
    int GetCollate();

    [global::System.Runtime.InteropServices.DispIdAttribute(507977)]
    global::EDP.TPrintRange GetPrintRange();

    /// <summary>
    /// GetPrintRangeFirst and GetPrintRangeLast are separate int getters beside the enum from
    /// GetPrintRange. The 12 DispIds here step by two from 507969 to 507991.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(507979)]
    int GetPrintRangeFirst();

    [global::System.Runtime.InteropServices.DispIdAttribute(507981)]
    int GetPrintRangeLast();

    [global::System.Runtime.InteropServices.DispIdAttribute(507983)]
    global::EDP.TPrintJobKind GetPrintJobKind();

    [global::System.Runtime.InteropServices.DispIdAttribute(507985)]
    global::EDP.TPrintWhat GetPrintWhat();

    [global::System.Runtime.InteropServices.DispIdAttribute(507987)]
    int GetMaxPage();

    [global::System.Runtime.InteropServices.DispIdAttribute(507989)]
    bool GetAllowPrintRange();

    [global::System.Runtime.InteropServices.DispIdAttribute(507991)]
    bool GetAllowPrintCurrent();
}
