/*
 * Hosts a gRPC server on the given address at port 4646 with insecure credentials. Its
 * RemoteActionsServiceImpl forwards each call to the static RemoteActions instance, and StopServer
 * waits for shutdown and does nothing if no server was started.
 */
namespace Melnotro.CollaborationPanel.Business.AutoTest
{
    using Melnotro.Mechatronic.Remoting;
    using Grpc.Core;
    using GrpcServer;

    public static class RemoteActionsServer
    {
        private static Server server;
        
        public static IRemoteActionsService RemoteActions { get; set; }

        public static void StartServer(IRemoteActionsService remoteActions, string addr)
        {
            // Assigned before Start so that the first incoming call finds a target.
            RemoteActions = remoteActions;
            server = new Server
            {
                Services = { RemoteActionsServiceProto.BindService(new RemoteActionsServiceImpl()) },
                Ports = { new ServerPort(addr, 4646, ServerCredentials.Insecure) }
            };

            server.Start();
        }

        public static void StopServer()
        {
            if (server == null)
            {
                return;
            }
            server.ShutdownAsync().Wait();
        }

    }
}
