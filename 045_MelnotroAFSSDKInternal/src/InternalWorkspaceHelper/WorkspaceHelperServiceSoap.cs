namespace Melnotro.AFSSDK.Internal.InternalWorkspaceHelper
{
    using System.Xml.Serialization;
    using System;
    using System.Threading.Tasks;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.WorkspaceHelperServiceSoap")]
    public interface WorkspaceHelperServiceSoap
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddUserToSubscription", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.AddUserToSubscriptionResponse> AddUserToSubscriptionAsync(Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.AddUserToSubscriptionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RemoveUserFromSubscription", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.RemoveUserFromSubscriptionResponse> RemoveUserFromSubscriptionAsync(Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.RemoveUserFromSubscriptionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTotalUserCount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.GetTotalUserCountResponse> GetTotalUserCountAsync(Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.GetTotalUserCountRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAssignedUserCount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.GetAssignedUserCountResponse> GetAssignedUserCountAsync(Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.GetAssignedUserCountRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddUserToSubscriptionWithSessionID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.AddUserToSubscriptionWithSessionIDResponse> AddUserToSubscriptionWithSessionIDAsync(Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.AddUserToSubscriptionWithSessionIDRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSpaceInformationDetailByNodeID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.GetSpaceInformationDetailByNodeIDResponse> GetSpaceInformationDetailByNodeIDAsync(Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.GetSpaceInformationDetailByNodeIDRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateSpaceInformation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.UpdateSpaceInformationResponse> UpdateSpaceInformationAsync(Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.UpdateSpaceInformationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/MapUserToWorkspace", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.MapUserToWorkspaceResponse> MapUserToWorkspaceAsync(Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.MapUserToWorkspaceRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateWorkspaceName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.UpdateWorkspaceNameResponse> UpdateWorkspaceNameAsync(Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.UpdateWorkspaceNameRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkspaceUsers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.GetWorkspaceUsersResponse> GetWorkspaceUsersAsync(Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.GetWorkspaceUsersRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkspaceByGUID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.GetWorkspaceByGUIDResponse> GetWorkspaceByGUIDAsync(Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.GetWorkspaceByGUIDRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangeWorkspaceType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.ChangeWorkspaceTypeResponse> ChangeWorkspaceTypeAsync(Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.ChangeWorkspaceTypeRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddCompanySpaceDomainsForAllTenantsInRegion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.AddCompanySpaceDomainsForAllTenantsInRegionResponse> AddCompanySpaceDomainsForAllTenantsInRegionAsync(Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.AddCompanySpaceDomainsForAllTenantsInRegionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RegenerateNodesSubdomains", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.RegenerateNodesSubdomainsResponse> RegenerateNodesSubdomainsAsync(Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.RegenerateNodesSubdomainsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SyncUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.SyncUserResponse> SyncUserAsync(Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.SyncUserRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangeWorkspaceOwner", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.ChangeWorkspaceOwnerResponse> ChangeWorkspaceOwnerAsync(Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.ChangeWorkspaceOwnerRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RemoveAllUsersFromSubscription", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.RemoveAllUsersFromSubscriptionResponse> RemoveAllUsersFromSubscriptionAsync(Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.RemoveAllUsersFromSubscriptionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/InitializeWorkspace", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.InitializeWorkspaceResponse> InitializeWorkspaceAsync(Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.InitializeWorkspaceRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CleanupWorkspace", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.CleanupWorkspaceResponse> CleanupWorkspaceAsync(Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.CleanupWorkspaceRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckWorkspaceFeature", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.CheckWorkspaceFeatureResponse> CheckWorkspaceFeatureAsync(Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.CheckWorkspaceFeatureRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IsWorkspaceMember", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.IsWorkspaceMemberResponse> IsWorkspaceMemberAsync(Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.IsWorkspaceMemberRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkspaceAdminIds", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.GetWorkspaceAdminIdsResponse> GetWorkspaceAdminIdsAsync(Melnotro.AFSSDK.Internal.InternalWorkspaceHelper.GetWorkspaceAdminIdsRequest request);
    }
}
