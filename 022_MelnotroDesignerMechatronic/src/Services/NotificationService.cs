/*
 * Keeps one WebSocket open to the server's push channel, subscribes it to project channels, sends
 * broadcast messages and raises events for incoming ones. InitClient, reached only through
 * Subscribe, creates the push client, or replaces it when the vault session changes.
 * CheckConnection opens a socket whenever a client exists and the socket is missing or dead. The
 * fields client, ws and subscribed are guarded by syncObject. Two interlocked 0/1 flags allow only
 * one connection attempt and one reconnect loop at a time. After a close, a background task
 * retries every second, and OnOpen resends the remembered subscriptions.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Sdk.DxpAppServer;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using WebSocketSharp;

namespace Melnotro.Designer.Mechatronic.Services
{
    [Export(typeof(INotificationService))]
    public class NotificationService : INotificationService
    {
        object syncObject = new object();

        PushNotificationsClient client;
        private string pushServiceUrl;
        /// <summary>
        /// Channel IDs to resend whenever a new socket opens. It is cleared when the session
        /// changes.
        /// </summary>
        private List<string> subscribed = new List<string>();
        private WebSocket ws;

        /// <summary>
        /// 0 when idle, 1 while CheckConnection is running.
        /// </summary>
        private int connectionInProgress = 0;
        /// <summary>
        /// 0 when idle, 1 while a reconnect loop runs.
        /// </summary>
        private int connectionTasks = 0;

        [Import] IUiService uiService;
        [Import] IServerConnectionService serverConnectionService;

        public event EventHandler<NewNotificationEventArgs> OnNewNotificationHandler;
        public event EventHandler<NewNotificationEventExArgs> NewNotificationEx;

        private void InitClient()
        {
            lock (syncObject)
            {
                uiService.ExceptionBarrier(() =>
                {

                    ServerConnectionData sc = null;
                    try
                    {
                        // A null result means there is no server connection, and the finally block
                        // then drops the client and socket.
                        sc = serverConnectionService.CheckConnectionStatus(false);
                        if (sc != null)
                        {
                            if (client == null)
                            {
                                // Sets a process-wide callback, so every ServicePointManager
                                // connection in the process accepts only certificates without SSL
                                // policy errors.
                                ServicePointManager.ServerCertificateValidationCallback = (senderX, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;

                                client = new PushNotificationsClient(sc.PushServiceUrl) { SessionID = sc.VaultSessionID };
                                pushServiceUrl = client.GetChannelUrl(sc.PushServiceUrl);
                            }
                            else
                            {
                                // A new vault session needs a new client. Old subscriptions are
                                // forgotten, and OnClose is unhooked before closing so the old
                                // socket does not start the reconnect loop.
                                if (sc.VaultSessionID != client.SessionID)
                                {
                                    client = new PushNotificationsClient(sc.PushServiceUrl) { SessionID = sc.VaultSessionID };
                                    pushServiceUrl = client.GetChannelUrl(sc.PushServiceUrl);
                                    subscribed.Clear();
                                    if (ws != null) { ws.OnClose -= OnClose; ws.CloseAsync(); }
                                    ws = null;
                                }
                            }
                        }
                    }
                    finally
                    {
                        if (sc == null) { client = null; ws = null; }
                    }
                });
            }
            // Runs after the lock is released; CheckConnection takes the lock itself.
            CheckConnection();

        }

        /// <summary>
        /// Credentials are set when a client proxy is configured. The cookies carry the session ID
        /// and a fresh random client ID for each socket. Handlers are attached before Connect so
        /// the open event reaches OnOpen.
        /// </summary>
        private void CreateWebSocket()
        {
            try
            {
                if (ws == null)
                {
                    ws = new WebSocket(pushServiceUrl);
                    string id;
                    string pass;
                    if (ClientUtils.GetClientProxyConfiguration(ws.Url, out id, out pass))
                    {
                        ws.SetCredentials(id, pass, true);
                    }
                    ws.SetCookie(new WebSocketSharp.Net.Cookie("IDS_SessionId", client.SessionID));
                    ws.SetCookie(new WebSocketSharp.Net.Cookie("ClientID", Guid.NewGuid().ToString()));

                    ws.OnMessage += OnNotification;
                    ws.OnClose += OnClose;
                    ws.OnOpen += OnOpen;

                    ws.Connect();
                }
            }
            catch
            {
                // On failure the socket is left null, so the next CheckConnection or the reconnect
                // loop tries again.
                ws = null;
                return;
            }
        }

        private void CheckConnection()
        {
            // Sets the flag to 1 only if it was 0. A concurrent caller returns at once without
            // waiting and may then still find ws null.
            if (Interlocked.CompareExchange(ref this.connectionInProgress, 1, 0) != 0) {
                return;
            }

            lock (syncObject)
            {
                try
                {
                    // Before any Subscribe, or after the connection is lost, there is no client,
                    // so sends and unsubscribes do nothing.
                    if (client == null)
                    {
                        ws = null;
                        return;
                    }
                    if (ws == null || !ws.IsAlive)
                    {
                        // A dead socket is unhooked from OnClose before closing, so replacing it
                        // does not start a reconnect loop.
                        if (ws != null) { ws.OnClose -= OnClose; ws.CloseAsync(); ws = null; }
                        CreateWebSocket();
                    }
                }
                finally
                {
                    Interlocked.Decrement(ref this.connectionInProgress);
                }
            }
        }

        public void SendNotification(NotificationMessage message)
        {
            CheckConnection();
            lock (syncObject)
            {
                // If no socket could be opened, the message is dropped without error.
                if (ws != null)
                {
                    uiService.ExceptionBarrier(() =>
                    {
                        // The message is serialized and wrapped as a broadcast on its own channel
                        // name.
                        ws.Send(client.GetBroadcastMessage(message.ChannelName, NotificationMessage.Serialize(message)));
                    });
                }
            }
        }

        public void SendNotification(string argProjectGuid, string message)
        {
            CheckConnection();
            lock (syncObject)
            {
                if (ws != null) {
                    uiService.ExceptionBarrier(() =>
                    {
                        ws.Send(client.GetBroadcastMessage(argProjectGuid, message));
                    });
                }
            }
        }

        public void Subscribe(string argProjectGuid)
        {
            // Subscribe is the only public path that runs InitClient, so it is what first creates
            // the client.
            InitClient();
            lock (syncObject)
            {
                // A subscription requested while no socket exists is not recorded, so it is not
                // resent later.
                if (ws != null && !subscribed.Contains(argProjectGuid))
                {
                    subscribed.Add(argProjectGuid);
                    try
                    {
                        // Send errors are ignored, but the ID stays recorded, so the next OnOpen
                        // resends it.
                        ws.Send(client.GetSubscribeMessage(argProjectGuid));
                    }
                    catch
                    {
                    }
                }
            }
        }

        public void Unsubscribe(string argProjectGuid)
        {
            CheckConnection();
            lock (syncObject)
            {
                if (ws != null && subscribed.Contains(argProjectGuid))
                {
                    subscribed.Remove(argProjectGuid);
                    try
                    {
                        ws.Send(client.GetUnSubscribeMessage(argProjectGuid));
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void OnOpen(object sender, EventArgs e)
        {
            subscribed.ForEach(s => { ws.Send(client.GetSubscribeMessage(s)); });
        }

        private void OnClose(object sender, CloseEventArgs e)
        {
            lock (syncObject)
            {
                ws = null;
            }

            // Only the first close starts a loop; later closes just clear ws.
            if (Interlocked.CompareExchange(ref this.connectionTasks, 1, 0) != 0)
            {
                return;
            }

            Task.Factory.StartNew(() =>
            {
                try
                {
                    // Polls once per second until a socket exists after CheckConnection.
                    for (; ; )
                    {
                        CheckConnection();
                        lock (syncObject)
                        {
                            if (ws != null)
                            {
                                return;
                            }
                        }
                        Thread.Sleep(1000);
                    }
                }
                finally
                {
                    Interlocked.Decrement(ref this.connectionTasks);
                }
            });
        }

        public void MockChangeNotificationInternal(string argProjectGuid)
        {
            // Raises the plain event with the GUID as its text, without any socket traffic.
            OnNewNotificationHandler?.Invoke(this, new NewNotificationEventArgs { NotificationText = argProjectGuid });
        }

        private void OnNotification(object sender, MessageEventArgs e)
        {
            lock (syncObject)
            {
                NotificationMessage ex;
                // Text that does not deserialize goes raw to OnNewNotificationHandler. A parsed
                // message goes to NewNotificationEx with both the raw and the parsed form. A
                // successful parse that yields null raises nothing. Handlers run while the lock is
                // held.
                if (!NotificationMessage.TryDeserialize(e.Data, out ex)) {
                    var h = OnNewNotificationHandler;
                    if (h == null)
                        return;

                    h(this, new NewNotificationEventArgs() { NotificationText = e.Data });
                }
                else if (ex != null) {
                    var h = NewNotificationEx;
                    if (h == null)
                        return;

                    h(this, new NewNotificationEventExArgs(e.Data, ex));
                }
            }
        }
    }
}
