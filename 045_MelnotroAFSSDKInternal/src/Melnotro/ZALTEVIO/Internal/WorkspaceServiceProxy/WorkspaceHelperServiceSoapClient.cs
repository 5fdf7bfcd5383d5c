#pragma warning disable 1591

namespace Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy {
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
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CheckADWAccountLicenseResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.CheckADWAccountLicenseAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CheckADWAccountLicenseRequest request) {
            return base.Channel.CheckADWAccountLicenseAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CheckADWAccountLicenseResponse> CheckADWAccountLicenseAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CheckADWAccountLicenseRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CheckADWAccountLicenseRequest();
            inValue.UserCredentials = UserCredentials;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).CheckADWAccountLicenseAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.CheckUserHasPermissionToCreateWorkspaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceRequest request) {
            return base.Channel.CheckUserHasPermissionToCreateWorkspaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceResponse> CheckUserHasPermissionToCreateWorkspaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).CheckUserHasPermissionToCreateWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceForUserResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.CheckUserHasPermissionToCreateWorkspaceForUserAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceForUserRequest request) {
            return base.Channel.CheckUserHasPermissionToCreateWorkspaceForUserAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceForUserResponse> CheckUserHasPermissionToCreateWorkspaceForUserAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceModel model) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceForUserRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceForUserRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.model = model;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).CheckUserHasPermissionToCreateWorkspaceForUserAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetADWAccountLicensesResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetADWAccountLicensesAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetADWAccountLicensesRequest request) {
            return base.Channel.GetADWAccountLicensesAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetADWAccountLicensesResponse> GetADWAccountLicensesAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, bool includeFeatures) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetADWAccountLicensesRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetADWAccountLicensesRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.includeFeatures = includeFeatures;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetADWAccountLicensesAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetUserWorkspacesResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetUserWorkspacesAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetUserWorkspacesRequest request) {
            return base.Channel.GetUserWorkspacesAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetUserWorkspacesResponse> GetUserWorkspacesAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetUserWorkspacesRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetUserWorkspacesRequest();
            inValue.UserCredentials = UserCredentials;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetUserWorkspacesAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceByIDResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetWorkspaceByIDAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceByIDRequest request) {
            return base.Channel.GetWorkspaceByIDAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceByIDResponse> GetWorkspaceByIDAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceByIDRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceByIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetWorkspaceByIDAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceTypesResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetWorkspaceTypesAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceTypesRequest request) {
            return base.Channel.GetWorkspaceTypesAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceTypesResponse> GetWorkspaceTypesAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceTypesRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceTypesRequest();
            inValue.UserCredentials = UserCredentials;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetWorkspaceTypesAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceLocationsResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetWorkspaceLocationsAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceLocationsRequest request) {
            return base.Channel.GetWorkspaceLocationsAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceLocationsResponse> GetWorkspaceLocationsAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceLocationsRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceLocationsRequest();
            inValue.UserCredentials = UserCredentials;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetWorkspaceLocationsAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceLocationsWithPermissionCheckResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetWorkspaceLocationsWithPermissionCheckAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceLocationsWithPermissionCheckRequest request) {
            return base.Channel.GetWorkspaceLocationsWithPermissionCheckAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceLocationsWithPermissionCheckResponse> GetWorkspaceLocationsWithPermissionCheckAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceLocationsWithPermissionCheckRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceLocationsWithPermissionCheckRequest();
            inValue.UserCredentials = UserCredentials;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetWorkspaceLocationsWithPermissionCheckAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceLocationByNameResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetWorkspaceLocationByNameAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceLocationByNameRequest request) {
            return base.Channel.GetWorkspaceLocationByNameAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceLocationByNameResponse> GetWorkspaceLocationByNameAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string name, bool activeOnly) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceLocationByNameRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceLocationByNameRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.name = name;
            inValue.activeOnly = activeOnly;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetWorkspaceLocationByNameAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.SetDefaultWorkspaceResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.SetDefaultWorkspaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.SetDefaultWorkspaceRequest request) {
            return base.Channel.SetDefaultWorkspaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.SetDefaultWorkspaceResponse> SetDefaultWorkspaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID, bool IsDefault) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.SetDefaultWorkspaceRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.SetDefaultWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.IsDefault = IsDefault;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).SetDefaultWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.IsWorkspaceAdminResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.IsWorkspaceAdminAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.IsWorkspaceAdminRequest request) {
            return base.Channel.IsWorkspaceAdminAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.IsWorkspaceAdminResponse> IsWorkspaceAdminAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.IsWorkspaceAdminRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.IsWorkspaceAdminRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).IsWorkspaceAdminAsync(inValue);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CanRemoveUserFromWorkspacesResponse> CanRemoveUserFromWorkspacesAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CanRemoveUserFromWorkspacesRequest request) {
            return base.Channel.CanRemoveUserFromWorkspacesAsync(request);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceWithRetryResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.CreateFreeWorkspaceWithRetryAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceWithRetryRequest request) {
            return base.Channel.CreateFreeWorkspaceWithRetryAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceWithRetryResponse> CreateFreeWorkspaceWithRetryAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceModel model) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceWithRetryRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceWithRetryRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.model = model;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).CreateFreeWorkspaceWithRetryAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceCreationStatusResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetWorkspaceCreationStatusAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceCreationStatusRequest request) {
            return base.Channel.GetWorkspaceCreationStatusAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceCreationStatusResponse> GetWorkspaceCreationStatusAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string creationtoken) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceCreationStatusRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceCreationStatusRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.creationtoken = creationtoken;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetWorkspaceCreationStatusAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceByCreationTokenResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetWorkspaceByCreationTokenAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceByCreationTokenRequest request) {
            return base.Channel.GetWorkspaceByCreationTokenAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceByCreationTokenResponse> GetWorkspaceByCreationTokenAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string creationToken) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceByCreationTokenRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceByCreationTokenRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.creationToken = creationToken;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetWorkspaceByCreationTokenAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.CreateFreeWorkspaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceRequest request) {
            return base.Channel.CreateFreeWorkspaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceResponse> CreateFreeWorkspaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceModel model) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.model = model;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).CreateFreeWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateWorkspaceForUserResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.CreateWorkspaceForUserAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateWorkspaceForUserRequest request) {
            return base.Channel.CreateWorkspaceForUserAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateWorkspaceForUserResponse> CreateWorkspaceForUserAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateWorkspaceForUserModel model) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateWorkspaceForUserRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateWorkspaceForUserRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.model = model;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).CreateWorkspaceForUserAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateConcordEvalSpaceResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.CreateConcordEvalSpaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateConcordEvalSpaceRequest request) {
            return base.Channel.CreateConcordEvalSpaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateConcordEvalSpaceResponse> CreateConcordEvalSpaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string spaceName, string spaceDescription, int spaceLocation, string userName, string userId) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateConcordEvalSpaceRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateConcordEvalSpaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.spaceName = spaceName;
            inValue.spaceDescription = spaceDescription;
            inValue.spaceLocation = spaceLocation;
            inValue.userName = userName;
            inValue.userId = userId;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).CreateConcordEvalSpaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateNexusEvalSpaceResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.CreateNexusEvalSpaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateNexusEvalSpaceRequest request) {
            return base.Channel.CreateNexusEvalSpaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateNexusEvalSpaceResponse> CreateNexusEvalSpaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string spaceName, string spaceDescription, int spaceLocation, string userName, string userId) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateNexusEvalSpaceRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateNexusEvalSpaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.spaceName = spaceName;
            inValue.spaceDescription = spaceDescription;
            inValue.spaceLocation = spaceLocation;
            inValue.userName = userName;
            inValue.userId = userId;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).CreateNexusEvalSpaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CanUserCreateFreeWorkspaceResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.CanUserCreateFreeWorkspaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CanUserCreateFreeWorkspaceRequest request) {
            return base.Channel.CanUserCreateFreeWorkspaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CanUserCreateFreeWorkspaceResponse> CanUserCreateFreeWorkspaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceModel model) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CanUserCreateFreeWorkspaceRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CanUserCreateFreeWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.model = model;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).CanUserCreateFreeWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.DeleteWorkspaceResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.DeleteWorkspaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.DeleteWorkspaceRequest request) {
            return base.Channel.DeleteWorkspaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.DeleteWorkspaceResponse> DeleteWorkspaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.DeleteWorkspaceRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.DeleteWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).DeleteWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.DeactivateWorkspaceResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.DeactivateWorkspaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.DeactivateWorkspaceRequest request) {
            return base.Channel.DeactivateWorkspaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.DeactivateWorkspaceResponse> DeactivateWorkspaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.DeactivateWorkspaceRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.DeactivateWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).DeactivateWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.ActivateWorkspaceResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.ActivateWorkspaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.ActivateWorkspaceRequest request) {
            return base.Channel.ActivateWorkspaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.ActivateWorkspaceResponse> ActivateWorkspaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.ActivateWorkspaceRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.ActivateWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).ActivateWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UpdateWorkspaceByIDResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.UpdateWorkspaceByIDAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UpdateWorkspaceByIDRequest request) {
            return base.Channel.UpdateWorkspaceByIDAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UpdateWorkspaceByIDResponse> UpdateWorkspaceByIDAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.EditWorkspaceBasicInfoModel model) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UpdateWorkspaceByIDRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UpdateWorkspaceByIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.model = model;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).UpdateWorkspaceByIDAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceSnapshotsByIDResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetWorkspaceSnapshotsByIDAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceSnapshotsByIDRequest request) {
            return base.Channel.GetWorkspaceSnapshotsByIDAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceSnapshotsByIDResponse> GetWorkspaceSnapshotsByIDAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceSnapshotsByIDRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspaceSnapshotsByIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetWorkspaceSnapshotsByIDAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateWorkspaceSnapshotResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.CreateWorkspaceSnapshotAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateWorkspaceSnapshotRequest request) {
            return base.Channel.CreateWorkspaceSnapshotAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateWorkspaceSnapshotResponse> CreateWorkspaceSnapshotAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID, string Name) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateWorkspaceSnapshotRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateWorkspaceSnapshotRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.Name = Name;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).CreateWorkspaceSnapshotAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateWorkspaceSnapshotExResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.CreateWorkspaceSnapshotExAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateWorkspaceSnapshotExRequest request) {
            return base.Channel.CreateWorkspaceSnapshotExAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateWorkspaceSnapshotExResponse> CreateWorkspaceSnapshotExAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID, string Name, string Purpose) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateWorkspaceSnapshotExRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.CreateWorkspaceSnapshotExRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.Name = Name;
            inValue.Purpose = Purpose;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).CreateWorkspaceSnapshotExAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.DeleteWorkspaceSnapshotByIDResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.DeleteWorkspaceSnapshotByIDAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.DeleteWorkspaceSnapshotByIDRequest request) {
            return base.Channel.DeleteWorkspaceSnapshotByIDAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.DeleteWorkspaceSnapshotByIDResponse> DeleteWorkspaceSnapshotByIDAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID, int BackupID) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.DeleteWorkspaceSnapshotByIDRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.DeleteWorkspaceSnapshotByIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.BackupID = BackupID;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).DeleteWorkspaceSnapshotByIDAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.RestoreWorkspaceSnapshotByIDResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.RestoreWorkspaceSnapshotByIDAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.RestoreWorkspaceSnapshotByIDRequest request) {
            return base.Channel.RestoreWorkspaceSnapshotByIDAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.RestoreWorkspaceSnapshotByIDResponse> RestoreWorkspaceSnapshotByIDAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID, int BackupID) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.RestoreWorkspaceSnapshotByIDRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.RestoreWorkspaceSnapshotByIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.BackupID = BackupID;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).RestoreWorkspaceSnapshotByIDAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.RemoveOrLeaveUserWorkspaceResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.RemoveOrLeaveUserWorkspaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.RemoveOrLeaveUserWorkspaceRequest request) {
            return base.Channel.RemoveOrLeaveUserWorkspaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.RemoveOrLeaveUserWorkspaceResponse> RemoveOrLeaveUserWorkspaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int ccvspacesubscriptionid) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.RemoveOrLeaveUserWorkspaceRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.RemoveOrLeaveUserWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.ccvspacesubscriptionid = ccvspacesubscriptionid;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).RemoveOrLeaveUserWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.SyncAllUsersFromWorkspaceToWebDBResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.SyncAllUsersFromWorkspaceToWebDBAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.SyncAllUsersFromWorkspaceToWebDBRequest request) {
            return base.Channel.SyncAllUsersFromWorkspaceToWebDBAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.SyncAllUsersFromWorkspaceToWebDBResponse> SyncAllUsersFromWorkspaceToWebDBAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.SyncAllUsersFromWorkspaceToWebDBRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.SyncAllUsersFromWorkspaceToWebDBRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).SyncAllUsersFromWorkspaceToWebDBAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspacesByUserNameResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetWorkspacesByUserNameAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspacesByUserNameRequest request) {
            return base.Channel.GetWorkspacesByUserNameAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspacesByUserNameResponse> GetWorkspacesByUserNameAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string email) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspacesByUserNameRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspacesByUserNameRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.email = email;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetWorkspacesByUserNameAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspacesByUserIdResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetWorkspacesByUserIdAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspacesByUserIdRequest request) {
            return base.Channel.GetWorkspacesByUserIdAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspacesByUserIdResponse> GetWorkspacesByUserIdAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string userId) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspacesByUserIdRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetWorkspacesByUserIdRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.userId = userId;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetWorkspacesByUserIdAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetAccountWorkspacesResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetAccountWorkspacesAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetAccountWorkspacesRequest request) {
            return base.Channel.GetAccountWorkspacesAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetAccountWorkspacesResponse> GetAccountWorkspacesAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int batchSize, int locator, string accountId) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetAccountWorkspacesRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetAccountWorkspacesRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.batchSize = batchSize;
            inValue.locator = locator;
            inValue.accountId = accountId;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetAccountWorkspacesAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.IsAccountCreatingWorkspaceResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.IsAccountCreatingWorkspaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.IsAccountCreatingWorkspaceRequest request) {
            return base.Channel.IsAccountCreatingWorkspaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.IsAccountCreatingWorkspaceResponse> IsAccountCreatingWorkspaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.IsAccountCreatingWorkspaceRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.IsAccountCreatingWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).IsAccountCreatingWorkspaceAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.ChangeWorkspaceTypeResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.ChangeWorkspaceTypeAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.ChangeWorkspaceTypeRequest request) {
            return base.Channel.ChangeWorkspaceTypeAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.ChangeWorkspaceTypeResponse> ChangeWorkspaceTypeAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string WorkspaceGUID, int workspaceType) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.ChangeWorkspaceTypeRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.ChangeWorkspaceTypeRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceGUID = WorkspaceGUID;
            inValue.workspaceType = workspaceType;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).ChangeWorkspaceTypeAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.DeleteWorkspaceSnapshotRecordResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.DeleteWorkspaceSnapshotRecordAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.DeleteWorkspaceSnapshotRecordRequest request) {
            return base.Channel.DeleteWorkspaceSnapshotRecordAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.DeleteWorkspaceSnapshotRecordResponse> DeleteWorkspaceSnapshotRecordAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string workspaceSnapshotGuid) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.DeleteWorkspaceSnapshotRecordRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.DeleteWorkspaceSnapshotRecordRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.workspaceSnapshotGuid = workspaceSnapshotGuid;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).DeleteWorkspaceSnapshotRecordAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.SetWorkspaceDomainResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.SetWorkspaceDomainAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.SetWorkspaceDomainRequest request) {
            return base.Channel.SetWorkspaceDomainAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.SetWorkspaceDomainResponse> SetWorkspaceDomainAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int workspaceId, string subdomain) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.SetWorkspaceDomainRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.SetWorkspaceDomainRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.workspaceId = workspaceId;
            inValue.subdomain = subdomain;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).SetWorkspaceDomainAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetSpaceSubscriptionStatusResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.GetSpaceSubscriptionStatusAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetSpaceSubscriptionStatusRequest request) {
            return base.Channel.GetSpaceSubscriptionStatusAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetSpaceSubscriptionStatusResponse> GetSpaceSubscriptionStatusAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int ccvSpaceSubscriptionId) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetSpaceSubscriptionStatusRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.GetSpaceSubscriptionStatusRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.ccvSpaceSubscriptionId = ccvSpaceSubscriptionId;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).GetSpaceSubscriptionStatusAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.HasUserWorkspacesInOrganisationResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.HasUserWorkspacesInOrganisationAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.HasUserWorkspacesInOrganisationRequest request) {
            return base.Channel.HasUserWorkspacesInOrganisationAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.HasUserWorkspacesInOrganisationResponse> HasUserWorkspacesInOrganisationAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.HasUserWorkspacesInOrganisationRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.HasUserWorkspacesInOrganisationRequest();
            inValue.UserCredentials = UserCredentials;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).HasUserWorkspacesInOrganisationAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.HasUserOwnedWorkspaceResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.HasUserOwnedWorkspaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.HasUserOwnedWorkspaceRequest request) {
            return base.Channel.HasUserOwnedWorkspaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.HasUserOwnedWorkspaceResponse> HasUserOwnedWorkspaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.HasUserOwnedWorkspaceRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.HasUserOwnedWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).HasUserOwnedWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.HasUserWorkspaceResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.HasUserWorkspaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.HasUserWorkspaceRequest request) {
            return base.Channel.HasUserWorkspaceAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.HasUserWorkspaceResponse> HasUserWorkspaceAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.HasUserWorkspaceRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.HasUserWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).HasUserWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.AreAllSpacesSecureResponse> Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap.AreAllSpacesSecureAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.AreAllSpacesSecureRequest request) {
            return base.Channel.AreAllSpacesSecureAsync(request);
        }
        
        public global::System.Threading.Tasks.Task<Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.AreAllSpacesSecureResponse> AreAllSpacesSecureAsync(Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string accountId) {
            Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.AreAllSpacesSecureRequest inValue = new Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.AreAllSpacesSecureRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.accountId = accountId;
            return ((Melnotro.ZALTEVIO.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap)(this)).AreAllSpacesSecureAsync(inValue);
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
