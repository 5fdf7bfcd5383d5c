/*
 * Hosts a gRPC server for remote actions. StartServer stores the given service in a static
 * property, binds the generated service to port 4545 without credentials, and starts it.
 * StopServer shuts it down.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Grpc.Core;
using GrpcServer;
using static GrpcServer.RemoteActionsServiceProto;

namespace Melnotro.Mechatronic.Remoting
{
    /// <summary>
    /// Provides services which can be remotely invoked over the network via gRPC.
    /// </summary>
    public static class RemoteActionsServer
    {
        /// <summary>
        /// Null until StartServer runs, so StopServer does nothing before then.
        /// </summary>
        private static Server server;
        public static IRemoteActionsService RemoteActions { get; set; }

        private static Uri[] GetServerAdresses(string addrTemplate) =>
            Dns.GetHostEntry(Dns.GetHostName()).AddressList
                .Where(a => a.AddressFamily == AddressFamily.InterNetwork)
                .Select(a => new Uri(string.Format(addrTemplate, a)))
                .ToArray();

        public static void StartServer(IRemoteActionsService remoteActions, string addr)
        {
            // Stored before the server starts, so it is set by the time any call can arrive.
            RemoteActions = remoteActions;

            // Build gRPC server
            var grpcServer = new Server();
            grpcServer.Services.Add(GrpcServer.RemoteActionsServiceProto.BindService(new RemoteActionsServiceImpl()));
            // The port is fixed at 4545, so addr supplies only the host part.
            grpcServer.Ports.Add(new ServerPort(addr, 4545, ServerCredentials.Insecure));
            server = grpcServer;

            // Start the server
            server.Start();
        }

        public static void StopServer()
        {
            // Wait blocks the caller until shutdown has finished.
            server?.ShutdownAsync().Wait();
        }
    }
}
