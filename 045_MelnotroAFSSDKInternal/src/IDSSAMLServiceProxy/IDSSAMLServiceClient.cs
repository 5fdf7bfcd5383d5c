namespace Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy {
    using Melnotro.AFSSDK.Internal;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public class IDSSAMLServiceClient : System.ServiceModel.ClientBase<IIDSSAMLService>, IIDSSAMLService {
        
        public IDSSAMLServiceClient(EndpointConfiguration endpointConfiguration) : 
                base(IDSSAMLServiceClient.GetBindingForEndpoint(endpointConfiguration), IDSSAMLServiceClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public IDSSAMLServiceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(IDSSAMLServiceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public IDSSAMLServiceClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(IDSSAMLServiceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public IDSSAMLServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryUserSAMLSettingsResponse> IIDSSAMLService.QueryUserSAMLSettingsAsync(QueryUserSAMLSettingsRequest request) {
            return base.Channel.QueryUserSAMLSettingsAsync(request);
        }
        
        public System.Threading.Tasks.Task<QueryUserSAMLSettingsResponse> QueryUserSAMLSettingsAsync(string APIVersion, string SessionID, string UserName) {
            QueryUserSAMLSettingsRequest inValue = new QueryUserSAMLSettingsRequest();
            inValue.APIVersion = APIVersion;
            inValue.SessionID = SessionID;
            inValue.UserName = UserName;
            return ((IIDSSAMLService)(this)).QueryUserSAMLSettingsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetUserSAMLSettingsBySettingsIDResponse> IIDSSAMLService.GetUserSAMLSettingsAsync(GetUserSAMLSettingsBySettingsIDRequest request) {
            return base.Channel.GetUserSAMLSettingsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetUserSAMLSettingsBySettingsIDResponse> GetUserSAMLSettingsAsync(string APIVersion, string SessionID, string SettingsGUID, string PartnerName) {
            GetUserSAMLSettingsBySettingsIDRequest inValue = new GetUserSAMLSettingsBySettingsIDRequest();
            inValue.APIVersion = APIVersion;
            inValue.SessionID = SessionID;
            inValue.SettingsGUID = SettingsGUID;
            inValue.PartnerName = PartnerName;
            return ((IIDSSAMLService)(this)).GetUserSAMLSettingsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetLocalServiceSettingsResponse> IIDSSAMLService.GetLocalServiceSettingsAsync(GetLocalServiceSettingsRequest request) {
            return base.Channel.GetLocalServiceSettingsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetLocalServiceSettingsResponse> GetLocalServiceSettingsAsync(string APIVersion, string SessionID) {
            GetLocalServiceSettingsRequest inValue = new GetLocalServiceSettingsRequest();
            inValue.APIVersion = APIVersion;
            inValue.SessionID = SessionID;
            return ((IIDSSAMLService)(this)).GetLocalServiceSettingsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetLocalServiceCertificatesResponse> IIDSSAMLService.GetLocalServiceCertificatesAsync(GetLocalServiceCertificatesRequest request) {
            return base.Channel.GetLocalServiceCertificatesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetLocalServiceCertificatesResponse> GetLocalServiceCertificatesAsync(string APIVersion, string SessionID) {
            GetLocalServiceCertificatesRequest inValue = new GetLocalServiceCertificatesRequest();
            inValue.APIVersion = APIVersion;
            inValue.SessionID = SessionID;
            return ((IIDSSAMLService)(this)).GetLocalServiceCertificatesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSAMLSettingsResponse> IIDSSAMLService.GetSAMLSettingsByAccountIdAsync(GetSAMLSettingsByAccountIdRequest request) {
            return base.Channel.GetSAMLSettingsByAccountIdAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSAMLSettingsResponse> GetSAMLSettingsByAccountIdAsync(string APIVersion, string SessionID, string AccountID) {
            GetSAMLSettingsByAccountIdRequest inValue = new GetSAMLSettingsByAccountIdRequest();
            inValue.APIVersion = APIVersion;
            inValue.SessionID = SessionID;
            inValue.AccountID = AccountID;
            return ((IIDSSAMLService)(this)).GetSAMLSettingsByAccountIdAsync(inValue);
        }
        
        public System.Threading.Tasks.Task<GetSCIMUserByExternalIdResponse> GetSCIMUserByExternalIdAsync(GetSCIMUserByExternalIdRequest request) {
            return base.Channel.GetSCIMUserByExternalIdAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSCIMUserByUserIdResponse> GetSCIMUserByUserIdAsync(GetSCIMUserByUserIdRequest request) {
            return base.Channel.GetSCIMUserByUserIdAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSCIMUserByUserNameResponse> GetSCIMUserByUserNameAsync(GetSCIMUserByUserNameRequest request) {
            return base.Channel.GetSCIMUserByUserNameAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAllSCIMUsersByAccountIdResponse> IIDSSAMLService.GetAllSCIMUsersByAccountIdAsync(GetAllSCIMUsersByAccountIdRequest request) {
            return base.Channel.GetAllSCIMUsersByAccountIdAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAllSCIMUsersByAccountIdResponse> GetAllSCIMUsersByAccountIdAsync(string APIVersion, string SessionID, string AccountID) {
            GetAllSCIMUsersByAccountIdRequest inValue = new GetAllSCIMUsersByAccountIdRequest();
            inValue.APIVersion = APIVersion;
            inValue.SessionID = SessionID;
            inValue.AccountID = AccountID;
            return ((IIDSSAMLService)(this)).GetAllSCIMUsersByAccountIdAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddSCIMUserResponse> IIDSSAMLService.AddSCIMUserAsync(AddSCIMUserRequest request) {
            return base.Channel.AddSCIMUserAsync(request);
        }
        
        public System.Threading.Tasks.Task<AddSCIMUserResponse> AddSCIMUserAsync(string APIVersion, string SessionID, string ExternalId, IDS_User User) {
            AddSCIMUserRequest inValue = new AddSCIMUserRequest();
            inValue.APIVersion = APIVersion;
            inValue.SessionID = SessionID;
            inValue.ExternalId = ExternalId;
            inValue.User = User;
            return ((IIDSSAMLService)(this)).AddSCIMUserAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ActivateSCIMUserResponse> IIDSSAMLService.ActivateSCIMUserAsync(ActivateSCIMUserRequest request) {
            return base.Channel.ActivateSCIMUserAsync(request);
        }
        
        public System.Threading.Tasks.Task<ActivateSCIMUserResponse> ActivateSCIMUserAsync(string APIVersion, string SessionID, string UserID, string AccountID) {
            ActivateSCIMUserRequest inValue = new ActivateSCIMUserRequest();
            inValue.APIVersion = APIVersion;
            inValue.SessionID = SessionID;
            inValue.UserID = UserID;
            inValue.AccountID = AccountID;
            return ((IIDSSAMLService)(this)).ActivateSCIMUserAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateSCIMUserResponse> IIDSSAMLService.UpdateSCIMUserAsync(UpdateSCIMUserRequest request) {
            return base.Channel.UpdateSCIMUserAsync(request);
        }
        
        public System.Threading.Tasks.Task<UpdateSCIMUserResponse> UpdateSCIMUserAsync(string APIVersion, string SessionID, string ExternalId, IDS_User User) {
            UpdateSCIMUserRequest inValue = new UpdateSCIMUserRequest();
            inValue.APIVersion = APIVersion;
            inValue.SessionID = SessionID;
            inValue.ExternalId = ExternalId;
            inValue.User = User;
            return ((IIDSSAMLService)(this)).UpdateSCIMUserAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteSCIMUserResponse> IIDSSAMLService.DeleteSCIMUserAsync(DeleteSCIMUserRequest request) {
            return base.Channel.DeleteSCIMUserAsync(request);
        }
        
        public System.Threading.Tasks.Task<DeleteSCIMUserResponse> DeleteSCIMUserAsync(string APIVersion, string SessionID, string UserID, string AccountID) {
            DeleteSCIMUserRequest inValue = new DeleteSCIMUserRequest();
            inValue.APIVersion = APIVersion;
            inValue.SessionID = SessionID;
            inValue.UserID = UserID;
            inValue.AccountID = AccountID;
            return ((IIDSSAMLService)(this)).DeleteSCIMUserAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeactivateSCIMUserResponse> IIDSSAMLService.DeactivateSCIMUserAsync(DeactivateSCIMUserRequest request) {
            return base.Channel.DeactivateSCIMUserAsync(request);
        }
        
        public System.Threading.Tasks.Task<DeactivateSCIMUserResponse> DeactivateSCIMUserAsync(string APIVersion, string SessionID, string UserID, string AccountID) {
            DeactivateSCIMUserRequest inValue = new DeactivateSCIMUserRequest();
            inValue.APIVersion = APIVersion;
            inValue.SessionID = SessionID;
            inValue.UserID = UserID;
            inValue.AccountID = AccountID;
            return ((IIDSSAMLService)(this)).DeactivateSCIMUserAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSCIMGroupByGroupIdResponse> IIDSSAMLService.GetSCIMGroupByGroupIdAsync(GetSCIMGroupByGroupIdRequest request) {
            return base.Channel.GetSCIMGroupByGroupIdAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSCIMGroupByGroupIdResponse> GetSCIMGroupByGroupIdAsync(string APIVersion, string SessionID, string GroupID, string AccountID) {
            GetSCIMGroupByGroupIdRequest inValue = new GetSCIMGroupByGroupIdRequest();
            inValue.APIVersion = APIVersion;
            inValue.SessionID = SessionID;
            inValue.GroupID = GroupID;
            inValue.AccountID = AccountID;
            return ((IIDSSAMLService)(this)).GetSCIMGroupByGroupIdAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSCIMGroupByGroupNameResponse> IIDSSAMLService.GetSCIMGroupByGroupNameAsync(GetSCIMGroupByGroupNameRequest request) {
            return base.Channel.GetSCIMGroupByGroupNameAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSCIMGroupByGroupNameResponse> GetSCIMGroupByGroupNameAsync(string APIVersion, string SessionID, string GroupName, string AccountID) {
            GetSCIMGroupByGroupNameRequest inValue = new GetSCIMGroupByGroupNameRequest();
            inValue.APIVersion = APIVersion;
            inValue.SessionID = SessionID;
            inValue.GroupName = GroupName;
            inValue.AccountID = AccountID;
            return ((IIDSSAMLService)(this)).GetSCIMGroupByGroupNameAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAllSCIMGroupsByAccountIdResponse> IIDSSAMLService.GetAllSCIMGroupsByAccountIdAsync(GetAllSCIMGroupsByAccountIdRequest request) {
            return base.Channel.GetAllSCIMGroupsByAccountIdAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAllSCIMGroupsByAccountIdResponse> GetAllSCIMGroupsByAccountIdAsync(string APIVersion, string SessionID, string AccountID) {
            GetAllSCIMGroupsByAccountIdRequest inValue = new GetAllSCIMGroupsByAccountIdRequest();
            inValue.APIVersion = APIVersion;
            inValue.SessionID = SessionID;
            inValue.AccountID = AccountID;
            return ((IIDSSAMLService)(this)).GetAllSCIMGroupsByAccountIdAsync(inValue);
        }
        
        public System.Threading.Tasks.Task<AddSCIMGroupResponse> AddSCIMGroupAsync(AddSCIMGroupRequest request) {
            return base.Channel.AddSCIMGroupAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateSCIMGroupResponse> IIDSSAMLService.UpdateSCIMGroupAsync(UpdateSCIMGroupRequest request) {
            return base.Channel.UpdateSCIMGroupAsync(request);
        }
        
        public System.Threading.Tasks.Task<UpdateSCIMGroupResponse> UpdateSCIMGroupAsync(string APIVersion, string SessionID, string AccountID, IDS_Group Group) {
            UpdateSCIMGroupRequest inValue = new UpdateSCIMGroupRequest();
            inValue.APIVersion = APIVersion;
            inValue.SessionID = SessionID;
            inValue.AccountID = AccountID;
            inValue.Group = Group;
            return ((IIDSSAMLService)(this)).UpdateSCIMGroupAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteSCIMGroupResponse> IIDSSAMLService.DeleteSCIMGroupAsync(DeleteSCIMGroupRequest request) {
            return base.Channel.DeleteSCIMGroupAsync(request);
        }
        
        public System.Threading.Tasks.Task<DeleteSCIMGroupResponse> DeleteSCIMGroupAsync(string APIVersion, string SessionID, string AccountID, string GroupID) {
            DeleteSCIMGroupRequest inValue = new DeleteSCIMGroupRequest();
            inValue.APIVersion = APIVersion;
            inValue.SessionID = SessionID;
            inValue.AccountID = AccountID;
            inValue.GroupID = GroupID;
            return ((IIDSSAMLService)(this)).DeleteSCIMGroupAsync(inValue);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.EndpointHttp)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                return result;
            }
            if ((endpointConfiguration == EndpointConfiguration.EndpointHttps)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.EndpointHttp)) {
                return new System.ServiceModel.EndpointAddress("http://ids.identity-dev.example/IDSSAMLService.svc");
            }
            if ((endpointConfiguration == EndpointConfiguration.EndpointHttps)) {
                return new System.ServiceModel.EndpointAddress("https://ids.identity-dev.example/IDSSAMLService.svc");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration {
            
            EndpointHttp,
            
            EndpointHttps,
        }
    }
}
