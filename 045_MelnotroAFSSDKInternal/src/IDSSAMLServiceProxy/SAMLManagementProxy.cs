using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy {
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[DataContract(Name="IDS_CreateUser", Namespace="http://tempuri.org/")]
	public class IDS_CreateUser: IDS_User {
		private bool ActivateField;
		
		private IDS_Email ActivationEmailField;
		
		private bool ForceCredentialsField;
		
		private string PasswordField;
		
		private bool SendEmailField;
		
		[DataMember()]
		public bool Activate {
			get {
				return this.ActivateField;
			}
			set {
				this.ActivateField = value;
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public IDS_Email ActivationEmail {
			get {
				return this.ActivationEmailField;
			}
			set {
				this.ActivationEmailField = value;
			}
		}
		
		[DataMember()]
		public bool ForceCredentials {
			get {
				return this.ForceCredentialsField;
			}
			set {
				this.ForceCredentialsField = value;
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public string Password {
			get {
				return this.PasswordField;
			}
			set {
				this.PasswordField = value;
			}
		}
		
		[DataMember()]
		public bool SendEmail {
			get {
				return this.SendEmailField;
			}
			set {
				this.SendEmailField = value;
			}
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[CollectionDataContract(Name="_IDS_ParameterList", Namespace="http://tempuri.org/", ItemName="item")]
	public class _IDS_ParameterList: System.Collections.Generic.List<IDS_Parameter> {
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[DataContract(Name="IDS_Parameter", Namespace="http://tempuri.org/")]
	public class IDS_Parameter {
		private string NameField;
		private string ValueField;
		[DataMember(EmitDefaultValue=false)]
		public string Name {
			get {
				return this.NameField;
			}
			set {
				this.NameField = value;
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public string Value {
			get {
				return this.ValueField;
			}
			set {
				this.ValueField = value;
			}
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[CollectionDataContract(Name="_IDS_ParametersList", Namespace="http://tempuri.org/", ItemName="item")]
	public class _IDS_ParametersList : System.Collections.Generic.List<IDS_Parameters> {
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[DataContract(Name="IDS_Email", Namespace="http://tempuri.org/")]
	public class IDS_Email {
		private string BodyField;
		
		private bool IsHtmlField;
		
		private string SubjectField;
		
		[DataMember(EmitDefaultValue=false)]
		public string Body {
			get {
				return this.BodyField;
			}
			set {
				this.BodyField = value;
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public bool IsHtml {
			get {
				return this.IsHtmlField;
			}
			set {
				this.IsHtmlField = value;
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public string Subject {
			get {
				return this.SubjectField;
			}
			set {
				this.SubjectField = value;
			}
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[DataContract(Name="IDS_Group", Namespace="http://tempuri.org/")]
	public class IDS_Group {
		private string AccountIdField;
		
		private string GroupIdField;
		
		private string GroupNameField;

		private string[] UserGuidsField;
		
		[DataMember()]
		public string AccountId {
			get {
				return this.AccountIdField;
			}
			set {
				this.AccountIdField = value;
			}
		}
		
		[DataMember()]
		public string GroupId {
			get {
				return this.GroupIdField;
			}
			set {
				this.GroupIdField = value;
			}
		}
		
		[DataMember()]
		public string GroupName {
			get {
				return this.GroupNameField;
			}
			set {
				this.GroupNameField = value;
			}
		}
		
		[DataMember()]
		public string[] UserGuids {
			get {
				return this.UserGuidsField;
			}
			set {
				this.UserGuidsField = value;
			}
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName="QueryUserSAMLSettings", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class QueryUserSAMLSettingsRequest {
		[MessageHeader(Namespace="")]
		public string APIVersion;
		
		[MessageHeader(Namespace="")]
		public string SessionID;
		
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
		public string UserName;
		
		public QueryUserSAMLSettingsRequest() {
		}
		
		public QueryUserSAMLSettingsRequest(string APIVersion, string SessionID, string UserName) {
			this.APIVersion = APIVersion;
			this.SessionID = SessionID;
			this.UserName = UserName;
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName="QueryUserSAMLSettingsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class QueryUserSAMLSettingsResponse {
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
		public IDS_SSOSettingsResult Settings;
		
		public QueryUserSAMLSettingsResponse() {
		}
		
		public QueryUserSAMLSettingsResponse(IDS_SSOSettingsResult Settings) {
			this.Settings = Settings;
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName="GetUserSAMLSettingsBySettingsID", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class GetUserSAMLSettingsBySettingsIDRequest {
		[MessageHeader(Namespace="")]
		public string APIVersion;
		
		[MessageHeader(Namespace="")]
		public string SessionID;
		
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
		public string SettingsGUID;
		
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
		public string PartnerName;
		
		public GetUserSAMLSettingsBySettingsIDRequest() {
		}
		
		public GetUserSAMLSettingsBySettingsIDRequest(string APIVersion, string SessionID, string SettingsGUID, string PartnerName) {
			this.APIVersion = APIVersion;
			this.SessionID = SessionID;
			this.SettingsGUID = SettingsGUID;
			this.PartnerName = PartnerName;
        }
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName="GetUserSAMLSettingsBySettingsIDResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class GetUserSAMLSettingsBySettingsIDResponse {
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
		public IDS_SAMLSettingResult IDS_SettingsResult;
		
		public GetUserSAMLSettingsBySettingsIDResponse() {
		}
		
		public GetUserSAMLSettingsBySettingsIDResponse(IDS_SAMLSettingResult IDS_SettingsResult) {
			this.IDS_SettingsResult = IDS_SettingsResult;
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName="GetLocalServiceSettings", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class GetLocalServiceSettingsRequest {
		[MessageHeader(Namespace="")]
		public string APIVersion;
		
		[MessageHeader(Namespace="")]
		public string SessionID;
		
		public GetLocalServiceSettingsRequest() {
		}
		
		public GetLocalServiceSettingsRequest(string APIVersion, string SessionID) {
			this.APIVersion = APIVersion;
			this.SessionID = SessionID;
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName="GetLocalServiceSettingsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class GetLocalServiceSettingsResponse {
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
		public IDS_ServiceProviderConfiguration SPConfiguration;
		
		public GetLocalServiceSettingsResponse() {
		}
		
		public GetLocalServiceSettingsResponse(IDS_ServiceProviderConfiguration SPConfiguration) {
			this.SPConfiguration = SPConfiguration;
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName="GetLocalServiceCertificates", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class GetLocalServiceCertificatesRequest {
		[MessageHeader(Namespace="")]
		public string APIVersion;
		
		[MessageHeader(Namespace="")]
		public string SessionID;
		
		public GetLocalServiceCertificatesRequest() {
		}
		
		public GetLocalServiceCertificatesRequest(string APIVersion, string SessionID) {
			this.APIVersion = APIVersion;
			this.SessionID = SessionID;
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName="GetLocalServiceCertificatesResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class GetLocalServiceCertificatesResponse {
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
		public IDS_Certificate[] Certificates;
		
		public GetLocalServiceCertificatesResponse() {
		}
		
		public GetLocalServiceCertificatesResponse(IDS_Certificate[] Certificates) {
			this.Certificates = Certificates;
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName="GetSAMLSettingsByAccountId", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class GetSAMLSettingsByAccountIdRequest {
		[MessageHeader(Namespace="")]
		public string APIVersion;
		
		[MessageHeader(Namespace="")]
		public string SessionID;
		
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
		public string AccountID;
		
		public GetSAMLSettingsByAccountIdRequest() {
		}
		
		public GetSAMLSettingsByAccountIdRequest(string APIVersion, string SessionID, string AccountID) {
			this.APIVersion = APIVersion;
			this.SessionID = SessionID;
			this.AccountID = AccountID;
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName="GetSAMLSettingsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class GetSAMLSettingsResponse {
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
		public IDS_SAMLSetting Settings;
		
		public GetSAMLSettingsResponse() {
		}
		
		public GetSAMLSettingsResponse(IDS_SAMLSetting Settings) {
			this.Settings = Settings;
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[MessageContract(WrapperName="GetSCIMUserByExternalIdRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class GetSCIMUserByExternalIdRequest {
		[MessageHeader(Namespace="")]
		public string APIVersion;
		
		[MessageHeader(Namespace="")]
		public string SessionID;
		
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
		public string ExternalId;
		
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
		public string AccountID;
		
		public GetSCIMUserByExternalIdRequest() {
		}
		
		public GetSCIMUserByExternalIdRequest(string APIVersion, string SessionID, string ExternalId, string AccountID) {
			this.APIVersion = APIVersion;
			this.SessionID = SessionID;
			this.ExternalId = ExternalId;
			this.AccountID = AccountID;
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[MessageContract(WrapperName="GetSCIMUserByExternalIdResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class GetSCIMUserByExternalIdResponse {
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
		public IDS_User UserDetails;
		
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
		public string ExternalID;
		
		public GetSCIMUserByExternalIdResponse() {
		}
		
		public GetSCIMUserByExternalIdResponse(IDS_User UserDetails, string ExternalID) {
			this.UserDetails = UserDetails;
			this.ExternalID = ExternalID;
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[MessageContract(WrapperName="GetSCIMUserByUserIdRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class GetSCIMUserByUserIdRequest {
		[MessageHeader(Namespace="")]
		public string APIVersion;
		
		[MessageHeader(Namespace="")]
		public string SessionID;
		
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
		public string UserId;
		
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
		public string AccountID;
		
		public GetSCIMUserByUserIdRequest() {
		}
		
		public GetSCIMUserByUserIdRequest(string APIVersion, string SessionID, string UserId, string AccountID) {
			this.APIVersion = APIVersion;
			this.SessionID = SessionID;
			this.UserId = UserId;
			this.AccountID = AccountID;
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[MessageContract(WrapperName="GetSCIMUserByUserIdResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class GetSCIMUserByUserIdResponse {
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
		public IDS_User UserDetails;
		
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
		public string ExternalID;
		
		public GetSCIMUserByUserIdResponse() {
		}
		
		public GetSCIMUserByUserIdResponse(IDS_User UserDetails, string ExternalID) {
			this.UserDetails = UserDetails;
			this.ExternalID = ExternalID;
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[MessageContract(WrapperName="GetSCIMUserByUserNameRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class GetSCIMUserByUserNameRequest {
		[MessageHeader(Namespace="")]
		public string APIVersion;
		
		[MessageHeader(Namespace="")]
		public string SessionID;
		
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
		public string UserName;
		
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
		public string AccountID;
		
		public GetSCIMUserByUserNameRequest() {
		}
		
		public GetSCIMUserByUserNameRequest(string APIVersion, string SessionID, string UserName, string AccountID) {
			this.APIVersion = APIVersion;
			this.SessionID = SessionID;
			this.UserName = UserName;
			this.AccountID = AccountID;
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[MessageContract(WrapperName="GetSCIMUserByUserNameResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class GetSCIMUserByUserNameResponse {
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
		public IDS_User UserDetails;
		
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
		public string ExternalID;
		
		public GetSCIMUserByUserNameResponse() {
		}
		
		public GetSCIMUserByUserNameResponse(IDS_User UserDetails, string ExternalID) {
			this.UserDetails = UserDetails;
			this.ExternalID = ExternalID;
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName="GetAllSCIMUsersByAccountIdRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class GetAllSCIMUsersByAccountIdRequest {
		[MessageHeader(Namespace="")]
		public string APIVersion;
		
		[MessageHeader(Namespace="")]
		public string SessionID;
		
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
		public string AccountID;
		
		public GetAllSCIMUsersByAccountIdRequest() {
		}
		
		public GetAllSCIMUsersByAccountIdRequest(string APIVersion, string SessionID, string AccountID) {
			this.APIVersion = APIVersion;
			this.SessionID = SessionID;
			this.AccountID = AccountID;
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName="GetAllSCIMUsersByAccountIdResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class GetAllSCIMUsersByAccountIdResponse {
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
		public IDS_User[] Users;
		
		public GetAllSCIMUsersByAccountIdResponse() {
		}
		
		public GetAllSCIMUsersByAccountIdResponse(IDS_User[] Users) {
			this.Users = Users;
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName="AddSCIMUserRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class AddSCIMUserRequest {
		[MessageHeader(Namespace="")]
		public string APIVersion;
		
		[MessageHeader(Namespace="")]
		public string SessionID;
		
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
		public string ExternalId;
		
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
		public IDS_User User;
		
		public AddSCIMUserRequest() {
		}
		
		public AddSCIMUserRequest(string APIVersion, string SessionID, string ExternalId, IDS_User User) {
			this.APIVersion = APIVersion;
			this.SessionID = SessionID;
			this.ExternalId = ExternalId;
			this.User = User;
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName="AddSCIMUserResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class AddSCIMUserResponse {
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
		public IDS_User UserDetails;
		
		public AddSCIMUserResponse() {
		}
		
		public AddSCIMUserResponse(IDS_User UserDetails) {
			this.UserDetails = UserDetails;
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName="ActivateSCIMUserRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class ActivateSCIMUserRequest {
		[MessageHeader(Namespace="")]
		public string APIVersion;
		
		[MessageHeader(Namespace="")]
		public string SessionID;
		
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
		public string UserID;
		
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
		public string AccountID;
		
		public ActivateSCIMUserRequest() {
		}
		
		public ActivateSCIMUserRequest(string APIVersion, string SessionID, string UserID, string AccountID) {
			this.APIVersion = APIVersion;
			this.SessionID = SessionID;
			this.UserID = UserID;
			this.AccountID = AccountID;
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName="ActivateSCIMUserResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class ActivateSCIMUserResponse {
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName="UpdateSCIMUserRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class UpdateSCIMUserRequest {
		[MessageHeader(Namespace="")]
		public string APIVersion;
		
		[MessageHeader(Namespace="")]
		public string SessionID;
		
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
		public string ExternalId;
		
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
		public IDS_User User;
		
		public UpdateSCIMUserRequest() {
		}
		
		public UpdateSCIMUserRequest(string APIVersion, string SessionID, string ExternalId, IDS_User User) {
			this.APIVersion = APIVersion;
			this.SessionID = SessionID;
			this.ExternalId = ExternalId;
			this.User = User;
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName="UpdateSCIMUserResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class UpdateSCIMUserResponse {
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
		public IDS_User UserDetails;
		
		public UpdateSCIMUserResponse() {
		}
		
		public UpdateSCIMUserResponse(IDS_User UserDetails) {
			this.UserDetails = UserDetails;
		}
	}
	
	[DebuggerStepThrough]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName="DeleteSCIMUserRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class DeleteSCIMUserRequest {
		[MessageHeader(Namespace="")]
		public string APIVersion;
		
		[MessageHeader(Namespace="")]
		public string SessionID;
		
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
		public string UserID;
		
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
		public string AccountID;
		
		public DeleteSCIMUserRequest() {
		}
		
		public DeleteSCIMUserRequest(string APIVersion, string SessionID, string UserID, string AccountID) {
			this.APIVersion = APIVersion;
			this.SessionID = SessionID;
			this.UserID = UserID;
			this.AccountID = AccountID;
		}
	}
}
