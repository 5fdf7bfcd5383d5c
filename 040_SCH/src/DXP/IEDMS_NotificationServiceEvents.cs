/*
 * Callback methods on DispIds 2745–2747, just below the notification service's 2748–2756. They
 * carry connect, disconnect with an int close code and reason, and incoming text messages.
 */
using System.Runtime.InteropServices;

namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_NotificationServiceEvents
{
    [DispId(2745)]
    void OnConnect();

    [DispId(2746)]
    void OnDisconnect(int argCloseCode, string argCloseReason);

    [DispId(2747)]
    void OnMessage(string argTextMessage);

}
