using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Threading.Tasks;

namespace Melnotro.AFSSDK.Internal.IDSNodeServiceReference
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "Melnotro.AFSSDK.Internal.IDSNodeServiceReference.IIDSNodeService")]
    public interface IIDSNodeService
    {
        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/AcquireSystemSession", ReplyAction = "http://tempuri.org/IIDSNodeService/AcquireSystemSessionResponse")]
        AcquireSystemSessionResponse AcquireSystemSession(AcquireSystemSessionRequest request);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/AcquireSystemSession", ReplyAction = "http://tempuri.org/IIDSNodeService/AcquireSystemSessionResponse")]
        Task<AcquireSystemSessionResponse> AcquireSystemSessionAsync(AcquireSystemSessionRequest request);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/GetAllUsers", ReplyAction = "http://tempuri.org/IIDSNodeService/GetAllUsersResponse")]
        IDSNodeUser[] GetAllUsers(string contextKey);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/GetAllUsers", ReplyAction = "http://tempuri.org/IIDSNodeService/GetAllUsersResponse")]
        Task<IDSNodeUser[]> GetAllUsersAsync(string contextKey);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/GetUser", ReplyAction = "http://tempuri.org/IIDSNodeService/GetUserResponse")]
        IDSNodeUser GetUser(string contextKey, string username);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/GetUser", ReplyAction = "http://tempuri.org/IIDSNodeService/GetUserResponse")]
        Task<IDSNodeUser> GetUserAsync(string contextKey, string username);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/CreateUser", ReplyAction = "http://tempuri.org/IIDSNodeService/CreateUserResponse")]
        void CreateUser(string contextKey, IDSNodeUser user);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/CreateUser", ReplyAction = "http://tempuri.org/IIDSNodeService/CreateUserResponse")]
        Task CreateUserAsync(string contextKey, IDSNodeUser user);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/UpdateUser", ReplyAction = "http://tempuri.org/IIDSNodeService/UpdateUserResponse")]
        void UpdateUser(string contextKey, IDSNodeUser user);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/UpdateUser", ReplyAction = "http://tempuri.org/IIDSNodeService/UpdateUserResponse")]
        Task UpdateUserAsync(string contextKey, IDSNodeUser user);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/UpdateUserFromCloud", ReplyAction = "http://tempuri.org/IIDSNodeService/UpdateUserFromCloudResponse")]
        void UpdateUserFromCloud(string contextKey, string globalUserId, IDSNodeUser user);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/UpdateUserFromCloud", ReplyAction = "http://tempuri.org/IIDSNodeService/UpdateUserFromCloudResponse")]
        Task UpdateUserFromCloudAsync(string contextKey, string globalUserId, IDSNodeUser user);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/DeleteUser", ReplyAction = "http://tempuri.org/IIDSNodeService/DeleteUserResponse")]
        void DeleteUser(string contextKey, string userName);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/DeleteUser", ReplyAction = "http://tempuri.org/IIDSNodeService/DeleteUserResponse")]
        Task DeleteUserAsync(string contextKey, string userName);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/DeleteUserById", ReplyAction = "http://tempuri.org/IIDSNodeService/DeleteUserByIdResponse")]
        void DeleteUserById(string contextKey, string userId);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/DeleteUserById", ReplyAction = "http://tempuri.org/IIDSNodeService/DeleteUserByIdResponse")]
        Task DeleteUserByIdAsync(string contextKey, string userId);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/GetAllGroups", ReplyAction = "http://tempuri.org/IIDSNodeService/GetAllGroupsResponse")]
        string[] GetAllGroups(string contextkey);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/GetAllGroups", ReplyAction = "http://tempuri.org/IIDSNodeService/GetAllGroupsResponse")]
        Task<string[]> GetAllGroupsAsync(string contextkey);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/GetGroup", ReplyAction = "http://tempuri.org/IIDSNodeService/GetGroupResponse")]
        string GetGroup(string contextKey, string group);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/GetGroup", ReplyAction = "http://tempuri.org/IIDSNodeService/GetGroupResponse")]
        Task<string> GetGroupAsync(string contextKey, string group);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/CreateGroup", ReplyAction = "http://tempuri.org/IIDSNodeService/CreateGroupResponse")]
        void CreateGroup(string contextKey, string group);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/CreateGroup", ReplyAction = "http://tempuri.org/IIDSNodeService/CreateGroupResponse")]
        Task CreateGroupAsync(string contextKey, string group);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/DeleteGroup", ReplyAction = "http://tempuri.org/IIDSNodeService/DeleteGroupResponse")]
        void DeleteGroup(string contextKey, string group);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/DeleteGroup", ReplyAction = "http://tempuri.org/IIDSNodeService/DeleteGroupResponse")]
        Task DeleteGroupAsync(string contextKey, string group);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/RenameGroup", ReplyAction = "http://tempuri.org/IIDSNodeService/RenameGroupResponse")]
        void RenameGroup(string contextKey, string oldGroupName, string newGroupName);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/RenameGroup", ReplyAction = "http://tempuri.org/IIDSNodeService/RenameGroupResponse")]
        Task RenameGroupAsync(string contextKey, string oldGroupName, string newGroupName);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/AddUserToGroup", ReplyAction = "http://tempuri.org/IIDSNodeService/AddUserToGroupResponse")]
        void AddUserToGroup(string contextKey, string user, string group);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/AddUserToGroup", ReplyAction = "http://tempuri.org/IIDSNodeService/AddUserToGroupResponse")]
        Task AddUserToGroupAsync(string contextKey, string user, string group);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/RemoveUserFromGroup", ReplyAction = "http://tempuri.org/IIDSNodeService/RemoveUserFromGroupResponse")]
        void RemoveUserFromGroup(string contextKey, string user, string group);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/RemoveUserFromGroup", ReplyAction = "http://tempuri.org/IIDSNodeService/RemoveUserFromGroupResponse")]
        Task RemoveUserFromGroupAsync(string contextKey, string user, string group);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/GetUsersOfGroup", ReplyAction = "http://tempuri.org/IIDSNodeService/GetUsersOfGroupResponse")]
        string[] GetUsersOfGroup(string contextKey, string group);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/GetUsersOfGroup", ReplyAction = "http://tempuri.org/IIDSNodeService/GetUsersOfGroupResponse")]
        Task<string[]> GetUsersOfGroupAsync(string contextKey, string group);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/GetGroupsOfUser", ReplyAction = "http://tempuri.org/IIDSNodeService/GetGroupsOfUserResponse")]
        string[] GetGroupsOfUser(string contextKey, string user);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/GetGroupsOfUser", ReplyAction = "http://tempuri.org/IIDSNodeService/GetGroupsOfUserResponse")]
        Task<string[]> GetGroupsOfUserAsync(string contextKey, string user);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/GetLatestActivity", ReplyAction = "http://tempuri.org/IIDSNodeService/GetLatestActivityResponse")]
        DateTime GetLatestActivity(string userGuid);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/GetLatestActivity", ReplyAction = "http://tempuri.org/IIDSNodeService/GetLatestActivityResponse")]
        Task<DateTime> GetLatestActivityAsync(string userGuid);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/FlushSessionCache", ReplyAction = "http://tempuri.org/IIDSNodeService/FlushSessionCacheResponse")]
        void FlushSessionCache(string contextKey, string[] userGuids);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/FlushSessionCache", ReplyAction = "http://tempuri.org/IIDSNodeService/FlushSessionCacheResponse")]
        Task FlushSessionCacheAsync(string contextKey, string[] userGuids);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/FlushLeasesCache", ReplyAction = "http://tempuri.org/IIDSNodeService/FlushLeasesCacheResponse")]
        void FlushLeasesCache(string key);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/FlushLeasesCache", ReplyAction = "http://tempuri.org/IIDSNodeService/FlushLeasesCacheResponse")]
        Task FlushLeasesCacheAsync(string key);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/FlushLeasesCacheByKeys", ReplyAction = "http://tempuri.org/IIDSNodeService/FlushLeasesCacheByKeysResponse")]
        void FlushLeasesCacheByKeys(string[] keys);

        [OperationContract(Action = "http://tempuri.org/IIDSNodeService/FlushLeasesCacheByKeys", ReplyAction = "http://tempuri.org/IIDSNodeService/FlushLeasesCacheByKeysResponse")]
        Task FlushLeasesCacheByKeysAsync(string[] keys);
    }
}
