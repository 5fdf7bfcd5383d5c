using System;
using System.Threading.Tasks;
using System.ServiceModel;

namespace Melnotro.AFSSDK.Internal.IDSNodeServiceReference
{
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class IDSNodeServiceClient : System.ServiceModel.ClientBase<IIDSNodeService>, IIDSNodeService
	{
		public IDSNodeServiceClient()
		{
		}

		public IDSNodeServiceClient(string endpointConfigurationName) :
				base(endpointConfigurationName)
		{
		}

		public IDSNodeServiceClient(string endpointConfigurationName, string remoteAddress) :
				base(endpointConfigurationName, remoteAddress)
		{
		}

		public IDSNodeServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
				base(endpointConfigurationName, remoteAddress)
		{
		}

		public IDSNodeServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
				base(binding, remoteAddress)
		{
		}


		public AcquireSystemSessionResponse AcquireSystemSession(AcquireSystemSessionRequest request)
		{
			return base.Channel.AcquireSystemSession(request);
		}

		public Task<AcquireSystemSessionResponse> AcquireSystemSessionAsync(AcquireSystemSessionRequest request)
		{
			return base.Channel.AcquireSystemSessionAsync(request);
		}


		public IDSNodeUser[] GetAllUsers(string contextKey)
		{
			return base.Channel.GetAllUsers(contextKey);
		}

		public Task<IDSNodeUser[]> GetAllUsersAsync(string contextKey)
		{
			return base.Channel.GetAllUsersAsync(contextKey);
		}


		public IDSNodeUser GetUser(string contextKey, string username)
		{
			return base.Channel.GetUser(contextKey, username);
		}

		public Task<IDSNodeUser> GetUserAsync(string contextKey, string username)
		{
			return base.Channel.GetUserAsync(contextKey, username);
		}


		public void CreateUser(string contextKey, IDSNodeUser user)
		{
			base.Channel.CreateUser(contextKey, user);
		}

		public Task CreateUserAsync(string contextKey, IDSNodeUser user)
		{
			return base.Channel.CreateUserAsync(contextKey, user);
		}


		public void UpdateUser(string contextKey, IDSNodeUser user)
		{
			base.Channel.UpdateUser(contextKey, user);
		}

		public Task UpdateUserAsync(string contextKey, IDSNodeUser user)
		{
			return base.Channel.UpdateUserAsync(contextKey, user);
		}


		public void UpdateUserFromCloud(string contextKey, string globalUserId, IDSNodeUser user)
		{
			base.Channel.UpdateUserFromCloud(contextKey, globalUserId, user);
		}

		public Task UpdateUserFromCloudAsync(string contextKey, string globalUserId, IDSNodeUser user)
		{
			return base.Channel.UpdateUserFromCloudAsync(contextKey, globalUserId, user);
		}


		public void DeleteUser(string contextKey, string userName)
		{
			base.Channel.DeleteUser(contextKey, userName);
		}

		public Task DeleteUserAsync(string contextKey, string userName)
		{
			return base.Channel.DeleteUserAsync(contextKey, userName);
		}


		public void DeleteUserById(string contextKey, string userId)
		{
			base.Channel.DeleteUserById(contextKey, userId);
		}

		public Task DeleteUserByIdAsync(string contextKey, string userId)
		{
			return base.Channel.DeleteUserByIdAsync(contextKey, userId);
		}


		public string[] GetAllGroups(string contextkey)
		{
			return base.Channel.GetAllGroups(contextkey);
		}

		public Task<string[]> GetAllGroupsAsync(string contextkey)
		{
			return base.Channel.GetAllGroupsAsync(contextkey);
		}

		public string GetGroup(string contextKey, string group)
		{
			return base.Channel.GetGroup(contextKey, group);
		}

		public Task<string> GetGroupAsync(string contextKey, string group)
		{
			return base.Channel.GetGroupAsync(contextKey, group);
		}

		public void CreateGroup(string contextKey, string group)
		{
			base.Channel.CreateGroup(contextKey, group);
		}

		public Task CreateGroupAsync(string contextKey, string group)
		{
			return base.Channel.CreateGroupAsync(contextKey, group);
		}

		public void DeleteGroup(string contextKey, string group)
		{
			base.Channel.DeleteGroup(contextKey, group);
		}

		public Task DeleteGroupAsync(string contextKey, string group)
		{
			return base.Channel.DeleteGroupAsync(contextKey, group);
		}

		public void RenameGroup(string contextKey, string oldGroupName, string newGroupName)
		{
			base.Channel.RenameGroup(contextKey, oldGroupName, newGroupName);
		}

		public Task RenameGroupAsync(string contextKey, string oldGroupName, string newGroupName)
		{
			return base.Channel.RenameGroupAsync(contextKey, oldGroupName, newGroupName);
		}

		public void AddUserToGroup(string contextKey, string user, string group)
		{
			base.Channel.AddUserToGroup(contextKey, user, group);
		}

		public Task AddUserToGroupAsync(string contextKey, string user, string group)
		{
			return base.Channel.AddUserToGroupAsync(contextKey, user, group);
		}

		public void RemoveUserFromGroup(string contextKey, string user, string group)
		{
			base.Channel.RemoveUserFromGroup(contextKey, user, group);
		}

		public Task RemoveUserFromGroupAsync(string contextKey, string user, string group)
		{
			return base.Channel.RemoveUserFromGroupAsync(contextKey, user, group);
		}

		public string[] GetUsersOfGroup(string contextKey, string group)
		{
			return base.Channel.GetUsersOfGroup(contextKey, group);
		}

		public Task<string[]> GetUsersOfGroupAsync(string contextKey, string group)
		{
			return base.Channel.GetUsersOfGroupAsync(contextKey, group);
		}

		public string[] GetGroupsOfUser(string contextKey, string user)
		{
			return base.Channel.GetGroupsOfUser(contextKey, user);
		}

		public Task<string[]> GetGroupsOfUserAsync(string contextKey, string user)
		{
			return base.Channel.GetGroupsOfUserAsync(contextKey, user);
		}

		public DateTime GetLatestActivity(string userGuid)
		{
			return base.Channel.GetLatestActivity(userGuid);
		}

		public Task<DateTime> GetLatestActivityAsync(string userGuid)
		{
			return base.Channel.GetLatestActivityAsync(userGuid);
		}

		public void FlushSessionCache(string contextKey, string[] userGuids)
		{
			base.Channel.FlushSessionCache(contextKey, userGuids);
		}

		public Task FlushSessionCacheAsync(string contextKey, string[] userGuids)
		{
			return base.Channel.FlushSessionCacheAsync(contextKey, userGuids);
		}

		public void FlushLeasesCache(string key)
		{
			base.Channel.FlushLeasesCache(key);
		}

		public Task FlushLeasesCacheAsync(string key)
		{
			return base.Channel.FlushLeasesCacheAsync(key);
		}

		public void FlushLeasesCacheByKeys(string[] keys)
		{
			base.Channel.FlushLeasesCacheByKeys(keys);
		}

		public Task FlushLeasesCacheByKeysAsync(string[] keys)
		{
			return base.Channel.FlushLeasesCacheByKeysAsync(keys);
		}
	}
}
