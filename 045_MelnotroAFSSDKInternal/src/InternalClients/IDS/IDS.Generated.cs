namespace Melnotro.AFSSDK.Internal.InternalClients.IDS {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryUsersSortBy", Namespace="http://tempuri.org/")]
    public enum QueryUsersSortBy : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Default = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FullName = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Melnotro.AFSSDK.Internal.InternalClients.IDS.IIDSInternal")]
    public interface IIDSInternal {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOperationsEndpoint/AllowedOperations", ReplyAction="http://tempuri.org/IOperationsEndpoint/AllowedOperationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IOperationsEndpoint/AllowedOperationsInsufficientPrivilegesFaultFault" +
            "", Name="InsufficientPrivilegesFault")]
        Melnotro.AFSSDK.Internal.InternalClients.IDS.InternalOperation[] AllowedOperations(string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOperationsEndpoint/AllowedOperations", ReplyAction="http://tempuri.org/IOperationsEndpoint/AllowedOperationsResponse")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalClients.IDS.InternalOperation[]> AllowedOperationsAsync(string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/AddUser", ReplyAction="http://tempuri.org/IIDSInternal/AddUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/AddUserInsufficientPrivilegesFaultFault", Name="InsufficientPrivilegesFault")]
        string AddUser(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_User user, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_Email email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/AddUser", ReplyAction="http://tempuri.org/IIDSInternal/AddUserResponse")]
        System.Threading.Tasks.Task<string> AddUserAsync(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_User user, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_Email email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/AddUserSpaceMemberships", ReplyAction="http://tempuri.org/IIDSInternal/AddUserSpaceMembershipsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/AddUserSpaceMembershipsInsufficientPrivilegesFaultFault" +
            "", Name="InsufficientPrivilegesFault")]
        void AddUserSpaceMemberships(string sessionId, string userId, string[] spaceIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/AddUserSpaceMemberships", ReplyAction="http://tempuri.org/IIDSInternal/AddUserSpaceMembershipsResponse")]
        System.Threading.Tasks.Task AddUserSpaceMembershipsAsync(string sessionId, string userId, string[] spaceIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/AddUsersToGroup", ReplyAction="http://tempuri.org/IIDSInternal/AddUsersToGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/AddUsersToGroupInsufficientPrivilegesFaultFault" +
            "", Name="InsufficientPrivilegesFault")]
        void AddUsersToGroup(string sessionId, string groupId, string[] userIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/AddUsersToGroup", ReplyAction="http://tempuri.org/IIDSInternal/AddUsersToGroupResponse")]
        System.Threading.Tasks.Task AddUsersToGroupAsync(string sessionId, string groupId, string[] userIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/AddUserToGroups", ReplyAction="http://tempuri.org/IIDSInternal/AddUserToGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/AddUserToGroupsInsufficientPrivilegesFaultFault" +
            "", Name="InsufficientPrivilegesFault")]
        void AddUserToGroups(string sessionId, string userId, string[] groupIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/AddUserToGroups", ReplyAction="http://tempuri.org/IIDSInternal/AddUserToGroupsResponse")]
        System.Threading.Tasks.Task AddUserToGroupsAsync(string sessionId, string userId, string[] groupIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/CreateGroup", ReplyAction="http://tempuri.org/IIDSInternal/CreateGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/CreateGroupInsufficientPrivilegesFaultFault", Name="InsufficientPrivilegesFault")]
        string CreateGroup(string sessionId, string groupName, string accountId, bool global, string[] userIdsToAdd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/CreateGroup", ReplyAction="http://tempuri.org/IIDSInternal/CreateGroupResponse")]
        System.Threading.Tasks.Task<string> CreateGroupAsync(string sessionId, string groupName, string accountId, bool global, string[] userIdsToAdd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/DeactivateUser", ReplyAction="http://tempuri.org/IIDSInternal/DeactivateUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/DeactivateUserInsufficientPrivilegesFaultFault", Name="InsufficientPrivilegesFault")]
        void DeactivateUser(string sessionId, string userId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_Email email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/DeactivateUser", ReplyAction="http://tempuri.org/IIDSInternal/DeactivateUserResponse")]
        System.Threading.Tasks.Task DeactivateUserAsync(string sessionId, string userId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_Email email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/DetachUser", ReplyAction="http://tempuri.org/IIDSInternal/DetachUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/DetachUserInsufficientPrivilegesFaultFault", Name="InsufficientPrivilegesFault")]
        void DetachUser(string sessionId, string userId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_Email email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/DetachUser", ReplyAction="http://tempuri.org/IIDSInternal/DetachUserResponse")]
        System.Threading.Tasks.Task DetachUserAsync(string sessionId, string userId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_Email email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/ActivateUser", ReplyAction="http://tempuri.org/IIDSInternal/ActivateUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/ActivateUserInsufficientPrivilegesFaultFault", Name="InsufficientPrivilegesFault")]
        void ActivateUser(string sessionId, string userId, string forceUserName, string forcePassword, string spaceId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_Email email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/ActivateUser", ReplyAction="http://tempuri.org/IIDSInternal/ActivateUserResponse")]
        System.Threading.Tasks.Task ActivateUserAsync(string sessionId, string userId, string forceUserName, string forcePassword, string spaceId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_Email email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/ResetUser", ReplyAction="http://tempuri.org/IIDSInternal/ResetUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/ResetUserInsufficientPrivilegesFaultFault", Name="InsufficientPrivilegesFault")]
        void ResetUser(string sessionId, string userId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_Email email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/ResetUser", ReplyAction="http://tempuri.org/IIDSInternal/ResetUserResponse")]
        System.Threading.Tasks.Task ResetUserAsync(string sessionId, string userId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_Email email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/DeleteGroup", ReplyAction="http://tempuri.org/IIDSInternal/DeleteGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/DeleteGroupInsufficientPrivilegesFaultFault", Name="InsufficientPrivilegesFault")]
        void DeleteGroup(string sessionId, string groupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/DeleteGroup", ReplyAction="http://tempuri.org/IIDSInternal/DeleteGroupResponse")]
        System.Threading.Tasks.Task DeleteGroupAsync(string sessionId, string groupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/UpdateGroup", ReplyAction="http://tempuri.org/IIDSInternal/UpdateGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/UpdateGroupInsufficientPrivilegesFaultFault", Name="InsufficientPrivilegesFault")]
        void UpdateGroup(string sessionId, string groupId, string groupName, bool global);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/UpdateGroup", ReplyAction="http://tempuri.org/IIDSInternal/UpdateGroupResponse")]
        System.Threading.Tasks.Task UpdateGroupAsync(string sessionId, string groupId, string groupName, bool global);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/DeleteUser", ReplyAction="http://tempuri.org/IIDSInternal/DeleteUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/DeleteUserInsufficientPrivilegesFaultFault", Name="InsufficientPrivilegesFault")]
        void DeleteUser(string sessionId, string userId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_Email email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/DeleteUser", ReplyAction="http://tempuri.org/IIDSInternal/DeleteUserResponse")]
        System.Threading.Tasks.Task DeleteUserAsync(string sessionId, string userId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_Email email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/DeleteUserSpaceMemberships", ReplyAction="http://tempuri.org/IIDSInternal/DeleteUserSpaceMembershipsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/DeleteUserSpaceMembershipsInsufficientPrivilegesFaultFault" +
            "", Name="InsufficientPrivilegesFault")]
        void DeleteUserSpaceMemberships(string sessionId, string userId, string[] spaceIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/DeleteUserSpaceMemberships", ReplyAction="http://tempuri.org/IIDSInternal/DeleteUserSpaceMembershipsResponse")]
        System.Threading.Tasks.Task DeleteUserSpaceMembershipsAsync(string sessionId, string userId, string[] spaceIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/FindSpace", ReplyAction="http://tempuri.org/IIDSInternal/FindSpaceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/FindSpaceInsufficientPrivilegesFaultFault", Name="InsufficientPrivilegesFault")]
        Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_Spaces FindSpace(string sessionId, string query);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/FindSpace", ReplyAction="http://tempuri.org/IIDSInternal/FindSpaceResponse")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_Spaces> FindSpaceAsync(string sessionId, string query);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/QueryAccountDetails", ReplyAction="http://tempuri.org/IIDSInternal/QueryAccountDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/QueryAccountDetailsInsufficientPrivilegesFaultFault" +
            "", Name="InsufficientPrivilegesFault")]
        Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_QueryAccounts QueryAccountDetails(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_AccountFilter filter, int batchSize, int recordLocator);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/QueryAccountDetails", ReplyAction="http://tempuri.org/IIDSInternal/QueryAccountDetailsResponse")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_QueryAccounts> QueryAccountDetailsAsync(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_AccountFilter filter, int batchSize, int recordLocator);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/CreateAccount", ReplyAction="http://tempuri.org/IIDSInternal/CreateAccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/CreateAccountInsufficientPrivilegesFaultFault" +
            "", Name="InsufficientPrivilegesFault")]
        string CreateAccount(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_Account account);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/CreateAccount", ReplyAction="http://tempuri.org/IIDSInternal/CreateAccountResponse")]
        System.Threading.Tasks.Task<string> CreateAccountAsync(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_Account account);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/UpdateAccount", ReplyAction="http://tempuri.org/IIDSInternal/UpdateAccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/UpdateAccountInsufficientPrivilegesFaultFault" +
            "", Name="InsufficientPrivilegesFault")]
        void UpdateAccount(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_Account account);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/UpdateAccount", ReplyAction="http://tempuri.org/IIDSInternal/UpdateAccountResponse")]
        System.Threading.Tasks.Task UpdateAccountAsync(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_Account account);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/DeleteAccount", ReplyAction="http://tempuri.org/IIDSInternal/DeleteAccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/DeleteAccountInsufficientPrivilegesFaultFault" +
            "", Name="InsufficientPrivilegesFault")]
        void DeleteAccount(string sessionId, string accountId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/DeleteAccount", ReplyAction="http://tempuri.org/IIDSInternal/DeleteAccountResponse")]
        System.Threading.Tasks.Task DeleteAccountAsync(string sessionId, string accountId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/UpdateAccountParameter", ReplyAction="http://tempuri.org/IIDSInternal/UpdateAccountParameterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/UpdateAccountParameterInsufficientPrivilegesFaultFault" +
            "", Name="InsufficientPrivilegesFault")]
        void UpdateAccountParameter(string sessionId, string accountId, string name, string value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/UpdateAccountParameter", ReplyAction="http://tempuri.org/IIDSInternal/UpdateAccountParameterResponse")]
        System.Threading.Tasks.Task UpdateAccountParameterAsync(string sessionId, string accountId, string name, string value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/QueryGroupDetails", ReplyAction="http://tempuri.org/IIDSInternal/QueryGroupDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/QueryGroupDetailsInsufficientPrivilegesFaultFault" +
            "", Name="InsufficientPrivilegesFault")]
        Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_QueryGroups QueryGroupDetails(string sessionId, string groupName, string[] groupIds, string accountId, int batchSize, int recordLocator);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/QueryGroupDetails", ReplyAction="http://tempuri.org/IIDSInternal/QueryGroupDetailsResponse")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_QueryGroups> QueryGroupDetailsAsync(string sessionId, string groupName, string[] groupIds, string accountId, int batchSize, int recordLocator);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/QueryGroupMembershipDetails", ReplyAction="http://tempuri.org/IIDSInternal/QueryGroupMembershipDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/QueryGroupMembershipDetailsInsufficientPrivilegesFaultFault" +
            "", Name="InsufficientPrivilegesFault")]
        Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_QueryGroupMemberships QueryGroupMembershipDetails(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_GroupMembershipFilter filter, string recordLocator);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/QueryGroupMembershipDetails", ReplyAction="http://tempuri.org/IIDSInternal/QueryGroupMembershipDetailsResponse")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_QueryGroupMemberships> QueryGroupMembershipDetailsAsync(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_GroupMembershipFilter filter, string recordLocator);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/QueryUsersDetails", ReplyAction="http://tempuri.org/IIDSInternal/QueryUsersDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/QueryUsersDetailsInsufficientPrivilegesFaultFault" +
            "", Name="InsufficientPrivilegesFault")]
        Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_QueryUsers QueryUsersDetails(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_UserFilter filter, Melnotro.AFSSDK.Internal.InternalClients.IDS.QueryUsersSortBy sortField, bool sortDesc, int batchSize, int recordLocator);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/QueryUsersDetails", ReplyAction="http://tempuri.org/IIDSInternal/QueryUsersDetailsResponse")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_QueryUsers> QueryUsersDetailsAsync(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_UserFilter filter, Melnotro.AFSSDK.Internal.InternalClients.IDS.QueryUsersSortBy sortField, bool sortDesc, int batchSize, int recordLocator);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/RemoveUserFromGroups", ReplyAction="http://tempuri.org/IIDSInternal/RemoveUserFromGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/RemoveUserFromGroupsInsufficientPrivilegesFaultFault" +
            "", Name="InsufficientPrivilegesFault")]
        void RemoveUserFromGroups(string sessionId, string userId, string[] groupIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/RemoveUserFromGroups", ReplyAction="http://tempuri.org/IIDSInternal/RemoveUserFromGroupsResponse")]
        System.Threading.Tasks.Task RemoveUserFromGroupsAsync(string sessionId, string userId, string[] groupIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/RemoveUsersFromGroup", ReplyAction="http://tempuri.org/IIDSInternal/RemoveUsersFromGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/RemoveUsersFromGroupInsufficientPrivilegesFaultFault" +
            "", Name="InsufficientPrivilegesFault")]
        void RemoveUsersFromGroup(string sessionId, string groupId, string[] userIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/RemoveUsersFromGroup", ReplyAction="http://tempuri.org/IIDSInternal/RemoveUsersFromGroupResponse")]
        System.Threading.Tasks.Task RemoveUsersFromGroupAsync(string sessionId, string groupId, string[] userIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/UpdateUser", ReplyAction="http://tempuri.org/IIDSInternal/UpdateUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/UpdateUserInsufficientPrivilegesFaultFault", Name="InsufficientPrivilegesFault")]
        void UpdateUser(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/UpdateUser", ReplyAction="http://tempuri.org/IIDSInternal/UpdateUserResponse")]
        System.Threading.Tasks.Task UpdateUserAsync(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/UpdateUserFromSalesForce", ReplyAction="http://tempuri.org/IIDSInternal/UpdateUserFromSalesForceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/UpdateUserFromSalesForceInsufficientPrivilegesFaultFault" +
            "", Name="InsufficientPrivilegesFault")]
        void UpdateUserFromSalesForce(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/UpdateUserFromSalesForce", ReplyAction="http://tempuri.org/IIDSInternal/UpdateUserFromSalesForceResponse")]
        System.Threading.Tasks.Task UpdateUserFromSalesForceAsync(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/MoveUserToAccount", ReplyAction="http://tempuri.org/IIDSInternal/MoveUserToAccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/MoveUserToAccountInsufficientPrivilegesFaultFault" +
            "", Name="InsufficientPrivilegesFault")]
        void MoveUserToAccount(string sessionId, string userId, string newAccountId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/MoveUserToAccount", ReplyAction="http://tempuri.org/IIDSInternal/MoveUserToAccountResponse")]
        System.Threading.Tasks.Task MoveUserToAccountAsync(string sessionId, string userId, string newAccountId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/SynchronizeUser", ReplyAction="http://tempuri.org/IIDSInternal/SynchronizeUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.IDS.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSInternal/SynchronizeUserInsufficientPrivilegesFaultFault" +
            "", Name="InsufficientPrivilegesFault")]
        Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_SynchronizeUserResult SynchronizeUser(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIDSInternal/SynchronizeUser", ReplyAction="http://tempuri.org/IIDSInternal/SynchronizeUserResponse")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_SynchronizeUserResult> SynchronizeUserAsync(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.IDS.IDS_User user);
    }
}
