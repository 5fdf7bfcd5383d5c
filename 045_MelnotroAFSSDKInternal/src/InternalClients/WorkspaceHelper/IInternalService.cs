namespace Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper
{
    using System.Threading.Tasks;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.IInternalService")]
    public interface IInternalService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOperationsEndpoint/AllowedOperations", ReplyAction="http://tempuri.org/IOperationsEndpoint/AllowedOperationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.InsufficientPrivilegesFault), Action="http://tempuri.org/IOperationsEndpoint/AllowedOperationsInsufficientPrivilegesFaultFault" +
            "", Name="InsufficientPrivilegesFault")]
        Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.InternalOperation[] AllowedOperations(string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOperationsEndpoint/AllowedOperations", ReplyAction="http://tempuri.org/IOperationsEndpoint/AllowedOperationsResponse")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.InternalOperation[]> AllowedOperationsAsync(string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/QueryWorkspaces", ReplyAction="http://tempuri.org/IInternalService/QueryWorkspacesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.InsufficientPrivilegesFault), Action="http://tempuri.org/IInternalService/QueryWorkspacesInsufficientPrivilegesFaultFault" +
            "", Name="InsufficientPrivilegesFault")]
        Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.WorkspaceDetails[] QueryWorkspaces(string sessionId, string[] workspaceIds, string accountId, string searchQuery);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/QueryWorkspaces", ReplyAction="http://tempuri.org/IInternalService/QueryWorkspacesResponse")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.WorkspaceDetails[]> QueryWorkspacesAsync(string sessionId, string[] workspaceIds, string accountId, string searchQuery);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/CreateWorkspace", ReplyAction="http://tempuri.org/IInternalService/CreateWorkspaceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.InsufficientPrivilegesFault), Action="http://tempuri.org/IInternalService/CreateWorkspaceInsufficientPrivilegesFaultF" +
            "ault", Name="InsufficientPrivilegesFault")]
        Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.WorkspaceDetails CreateWorkspace(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.CreateWorkspaceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/CreateWorkspace", ReplyAction="http://tempuri.org/IInternalService/CreateWorkspaceResponse")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.WorkspaceDetails> CreateWorkspaceAsync(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.CreateWorkspaceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/GetWorkspaceStatus", ReplyAction="http://tempuri.org/IInternalService/GetWorkspaceStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.InsufficientPrivilegesFault), Action="http://tempuri.org/IInternalService/GetWorkspaceStatusInsufficientPrivilegesFaul" +
            "tFault", Name="InsufficientPrivilegesFault")]
        Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.SpaceSubscriptionStatusEnum GetWorkspaceStatus(string sessionId, string workspaceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/GetWorkspaceStatus", ReplyAction="http://tempuri.org/IInternalService/GetWorkspaceStatusResponse")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.SpaceSubscriptionStatusEnum> GetWorkspaceStatusAsync(string sessionId, string workspaceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/UpdateWorkspace", ReplyAction="http://tempuri.org/IInternalService/UpdateWorkspaceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.InsufficientPrivilegesFault), Action="http://tempuri.org/IInternalService/UpdateWorkspaceInsufficientPrivilegesFaultFa" +
            "ult", Name="InsufficientPrivilegesFault")]
        void UpdateWorkspace(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.UpdateWorkspaceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/UpdateWorkspace", ReplyAction="http://tempuri.org/IInternalService/UpdateWorkspaceResponse")]
        System.Threading.Tasks.Task UpdateWorkspaceAsync(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.UpdateWorkspaceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/ResetWIPCache", ReplyAction="http://tempuri.org/IInternalService/ResetWIPCacheResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.InsufficientPrivilegesFault), Action="http://tempuri.org/IInternalService/ResetWIPCacheInsufficientPrivilegesFaultFaul" +
            "t", Name="InsufficientPrivilegesFault")]
        void ResetWIPCache(string sessionId, string workspaceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/ResetWIPCache", ReplyAction="http://tempuri.org/IInternalService/ResetWIPCacheResponse")]
        System.Threading.Tasks.Task ResetWIPCacheAsync(string sessionId, string workspaceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/ResetLicenseCache", ReplyAction="http://tempuri.org/IInternalService/ResetLicenseCacheResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.InsufficientPrivilegesFault), Action="http://tempuri.org/IInternalService/ResetLicenseCacheInsufficientPrivilegesFaul" +
            "tFault", Name="InsufficientPrivilegesFault")]
        void ResetLicenseCache(string sessionId, string workspaceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/ResetLicenseCache", ReplyAction="http://tempuri.org/IInternalService/ResetLicenseCacheResponse")]
        System.Threading.Tasks.Task ResetLicenseCacheAsync(string sessionId, string workspaceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/DeleteWorkspace", ReplyAction="http://tempuri.org/IInternalService/DeleteWorkspaceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.InsufficientPrivilegesFault), Action="http://tempuri.org/IInternalService/DeleteWorkspaceInsufficientPrivilegesFaultF" +
            "ault", Name="InsufficientPrivilegesFault")]
        void DeleteWorkspace(string sessionId, string workspaceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/DeleteWorkspace", ReplyAction="http://tempuri.org/IInternalService/DeleteWorkspaceResponse")]
        System.Threading.Tasks.Task DeleteWorkspaceAsync(string sessionId, string workspaceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/GetWorkspaceLocations", ReplyAction="http://tempuri.org/IInternalService/GetWorkspaceLocationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.InsufficientPrivilegesFault), Action="http://tempuri.org/IInternalService/GetWorkspaceLocationsInsufficientPrivileges" +
            "FaultFault", Name="InsufficientPrivilegesFault")]
        Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.WorkspaceLocation[] GetWorkspaceLocations(string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/GetWorkspaceLocations", ReplyAction="http://tempuri.org/IInternalService/GetWorkspaceLocationsResponse")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.WorkspaceLocation[]> GetWorkspaceLocationsAsync(string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/UpdateWorkspaceTeam", ReplyAction="http://tempuri.org/IInternalService/UpdateWorkspaceTeamResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.InsufficientPrivilegesFault), Action="http://tempuri.org/IInternalService/UpdateWorkspaceTeamInsufficientPrivilege" +
            "sFaultFault", Name="InsufficientPrivilegesFault")]
        void UpdateWorkspaceTeam(string sessionId, string workspaceId, string[] usersToAdd, string[] usersToRemove);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/UpdateWorkspaceTeam", ReplyAction="http://tempuri.org/IInternalService/UpdateWorkspaceTeamResponse")]
        System.Threading.Tasks.Task UpdateWorkspaceTeamAsync(string sessionId, string workspaceId, string[] usersToAdd, string[] usersToRemove);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/GetWorkspaceMetadata", ReplyAction="http://tempuri.org/IInternalService/GetWorkspaceMetadataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.InsufficientPrivilegesFault), Action="http://tempuri.org/IInternalService/GetWorkspaceMetadataInsufficientPrivilegesFa" +
            "ultFault", Name="InsufficientPrivilegesFault")]
        System.Collections.Generic.Dictionary<string, string> GetWorkspaceMetadata(string sessionId, string workspaceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/GetWorkspaceMetadata", ReplyAction="http://tempuri.org/IInternalService/GetWorkspaceMetadataResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> GetWorkspaceMetadataAsync(string sessionId, string workspaceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/UpdateWorkspaceMetadata", ReplyAction="http://tempuri.org/IInternalService/UpdateWorkspaceMetadataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.InsufficientPrivilegesFault), Action="http://tempuri.org/IInternalService/UpdateWorkspaceMetadataInsufficientPrivilege" +
            "sFaultFault", Name="InsufficientPrivilegesFault")]
        void UpdateWorkspaceMetadata(string sessionId, string workspaceId, System.Collections.Generic.Dictionary<string, string> metadata);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/UpdateWorkspaceMetadata", ReplyAction="http://tempuri.org/IInternalService/UpdateWorkspaceMetadataResponse")]
        System.Threading.Tasks.Task UpdateWorkspaceMetadataAsync(string sessionId, string workspaceId, System.Collections.Generic.Dictionary<string, string> metadata);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/GetWorkspaceTeam", ReplyAction="http://tempuri.org/IInternalService/GetWorkspaceTeamResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.InsufficientPrivilegesFault), Action="http://tempuri.org/IInternalService/GetWorkspaceTeamInsufficientPrivilegesFaul" +
            "tFault", Name="InsufficientPrivilegesFault")]
        Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.IDSUserInfo[] GetWorkspaceTeam(string sessionId, string workspaceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/GetWorkspaceTeam", ReplyAction="http://tempuri.org/IInternalService/GetWorkspaceTeamResponse")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.IDSUserInfo[]> GetWorkspaceTeamAsync(string sessionId, string workspaceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/SendEmailNotifications", ReplyAction="http://tempuri.org/IInternalService/SendEmailNotificationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.InsufficientPrivilegesFault), Action="http://tempuri.org/IInternalService/SendEmailNotificationsInsufficientP" +
            "rivilegesFaultFault", Name="InsufficientPrivilegesFault")]
        void SendEmailNotifications(string sessionId, string[] workspaceIds, int[] locations, bool sendToAllUsers, string subject, string body);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/SendEmailNotifications", ReplyAction="http://tempuri.org/IInternalService/SendEmailNotificationsResponse")]
        System.Threading.Tasks.Task SendEmailNotificationsAsync(string sessionId, string[] workspaceIds, int[] locations, bool sendToAllUsers, string subject, string body);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/ActivateAppLicense", ReplyAction="http://tempuri.org/IInternalService/ActivateAppLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.InsufficientPrivilegesFault), Action="http://tempuri.org/IInternalService/ActivateAppLicenseInsufficientPrivilegesFaul" +
            "tFault", Name="InsufficientPrivilegesFault")]
        void ActivateAppLicense(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.ActivateAppLicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInternalService/ActivateAppLicense", ReplyAction="http://tempuri.org/IInternalService/ActivateAppLicenseResponse")]
        System.Threading.Tasks.Task ActivateAppLicenseAsync(string sessionId, Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper.ActivateAppLicenseRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SpaceSubscriptionStatusEnum", Namespace="http://schemas.datacontract.org/2004/07/Alnevio.Web.WebService.Model")]
    public enum SpaceSubscriptionStatusEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InProcess = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Active = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Expired = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Canceled = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Deleted = 5,
    }
}
