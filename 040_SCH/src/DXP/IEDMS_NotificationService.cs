/*
 * Controls a channel-based notification connection over COM dispatch: connect and disconnect,
 * query connection and user activity, subscribe or unsubscribe channels, and send messages. The
 * events sink is handed over as an untyped object.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_NotificationService
{
    [DispId(2748)]
    bool GetConnected();

    [DispId(2749)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetEvents(object argEvents);

    /// <summary>
    /// Connecting reports failure text through argErrorMsg, but Disconnect returns nothing.
    /// </summary>
    [DispId(2750)]
    bool Connect(out string argErrorMsg);

    [DispId(2751)]
    void Disconnect();

    [DispId(2752)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetActiveUsers();

    [DispId(2753)]
    bool IsUserActive(string argUserGUID);

    [DispId(2754)]
    bool Subscribe(string argChannelName);

    [DispId(2755)]
    bool UnSubscribe(string argChannelName);

    /// <summary>
    /// Sends message data as a plain string to a named channel and reports the outcome only as a
    /// bool.
    /// </summary>
    [DispId(2756)]
    bool SendMessage(string argChannelName, string argMessageData);

}
