/*
 * Exposes the remote actions as a gRPC service. Each override unpacks fields of the request
 * message, calls the shared RemoteActionsServer.RemoteActions object synchronously and wraps the
 * result in a response message. Methods with nothing to return answer with Empty, and Empty
 * requests carry no input. Since every result is wrapped with Task.FromResult, the work runs on
 * the thread that calls the handler and the returned task is already complete.
 */
using System.ComponentModel.Composition;
using System.Net.Sockets;
using System.Threading.Tasks;
using Melnotro.Designer.Mechatronic.Contracts;
using Grpc.Core;
using GrpcServer;
using static GrpcServer.RemoteActionsServiceProto;

namespace Melnotro.Mechatronic.Remoting
{
    /// <summary>
    /// This service implementation exports a set of RPC methods, which can be invoked by a remote client. Everything
    /// is strongly-typed. The remoting magic is handled by gRPC.
    /// </summary>
    public class RemoteActionsServiceImpl : RemoteActionsServiceProtoBase
    {
        public override Task<BoolResponse> IsActive(Empty request, ServerCallContext context)
        {
            var result = RemoteActionsServer.RemoteActions.IsActive();
            // BoolResponse carries the bool in its Result field, the same pattern used by Login,
            // InitialPull, CloseCurrent and ApplyChanges.
            return Task.FromResult(new BoolResponse { Result = result });
        }

        public override Task<BoolResponse> Login(LoginRequest request, ServerCallContext context)
        {
            // The strings come from the protobuf message fields, and the call context is unused,
            // so no per-call metadata or deadline affects the action.
            var result = RemoteActionsServer.RemoteActions.Login(request.ServerName, request.UserName,
                request.Password);
            return Task.FromResult(new BoolResponse { Result = result });
        }

        public override Task<BoolResponse> InitialPull(ServerProjectNameRequest request, ServerCallContext context)
        {
            var result = RemoteActionsServer.RemoteActions.InitialPull(request.ServerProjectName);
            return Task.FromResult(new BoolResponse { Result = result });
        }

        public override Task<StringListResponse> Pull(Empty request, ServerCallContext context)
        {
            var result = RemoteActionsServer.RemoteActions.Pull();
            // The collection initializer calls Values.Add with the whole list, which appends each
            // returned string to the repeated field in order.
            return Task.FromResult(new StringListResponse { Values = { result } });
        }

        public override Task<Empty> Push(CommentTextRequest request, ServerCallContext context)
        {
            RemoteActionsServer.RemoteActions.Push(request.CommentText);
            // The new Empty only signals completion, and any exception from Push leaves the method
            // before a task is returned.
            return Task.FromResult(new Empty());
        }

        public override Task<BoolResponse> CloseCurrent(Empty request, ServerCallContext context)
        {
            var result = RemoteActionsServer.RemoteActions.CloseCurrent();
            return Task.FromResult(new BoolResponse { Result = result });
        }

        public override Task<Empty> Logout(Empty request, ServerCallContext context)
        {
            RemoteActionsServer.RemoteActions.Logout();
            return Task.FromResult(new Empty());
        }

        public override Task<StringListResponse> GetLastErrors(Empty request, ServerCallContext context)
        {
            var result = RemoteActionsServer.RemoteActions.GetLastErrors();
            return Task.FromResult(new StringListResponse { Values = { result } });
        }

        public override Task<BoolResponse> ApplyChanges(Empty request, ServerCallContext context)
        {
            var result = RemoteActionsServer.RemoteActions.ApplyChanges();
            return Task.FromResult(new BoolResponse { Result = result });
        }

        public override Task<Empty> EnableCopper(Empty request, ServerCallContext context)
        {
            RemoteActionsServer.RemoteActions.EnableCopper();
            return Task.FromResult(new Empty());
        }

        public override Task<Empty> EnableVias(Empty request, ServerCallContext context)
        {
            RemoteActionsServer.RemoteActions.EnableVias();
            return Task.FromResult(new Empty());
        }
    }
}
