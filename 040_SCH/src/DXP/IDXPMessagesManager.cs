/*
 * Manages the host's message list: adding entries singly or parametrically, clearing them all, by
 * class, by document or by index, reading them back by count and hidden index, and bracketing bulk
 * work with begin and end calls. AddMessage2 takes the same ten arguments as AddMessage plus a
 * trailing details object.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDXPMessagesManager
{
    [DispId(439)]
    void AddMessage(string argMessageClass, string argMessageText, string argMessageSource, string argMessageDocument, string argMessageCallBackProcess, string argMessageCallBackParameters, int argImageIndex, bool argReplaceLastMessageIfSameClass, string argMessageCallBackProcess2, string argMessageCallBackParameters2);

    [DispId(440)]
    void AddMessageParametric(string argMessageParams, string argMessageCallBackParameters);

    [DispId(441)]
    void ClearMessages();

    [DispId(442)]
    void ClearMessagesOfClass(string argMsgClass);

    [DispId(443)]
    void ClearMessagesForDocument(string argDocumentPath);

    [DispId(444)]
    void ClearMessageByIndex(int argIndex);

    /// <summary>
    /// Begin and end calls are separate DispIds with no state held on this side, so pairing them,
    /// including on exception paths, falls to the caller.
    /// </summary>
    [DispId(445)]
    void BeginUpdate();

    [DispId(446)]
    void EndUpdate();

    [DispId(447)]
    int MessagesCount();

    [DispId(448)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Messages(int argIndex);

    [DispId(449)]
    void BeginPreserve();

    [DispId(450)]
    void EndPreserve();

    [DispId(451)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetMaxErrorLevel();

    [DispId(2534)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddMessage2(string argMessageClass, string argMessageText, string argMessageSource, string argMessageDocument, string argMessageCallBackProcess, string argMessageCallBackParameters, int argImageIndex, bool argReplaceLastMessageIfSameClass, string argMessageCallBackProcess2, string argMessageCallBackParameters2, object argDetails);

    [DispId(4471)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateMesssageItemDetails();
}
