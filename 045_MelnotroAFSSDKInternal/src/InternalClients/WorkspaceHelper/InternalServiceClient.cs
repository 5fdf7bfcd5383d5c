namespace Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateWorkspaceRequest", Namespace="http://schemas.datacontract.org/2004/07/Alnevio.Workspace.InternalServicesHelper.Int" +
        "ernal.DTO")]
    public class CreateWorkspaceRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DescriptionField;
        
        private bool IncludeSampleDataField;
        
        private int LocationIDField;
        
        private string OwnerUserIdField;
        
        private WorkspaceParameters ParametersField;
        
        private string SubdomainField;
        
        private string WorkspaceGUIDField;
        
        private string WorkspaceNameField;
        
        private int WorkspaceTypeField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncludeSampleData {
            get {
                return this.IncludeSampleDataField;
            }
            set {
                this.IncludeSampleDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LocationID {
            get {
                return this.LocationIDField;
            }
            set {
                this.LocationIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerUserId {
            get {
                return this.OwnerUserIdField;
            }
            set {
                this.OwnerUserIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public WorkspaceParameters Parameters {
            get {
                return this.ParametersField;
            }
            set {
                this.ParametersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Subdomain {
            get {
                return this.SubdomainField;
            }
            set {
                this.SubdomainField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkspaceGUID {
            get {
                return this.WorkspaceGUIDField;
            }
            set {
                this.WorkspaceGUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkspaceName {
            get {
                return this.WorkspaceNameField;
            }
            set {
                this.WorkspaceNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WorkspaceType {
            get {
                return this.WorkspaceTypeField;
            }
            set {
                this.WorkspaceTypeField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateWorkspaceRequest", Namespace="http://schemas.datacontract.org/2004/07/Alnevio.Workspace.InternalServicesHelper.Int" +
        "ernal.DTO")]
    public class UpdateWorkspaceRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DescriptionField;
        
        private string OwnerUserIdField;
        
        private string WorkspaceIdField;
        
        private string WorkspaceNameField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerUserId {
            get {
                return this.OwnerUserIdField;
            }
            set {
                this.OwnerUserIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkspaceId {
            get {
                return this.WorkspaceIdField;
            }
            set {
                this.WorkspaceIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkspaceName {
            get {
                return this.WorkspaceNameField;
            }
            set {
                this.WorkspaceNameField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkspaceLocation", Namespace="http://schemas.datacontract.org/2004/07/Alnevio.Web.WebService.Model.S" +
        "paceSubscriptions")]
    public class WorkspaceLocation : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int locationidField;
        
        private string locationnameField;

        private string regionCodeField;
        
        private bool isSteField;
        

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int locationid {
            get {
                return this.locationidField;
            }
            set {
                this.locationidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string locationname {
            get {
                return this.locationnameField;
            }
            set {
                this.locationnameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string regionCode {
            get {
                return this.regionCodeField;
            }
            set {
                this.regionCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSte {
            get {
                return this.isSteField;
            }
            set {
                this.isSteField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IDSUserInfo", Namespace="http://schemas.datacontract.org/2004/07/Alnevio.Web.IDSComunication.DTO")]
    public class IDSUserInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AccountIdField;
        
        private string CountryField;
        
        private string EmailField;
        
        private string FirstNameField;
        
        private string GlobalIDSSessionIDField;
        
        private string LastNameField;
        
        private string OrganisationField;
        
        private bool OrganisationAdminField;
        
        private string PhoneField;
        
        private bool SystemAdminField;
        
        private string UserIdField;
        
        private int UserSequenceField;
        
        private string UsernameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountId {
            get {
                return this.AccountIdField;
            }
            set {
                this.AccountIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Country {
            get {
                return this.CountryField;
            }
            set {
                this.CountryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                this.EmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                this.FirstNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GlobalIDSSessionID {
            get {
                return this.GlobalIDSSessionIDField;
            }
            set {
                this.GlobalIDSSessionIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                this.LastNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Organisation {
            get {
                return this.OrganisationField;
            }
            set {
                this.OrganisationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrganisationAdmin {
            get {
                return this.OrganisationAdminField;
            }
            set {
                this.OrganisationAdminField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone {
            get {
                return this.PhoneField;
            }
            set {
                this.PhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SystemAdmin {
            get {
                return this.SystemAdminField;
            }
            set {
                this.SystemAdminField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserId {
            get {
                return this.UserIdField;
            }
            set {
                this.UserIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UserSequence {
            get {
                return this.UserSequenceField;
            }
            set {
                this.UserSequenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Username {
            get {
                return this.UsernameField;
            }
            set {
                this.UsernameField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActivateAppLicenseRequest", Namespace="http://schemas.datacontract.org/2004/07/Alnevio.Workspace.InternalServicesHelper.Int" +
        "ernal.DTO")]
    public class ActivateAppLicenseRequest : object {
        
        private System.Guid AccountIdField;
        
        private string ApplicationIdField;
        
        private string LicenseUsageField;
        
        private System.Guid UserGuidField;
        
        private System.Nullable<System.Guid> WorkspaceIdField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AccountId {
            get {
                return this.AccountIdField;
            }
            set {
                this.AccountIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApplicationId {
            get {
                return this.ApplicationIdField;
            }
            set {
                this.ApplicationIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicenseUsage {
            get {
                return this.LicenseUsageField;
            }
            set {
                this.LicenseUsageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserGuid {
            get {
                return this.UserGuidField;
            }
            set {
                this.UserGuidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> WorkspaceId {
            get {
                return this.WorkspaceIdField;
            }
            set {
                this.WorkspaceIdField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BaseFault", Namespace="http://tempuri.org/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ClientFault))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InsufficientPrivilegesFault))]
    public class BaseFault : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string CodeField;
        
        private string MessageField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Code {
            get {
                return this.CodeField;
            }
            set {
                this.CodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class InternalServiceClient : System.ServiceModel.ClientBase<IInternalService>, IInternalService {
        
        public InternalServiceClient() {
        }
        
        public InternalServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public InternalServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public InternalServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public InternalServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public InternalOperation[] AllowedOperations(string sessionId) {
            return base.Channel.AllowedOperations(sessionId);
        }
        
        public System.Threading.Tasks.Task<InternalOperation[]> AllowedOperationsAsync(string sessionId) {
            return base.Channel.AllowedOperationsAsync(sessionId);
        }
        
        public WorkspaceDetails[] QueryWorkspaces(string sessionId, string[] workspaceIds, string accountId, string searchQuery) {
            return base.Channel.QueryWorkspaces(sessionId, workspaceIds, accountId, searchQuery);
        }
        
        public System.Threading.Tasks.Task<WorkspaceDetails[]> QueryWorkspacesAsync(string sessionId, string[] workspaceIds, string accountId, string searchQuery) {
            return base.Channel.QueryWorkspacesAsync(sessionId, workspaceIds, accountId, searchQuery);
        }
        
        public WorkspaceDetails CreateWorkspace(string sessionId, CreateWorkspaceRequest request) {
            return base.Channel.CreateWorkspace(sessionId, request);
        }
        
        public System.Threading.Tasks.Task<WorkspaceDetails> CreateWorkspaceAsync(string sessionId, CreateWorkspaceRequest request) {
            return base.Channel.CreateWorkspaceAsync(sessionId, request);
        }
        
        public SpaceSubscriptionStatusEnum GetWorkspaceStatus(string sessionId, string workspaceId) {
            return base.Channel.GetWorkspaceStatus(sessionId, workspaceId);
        }
        
        public System.Threading.Tasks.Task<SpaceSubscriptionStatusEnum> GetWorkspaceStatusAsync(string sessionId, string workspaceId) {
            return base.Channel.GetWorkspaceStatusAsync(sessionId, workspaceId);
        }
        
        public void UpdateWorkspace(string sessionId, UpdateWorkspaceRequest request) {
            base.Channel.UpdateWorkspace(sessionId, request);
        }
        
        public System.Threading.Tasks.Task UpdateWorkspaceAsync(string sessionId, UpdateWorkspaceRequest request) {
            return base.Channel.UpdateWorkspaceAsync(sessionId, request);
        }
        
        public void ResetWIPCache(string sessionId, string workspaceId) {
            base.Channel.ResetWIPCache(sessionId, workspaceId);
        }
        
        public System.Threading.Tasks.Task ResetWIPCacheAsync(string sessionId, string workspaceId) {
            return base.Channel.ResetWIPCacheAsync(sessionId, workspaceId);
        }

        public void ResetLicenseCache(string sessionId, string workspaceId)
        {
            base.Channel.ResetLicenseCache(sessionId, workspaceId);
        }

        public System.Threading.Tasks.Task ResetLicenseCacheAsync(string sessionId, string workspaceId)
        {
            return base.Channel.ResetLicenseCacheAsync(sessionId, workspaceId);
        }

        public void DeleteWorkspace(string sessionId, string workspaceId) {
            base.Channel.DeleteWorkspace(sessionId, workspaceId);
        }
        
        public System.Threading.Tasks.Task DeleteWorkspaceAsync(string sessionId, string workspaceId) {
            return base.Channel.DeleteWorkspaceAsync(sessionId, workspaceId);
        }
        
        public WorkspaceLocation[] GetWorkspaceLocations(string sessionId) {
            return base.Channel.GetWorkspaceLocations(sessionId);
        }
        
        public System.Threading.Tasks.Task<WorkspaceLocation[]> GetWorkspaceLocationsAsync(string sessionId) {
            return base.Channel.GetWorkspaceLocationsAsync(sessionId);
        }
        
        public void UpdateWorkspaceTeam(string sessionId, string workspaceId, string[] usersToAdd, string[] usersToRemove) {
            base.Channel.UpdateWorkspaceTeam(sessionId, workspaceId, usersToAdd, usersToRemove);
        }
        
        public System.Threading.Tasks.Task UpdateWorkspaceTeamAsync(string sessionId, string workspaceId, string[] usersToAdd, string[] usersToRemove) {
            return base.Channel.UpdateWorkspaceTeamAsync(sessionId, workspaceId, usersToAdd, usersToRemove);
        }

        public System.Collections.Generic.Dictionary<string, string> GetWorkspaceMetadata(string sessionId, string workspaceId) {
            return base.Channel.GetWorkspaceMetadata(sessionId, workspaceId);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> GetWorkspaceMetadataAsync(string sessionId, string workspaceId) {
            return base.Channel.GetWorkspaceMetadataAsync(sessionId, workspaceId);
        }

        public void UpdateWorkspaceMetadata(string sessionId, string workspaceId, System.Collections.Generic.Dictionary<string, string> metadata) {
            base.Channel.UpdateWorkspaceMetadata(sessionId, workspaceId, metadata);
        }

        public System.Threading.Tasks.Task UpdateWorkspaceMetadataAsync(string sessionId, string workspaceId, System.Collections.Generic.Dictionary<string, string> metadata) {
            return base.Channel.UpdateWorkspaceMetadataAsync(sessionId, workspaceId, metadata);
        }

        public IDSUserInfo[] GetWorkspaceTeam(string sessionId, string workspaceId) {
            return base.Channel.GetWorkspaceTeam(sessionId, workspaceId);
        }
        
        public System.Threading.Tasks.Task<IDSUserInfo[]> GetWorkspaceTeamAsync(string sessionId, string workspaceId) {
            return base.Channel.GetWorkspaceTeamAsync(sessionId, workspaceId);
        }
        
        public void SendEmailNotifications(string sessionId, string[] workspaceIds, int[] locations, bool sendToAllUsers, string subject, string body) {
            base.Channel.SendEmailNotifications(sessionId, workspaceIds, locations, sendToAllUsers, subject, body);
        }
        
        public System.Threading.Tasks.Task SendEmailNotificationsAsync(string sessionId, string[] workspaceIds, int[] locations, bool sendToAllUsers, string subject, string body) {
            return base.Channel.SendEmailNotificationsAsync(sessionId, workspaceIds, locations, sendToAllUsers, subject, body);
        }
        
        public void ActivateAppLicense(string sessionId, ActivateAppLicenseRequest request) {
            base.Channel.ActivateAppLicense(sessionId, request);
        }
        
        public System.Threading.Tasks.Task ActivateAppLicenseAsync(string sessionId, ActivateAppLicenseRequest request) {
            return base.Channel.ActivateAppLicenseAsync(sessionId, request);
        }
    }

	public class WSHInternalOperationsClient : InternalServiceClient
	{
		public string GlobalSessionID { get; set;} = string.Empty;

		public WSHInternalOperationsClient(string serviceUrl)
            : base(WcfUtils.CreateBindingByUrl(serviceUrl), new System.ServiceModel.EndpointAddress(serviceUrl))
		{
			ClientUtils.SetDefaultBehaviors(this.Endpoint, nameof(InternalServiceClient));
		}
	}
}
