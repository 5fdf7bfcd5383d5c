namespace Melnotro.AFSSDK.Internal.InternalWorkspaceHelper
{
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="UpdateSpaceInformation", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateSpaceInformationRequest
    {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string nodeid;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public SpaceInfoItem[] data;
        
        public UpdateSpaceInformationRequest()
        {
        }
        
        public UpdateSpaceInformationRequest(UserCredentials UserCredentials, string nodeid, SpaceInfoItem[] data)
        {
            this.UserCredentials = UserCredentials;
            this.nodeid = nodeid;
            this.data = data;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="UpdateSpaceInformationResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateSpaceInformationResponse
    {
        
        public UpdateSpaceInformationResponse()
        {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="MapUserToWorkspace", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class MapUserToWorkspaceRequest
    {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string nodeid;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string email;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string firstname;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string lastname;
        
        public MapUserToWorkspaceRequest()
        {
        }
        
        public MapUserToWorkspaceRequest(UserCredentials UserCredentials, string nodeid, string email, string firstname, string lastname)
        {
            this.UserCredentials = UserCredentials;
            this.nodeid = nodeid;
            this.email = email;
            this.firstname = firstname;
            this.lastname = lastname;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="MapUserToWorkspaceResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class MapUserToWorkspaceResponse
    {
        
        public MapUserToWorkspaceResponse()
        {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="UpdateWorkspaceName", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateWorkspaceNameRequest
    {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string nodeid;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string workspace_name;
        
        public UpdateWorkspaceNameRequest()
        {
        }
        
        public UpdateWorkspaceNameRequest(UserCredentials UserCredentials, string nodeid, string workspace_name)
        {
            this.UserCredentials = UserCredentials;
            this.nodeid = nodeid;
            this.workspace_name = workspace_name;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="UpdateWorkspaceNameResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateWorkspaceNameResponse
    {
        
        public UpdateWorkspaceNameResponse()
        {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="GetWorkspaceUsers", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetWorkspaceUsersRequest
    {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string workspaceGuid;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public bool includeOwner;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int batchSize;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int locator;
        
        public GetWorkspaceUsersRequest()
        {
        }
        
        public GetWorkspaceUsersRequest(UserCredentials UserCredentials, string workspaceGuid, bool includeOwner, int batchSize, int locator)
        {
            this.UserCredentials = UserCredentials;
            this.workspaceGuid = workspaceGuid;
            this.includeOwner = includeOwner;
            this.batchSize = batchSize;
            this.locator = locator;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="GetWorkspaceUsersResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetWorkspaceUsersResponse
    {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public PaginationResultOfUsersOfString GetWorkspaceUsersResult;
        
        public GetWorkspaceUsersResponse()
        {
        }
        
        public GetWorkspaceUsersResponse(PaginationResultOfUsersOfString GetWorkspaceUsersResult)
        {
            this.GetWorkspaceUsersResult = GetWorkspaceUsersResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="GetWorkspaceByGUID", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetWorkspaceByGUIDRequest
    {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string WorkspaceGUID;
        
        public GetWorkspaceByGUIDRequest()
        {
        }
        
        public GetWorkspaceByGUIDRequest(UserCredentials UserCredentials, string WorkspaceGUID)
        {
            this.UserCredentials = UserCredentials;
            this.WorkspaceGUID = WorkspaceGUID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="GetWorkspaceByGUIDResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetWorkspaceByGUIDResponse
    {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public UserWorkspaceInfo GetWorkspaceByGUIDResult;
        
        public GetWorkspaceByGUIDResponse()
        {
        }
        
        public GetWorkspaceByGUIDResponse(UserWorkspaceInfo GetWorkspaceByGUIDResult)
        {
            this.GetWorkspaceByGUIDResult = GetWorkspaceByGUIDResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="ChangeWorkspaceType", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ChangeWorkspaceTypeRequest
    {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string WorkspaceGUID;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int workspaceType;
        
        public ChangeWorkspaceTypeRequest()
        {
        }
        
        public ChangeWorkspaceTypeRequest(UserCredentials UserCredentials, string WorkspaceGUID, int workspaceType)
        {
            this.UserCredentials = UserCredentials;
            this.WorkspaceGUID = WorkspaceGUID;
            this.workspaceType = workspaceType;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="ChangeWorkspaceTypeResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ChangeWorkspaceTypeResponse
    {
        
        public ChangeWorkspaceTypeResponse()
        {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="AddCompanySpaceDomainsForAllTenantsInRegion", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AddCompanySpaceDomainsForAllTenantsInRegionRequest
    {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int regionId;
        
        public AddCompanySpaceDomainsForAllTenantsInRegionRequest()
        {
        }
        
        public AddCompanySpaceDomainsForAllTenantsInRegionRequest(UserCredentials UserCredentials, int regionId)
        {
            this.UserCredentials = UserCredentials;
            this.regionId = regionId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="AddCompanySpaceDomainsForAllTenantsInRegionResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AddCompanySpaceDomainsForAllTenantsInRegionResponse
    {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int AddCompanySpaceDomainsForAllTenantsInRegionResult;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string[] errors;
        
        public AddCompanySpaceDomainsForAllTenantsInRegionResponse()
        {
        }
        
        public AddCompanySpaceDomainsForAllTenantsInRegionResponse(int AddCompanySpaceDomainsForAllTenantsInRegionResult, string[] errors)
        {
            this.AddCompanySpaceDomainsForAllTenantsInRegionResult = AddCompanySpaceDomainsForAllTenantsInRegionResult;
            this.errors = errors;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="RegenerateNodesSubdomains", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RegenerateNodesSubdomainsRequest
    {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string[] nodeIds;
        
        public RegenerateNodesSubdomainsRequest()
        {
        }
        
        public RegenerateNodesSubdomainsRequest(UserCredentials UserCredentials, string[] nodeIds)
        {
            this.UserCredentials = UserCredentials;
            this.nodeIds = nodeIds;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="RegenerateNodesSubdomainsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RegenerateNodesSubdomainsResponse
    {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public NodeHostingInfo[] RegenerateNodesSubdomainsResult;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string[] errors;
        
        public RegenerateNodesSubdomainsResponse()
        {
        }
        
        public RegenerateNodesSubdomainsResponse(NodeHostingInfo[] RegenerateNodesSubdomainsResult, string[] errors)
        {
            this.RegenerateNodesSubdomainsResult = RegenerateNodesSubdomainsResult;
            this.errors = errors;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="SyncUser", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SyncUserRequest
    {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string userId;
        
        public SyncUserRequest()
        {
        }
        
        public SyncUserRequest(UserCredentials UserCredentials, string userId)
        {
            this.UserCredentials = UserCredentials;
            this.userId = userId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="SyncUserResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SyncUserResponse
    {
        
        public SyncUserResponse()
        {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="ChangeWorkspaceOwner", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ChangeWorkspaceOwnerRequest
    {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string workspaceGuid;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string newOwnerUserName;
        
        public ChangeWorkspaceOwnerRequest()
        {
        }
        
        public ChangeWorkspaceOwnerRequest(UserCredentials UserCredentials, string workspaceGuid, string newOwnerUserName)
        {
            this.UserCredentials = UserCredentials;
            this.workspaceGuid = workspaceGuid;
            this.newOwnerUserName = newOwnerUserName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="ChangeWorkspaceOwnerResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ChangeWorkspaceOwnerResponse
    {
        
        public ChangeWorkspaceOwnerResponse()
        {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="RemoveAllUsersFromSubscription", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RemoveAllUsersFromSubscriptionRequest
    {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string nodeId;
        
        public RemoveAllUsersFromSubscriptionRequest()
        {
        }
        
        public RemoveAllUsersFromSubscriptionRequest(UserCredentials UserCredentials, string nodeId)
        {
            this.UserCredentials = UserCredentials;
            this.nodeId = nodeId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="RemoveAllUsersFromSubscriptionResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RemoveAllUsersFromSubscriptionResponse
    {
        
        public RemoveAllUsersFromSubscriptionResponse()
        {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="InitializeWorkspace", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class InitializeWorkspaceRequest
    {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public WorkspaceInitializationInfo initializationInfo;
        
        public InitializeWorkspaceRequest()
        {
        }
        
        public InitializeWorkspaceRequest(UserCredentials UserCredentials, WorkspaceInitializationInfo initializationInfo)
        {
            this.UserCredentials = UserCredentials;
            this.initializationInfo = initializationInfo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="InitializeWorkspaceResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class InitializeWorkspaceResponse
    {
        
        public InitializeWorkspaceResponse()
        {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="CleanupWorkspace", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CleanupWorkspaceRequest
    {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string workspaceGuid;
        
        public CleanupWorkspaceRequest()
        {
        }
        
        public CleanupWorkspaceRequest(UserCredentials UserCredentials, string workspaceGuid)
        {
            this.UserCredentials = UserCredentials;
            this.workspaceGuid = workspaceGuid;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="CleanupWorkspaceResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CleanupWorkspaceResponse
    {
        
        public CleanupWorkspaceResponse()
        {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="CheckWorkspaceFeature", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CheckWorkspaceFeatureRequest
    {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string workspaceGuid;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string featureName;
        
        public CheckWorkspaceFeatureRequest()
        {
        }
        
        public CheckWorkspaceFeatureRequest(UserCredentials UserCredentials, string workspaceGuid, string featureName)
        {
            this.UserCredentials = UserCredentials;
            this.workspaceGuid = workspaceGuid;
            this.featureName = featureName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="CheckWorkspaceFeatureResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CheckWorkspaceFeatureResponse
    {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool CheckWorkspaceFeatureResult;
        
        public CheckWorkspaceFeatureResponse()
        {
        }
        
        public CheckWorkspaceFeatureResponse(bool CheckWorkspaceFeatureResult)
        {
            this.CheckWorkspaceFeatureResult = CheckWorkspaceFeatureResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="IsWorkspaceMember", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class IsWorkspaceMemberRequest
    {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string workspaceGuid;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string userGuid;
        
        public IsWorkspaceMemberRequest()
        {
        }
        
        public IsWorkspaceMemberRequest(UserCredentials UserCredentials, string workspaceGuid, string userGuid)
        {
            this.UserCredentials = UserCredentials;
            this.workspaceGuid = workspaceGuid;
            this.userGuid = userGuid;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="IsWorkspaceMemberResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class IsWorkspaceMemberResponse
    {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool IsWorkspaceMemberResult;
        
        public IsWorkspaceMemberResponse()
        {
        }
        
        public IsWorkspaceMemberResponse(bool IsWorkspaceMemberResult)
        {
            this.IsWorkspaceMemberResult = IsWorkspaceMemberResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="GetWorkspaceAdminIds", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetWorkspaceAdminIdsRequest
    {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string workspaceGuid;
        
        public GetWorkspaceAdminIdsRequest()
        {
        }
        
        public GetWorkspaceAdminIdsRequest(UserCredentials UserCredentials, string workspaceGuid)
        {
            this.UserCredentials = UserCredentials;
            this.workspaceGuid = workspaceGuid;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="GetWorkspaceAdminIdsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetWorkspaceAdminIdsResponse
    {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string[] GetWorkspaceAdminIdsResult;
        
        public GetWorkspaceAdminIdsResponse()
        {
        }
        
        public GetWorkspaceAdminIdsResponse(string[] GetWorkspaceAdminIdsResult)
        {
            this.GetWorkspaceAdminIdsResult = GetWorkspaceAdminIdsResult;
        }
    }
}
