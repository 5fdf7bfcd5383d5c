#pragma warning disable 1591

namespace Melnotro.AFSSDK.Internal.WorkspaceServiceProxy {
    using System.Diagnostics.CodeAnalysis;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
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

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CheckADWAccountLicenseResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.CheckADWAccountLicenseAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CheckADWAccountLicenseRequest request) {
            return base.Channel.CheckADWAccountLicenseAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CheckADWAccountLicenseResponse> CheckADWAccountLicenseAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CheckADWAccountLicenseRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CheckADWAccountLicenseRequest();
            inValue.UserCredentials = UserCredentials;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).CheckADWAccountLicenseAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.CheckUserHasPermissionToCreateWorkspaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceRequest request) {
            return base.Channel.CheckUserHasPermissionToCreateWorkspaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceResponse> CheckUserHasPermissionToCreateWorkspaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).CheckUserHasPermissionToCreateWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceForUserResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.CheckUserHasPermissionToCreateWorkspaceForUserAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceForUserRequest request) {
            return base.Channel.CheckUserHasPermissionToCreateWorkspaceForUserAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceForUserResponse> CheckUserHasPermissionToCreateWorkspaceForUserAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceModel model) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceForUserRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceForUserRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.model = model;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).CheckUserHasPermissionToCreateWorkspaceForUserAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetADWAccountLicensesResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetADWAccountLicensesAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetADWAccountLicensesRequest request) {
            return base.Channel.GetADWAccountLicensesAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetADWAccountLicensesResponse> GetADWAccountLicensesAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, bool includeFeatures) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetADWAccountLicensesRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetADWAccountLicensesRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.includeFeatures = includeFeatures;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetADWAccountLicensesAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetUserWorkspacesResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetUserWorkspacesAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetUserWorkspacesRequest request) {
            return base.Channel.GetUserWorkspacesAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetUserWorkspacesResponse> GetUserWorkspacesAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetUserWorkspacesRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetUserWorkspacesRequest();
            inValue.UserCredentials = UserCredentials;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetUserWorkspacesAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceByIDResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetWorkspaceByIDAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceByIDRequest request) {
            return base.Channel.GetWorkspaceByIDAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceByIDResponse> GetWorkspaceByIDAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceByIDRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceByIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetWorkspaceByIDAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceTypesResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetWorkspaceTypesAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceTypesRequest request) {
            return base.Channel.GetWorkspaceTypesAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceTypesResponse> GetWorkspaceTypesAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceTypesRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceTypesRequest();
            inValue.UserCredentials = UserCredentials;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetWorkspaceTypesAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceLocationsResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetWorkspaceLocationsAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceLocationsRequest request) {
            return base.Channel.GetWorkspaceLocationsAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceLocationsResponse> GetWorkspaceLocationsAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceLocationsRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceLocationsRequest();
            inValue.UserCredentials = UserCredentials;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetWorkspaceLocationsAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceLocationsWithPermissionCheckResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetWorkspaceLocationsWithPermissionCheckAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceLocationsWithPermissionCheckRequest request) {
            return base.Channel.GetWorkspaceLocationsWithPermissionCheckAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceLocationsWithPermissionCheckResponse> GetWorkspaceLocationsWithPermissionCheckAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceLocationsWithPermissionCheckRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceLocationsWithPermissionCheckRequest();
            inValue.UserCredentials = UserCredentials;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetWorkspaceLocationsWithPermissionCheckAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceLocationByNameResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetWorkspaceLocationByNameAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceLocationByNameRequest request) {
            return base.Channel.GetWorkspaceLocationByNameAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceLocationByNameResponse> GetWorkspaceLocationByNameAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string name, bool activeOnly) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceLocationByNameRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceLocationByNameRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.name = name;
            inValue.activeOnly = activeOnly;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetWorkspaceLocationByNameAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.SetDefaultWorkspaceResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.SetDefaultWorkspaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.SetDefaultWorkspaceRequest request) {
            return base.Channel.SetDefaultWorkspaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.SetDefaultWorkspaceResponse> SetDefaultWorkspaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID, bool IsDefault) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.SetDefaultWorkspaceRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.SetDefaultWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.IsDefault = IsDefault;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).SetDefaultWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.IsWorkspaceAdminResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.IsWorkspaceAdminAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.IsWorkspaceAdminRequest request) {
            return base.Channel.IsWorkspaceAdminAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.IsWorkspaceAdminResponse> IsWorkspaceAdminAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.IsWorkspaceAdminRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.IsWorkspaceAdminRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).IsWorkspaceAdminAsync(inValue);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CanRemoveUserFromWorkspacesResponse> CanRemoveUserFromWorkspacesAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CanRemoveUserFromWorkspacesRequest request) {
            return base.Channel.CanRemoveUserFromWorkspacesAsync(request);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceWithRetryResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.CreateFreeWorkspaceWithRetryAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceWithRetryRequest request) {
            return base.Channel.CreateFreeWorkspaceWithRetryAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceWithRetryResponse> CreateFreeWorkspaceWithRetryAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceModel model) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceWithRetryRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceWithRetryRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.model = model;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).CreateFreeWorkspaceWithRetryAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceCreationStatusResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetWorkspaceCreationStatusAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceCreationStatusRequest request) {
            return base.Channel.GetWorkspaceCreationStatusAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceCreationStatusResponse> GetWorkspaceCreationStatusAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string creationtoken) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceCreationStatusRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceCreationStatusRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.creationtoken = creationtoken;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetWorkspaceCreationStatusAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceByCreationTokenResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetWorkspaceByCreationTokenAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceByCreationTokenRequest request) {
            return base.Channel.GetWorkspaceByCreationTokenAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceByCreationTokenResponse> GetWorkspaceByCreationTokenAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string creationToken) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceByCreationTokenRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceByCreationTokenRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.creationToken = creationToken;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetWorkspaceByCreationTokenAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.CreateFreeWorkspaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceRequest request) {
            return base.Channel.CreateFreeWorkspaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceResponse> CreateFreeWorkspaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceModel model) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.model = model;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).CreateFreeWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateWorkspaceForUserResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.CreateWorkspaceForUserAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateWorkspaceForUserRequest request) {
            return base.Channel.CreateWorkspaceForUserAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateWorkspaceForUserResponse> CreateWorkspaceForUserAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateWorkspaceForUserModel model) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateWorkspaceForUserRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateWorkspaceForUserRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.model = model;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).CreateWorkspaceForUserAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateConcordEvalSpaceResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.CreateConcordEvalSpaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateConcordEvalSpaceRequest request) {
            return base.Channel.CreateConcordEvalSpaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateConcordEvalSpaceResponse> CreateConcordEvalSpaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string spaceName, string spaceDescription, int spaceLocation, string userName, string userId) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateConcordEvalSpaceRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateConcordEvalSpaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.spaceName = spaceName;
            inValue.spaceDescription = spaceDescription;
            inValue.spaceLocation = spaceLocation;
            inValue.userName = userName;
            inValue.userId = userId;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).CreateConcordEvalSpaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateNexusEvalSpaceResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.CreateNexusEvalSpaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateNexusEvalSpaceRequest request) {
            return base.Channel.CreateNexusEvalSpaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateNexusEvalSpaceResponse> CreateNexusEvalSpaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string spaceName, string spaceDescription, int spaceLocation, string userName, string userId) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateNexusEvalSpaceRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateNexusEvalSpaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.spaceName = spaceName;
            inValue.spaceDescription = spaceDescription;
            inValue.spaceLocation = spaceLocation;
            inValue.userName = userName;
            inValue.userId = userId;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).CreateNexusEvalSpaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CanUserCreateFreeWorkspaceResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.CanUserCreateFreeWorkspaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CanUserCreateFreeWorkspaceRequest request) {
            return base.Channel.CanUserCreateFreeWorkspaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CanUserCreateFreeWorkspaceResponse> CanUserCreateFreeWorkspaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceModel model) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CanUserCreateFreeWorkspaceRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CanUserCreateFreeWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.model = model;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).CanUserCreateFreeWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.DeleteWorkspaceResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.DeleteWorkspaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.DeleteWorkspaceRequest request) {
            return base.Channel.DeleteWorkspaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.DeleteWorkspaceResponse> DeleteWorkspaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.DeleteWorkspaceRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.DeleteWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).DeleteWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.DeactivateWorkspaceResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.DeactivateWorkspaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.DeactivateWorkspaceRequest request) {
            return base.Channel.DeactivateWorkspaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.DeactivateWorkspaceResponse> DeactivateWorkspaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.DeactivateWorkspaceRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.DeactivateWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).DeactivateWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.ActivateWorkspaceResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.ActivateWorkspaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.ActivateWorkspaceRequest request) {
            return base.Channel.ActivateWorkspaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.ActivateWorkspaceResponse> ActivateWorkspaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.ActivateWorkspaceRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.ActivateWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).ActivateWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UpdateWorkspaceByIDResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.UpdateWorkspaceByIDAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UpdateWorkspaceByIDRequest request) {
            return base.Channel.UpdateWorkspaceByIDAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UpdateWorkspaceByIDResponse> UpdateWorkspaceByIDAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.EditWorkspaceBasicInfoModel model) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UpdateWorkspaceByIDRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UpdateWorkspaceByIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.model = model;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).UpdateWorkspaceByIDAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceSnapshotsByIDResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetWorkspaceSnapshotsByIDAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceSnapshotsByIDRequest request) {
            return base.Channel.GetWorkspaceSnapshotsByIDAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceSnapshotsByIDResponse> GetWorkspaceSnapshotsByIDAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceSnapshotsByIDRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspaceSnapshotsByIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetWorkspaceSnapshotsByIDAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateWorkspaceSnapshotResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.CreateWorkspaceSnapshotAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateWorkspaceSnapshotRequest request) {
            return base.Channel.CreateWorkspaceSnapshotAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateWorkspaceSnapshotResponse> CreateWorkspaceSnapshotAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID, string Name) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateWorkspaceSnapshotRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateWorkspaceSnapshotRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.Name = Name;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).CreateWorkspaceSnapshotAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateWorkspaceSnapshotExResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.CreateWorkspaceSnapshotExAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateWorkspaceSnapshotExRequest request) {
            return base.Channel.CreateWorkspaceSnapshotExAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateWorkspaceSnapshotExResponse> CreateWorkspaceSnapshotExAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID, string Name, string Purpose) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateWorkspaceSnapshotExRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateWorkspaceSnapshotExRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.Name = Name;
            inValue.Purpose = Purpose;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).CreateWorkspaceSnapshotExAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.DeleteWorkspaceSnapshotByIDResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.DeleteWorkspaceSnapshotByIDAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.DeleteWorkspaceSnapshotByIDRequest request) {
            return base.Channel.DeleteWorkspaceSnapshotByIDAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.DeleteWorkspaceSnapshotByIDResponse> DeleteWorkspaceSnapshotByIDAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID, int BackupID) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.DeleteWorkspaceSnapshotByIDRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.DeleteWorkspaceSnapshotByIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.BackupID = BackupID;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).DeleteWorkspaceSnapshotByIDAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.RestoreWorkspaceSnapshotByIDResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.RestoreWorkspaceSnapshotByIDAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.RestoreWorkspaceSnapshotByIDRequest request) {
            return base.Channel.RestoreWorkspaceSnapshotByIDAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.RestoreWorkspaceSnapshotByIDResponse> RestoreWorkspaceSnapshotByIDAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID, int BackupID) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.RestoreWorkspaceSnapshotByIDRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.RestoreWorkspaceSnapshotByIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.BackupID = BackupID;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).RestoreWorkspaceSnapshotByIDAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.RemoveOrLeaveUserWorkspaceResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.RemoveOrLeaveUserWorkspaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.RemoveOrLeaveUserWorkspaceRequest request) {
            return base.Channel.RemoveOrLeaveUserWorkspaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.RemoveOrLeaveUserWorkspaceResponse> RemoveOrLeaveUserWorkspaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int ccvspacesubscriptionid) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.RemoveOrLeaveUserWorkspaceRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.RemoveOrLeaveUserWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.ccvspacesubscriptionid = ccvspacesubscriptionid;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).RemoveOrLeaveUserWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.SyncAllUsersFromWorkspaceToWebDBResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.SyncAllUsersFromWorkspaceToWebDBAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.SyncAllUsersFromWorkspaceToWebDBRequest request) {
            return base.Channel.SyncAllUsersFromWorkspaceToWebDBAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.SyncAllUsersFromWorkspaceToWebDBResponse> SyncAllUsersFromWorkspaceToWebDBAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.SyncAllUsersFromWorkspaceToWebDBRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.SyncAllUsersFromWorkspaceToWebDBRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).SyncAllUsersFromWorkspaceToWebDBAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspacesByUserNameResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetWorkspacesByUserNameAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspacesByUserNameRequest request) {
            return base.Channel.GetWorkspacesByUserNameAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspacesByUserNameResponse> GetWorkspacesByUserNameAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string email) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspacesByUserNameRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspacesByUserNameRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.email = email;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetWorkspacesByUserNameAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspacesByUserIdResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetWorkspacesByUserIdAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspacesByUserIdRequest request) {
            return base.Channel.GetWorkspacesByUserIdAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspacesByUserIdResponse> GetWorkspacesByUserIdAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string userId) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspacesByUserIdRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetWorkspacesByUserIdRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.userId = userId;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetWorkspacesByUserIdAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetAccountWorkspacesResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetAccountWorkspacesAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetAccountWorkspacesRequest request) {
            return base.Channel.GetAccountWorkspacesAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetAccountWorkspacesResponse> GetAccountWorkspacesAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int batchSize, int locator, string accountId) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetAccountWorkspacesRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetAccountWorkspacesRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.batchSize = batchSize;
            inValue.locator = locator;
            inValue.accountId = accountId;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetAccountWorkspacesAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.IsAccountCreatingWorkspaceResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.IsAccountCreatingWorkspaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.IsAccountCreatingWorkspaceRequest request) {
            return base.Channel.IsAccountCreatingWorkspaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.IsAccountCreatingWorkspaceResponse> IsAccountCreatingWorkspaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.IsAccountCreatingWorkspaceRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.IsAccountCreatingWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).IsAccountCreatingWorkspaceAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.ChangeWorkspaceTypeResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.ChangeWorkspaceTypeAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.ChangeWorkspaceTypeRequest request) {
            return base.Channel.ChangeWorkspaceTypeAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.ChangeWorkspaceTypeResponse> ChangeWorkspaceTypeAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string WorkspaceGUID, int workspaceType) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.ChangeWorkspaceTypeRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.ChangeWorkspaceTypeRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceGUID = WorkspaceGUID;
            inValue.workspaceType = workspaceType;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).ChangeWorkspaceTypeAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.DeleteWorkspaceSnapshotRecordResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.DeleteWorkspaceSnapshotRecordAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.DeleteWorkspaceSnapshotRecordRequest request) {
            return base.Channel.DeleteWorkspaceSnapshotRecordAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.DeleteWorkspaceSnapshotRecordResponse> DeleteWorkspaceSnapshotRecordAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string workspaceSnapshotGuid) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.DeleteWorkspaceSnapshotRecordRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.DeleteWorkspaceSnapshotRecordRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.workspaceSnapshotGuid = workspaceSnapshotGuid;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).DeleteWorkspaceSnapshotRecordAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.SetWorkspaceDomainResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.SetWorkspaceDomainAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.SetWorkspaceDomainRequest request) {
            return base.Channel.SetWorkspaceDomainAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.SetWorkspaceDomainResponse> SetWorkspaceDomainAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int workspaceId, string subdomain) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.SetWorkspaceDomainRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.SetWorkspaceDomainRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.workspaceId = workspaceId;
            inValue.subdomain = subdomain;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).SetWorkspaceDomainAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetSpaceSubscriptionStatusResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetSpaceSubscriptionStatusAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetSpaceSubscriptionStatusRequest request) {
            return base.Channel.GetSpaceSubscriptionStatusAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetSpaceSubscriptionStatusResponse> GetSpaceSubscriptionStatusAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int ccvSpaceSubscriptionId) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetSpaceSubscriptionStatusRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.GetSpaceSubscriptionStatusRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.ccvSpaceSubscriptionId = ccvSpaceSubscriptionId;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetSpaceSubscriptionStatusAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.HasUserWorkspacesInOrganisationResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.HasUserWorkspacesInOrganisationAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.HasUserWorkspacesInOrganisationRequest request) {
            return base.Channel.HasUserWorkspacesInOrganisationAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.HasUserWorkspacesInOrganisationResponse> HasUserWorkspacesInOrganisationAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.HasUserWorkspacesInOrganisationRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.HasUserWorkspacesInOrganisationRequest();
            inValue.UserCredentials = UserCredentials;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).HasUserWorkspacesInOrganisationAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.HasUserOwnedWorkspaceResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.HasUserOwnedWorkspaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.HasUserOwnedWorkspaceRequest request) {
            return base.Channel.HasUserOwnedWorkspaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.HasUserOwnedWorkspaceResponse> HasUserOwnedWorkspaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.HasUserOwnedWorkspaceRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.HasUserOwnedWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).HasUserOwnedWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.HasUserWorkspaceResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.HasUserWorkspaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.HasUserWorkspaceRequest request) {
            return base.Channel.HasUserWorkspaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.HasUserWorkspaceResponse> HasUserWorkspaceAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.HasUserWorkspaceRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.HasUserWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).HasUserWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.AreAllSpacesSecureResponse> Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.AreAllSpacesSecureAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.AreAllSpacesSecureRequest request) {
            return base.Channel.AreAllSpacesSecureAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.AreAllSpacesSecureResponse> AreAllSpacesSecureAsync(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string accountId) {
            Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.AreAllSpacesSecureRequest inValue = new Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.AreAllSpacesSecureRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.accountId = accountId;
            return ((Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).AreAllSpacesSecureAsync(inValue);
        }
        
        public virtual global::System.Threading.Tasks.Task OpenAsync() {
            return global::System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual global::System.Threading.Tasks.Task CloseAsync() {
            return global::System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.WorkspaceHelperServiceSoap)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                return result;
            }
            if ((endpointConfiguration == EndpointConfiguration.WorkspaceHelperServiceSoap12)) {
                System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
                System.ServiceModel.Channels.TextMessageEncodingBindingElement textBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
                textBindingElement.MessageVersion = System.ServiceModel.Channels.MessageVersion.CreateVersion(System.ServiceModel.EnvelopeVersion.Soap12, System.ServiceModel.Channels.AddressingVersion.None);
                result.Elements.Add(textBindingElement);
                System.ServiceModel.Channels.HttpTransportBindingElement httpBindingElement = new System.ServiceModel.Channels.HttpTransportBindingElement();
                httpBindingElement.AllowCookies = true;
                httpBindingElement.MaxBufferSize = int.MaxValue;
                httpBindingElement.MaxReceivedMessageSize = 2147483647;
                result.Elements.Add(httpBindingElement);
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.WorkspaceHelperServiceSoap)) {
                return new System.ServiceModel.EndpointAddress("http://workspaces.dev1.example/workspaceexternalservice/WorkspaceHelperService.asmx");
            }
            if ((endpointConfiguration == EndpointConfiguration.WorkspaceHelperServiceSoap12)) {
                return new System.ServiceModel.EndpointAddress("http://workspaces.dev1.example/workspaceexternalservice/WorkspaceHelperService.asmx");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration {
            
            WorkspaceHelperServiceSoap,
            
            WorkspaceHelperServiceSoap12,
        }
    }
}
#pragma warning restore 1591
