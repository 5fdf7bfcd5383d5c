/*
 * Runs a line-based named-pipe channel between an automated test host (server role) and the
 * application (client role), and it is active only when IsEnabled holds. OpenChannel starts one
 * background thread that either listens for a single client, re-listening after each session ends,
 * or makes a limited number of connect attempts. Callers never write to the pipe: SendMessage only
 * queues under a lock on msgQueue, and the thread writes that queue out while it waits for an
 * incoming line. Each received line raises OnRemoteMessage, and SHUTDOWN also raises OnShutdown
 * and stops the thread. CloseChannel sets timeToClose, which every loop polls through CanRun, then
 * joins the thread and disposes the pipe.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Server;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.AutoTest
{
    [Export(typeof(IAutoTestCommunicationService))]
    public class AutoTestCommunication: IAutoTestCommunicationService, IApplicationSpecific, IAutoTestClient, IDisposable
    {
        /// <summary>
        /// One queued outgoing message: an id and optional items, written later as one
        /// tab-separated line.
        /// </summary>
        private class MessageData
        {
            public string id;
            public IEnumerable<string> items = null;
        }

        /// <summary>
        /// Shared between callers and the reader thread; adds, writes and clears all lock on the
        /// list itself.
        /// </summary>
        private List<MessageData> msgQueue = new List<MessageData>();
        public event AutoTestCommonMessageEventHandler OnRemoteMessage;
        public event EventHandler OnShutdown;
        /// <summary>
        /// Manual reset, so once set it stays signalled for every CanRun poll until the thread
        /// resets it on start.
        /// </summary>
        private EventWaitHandle timeToClose = new EventWaitHandle(false, EventResetMode.ManualReset);
        /// <summary>
        /// Auto reset: SrvConnectionCallback sets it when a client connects, and one successful
        /// wait consumes it.
        /// </summary>
        private EventWaitHandle srvConnected = new EventWaitHandle(false, EventResetMode.AutoReset);
        /// <summary>
        /// True once the server pipe is listening or the client pipe is connected; canSend also
        /// needs the session streams, and Connected requires both.
        /// </summary>
        private bool isOpen = false;
        private bool canSend = false;
        private bool isServer = false;
        private string workspace;
        private string project;
        private string projectPath;

        /// <summary>
        /// Client-role instance created lazily by AsClient, at most one per instance.
        /// </summary>
        private AutoTestCommunication factoryClient = null;

        private Thread readThread = null;
        private PipeStream pipe = null;

        private const string MSG_SHUTDOWN = "SHUTDOWN";
        private const string ENV_VARIABLE_ENABLE_TEST_NAME = "MELNOTRO_AUTO_TEST";
        private const string ENV_VARIABLE_ENABLE_TEST_VALUE = "MCAD-194";
        private const string SRV_PIPE_NAME = "F8720E1A00F64B2192636DF7B6AD75AC";

        /// <summary>
        /// Runs when the async connection wait completes; AsyncState carries the instance passed to
        /// BeginWaitForConnection so this static method can signal it.
        /// </summary>
        private static void SrvConnectionCallback(IAsyncResult result)
        {
            if (result.AsyncState is AutoTestCommunication atc)
                atc.srvConnected.Set();
        }

        /// <summary>
        /// Does not touch the pipe; the reader thread writes queued messages in order. Calls made
        /// while the channel is not open are dropped without notice.
        /// </summary>
        private void DoSendMessage(string id, IEnumerable<string> items = null)
        {
            if (!IsOpen)
                return;

            var msg = new MessageData();
            msg.id = id;
            msg.items = items;
            lock (msgQueue)
            {
                msgQueue.Add(msg);
            }
        }

        /// <summary>
        /// Waits at most 1 ms, so it is a quick poll that returns false once a close has been
        /// requested.
        /// </summary>
        private bool CanRun()
        {
            return !timeToClose.WaitOne(1);
        }

        /// <summary>
        /// Open a named pipe communication channel.
        /// </summary>
        /// <param name="isServer">True for the server, false for the client.</param>
        private void OpenChannel(bool isServer)
        {
            this.isServer = isServer;
            // server must be ran asynchronously and prepare server pipe first to wait for someone to connect to it
            // on the other side client must be ran somewhere to create client connection to the named pipe
            readThread = new Thread(() =>
            {
                // The thread starts from a clean state, which lets a new channel run after an
                // earlier close.
                isOpen = false;
                canSend = false;
                timeToClose.Reset();
                do
                {
                    if (isServer)
                    {
                        // Allows one server instance, so only one client at a time; a fresh pipe
                        // is made for each session.
                        pipe = new NamedPipeServerStream(SRV_PIPE_NAME, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
                        srvConnected.Reset();
                        var acceptResult = (pipe as NamedPipeServerStream).BeginWaitForConnection(new AsyncCallback(AutoTestCommunication.SrvConnectionCallback), this);
                        isOpen = true;

                        while (CanRun())
                        {
                            // Polling every 100 ms lets a close request stop the wait for a
                            // client.
                            if (srvConnected.WaitOne(100))
                            {
                                // The connection signal can arrive after closing has begun, so the
                                // pipe and run state are checked again before
                                // EndWaitForConnection.
                                if (pipe == null || !CanRun())
                                    break;
                                (pipe as NamedPipeServerStream).EndWaitForConnection(acceptResult);
                                canSend = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // "." targets a pipe on the local machine.
                        pipe = new NamedPipeClientStream(".", SRV_PIPE_NAME, PipeDirection.InOut, PipeOptions.Asynchronous);
                        int attempts = 0;
                        // Each attempt waits up to 1000 ms and failures are swallowed; attempts
                        // reaches 16 after the sixteenth failure, so the client gives up after
                        // about 16 seconds.
                        while (CanRun())
                        {
                            try
                            {
                                (pipe as NamedPipeClientStream).Connect(1000);
                                isOpen = true;
                            }
                            catch { }
                            if (isOpen) break;
                            attempts++;
                            if (attempts > 15) break;
                        }
                    }

                    // The server goes on only after accepting a client, the client only once
                    // connected.
                    if ((isServer && canSend) || (!isServer && isOpen))
                    {
                        try
                        {
                            // Disposing these streams at the end of the session closes the pipe,
                            // so the server loop starts over with a new pipe.
                            using (var reader = new StreamReader(pipe))
                            using (var writer = new StreamWriter(pipe))
                            {
                                // AutoFlush sends each queued line to the peer at once.
                                writer.AutoFlush = true;
                                canSend = true;

                                while (CanRun())
                                {
                                    // One line is read asynchronously; while it is pending, the
                                    // queue is written out every 100 ms, so sends flow even when
                                    // the peer is silent.
                                    var rd_buf_t = reader.ReadLineAsync();
                                    while (!rd_buf_t.IsCompleted)
                                    {
                                        if (!CanRun())
                                            break;

                                        lock (msgQueue)
                                        {
                                            foreach (var msg in msgQueue)
                                            {
                                                // Example: id "A" with items ["1","2"] is written as
                                                // "A\t1\t2"; with no items it is "A\t".
                                                var s = msg.id + "\t" + (msg.items != null ? string.Join("\t", msg.items) : "");
                                                writer.WriteLine(s);
                                            }
                                            msgQueue.Clear();
                                        }
                                        rd_buf_t.Wait(100);
                                    }

                                    // A read still pending here means a close was requested, so
                                    // the session ends.
                                    if (!rd_buf_t.IsCompleted)
                                        break;

                                    // An empty line, or null at end of stream, raises no event;
                                    // the connection check below then ends a closed session.
                                    if (!string.IsNullOrEmpty(rd_buf_t.Result))
                                    {
                                        var args = GotMessage(rd_buf_t.Result);
                                        // GotMessage has already raised OnRemoteMessage, so
                                        // handlers see SHUTDOWN too, before OnShutdown.
                                        if (args.Id.Equals(MSG_SHUTDOWN))
                                        {
                                            OnShutdown?.Invoke(this, new EventArgs());
                                            // Setting the close signal also stops the server's
                                            // outer loop, so no new client is accepted.
                                            timeToClose.Set();
                                            break;
                                        }
                                    }

                                    if (!pipe.CanRead || !pipe.CanWrite || !pipe.IsConnected)
                                        break;
                                }
                            }
                        }
                        catch
                        {
                            // A broken pipe or other failure ends only this session; a server
                            // keeps listening while CanRun holds.
                            canSend = false;
                        }
                    }
                    canSend = false;
                } while (isServer && CanRun());
            });

            readThread.Start();
        }

        /// <summary>
        /// Virtual hook that raises OnRemoteMessage and returns the args so the thread can check
        /// the message id.
        /// </summary>
        protected virtual AutoTestCommonMessageEventArgs GotMessage(string message)
        {
            var args = new AutoTestCommonMessageEventArgs(message);
            OnRemoteMessage?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// Opens no channel; the constructor with a role flag starts one.
        /// </summary>
        public AutoTestCommunication()
        {}

        /// <summary>
        /// With flush, waits in 100 ms steps, at most 100 of them (about 10 s), for the thread to
        /// empty the queue while connected; messages still queued after that are discarded.
        /// </summary>
        public void CloseChannel(bool flush = false)
        {
            if (flush)
            {
                int attempts = 100;
                while (msgQueue.Count > 0 && CanRun() && canSend)
                {
                    readThread.Join(100);
                    attempts--;
                    if (attempts < 1)
                        break;
                }
            }

            lock (msgQueue)
            {
                msgQueue.Clear();
            }

            // Signalled before the join so every loop of the thread sees CanRun turn false.
            timeToClose.Set();
            if (readThread != null)
                readThread.Join(1000);
            readThread = null;
            isOpen = false;
            canSend = false;
            if (pipe != null) pipe.Dispose();
            pipe = null;
        }

        public void Dispose()
        {
            CloseChannel();
        }

        /// <summary>
        /// Opens the channel when automated testing is enabled. The server pipe is opened asynchronously
        /// and a connection is accepted when a client connects.
        /// </summary>
        /// <param name="isServer">True for the server, false for the client.</param>
        public AutoTestCommunication(bool isServer)
        {
            // When testing is disabled the instance stays closed, and sends are ignored.
            if (IsEnabled())
                OpenChannel(isServer);
        }

        /// <summary>
        /// Security netting. Maybe not always called depending on the setup of the application.
        /// </summary>
        ~AutoTestCommunication()
        {
            CloseChannel();
        }

        /// <summary>
        /// Sends a message to a client connected to this factory. This method is asynchronous
        /// i.e. it will return immediately without waiting for the message to be sent.
        /// </summary>
        /// <param name="id">A message to send of the format "command\targ1\targ2..."</param>
        /// <param name="items">Additional items of data, specific to the command</param>
        public void SendMessage(string id, IEnumerable<string> items = null)
        {
            DoSendMessage(id, items);
        }

        /// <summary>
        /// The created client connects only if IsEnabled holds at that point.
        /// </summary>
        public IAutoTestClient AsClient()
        {
            if (factoryClient == null)
                factoryClient = new AutoTestCommunication(false);
            return factoryClient;
        }

        /// <summary>
        /// The application type is ignored; support depends only on IsEnabled.
        /// </summary>
        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return IsEnabled();
        }

        /// <summary>
        /// Keys must match exactly, trailing colon included; any other key is ignored.
        /// </summary>
        public void SetParameter(string param, string value)
        {
            if (param == "PROJECT:")
                project = value;
            if (param == "WS:")
                workspace = value;
            if (param == "PROJPATH:")
                projectPath = value;
        }

        public string GetWorkspace()
        {
            return workspace;
        }

        public string GetProject()
        {
            return project;
        }

        public string DefaultProjectPath()
        {
            return projectPath;
        }

        public bool IsOpen
        {
            get
            {
                return isOpen;
            }
        }

        /// <summary>
        /// AutomationAPIInProgress enables it on its own; otherwise the environment variable must
        /// equal the fixed value exactly.
        /// </summary>
        public bool IsEnabled()
        {
            if (AutomationAPIInProgress)
                return true;

            var testEnabled = System.Environment.GetEnvironmentVariable(ENV_VARIABLE_ENABLE_TEST_NAME);
            return testEnabled != null && testEnabled.Equals(ENV_VARIABLE_ENABLE_TEST_VALUE);
        }

        public bool AutomationAPIInProgress { get; set; }

        public void Drop()
        {
            CloseChannel();
        }

        /// <summary>
        /// True only while the channel is open and a session's streams are ready for sending.
        /// </summary>
        public bool Connected()
        {
            return IsOpen && canSend;
        }
    }
}
