using Melnotro.AFSSDK;
using Melnotro.AFSSDK.Clients;
using Melnotro.AFSSDK.Data.IDS;
using Melnotro.Designer.Mechatronic.Contracts;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using WebSocketSharp;
using WebSocketSharp.Net;

namespace Melnotro.Designer.Mechatronic.Services
{
    /// <summary>
    /// Keeps one live push-notification socket per server session; the client, the socket, the
    /// subscription list and the reconnect counters are all guarded by syncObject.
    /// </summary>
    [Export(typeof(INotificationService))]
    public class NotificationService : INotificationService
    {
        internal class InvalidSessionException : Exception
        {
            public InvalidSessionException() { }
        }

        [DataContract]
        internal class RequestParams
        {
            public const string Subscribe = "Subscribe";
            public const string UnSubscribe = "UnSubscribe";
            public const string Broadcast = "Broadcast";

            [DataMember]
            public string Operation { get; set; }

            [DataMember]
            public string ChannelName { get; set; }

            [DataMember]
            public string Data { get; set; }
        }

        /// <summary>
        /// While UtcNow is before this instant, reconnect attempts are skipped; MinValue means not
        /// blocked.
        /// </summary>
        private DateTime blockedTill = DateTime.MinValue;

        private static readonly TimeSpan BlockPeriod = TimeSpan.FromMinutes(30);

        /// <summary>
        /// One id per process, shared by every socket this process opens, while ClientID gets a
        /// fresh value on each connect.
        /// </summary>
        private static readonly string AppInstanceId = Guid.NewGuid().ToString();

        /// <summary>
        /// The interval at which the websocket is pinged to keep the session alive.
        /// </summary>
        private const int HeartbeatInterval = 60000;
        /// <summary>
        /// Reconnect period in milliseconds
        /// </summary>
        private const int ReconnectPeriodMs = 30000;

        /// <summary>
        /// Max attempts to reconnect before blocking the pointless retries
        /// </summary>
        private const int MaxReconnectAttempts = 10;

        private PushNotificationsClient client = null;
        private string pushServiceUrl;
        private WebSocket ws;
        private int reconnectAttempts = 0;

        private object syncObject = new object();
        private const string LogPrefix = "[NotificationService]";
        private int connectionInProgress = 0;
        private int connectionTasks = 0;
        private List<string> subscribed = new List<string>();
        private System.Timers.Timer heartBeatTimer;
        private string sessionid;

        public event EventHandler<NewNotificationEventArgs> OnNewNotificationHandler;

        public event EventHandler<NewNotificationEventExArgs> NewNotificationEx;

        #region Imports

        [Import]
        IHostingEnvironmentService hostingEnvironmentService;

        [Import]
        IUiService uiService;

        [Import]
        IServerConnectionService serverConnectionService;

        [Import]
        IErrorHandlingService errorHandlingService;
        #endregion Imports

        /// <summary>
        /// Init the client if connection created or destroyed
        /// If sessionid changes - force a reinit of the client to update the pushServiceUrl
        /// Quoted from original doco:
        /// ///It is a single client per session ID. 
        /// ///It cannot receive notifications for other or multiple session IDs.
        /// However we can get the url from the server, so the ConnectionData.PushServiceUrl relates to the current server.
        /// </summary>
        private void InitClient()
        {
            // Runs under the same lock as CheckConnection, so a socket cannot be built from a
            // half-updated client or push url.
            lock (syncObject)
            {
                uiService.ExceptionBarrier(() =>
                {
                    ServerConnectionData connection = null;
                    try
                    {
                        connection = serverConnectionService.CheckConnectionStatus(false, false);

                        if (connection != null)
                        {
                            if (client == null)
                            {
                                if (hostingEnvironmentService.HostApp == HostingApplicationType.Melnotro365Embedded)
                                {
                                    // An existing process-wide callback is left in place; this one
                                    // accepts only certificates with no policy errors.
                                    if (System.Net.ServicePointManager.ServerCertificateValidationCallback == null)
                                    {
                                        System.Net.ServicePointManager.ServerCertificateValidationCallback = (senderX, certificate, chain, sslPolicyErrors) => sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                                    }

                                    // OR-ing keeps whatever protocols are already enabled and only
                                    // adds TLS 1.2.
                                    System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12;
                                }

                                client = new PushNotificationsClient(connection.PushServiceUrl);
                                sessionid = connection.VaultSessionID;
                                // Blocks until the channel url is known, because CreateWebSocket
                                // connects to pushServiceUrl right after.
                                Task.Run(() => pushServiceUrl = client.GetChannelUrlAsync(sessionid, connection.PushServiceUrl).Result).Wait();

                            }
                            else if (connection.VaultSessionID != sessionid)
                            {
                                sessionid = connection.VaultSessionID;
                                Task.Run(() => pushServiceUrl = client.GetChannelUrlAsync(sessionid, connection.PushServiceUrl).Result).Wait();
                                // A new session means the old socket and its subscriptions no
                                // longer apply; dropping ws makes CheckConnection open a fresh
                                // one, and callers must subscribe again.
                                subscribed.Clear();
                                if (ws != null) { ws.OnMessage -= OnNotification; ws.OnClose -= OnClose; ws.CloseAsync(); }
                                ws = null;
                            }

                        }
                    }
                    finally
                    {
                        // With no server connection, client and socket are dropped, so later
                        // CheckConnection calls do nothing until a connection exists.
                        if (connection == null)
                        {
                            client = null;
                            ws = null;
                        }
                    }
                }, true);
            }

            // Called outside the lock; CheckConnection takes it itself.
            CheckConnection();
        }

        /// <summary>
        /// Validate the IDS session against the server, to determine whether the server still considers it active.
        /// </summary>
        /// <param name="connectionData">The connection data for the session that is to be validated.</param>
        /// <returns>True if the session is valid, false if it is not, and null if the status can not be determined.</returns>
        public bool? IsSessionValid(ServerConnectionData connectionData)
        {
            // Null means the validity could not be decided, so callers must not treat it as
            // invalid.
            if (connectionData == null || string.IsNullOrEmpty(connectionData.IdentityServiceUrl))
            {
                return null;
            }

            var idsClient = new IDSClient(connectionData.IdentityServiceUrl, null);
            try
            {
                var result = idsClient.ValidateSession(connectionData.VaultSessionID, false);

                if (null == result)
                {
                    return false;
                }

                // A reply for a different session id falls through to null rather than false.
                if (result.SessionId == connectionData.VaultSessionID)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // This server message is the one failure read as a definite "not valid"; any other
                // failure gives null.
                if (ex.Message.ToLower().Contains("access denied! user login required for this service"))
                {
                    return false;
                }

                errorHandlingService.Logger.Error($"Cannot validate the session due to {ex.Message}");
                return null;
            }

            return null;
        }

        /// <summary>
        /// Create the WebSocket connection to the push service.
        /// </summary>
        private void CreateWebSocket(bool throwOnInvalidsession = false)
        {
            try
            {
                if (ws == null)
                {
                    var connection = serverConnectionService.CheckConnectionStatus(false, false);
                    var validSession = this.IsSessionValid(connection);
                    // Only a definite false throws; null (unknown) still goes on to connect.
                    if (validSession == false && throwOnInvalidsession)
                    {
                        // caller requested that we throw when the serve declares  sessionid invalid
                        // caught below and rethrown so the caller can handle it
                        throw new InvalidSessionException();
                    }

                    // if the session id has changed since we last fetched the push url, or none was fetched, refresh it now
                    if (connection != null)
                    {
                        if (client == null || connection.VaultSessionID != sessionid || pushServiceUrl == null)
                        {
                            sessionid = connection.VaultSessionID;
                            // Refreshes the url when the session changed or none was fetched yet.
                            Task.Run(() => pushServiceUrl = client.GetChannelUrlAsync(sessionid, connection.PushServiceUrl).Result).Wait();
                        }
                    }

                    // If there is no connection and pushServiceUrl was never set, this constructor
                    // fails and the catch below leaves ws null.
                    ws = new WebSocket(pushServiceUrl);
                    if (ws.IsSecure)
                    {
                        ws.SslConfiguration.EnabledSslProtocols |= System.Security.Authentication.SslProtocols.Tls11 | System.Security.Authentication.SslProtocols.Tls12;
                    }

                    var webProxyInfo = ClientUtils.GetProxyInfo(ws.Url, null);
                    // With the system proxy mode, or no proxy address, the socket's own defaults
                    // are used.
                    if (webProxyInfo.Mode != WebProxyMode.SystemProxy && webProxyInfo.Address != null)
                    {
                        ws.SetProxy(webProxyInfo.Address.ToString(), webProxyInfo.User, webProxyInfo.Password);
                    }

                    // The push service identifies the session from this cookie.
                    ws.SetCookie(new Cookie("IDS_SessionId", sessionid));
                    ws.SetCookie(new Cookie("ClientID", Guid.NewGuid().ToString()));
                    ws.SetCookie(new Cookie("AppInstanceID", AppInstanceId));
                    ws.OnMessage += OnNotification;
                    ws.OnClose += OnClose;
                    ws.OnOpen += OnOpen;
                    errorHandlingService.Logger.Debug($"{LogPrefix} Connecting to {pushServiceUrl} (AppInstanceID={AppInstanceId})");
                    // Connect blocks; OnOpen or OnClose runs for the result.
                    ws.Connect();
                }
            }
            catch (InvalidSessionException)
            {
                // rethrow, we want the caller to know if this happens
                throw;
            }
            catch
            {
                // Any other failure leaves ws null so the reconnect loop or the next
                // CheckConnection tries again.
                ws = null;
            }
        }

        /// <summary>
        /// Keep the connection alive.
        /// </summary>
        private void HeartBeatTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Reopens a dropped socket before pinging, so the ping goes to a live socket when one
            // can be made.
            CheckConnection();
            lock (syncObject)
            {
                ws?.Ping();
            }
        }

        private bool IsBlocked()
        {
            lock (syncObject)
            {
                return DateTime.UtcNow < blockedTill;
            }
        }

        /// <summary>
        /// Create a new WebSocket connection only if we are disconnected.
        /// Make sure only one connection is created.
        /// </summary>
        private void CheckConnection(bool throwOnInvalidsession = false)
        {
            // Re-entrant or concurrent callers return at once instead of waiting; only one caller
            // at a time can create a socket.
            if (Interlocked.CompareExchange(ref connectionInProgress, 1, 0) != 0) return;

            lock (syncObject)
            {
                try
                {
                    // Without a client no socket may exist; InitClient must run first to set one
                    // up.
                    if (client == null)
                    {
                        ws = null;
                        return;
                    }

                    // Inside the cool-down the socket stays closed even when asked to connect.
                    if (ws == null || !ws.IsAlive)
                    {
                        if (!IsBlocked())
                        {
                            if (ws != null) { ws.OnClose -= OnClose; ws.CloseAsync(); ws = null; }
                            CreateWebSocket(throwOnInvalidsession);
                        }
                    }
                }
                finally
                {
                    // The flag is cleared even when CreateWebSocket throws
                    // InvalidSessionException, so later checks are not locked out.
                    Interlocked.Decrement(ref connectionInProgress);
                }
            }
        }

        /// <summary>
        /// Send notification via WebSocket
        /// </summary>
        /// <param name="message">The message to broadcast on its channel.</param>
        public void SendNotification(NotificationMessage message)
        {
            CheckConnection();
            // Sending happens off the caller's thread; if no socket exists the message is dropped,
            // not queued.
            Task.Run(() =>
            {
                lock (syncObject)
                {
                    try
                    {
                        // Failures are only logged; the caller is never told the send failed.
                        ws?.Send(GetBroadcastMessage(message.ChannelName, NotificationMessage.Serialize(message)));
                    }
                    catch (Exception ex)
                    {
                        errorHandlingService.Logger.Error(ex, "Failed to send nofifcation due to:" + ex.Message);
                    }
                }
            });
        }

        /// <summary>
        /// Send notification via WebSocket
        /// </summary>
        public void SendNotification(string argProjectGuid, string message)
        {
            CheckConnection();
            Task.Run(() =>
            {
                lock (syncObject)
                {
                    try
                    {
                        ws?.Send(GetBroadcastMessage(argProjectGuid, message));
                    }
                    catch (Exception ex)
                    {
                        errorHandlingService.Logger.Error(ex, "Failed to send nofifcation due to:" + ex.Message);
                    }
                }
            });
        }

        /// <summary>
        /// Build the JSON broadcast request for the given channel and data
        /// </summary>
        public string GetBroadcastMessage(string channelName, string data)
        {
            // Produces the JSON form of RequestParams with Operation set to Broadcast.
            var serializer = new DataContractJsonSerializer(typeof(RequestParams));
            using (MemoryStream ms = new MemoryStream())
            {

                serializer.WriteObject(ms, new RequestParams() { ChannelName = channelName, Data = data, Operation = RequestParams.Broadcast });
                // Rewinds the stream so the reader gets the whole written JSON.
                ms.Position = 0;
                StreamReader sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }
        }
        /// <summary>
        /// Subscribe to notification by project GUID
        /// </summary>
        public void Subscribe(string argProjectGuid)
        {
            // InitClient is called rather than only CheckConnection, so a new session is picked up
            // before subscribing.
            InitClient();
            lock (syncObject)
            {
                // With no socket the guid is not recorded, so it will not be replayed by OnOpen.
                if (ws != null)
                {
                    if (!subscribed.Contains(argProjectGuid))
                    {
                        // Recorded before sending; a failed send is ignored, and the guid is
                        // resent on the next OnOpen.
                        subscribed.Add(argProjectGuid);
                        try
                        {
                            ws.Send(client.GetSubscribeMessage(argProjectGuid));
                        }
                        catch
                        { }
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribe to notification
        /// </summary>
        public void Unsubscribe(string argProjectGuid)
        {
            CheckConnection();
            lock (syncObject)
            {
                if (ws != null)
                {
                    if (subscribed.Contains(argProjectGuid))
                    {
                        // Removed even if the send fails, so it will not be resubscribed after a
                        // reconnect.
                        subscribed.Remove(argProjectGuid);
                        try
                        {
                            ws.Send(client.GetUnSubscribeMessage(argProjectGuid));
                        }
                        catch
                        { }
                    }
                }
            }
        }

        /// <summary>
        /// Re-initiate all projects on connection opened
        /// </summary>
        private void OnOpen(object sender, EventArgs e)
        {
            // A successful open ends any cool-down and resets the attempt counter.
            int attempts;
            lock (syncObject)
            {
                attempts = reconnectAttempts;
                reconnectAttempts = 0;
                blockedTill = DateTime.MinValue;
            }

            errorHandlingService.Logger.Debug($"{LogPrefix} Connected (after {attempts} attempt(s))");

            // Replays every recorded subscription on the new socket, since the server forgets them
            // when a socket closes.
            subscribed.ForEach(s => ws.Send(client.GetSubscribeMessage(s)));

            // The timer is made once and restarted on each open; OnClose stops it.
            if (heartBeatTimer == null)
            {
                heartBeatTimer = new System.Timers.Timer(HeartbeatInterval);
                heartBeatTimer.Elapsed += HeartBeatTimer_Elapsed;
            }
            heartBeatTimer.Start();
        }

        /// <summary>
        /// In this case, connection could have been lost, notify it and try to reconnect.
        /// </summary>
        private void OnClose(object sender, CloseEventArgs e)
        {
            errorHandlingService.Logger.Debug($"{LogPrefix} Closed (clean={e.WasClean}); reconnecting");
            // Stops pings while there is no socket.
            heartBeatTimer?.Stop();

            lock (syncObject)
            {
                ws = null;
            }

            // No connection. Try to reconnect.
            if (Interlocked.CompareExchange(ref connectionTasks, 1, 0) != 0) return;
            Task.Factory.StartNew(() =>
            {
                try
                {
                    while (true)
                    {
                        // Waits 30 s before each attempt, including the first.
                        Thread.Sleep(ReconnectPeriodMs);
                        if (!IsBlocked())
                        {
                            // True makes a definite invalid session end the loop through the catch
                            // below.
                            CheckConnection(true);
                            lock (syncObject)
                            {
                                if (ws != null)
                                {
                                    errorHandlingService.Logger.Debug($"{LogPrefix} Reconnected after {reconnectAttempts} attempt(s)");
                                    break;
                                }

                                // After 10 failed attempts, e.g. about 5 minutes at 30 s each,
                                // retries pause for 30 minutes and the count starts again.
                                if (++reconnectAttempts > MaxReconnectAttempts)
                                {
                                    blockedTill = DateTime.UtcNow + BlockPeriod;
                                    reconnectAttempts = 0;
                                    errorHandlingService.Logger.Debug($"{LogPrefix} Max {MaxReconnectAttempts} attempts reached; cooldown until {blockedTill:o}");
                                }
                            }
                        }
                    }
                }
                catch (InvalidSessionException)
                {
                    // session became invalid while a reconnect loop was running, end quietly
                    // rather than letting the exception propagate into the task
                }
                finally
                {
                    // Lets a later close start a new loop.
                    Interlocked.Decrement(ref connectionTasks);
                }
            });
        }

        /// <summary>
        /// Handle notification
        /// </summary>
        private void OnNotification(object sender, MessageEventArgs e)
        {
            lock (syncObject)
            {
                // Messages that parse as NotificationMessage go to NewNotificationEx; anything
                // else is passed raw to OnNewNotificationHandler.
                if (NotificationMessage.TryDeserialize(e.Data, out var deserializedMessage))
                {
                    // supported message type, that includes channelid
                    if (deserializedMessage != null)
                    {
                        NewNotificationEx?.Invoke(this, new NewNotificationEventExArgs(e.Data, deserializedMessage));
                    }
                }
                else
                {
                    // original message format, which has just the changelist guid for a project repo 
                    OnNewNotificationHandler?.Invoke(this, new NewNotificationEventArgs { NotificationText = e.Data });
                }
            }
        }

        /// <summary>
        /// Debug only entry that notifes clients which called Subscribe
        /// </summary>
        public void MockChangeNotificationInternal(string argProjectGuid)
        {
            // Raises the plain handler with the guid as text, without any server round trip.
            OnNewNotificationHandler?.Invoke(this, new NewNotificationEventArgs { NotificationText = argProjectGuid });
        }

    }
}
