/*
 * Reads back one message entry: class, text, source, document, timestamp, image, index and color
 * values, two callback process and parameter pairs, help references, and an untyped details
 * object.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDXPMessageItem
{
    [DispId(424)]
    string GetMsgClass();

    [DispId(425)]
    string GetText();

    [DispId(426)]
    string GetSource();

    [DispId(427)]
    string GetDocument();

    /// <summary>
    /// The timestamp arrives as a double rather than a DateTime, so any conversion is left to the
    /// caller.
    /// </summary>
    [DispId(428)]
    double GetMsgDateTime();

    [DispId(429)]
    int GetImageIndex();

    [DispId(430)]
    string GetUserId();

    [DispId(431)]
    string GetCallBackProcess();

    [DispId(432)]
    string GetCallBackParameters();

    [DispId(433)]
    string GetCallBackProcess2();

    [DispId(434)]
    string GetCallBackParameters2();

    [DispId(435)]
    string GetHelpFileName();

    [DispId(436)]
    string GetHelpFileID();

    [DispId(437)]
    int GetMsgIndex();

    [DispId(438)]
    int GetMsgColor();

    [DispId(2533)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetDetails();
}
