namespace Melnotro.AFSSDK.Internal.InternalWorkspaceHelper {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public class WorkspaceHelperServiceSoapClient : System.ServiceModel.ClientBase<WorkspaceHelperServiceSoap>, WorkspaceHelperServiceSoap {
        
        public WorkspaceHelperServiceSoapClient(EndpointConfiguration endpointConfiguration) : 
                base(WorkspaceHelperServiceSoapClient.GetBindingForEndpoint(endpointConfiguration), WorkspaceHelperServiceSoapClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public WorkspaceHelperServiceSoapClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(WorkspaceHelperServiceSoapClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public WorkspaceHelperServiceSoapClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(WorkspaceHelperServiceSoapClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public WorkspaceHelperServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddUserToSubscriptionResponse> WorkspaceHelperServiceSoap.AddUserToSubscriptionAsync(AddUserToSubscriptionRequest request) {
            return base.Channel.AddUserToSubscriptionAsync(request);
        }

        public System.Threading.Tasks.Task<AddUserToSubscriptionResponse> AddUserToSubscriptionAsync(UserCredentials UserCredentials, string username, string nodeid, bool IsAdministrator) {
            AddUserToSubscriptionRequest inValue = new AddUserToSubscriptionRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.username = username;
            inValue.nodeid = nodeid;
            inValue.IsAdministrator = IsAdministrator;
            return ((WorkspaceHelperServiceSoap)(this)).AddUserToSubscriptionAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveUserFromSubscriptionResponse> WorkspaceHelperServiceSoap.RemoveUserFromSubscriptionAsync(RemoveUserFromSubscriptionRequest request) {
            return base.Channel.RemoveUserFromSubscriptionAsync(request);
        }

        public System.Threading.Tasks.Task<RemoveUserFromSubscriptionResponse> RemoveUserFromSubscriptionAsync(UserCredentials UserCredentials, string username, string nodeid) {
            RemoveUserFromSubscriptionRequest inValue = new RemoveUserFromSubscriptionRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.username = username;
            inValue.nodeid = nodeid;
            return ((WorkspaceHelperServiceSoap)(this)).RemoveUserFromSubscriptionAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTotalUserCountResponse> WorkspaceHelperServiceSoap.GetTotalUserCountAsync(GetTotalUserCountRequest request) {
            return base.Channel.GetTotalUserCountAsync(request);
        }

        public System.Threading.Tasks.Task<GetTotalUserCountResponse> GetTotalUserCountAsync(UserCredentials UserCredentials, string nodeid) {
            GetTotalUserCountRequest inValue = new GetTotalUserCountRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.nodeid = nodeid;
            return ((WorkspaceHelperServiceSoap)(this)).GetTotalUserCountAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAssignedUserCountResponse> WorkspaceHelperServiceSoap.GetAssignedUserCountAsync(GetAssignedUserCountRequest request) {
            return base.Channel.GetAssignedUserCountAsync(request);
        }

        public System.Threading.Tasks.Task<GetAssignedUserCountResponse> GetAssignedUserCountAsync(UserCredentials UserCredentials, string nodeid) {
            GetAssignedUserCountRequest inValue = new GetAssignedUserCountRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.nodeid = nodeid;
            return ((WorkspaceHelperServiceSoap)(this)).GetAssignedUserCountAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddUserToSubscriptionWithSessionIDResponse> WorkspaceHelperServiceSoap.AddUserToSubscriptionWithSessionIDAsync(AddUserToSubscriptionWithSessionIDRequest request) {
            return base.Channel.AddUserToSubscriptionWithSessionIDAsync(request);
        }

        public System.Threading.Tasks.Task<AddUserToSubscriptionWithSessionIDResponse> AddUserToSubscriptionWithSessionIDAsync(UserCredentials UserCredentials, string username, string nodeid, bool IsAdministrator, string sessionID) {
            AddUserToSubscriptionWithSessionIDRequest inValue = new AddUserToSubscriptionWithSessionIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.username = username;
            inValue.nodeid = nodeid;
            inValue.IsAdministrator = IsAdministrator;
            inValue.sessionID = sessionID;
            return ((WorkspaceHelperServiceSoap)(this)).AddUserToSubscriptionWithSessionIDAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSpaceInformationDetailByNodeIDResponse> WorkspaceHelperServiceSoap.GetSpaceInformationDetailByNodeIDAsync(GetSpaceInformationDetailByNodeIDRequest request) {
            return base.Channel.GetSpaceInformationDetailByNodeIDAsync(request);
        }

        public System.Threading.Tasks.Task<GetSpaceInformationDetailByNodeIDResponse> GetSpaceInformationDetailByNodeIDAsync(UserCredentials UserCredentials, string nodeid) {
            GetSpaceInformationDetailByNodeIDRequest inValue = new GetSpaceInformationDetailByNodeIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.nodeid = nodeid;
            return ((WorkspaceHelperServiceSoap)(this)).GetSpaceInformationDetailByNodeIDAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateSpaceInformationResponse> WorkspaceHelperServiceSoap.UpdateSpaceInformationAsync(UpdateSpaceInformationRequest request) {
            return base.Channel.UpdateSpaceInformationAsync(request);
        }

        public System.Threading.Tasks.Task<UpdateSpaceInformationResponse> UpdateSpaceInformationAsync(UserCredentials UserCredentials, string nodeid, SpaceInfoItem[] data) {
            UpdateSpaceInformationRequest inValue = new UpdateSpaceInformationRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.nodeid = nodeid;
            inValue.data = data;
            return ((WorkspaceHelperServiceSoap)(this)).UpdateSpaceInformationAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MapUserToWorkspaceResponse> WorkspaceHelperServiceSoap.MapUserToWorkspaceAsync(MapUserToWorkspaceRequest request) {
            return base.Channel.MapUserToWorkspaceAsync(request);
        }

        public System.Threading.Tasks.Task<MapUserToWorkspaceResponse> MapUserToWorkspaceAsync(UserCredentials UserCredentials, string nodeid, string email, string firstname, string lastname) {
            MapUserToWorkspaceRequest inValue = new MapUserToWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.nodeid = nodeid;
            inValue.email = email;
            inValue.firstname = firstname;
            inValue.lastname = lastname;
            return ((WorkspaceHelperServiceSoap)(this)).MapUserToWorkspaceAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateWorkspaceNameResponse> WorkspaceHelperServiceSoap.UpdateWorkspaceNameAsync(UpdateWorkspaceNameRequest request) {
            return base.Channel.UpdateWorkspaceNameAsync(request);
        }

        public System.Threading.Tasks.Task<UpdateWorkspaceNameResponse> UpdateWorkspaceNameAsync(UserCredentials UserCredentials, string nodeid, string workspace_name) {
            UpdateWorkspaceNameRequest inValue = new UpdateWorkspaceNameRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.nodeid = nodeid;
            inValue.workspace_name = workspace_name;
            return ((WorkspaceHelperServiceSoap)(this)).UpdateWorkspaceNameAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetWorkspaceUsersResponse> WorkspaceHelperServiceSoap.GetWorkspaceUsersAsync(GetWorkspaceUsersRequest request) {
            return base.Channel.GetWorkspaceUsersAsync(request);
        }

        public System.Threading.Tasks.Task<GetWorkspaceUsersResponse> GetWorkspaceUsersAsync(UserCredentials UserCredentials, string workspaceGuid, bool includeOwner, int batchSize, int locator) {
            GetWorkspaceUsersRequest inValue = new GetWorkspaceUsersRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.workspaceGuid = workspaceGuid;
            inValue.includeOwner = includeOwner;
            inValue.batchSize = batchSize;
            inValue.locator = locator;
            return ((WorkspaceHelperServiceSoap)(this)).GetWorkspaceUsersAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetWorkspaceByGUIDResponse> WorkspaceHelperServiceSoap.GetWorkspaceByGUIDAsync(GetWorkspaceByGUIDRequest request) {
            return base.Channel.GetWorkspaceByGUIDAsync(request);
        }

        public System.Threading.Tasks.Task<GetWorkspaceByGUIDResponse> GetWorkspaceByGUIDAsync(UserCredentials UserCredentials, string WorkspaceGUID) {
            GetWorkspaceByGUIDRequest inValue = new GetWorkspaceByGUIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceGUID = WorkspaceGUID;
            return ((WorkspaceHelperServiceSoap)(this)).GetWorkspaceByGUIDAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ChangeWorkspaceTypeResponse> WorkspaceHelperServiceSoap.ChangeWorkspaceTypeAsync(ChangeWorkspaceTypeRequest request) {
            return base.Channel.ChangeWorkspaceTypeAsync(request);
        }

        public System.Threading.Tasks.Task<ChangeWorkspaceTypeResponse> ChangeWorkspaceTypeAsync(UserCredentials UserCredentials, string WorkspaceGUID, int workspaceType) {
            ChangeWorkspaceTypeRequest inValue = new ChangeWorkspaceTypeRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceGUID = WorkspaceGUID;
            inValue.workspaceType = workspaceType;
            return ((WorkspaceHelperServiceSoap)(this)).ChangeWorkspaceTypeAsync(inValue);
        }

        public System.Threading.Tasks.Task<AddCompanySpaceDomainsForAllTenantsInRegionResponse> AddCompanySpaceDomainsForAllTenantsInRegionAsync(AddCompanySpaceDomainsForAllTenantsInRegionRequest request) {
            return base.Channel.AddCompanySpaceDomainsForAllTenantsInRegionAsync(request);
        }

        public System.Threading.Tasks.Task<RegenerateNodesSubdomainsResponse> RegenerateNodesSubdomainsAsync(RegenerateNodesSubdomainsRequest request) {
            return base.Channel.RegenerateNodesSubdomainsAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SyncUserResponse> WorkspaceHelperServiceSoap.SyncUserAsync(SyncUserRequest request) {
            return base.Channel.SyncUserAsync(request);
        }

        public System.Threading.Tasks.Task<SyncUserResponse> SyncUserAsync(UserCredentials UserCredentials, string userId) {
            SyncUserRequest inValue = new SyncUserRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.userId = userId;
            return ((WorkspaceHelperServiceSoap)(this)).SyncUserAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ChangeWorkspaceOwnerResponse> WorkspaceHelperServiceSoap.ChangeWorkspaceOwnerAsync(ChangeWorkspaceOwnerRequest request) {
            return base.Channel.ChangeWorkspaceOwnerAsync(request);
        }

        public System.Threading.Tasks.Task<ChangeWorkspaceOwnerResponse> ChangeWorkspaceOwnerAsync(UserCredentials UserCredentials, string workspaceGuid, string newOwnerUserName) {
            ChangeWorkspaceOwnerRequest inValue = new ChangeWorkspaceOwnerRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.workspaceGuid = workspaceGuid;
            inValue.newOwnerUserName = newOwnerUserName;
            return ((WorkspaceHelperServiceSoap)(this)).ChangeWorkspaceOwnerAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveAllUsersFromSubscriptionResponse> WorkspaceHelperServiceSoap.RemoveAllUsersFromSubscriptionAsync(RemoveAllUsersFromSubscriptionRequest request) {
            return base.Channel.RemoveAllUsersFromSubscriptionAsync(request);
        }

        public System.Threading.Tasks.Task<RemoveAllUsersFromSubscriptionResponse> RemoveAllUsersFromSubscriptionAsync(UserCredentials UserCredentials, string nodeId) {
            RemoveAllUsersFromSubscriptionRequest inValue = new RemoveAllUsersFromSubscriptionRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.nodeId = nodeId;
            return ((WorkspaceHelperServiceSoap)(this)).RemoveAllUsersFromSubscriptionAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<InitializeWorkspaceResponse> WorkspaceHelperServiceSoap.InitializeWorkspaceAsync(InitializeWorkspaceRequest request) {
            return base.Channel.InitializeWorkspaceAsync(request);
        }

        public System.Threading.Tasks.Task<InitializeWorkspaceResponse> InitializeWorkspaceAsync(UserCredentials UserCredentials, WorkspaceInitializationInfo initializationInfo) {
            InitializeWorkspaceRequest inValue = new InitializeWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.initializationInfo = initializationInfo;
            return ((WorkspaceHelperServiceSoap)(this)).InitializeWorkspaceAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CleanupWorkspaceResponse> WorkspaceHelperServiceSoap.CleanupWorkspaceAsync(CleanupWorkspaceRequest request) {
            return base.Channel.CleanupWorkspaceAsync(request);
        }

        public System.Threading.Tasks.Task<CleanupWorkspaceResponse> CleanupWorkspaceAsync(UserCredentials UserCredentials, string workspaceGuid) {
            CleanupWorkspaceRequest inValue = new CleanupWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.workspaceGuid = workspaceGuid;
            return ((WorkspaceHelperServiceSoap)(this)).CleanupWorkspaceAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckWorkspaceFeatureResponse> WorkspaceHelperServiceSoap.CheckWorkspaceFeatureAsync(CheckWorkspaceFeatureRequest request) {
            return base.Channel.CheckWorkspaceFeatureAsync(request);
        }

        public System.Threading.Tasks.Task<CheckWorkspaceFeatureResponse> CheckWorkspaceFeatureAsync(UserCredentials UserCredentials, string workspaceGuid, string featureName) {
            CheckWorkspaceFeatureRequest inValue = new CheckWorkspaceFeatureRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.workspaceGuid = workspaceGuid;
            inValue.featureName = featureName;
            return ((WorkspaceHelperServiceSoap)(this)).CheckWorkspaceFeatureAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IsWorkspaceMemberResponse> WorkspaceHelperServiceSoap.IsWorkspaceMemberAsync(IsWorkspaceMemberRequest request) {
            return base.Channel.IsWorkspaceMemberAsync(request);
        }

        public System.Threading.Tasks.Task<IsWorkspaceMemberResponse> IsWorkspaceMemberAsync(UserCredentials UserCredentials, string workspaceGuid, string userGuid) {
            IsWorkspaceMemberRequest inValue = new IsWorkspaceMemberRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.workspaceGuid = workspaceGuid;
            inValue.userGuid = userGuid;
            return ((WorkspaceHelperServiceSoap)(this)).IsWorkspaceMemberAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetWorkspaceAdminIdsResponse> WorkspaceHelperServiceSoap.GetWorkspaceAdminIdsAsync(GetWorkspaceAdminIdsRequest request) {
            return base.Channel.GetWorkspaceAdminIdsAsync(request);
        }

        public System.Threading.Tasks.Task<GetWorkspaceAdminIdsResponse> GetWorkspaceAdminIdsAsync(UserCredentials UserCredentials, string workspaceGuid) {
            GetWorkspaceAdminIdsRequest inValue = new GetWorkspaceAdminIdsRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.workspaceGuid = workspaceGuid;
            return ((WorkspaceHelperServiceSoap)(this)).GetWorkspaceAdminIdsAsync(inValue);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.WorkspaceHelperServiceSoap)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            if ((endpointConfiguration == EndpointConfiguration.WorkspaceHelperServiceSoap12)) {
                System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
                System.ServiceModel.Channels.TextMessageEncodingBindingElement textBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
                textBindingElement.MessageVersion = System.ServiceModel.Channels.MessageVersion.CreateVersion(System.ServiceModel.EnvelopeVersion.Soap12, System.ServiceModel.Channels.AddressingVersion.None);
                result.Elements.Add(textBindingElement);
                System.ServiceModel.Channels.HttpsTransportBindingElement httpsBindingElement = new System.ServiceModel.Channels.HttpsTransportBindingElement();
                httpsBindingElement.AllowCookies = true;
                httpsBindingElement.MaxBufferSize = int.MaxValue;
                httpsBindingElement.MaxReceivedMessageSize = 2147483647;
                result.Elements.Add(httpsBindingElement);
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.WorkspaceHelperServiceSoap)) {
                return new System.ServiceModel.EndpointAddress("https://localhost:9443/WorkspaceInternalServices/WorkspaceHelperService.asmx");
            }
            if ((endpointConfiguration == EndpointConfiguration.WorkspaceHelperServiceSoap12)) {
                return new System.ServiceModel.EndpointAddress("https://localhost:9443/WorkspaceInternalServices/WorkspaceHelperService.asmx");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration {
            
            WorkspaceHelperServiceSoap,
            
            WorkspaceHelperServiceSoap12,
        }
    }
}
