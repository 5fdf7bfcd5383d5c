namespace Melnotro.AFSSDK.Internal.InternalClients.IDS
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IDS_QueryUsers", Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class IDS_QueryUsers : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool DoneField;
        
        private string RecordLocatorField;
        
        private _IDS_UserList RecordsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Done
        {
            get
            {
                return this.DoneField;
            }
            set
            {
                this.DoneField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string RecordLocator
        {
            get
            {
                return this.RecordLocatorField;
            }
            set
            {
                this.RecordLocatorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public _IDS_UserList Records
        {
            get
            {
                return this.RecordsField;
            }
            set
            {
                this.RecordsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IDS_SynchronizeUserResult", Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class IDS_SynchronizeUserResult : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string UserGUIDField;
        
        private int ResultCodeField;
        
        private _StringList SpaceMembershipsField;
        
        private _StringList SpacesField;
        
        private string MelnotroLiveStatusField;
        
        private string MelnotroLiveNameField;
        
        private string PasswordField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string UserGUID
        {
            get
            {
                return this.UserGUIDField;
            }
            set
            {
                this.UserGUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int ResultCode
        {
            get
            {
                return this.ResultCodeField;
            }
            set
            {
                this.ResultCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public _StringList SpaceMemberships
        {
            get
            {
                return this.SpaceMembershipsField;
            }
            set
            {
                this.SpaceMembershipsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public _StringList Spaces
        {
            get
            {
                return this.SpacesField;
            }
            set
            {
                this.SpacesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string MelnotroLiveStatus
        {
            get
            {
                return this.MelnotroLiveStatusField;
            }
            set
            {
                this.MelnotroLiveStatusField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string MelnotroLiveName
        {
            get
            {
                return this.MelnotroLiveNameField;
            }
            set
            {
                this.MelnotroLiveNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string Password
        {
            get
            {
                return this.PasswordField;
            }
            set
            {
                this.PasswordField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class IDSInternalClient : System.ServiceModel.ClientBase<IIDSInternal>, IIDSInternal {
        public IDSInternalClient() {
        }
        
        public IDSInternalClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public IDSInternalClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IDSInternalClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IDSInternalClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public InternalOperation[] AllowedOperations(string sessionId) {
            return base.Channel.AllowedOperations(sessionId);
        }
        
        public System.Threading.Tasks.Task<InternalOperation[]> AllowedOperationsAsync(string sessionId) {
            return base.Channel.AllowedOperationsAsync(sessionId);
        }
        
        public string AddUser(string sessionId, IDS_User user, IDS_Email email) {
            return base.Channel.AddUser(sessionId, user, email);
        }
        
        public System.Threading.Tasks.Task<string> AddUserAsync(string sessionId, IDS_User user, IDS_Email email) {
            return base.Channel.AddUserAsync(sessionId, user, email);
        }
        
        public void AddUserSpaceMemberships(string sessionId, string userId, string[] spaceIds) {
            base.Channel.AddUserSpaceMemberships(sessionId, userId, spaceIds);
        }
        
        public System.Threading.Tasks.Task AddUserSpaceMembershipsAsync(string sessionId, string userId, string[] spaceIds) {
            return base.Channel.AddUserSpaceMembershipsAsync(sessionId, userId, spaceIds);
        }
        
        public void AddUsersToGroup(string sessionId, string groupId, string[] userIds) {
            base.Channel.AddUsersToGroup(sessionId, groupId, userIds);
        }
        
        public System.Threading.Tasks.Task AddUsersToGroupAsync(string sessionId, string groupId, string[] userIds) {
            return base.Channel.AddUsersToGroupAsync(sessionId, groupId, userIds);
        }
        
        public void AddUserToGroups(string sessionId, string userId, string[] groupIds) {
            base.Channel.AddUserToGroups(sessionId, userId, groupIds);
        }
        
        public System.Threading.Tasks.Task AddUserToGroupsAsync(string sessionId, string userId, string[] groupIds) {
            return base.Channel.AddUserToGroupsAsync(sessionId, userId, groupIds);
        }
        
        public string CreateGroup(string sessionId, string groupName, string accountId, bool global, string[] userIdsToAdd) {
            return base.Channel.CreateGroup(sessionId, groupName, accountId, global, userIdsToAdd);
        }
        
        public System.Threading.Tasks.Task<string> CreateGroupAsync(string sessionId, string groupName, string accountId, bool global, string[] userIdsToAdd) {
            return base.Channel.CreateGroupAsync(sessionId, groupName, accountId, global, userIdsToAdd);
        }
        
        public void DeactivateUser(string sessionId, string userId, IDS_Email email) {
            base.Channel.DeactivateUser(sessionId, userId, email);
        }
        
        public System.Threading.Tasks.Task DeactivateUserAsync(string sessionId, string userId, IDS_Email email) {
            return base.Channel.DeactivateUserAsync(sessionId, userId, email);
        }
        
        public void DetachUser(string sessionId, string userId, IDS_Email email) {
            base.Channel.DetachUser(sessionId, userId, email);
        }
        
        public System.Threading.Tasks.Task DetachUserAsync(string sessionId, string userId, IDS_Email email) {
            return base.Channel.DetachUserAsync(sessionId, userId, email);
        }
        
        public void ActivateUser(string sessionId, string userId, string forceUserName, string forcePassword, string spaceId, IDS_Email email) {
            base.Channel.ActivateUser(sessionId, userId, forceUserName, forcePassword, spaceId, email);
        }
        
        public System.Threading.Tasks.Task ActivateUserAsync(string sessionId, string userId, string forceUserName, string forcePassword, string spaceId, IDS_Email email) {
            return base.Channel.ActivateUserAsync(sessionId, userId, forceUserName, forcePassword, spaceId, email);
        }
        
        public void ResetUser(string sessionId, string userId, IDS_Email email) {
            base.Channel.ResetUser(sessionId, userId, email);
        }
        
        public System.Threading.Tasks.Task ResetUserAsync(string sessionId, string userId, IDS_Email email) {
            return base.Channel.ResetUserAsync(sessionId, userId, email);
        }
        
        public void DeleteGroup(string sessionId, string groupId) {
            base.Channel.DeleteGroup(sessionId, groupId);
        }
        
        public System.Threading.Tasks.Task DeleteGroupAsync(string sessionId, string groupId) {
            return base.Channel.DeleteGroupAsync(sessionId, groupId);
        }
        
        public void UpdateGroup(string sessionId, string groupId, string groupName, bool global) {
            base.Channel.UpdateGroup(sessionId, groupId, groupName, global);
        }
        
        public System.Threading.Tasks.Task UpdateGroupAsync(string sessionId, string groupId, string groupName, bool global) {
            return base.Channel.UpdateGroupAsync(sessionId, groupId, groupName, global);
        }
        
        public void DeleteUser(string sessionId, string userId, IDS_Email email) {
            base.Channel.DeleteUser(sessionId, userId, email);
        }
        
        public System.Threading.Tasks.Task DeleteUserAsync(string sessionId, string userId, IDS_Email email) {
            return base.Channel.DeleteUserAsync(sessionId, userId, email);
        }
        
        public void DeleteUserSpaceMemberships(string sessionId, string userId, string[] spaceIds) {
            base.Channel.DeleteUserSpaceMemberships(sessionId, userId, spaceIds);
        }
        
        public System.Threading.Tasks.Task DeleteUserSpaceMembershipsAsync(string sessionId, string userId, string[] spaceIds) {
            return base.Channel.DeleteUserSpaceMembershipsAsync(sessionId, userId, spaceIds);
        }
        
        public IDS_Spaces FindSpace(string sessionId, string query) {
            return base.Channel.FindSpace(sessionId, query);
        }
        
        public System.Threading.Tasks.Task<IDS_Spaces> FindSpaceAsync(string sessionId, string query) {
            return base.Channel.FindSpaceAsync(sessionId, query);
        }
        
        public IDS_QueryAccounts QueryAccountDetails(string sessionId, IDS_AccountFilter filter, int batchSize, int recordLocator) {
            return base.Channel.QueryAccountDetails(sessionId, filter, batchSize, recordLocator);
        }
        
        public System.Threading.Tasks.Task<IDS_QueryAccounts> QueryAccountDetailsAsync(string sessionId, IDS_AccountFilter filter, int batchSize, int recordLocator) {
            return base.Channel.QueryAccountDetailsAsync(sessionId, filter, batchSize, recordLocator);
        }
        
        public string CreateAccount(string sessionId, IDS_Account account) {
            return base.Channel.CreateAccount(sessionId, account);
        }
        
        public System.Threading.Tasks.Task<string> CreateAccountAsync(string sessionId, IDS_Account account) {
            return base.Channel.CreateAccountAsync(sessionId, account);
        }
        
        public void UpdateAccount(string sessionId, IDS_Account account) {
            base.Channel.UpdateAccount(sessionId, account);
        }
        
        public System.Threading.Tasks.Task UpdateAccountAsync(string sessionId, IDS_Account account) {
            return base.Channel.UpdateAccountAsync(sessionId, account);
        }
        
        public void DeleteAccount(string sessionId, string accountId) {
            base.Channel.DeleteAccount(sessionId, accountId);
        }
        
        public System.Threading.Tasks.Task DeleteAccountAsync(string sessionId, string accountId) {
            return base.Channel.DeleteAccountAsync(sessionId, accountId);
        }
        
        public void UpdateAccountParameter(string sessionId, string accountId, string name, string value) {
            base.Channel.UpdateAccountParameter(sessionId, accountId, name, value);
        }
        
        public System.Threading.Tasks.Task UpdateAccountParameterAsync(string sessionId, string accountId, string name, string value) {
            return base.Channel.UpdateAccountParameterAsync(sessionId, accountId, name, value);
        }
        
        public IDS_QueryGroups QueryGroupDetails(string sessionId, string groupName, string[] groupIds, string accountId, int batchSize, int recordLocator) {
            return base.Channel.QueryGroupDetails(sessionId, groupName, groupIds, accountId, batchSize, recordLocator);
        }
        
        public System.Threading.Tasks.Task<IDS_QueryGroups> QueryGroupDetailsAsync(string sessionId, string groupName, string[] groupIds, string accountId, int batchSize, int recordLocator) {
            return base.Channel.QueryGroupDetailsAsync(sessionId, groupName, groupIds, accountId, batchSize, recordLocator);
        }
        
        public IDS_QueryGroupMemberships QueryGroupMembershipDetails(string sessionId, IDS_GroupMembershipFilter filter, string recordLocator) {
            return base.Channel.QueryGroupMembershipDetails(sessionId, filter, recordLocator);
        }
        
        public System.Threading.Tasks.Task<IDS_QueryGroupMemberships> QueryGroupMembershipDetailsAsync(string sessionId, IDS_GroupMembershipFilter filter, string recordLocator) {
            return base.Channel.QueryGroupMembershipDetailsAsync(sessionId, filter, recordLocator);
        }
        
        public IDS_QueryUsers QueryUsersDetails(string sessionId, IDS_UserFilter filter, QueryUsersSortBy sortField, bool sortDesc, int batchSize, int recordLocator) {
            return base.Channel.QueryUsersDetails(sessionId, filter, sortField, sortDesc, batchSize, recordLocator);
        }
        
        public System.Threading.Tasks.Task<IDS_QueryUsers> QueryUsersDetailsAsync(string sessionId, IDS_UserFilter filter, QueryUsersSortBy sortField, bool sortDesc, int batchSize, int recordLocator) {
            return base.Channel.QueryUsersDetailsAsync(sessionId, filter, sortField, sortDesc, batchSize, recordLocator);
        }
        
        public void RemoveUserFromGroups(string sessionId, string userId, string[] groupIds) {
            base.Channel.RemoveUserFromGroups(sessionId, userId, groupIds);
        }
        
        public System.Threading.Tasks.Task RemoveUserFromGroupsAsync(string sessionId, string userId, string[] groupIds) {
            return base.Channel.RemoveUserFromGroupsAsync(sessionId, userId, groupIds);
        }
        
        public void RemoveUsersFromGroup(string sessionId, string groupId, string[] userIds) {
            base.Channel.RemoveUsersFromGroup(sessionId, groupId, userIds);
        }
        
        public System.Threading.Tasks.Task RemoveUsersFromGroupAsync(string sessionId, string groupId, string[] userIds) {
            return base.Channel.RemoveUsersFromGroupAsync(sessionId, groupId, userIds);
        }
        
        public void UpdateUser(string sessionId, IDS_User user) {
            base.Channel.UpdateUser(sessionId, user);
        }
        
        public System.Threading.Tasks.Task UpdateUserAsync(string sessionId, IDS_User user) {
            return base.Channel.UpdateUserAsync(sessionId, user);
        }
        
        public void UpdateUserFromSalesForce(string sessionId, IDS_User user) {
            base.Channel.UpdateUserFromSalesForce(sessionId, user);
        }
        
        public System.Threading.Tasks.Task UpdateUserFromSalesForceAsync(string sessionId, IDS_User user) {
            return base.Channel.UpdateUserFromSalesForceAsync(sessionId, user);
        }
        
        public void MoveUserToAccount(string sessionId, string userId, string newAccountId) {
            base.Channel.MoveUserToAccount(sessionId, userId, newAccountId);
        }
        
        public System.Threading.Tasks.Task MoveUserToAccountAsync(string sessionId, string userId, string newAccountId) {
            return base.Channel.MoveUserToAccountAsync(sessionId, userId, newAccountId);
        }
        
        public IDS_SynchronizeUserResult SynchronizeUser(string sessionId, IDS_User user) {
            return base.Channel.SynchronizeUser(sessionId, user);
        }
        
        public System.Threading.Tasks.Task<IDS_SynchronizeUserResult> SynchronizeUserAsync(string sessionId, IDS_User user) {
            return base.Channel.SynchronizeUserAsync(sessionId, user);
        }
    }
}
