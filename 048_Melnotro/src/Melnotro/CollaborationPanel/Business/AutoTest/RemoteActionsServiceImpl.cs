/*
 * Serves the generated gRPC RemoteActionsServiceProto contract by calling the matching method on
 * RemoteActionsServer.RemoteActions and wrapping its result in a protobuf reply: BoolResponse for
 * booleans, StringListResponse for string lists and Empty for void calls. Each handler runs the
 * target method synchronously on the gRPC call thread and returns an already completed task, so
 * the client's call finishes only after the action does. An exception thrown by the target leaves
 * the handler and reaches the client as an RPC error status rather than a reply.
 */
namespace Melnotro.CollaborationPanel.Business.AutoTest
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Grpc.Core;
    using GrpcServer;

    public class RemoteActionsServiceImpl : RemoteActionsServiceProto.RemoteActionsServiceProtoBase
    {
        public override Task<BoolResponse> IsActive(Empty request, ServerCallContext context)
        {
            var res = RemoteActionsServer.RemoteActions.IsActive();
            var resp = new BoolResponse { Result = res };
            return Task.FromResult(resp);
        }

        public override Task<BoolResponse> Login(LoginRequest request, ServerCallContext context)
        {
            // Named arguments tie each LoginRequest field to the parameter of the same meaning, so
            // the order of fields cannot swap user name and password.
            var res = RemoteActionsServer.RemoteActions.Login(serverName:request.ServerName, userName:request.UserName, password:request.Password);
            var resp = new BoolResponse { Result = res };
            return Task.FromResult(resp);
        }

        public override Task<BoolResponse> InitialPull(ServerProjectNameRequest request, ServerCallContext context)
        {
            var res = RemoteActionsServer.RemoteActions.InitialPull(request.ServerProjectName);
            var resp = new BoolResponse { Result = res };
            return Task.FromResult(resp);
        }

        public override Task<StringListResponse> Pull(Empty request, ServerCallContext context)
        {
            var res = RemoteActionsServer.RemoteActions.Pull();
            var resp = new StringListResponse();
            // Values is a protobuf repeated field and is filled with AddRange; a null list or a
            // null element would throw ArgumentNullException.
            resp.Values.AddRange(res);
            return Task.FromResult(resp);
        }

        public override Task<Empty> Push(CommentTextRequest request, ServerCallContext context)
        {
            // The Empty reply is created only after Push returns, so a client awaiting it knows
            // the push has finished.
            RemoteActionsServer.RemoteActions.Push(request.CommentText);
            var resp = new Empty();
            return Task.FromResult(resp);
        }
    
        public override Task<BoolResponse> CloseCurrent(Empty request, ServerCallContext context)
        {
            var res = RemoteActionsServer.RemoteActions.CloseCurrent();
            var resp = new BoolResponse { Result = res };
            return Task.FromResult(resp);
        }

        public override Task<Empty> Logout(Empty request, ServerCallContext context)
        {
            // Void target methods map to an Empty reply. The ServerCallContext is never consulted,
            // so client deadlines and cancellation do not interrupt a running action.
            RemoteActionsServer.RemoteActions.Logout();
            var resp = new Empty();
            return Task.FromResult(resp);
        }

        public override Task<StringListResponse> GetLastErrors(Empty request, ServerCallContext context)
        {
            var res = RemoteActionsServer.RemoteActions.GetLastErrors();
            var resp = new StringListResponse();
            resp.Values.AddRange(res);
            return Task.FromResult(resp);
        }

        public override Task<BoolResponse> ApplyChanges(Empty request, ServerCallContext context)
        {
            var res = RemoteActionsServer.RemoteActions.ApplyChanges();
            var resp = new BoolResponse { Result = res };
            return Task.FromResult(resp);
        }

        public override Task<Empty> EnableCopper(Empty request, ServerCallContext context)
        {
            RemoteActionsServer.RemoteActions.EnableCopper();
            var resp = new Empty();
            return Task.FromResult(resp);
        }

        public override Task<Empty> EnableVias(Empty request, ServerCallContext context)
        {
            RemoteActionsServer.RemoteActions.EnableVias();
            var resp = new Empty();
            return Task.FromResult(resp);
        }
    }
}
