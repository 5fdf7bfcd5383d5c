namespace Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LicenseManagerServiceClient : System.ServiceModel.ClientBase<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService>, Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService {
        public LicenseManagerServiceClient() {
        }
        public LicenseManagerServiceClient(string endpointConfigurationName) : base(endpointConfigurationName) {
        }
        public LicenseManagerServiceClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress) {
        }
        public LicenseManagerServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress) {
        }
        public LicenseManagerServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) {
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ValidateSessionResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.ValidateSession(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ValidateSessionRequest request) {
            return base.Channel.ValidateSession(request);
        }
        public bool ValidateSession(string APIVersion, string Handle, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ValidateSessionRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ValidateSessionRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ValidateSessionResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).ValidateSession(inValue);
            Message = retVal.Message;
            return retVal.SessionIsValid;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ValidateSessionResponse> ValidateSessionAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ValidateSessionRequest request) {
            return base.Channel.ValidateSessionAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseObjectResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.CreateLicenseObject(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseObjectRequest request) {
            return base.Channel.CreateLicenseObject(request);
        }
        public bool CreateLicenseObject(string Handle, tempuri.org.TLicenseObject Product, out string ErrorMessage, out tempuri.org.CreateLicenseObjectResult MethodResult) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseObjectRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseObjectRequest();
            inValue.Handle = Handle;
            inValue.Product = Product;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseObjectResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).CreateLicenseObject(inValue);
            ErrorMessage = retVal.ErrorMessage;
            MethodResult = retVal.MethodResult;
            return retVal.Success;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseObjectResponse> CreateLicenseObjectAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseObjectRequest request) {
            return base.Channel.CreateLicenseObjectAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.SafeLoginResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.SafeLogin(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.SafeLoginRequest request) {
            return base.Channel.SafeLogin(request);
        }
        public bool SafeLogin(string Username, string Password, out string ErrorMessage, out string Handle) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.SafeLoginRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.SafeLoginRequest();
            inValue.Username = Username;
            inValue.Password = Password;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.SafeLoginResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).SafeLogin(inValue);
            ErrorMessage = retVal.ErrorMessage;
            Handle = retVal.Handle;
            return retVal.Success;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.SafeLoginResponse> SafeLoginAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.SafeLoginRequest request) {
            return base.Channel.SafeLoginAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseObjectsResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.CreateLicenseObjects(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseObjectsRequest request) {
            return base.Channel.CreateLicenseObjects(request);
        }
        public bool CreateLicenseObjects(string Handle, tempuri.org.CynovioListOfTLicenseObjectN9IXULyb Products, System.Nullable<bool> DoNotCreateGroupAdmin, out string ErrorMessage, out tempuri.org.CreateLicenseObjectResultList MethodResults) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseObjectsRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseObjectsRequest();
            inValue.Handle = Handle;
            inValue.Products = Products;
            inValue.DoNotCreateGroupAdmin = DoNotCreateGroupAdmin;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseObjectsResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).CreateLicenseObjects(inValue);
            ErrorMessage = retVal.ErrorMessage;
            MethodResults = retVal.MethodResults;
            return retVal.Success;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseObjectsResponse> CreateLicenseObjectsAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseObjectsRequest request) {
            return base.Channel.CreateLicenseObjectsAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLicenseResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.UpdateLicense(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLicenseRequest request) {
            return base.Channel.UpdateLicense(request);
        }
        public bool UpdateLicense(string Handle, string LicenseGUID, out string ErrorMessage) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLicenseRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLicenseRequest();
            inValue.Handle = Handle;
            inValue.LicenseGUID = LicenseGUID;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLicenseResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).UpdateLicense(inValue);
            ErrorMessage = retVal.ErrorMessage;
            return retVal.Success;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLicenseResponse> UpdateLicenseAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLicenseRequest request) {
            return base.Channel.UpdateLicenseAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LoginResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.Login(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LoginRequest request) {
            return base.Channel.Login(request);
        }
        public tempuri.org.Result_Login Login(string APIVersion, string Username, string Password, string Identity, tempuri.org.LoginOptions LoginOptions, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LoginRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LoginRequest();
            inValue.APIVersion = APIVersion;
            inValue.Username = Username;
            inValue.Password = Password;
            inValue.Identity = Identity;
            inValue.LoginOptions = LoginOptions;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LoginResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).Login(inValue);
            Message = retVal.Message;
            return retVal.LoginResult;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LoginResponse> LoginAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LoginRequest request) {
            return base.Channel.LoginAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LoginBySessionResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.LoginBySession(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LoginBySessionRequest request) {
            return base.Channel.LoginBySession(request);
        }
        public tempuri.org.Result_Login LoginBySession(string APIVersion, string SessionID, string Handle, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LoginBySessionRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LoginBySessionRequest();
            inValue.APIVersion = APIVersion;
            inValue.SessionID = SessionID;
            inValue.Handle = Handle;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LoginBySessionResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).LoginBySession(inValue);
            Message = retVal.Message;
            return retVal.LoginResult;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LoginBySessionResponse> LoginBySessionAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LoginBySessionRequest request) {
            return base.Channel.LoginBySessionAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetAccountDetailsResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetAccountDetails(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetAccountDetailsRequest request) {
            return base.Channel.GetAccountDetails(request);
        }
        public LicenseManager.Contracts.Data.Result_AccountDetails GetAccountDetails(string APIVersion, string Handle, string Filter, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetAccountDetailsRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetAccountDetailsRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.Filter = Filter;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetAccountDetailsResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetAccountDetails(inValue);
            Message = retVal.Message;
            return retVal.AccountDetails;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetAccountDetailsResponse> GetAccountDetailsAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetAccountDetailsRequest request) {
            return base.Channel.GetAccountDetailsAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableLicenses_ForContactResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetLIC_AvailableLicenses_ForContact(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableLicenses_ForContactRequest request) {
            return base.Channel.GetLIC_AvailableLicenses_ForContact(request);
        }
        public tempuri.org.LIC_AvailableLicenseDetails GetLIC_AvailableLicenses_ForContact(string APIVersion, string Handle, string ProductLineGUID, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableLicenses_ForContactRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableLicenses_ForContactRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.ProductLineGUID = ProductLineGUID;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableLicenses_ForContactResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetLIC_AvailableLicenses_ForContact(inValue);
            Message = retVal.Message;
            return retVal.LicenseAssignmentDetails;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableLicenses_ForContactResponse> GetLIC_AvailableLicenses_ForContactAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableLicenses_ForContactRequest request) {
            return base.Channel.GetLIC_AvailableLicenses_ForContactAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableLicenses_ForContactResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetLIC_AvailableLicenses_ForContactAD16Plus(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableLicenses_ForContactRequest request) {
            return base.Channel.GetLIC_AvailableLicenses_ForContactAD16Plus(request);
        }
        public tempuri.org.LIC_AvailableLicenseDetails GetLIC_AvailableLicenses_ForContactAD16Plus(string APIVersion, string Handle, string ProductLineGUID, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableLicenses_ForContactRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableLicenses_ForContactRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.ProductLineGUID = ProductLineGUID;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableLicenses_ForContactResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetLIC_AvailableLicenses_ForContactAD16Plus(inValue);
            Message = retVal.Message;
            return retVal.LicenseAssignmentDetails;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableLicenses_ForContactResponse> GetLIC_AvailableLicenses_ForContactAD16PlusAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableLicenses_ForContactRequest request) {
            return base.Channel.GetLIC_AvailableLicenses_ForContactAD16PlusAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableLicenses_ForContactExResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetLIC_AvailableLicenses_ForContactEx(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableLicenses_ForContactExRequest request) {
            return base.Channel.GetLIC_AvailableLicenses_ForContactEx(request);
        }
        public tempuri.org.LIC_AvailableLicenseExDetails GetLIC_AvailableLicenses_ForContactEx(string APIVersion, string Handle, string ProductLineGUID, string FeatureFilter, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableLicenses_ForContactExRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableLicenses_ForContactExRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.ProductLineGUID = ProductLineGUID;
            inValue.FeatureFilter = FeatureFilter;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableLicenses_ForContactExResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetLIC_AvailableLicenses_ForContactEx(inValue);
            Message = retVal.Message;
            return retVal.LicenseAssignmentExDetails;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableLicenses_ForContactExResponse> GetLIC_AvailableLicenses_ForContactExAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableLicenses_ForContactExRequest request) {
            return base.Channel.GetLIC_AvailableLicenses_ForContactExAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableStandaloneLicenses_ForContactResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetLIC_AvailableStandaloneLicenses_ForContact(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableStandaloneLicenses_ForContactRequest request) {
            return base.Channel.GetLIC_AvailableStandaloneLicenses_ForContact(request);
        }
        public tempuri.org.LIC_LicenseDetails GetLIC_AvailableStandaloneLicenses_ForContact(string APIVersion, string Handle, string ProductLineGUID, string Version, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableStandaloneLicenses_ForContactRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableStandaloneLicenses_ForContactRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.ProductLineGUID = ProductLineGUID;
            inValue.Version = Version;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableStandaloneLicenses_ForContactResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetLIC_AvailableStandaloneLicenses_ForContact(inValue);
            Message = retVal.Message;
            return retVal.LicenseDetails;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableStandaloneLicenses_ForContactResponse> GetLIC_AvailableStandaloneLicenses_ForContactAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailableStandaloneLicenses_ForContactRequest request) {
            return base.Channel.GetLIC_AvailableStandaloneLicenses_ForContactAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.EnableDisableProfileResponce Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.EnableDisableProfile(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.EnableDisableProfileRequest request) {
            return base.Channel.EnableDisableProfile(request);
        }
        public tempuri.org.PRT_Result EnableDisableProfile(string APIVersion, string Handle, string ContactGUID, bool Enabled, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.EnableDisableProfileRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.EnableDisableProfileRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.ContactGUID = ContactGUID;
            inValue.Enabled = Enabled;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.EnableDisableProfileResponce retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).EnableDisableProfile(inValue);
            Message = retVal.Message;
            return retVal.WebResult;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.EnableDisableProfileResponce> EnableDisableProfileAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.EnableDisableProfileRequest request) {
            return base.Channel.EnableDisableProfileAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPreferencesUrlForDownloadResponce Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetPreferencesUrlForDownload(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPreferencesUrlForDownloadRequest request) {
            return base.Channel.GetPreferencesUrlForDownload(request);
        }
        public bool GetPreferencesUrlForDownload(string APIVersion, string Handle, string HardwareIdentifier, out string PreferencesURL, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPreferencesUrlForDownloadRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPreferencesUrlForDownloadRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.HardwareIdentifier = HardwareIdentifier;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPreferencesUrlForDownloadResponce retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetPreferencesUrlForDownload(inValue);
            PreferencesURL = retVal.PreferencesURL;
            Message = retVal.Message;
            return retVal.IdentifierMatches;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPreferencesUrlForDownloadResponce> GetPreferencesUrlForDownloadAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPreferencesUrlForDownloadRequest request) {
            return base.Channel.GetPreferencesUrlForDownloadAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPreferencesUrlForUploadResponce Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetPreferencesUrlForUpload(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPreferencesUrlForUploadRequest request) {
            return base.Channel.GetPreferencesUrlForUpload(request);
        }
        public bool GetPreferencesUrlForUpload(string APIVersion, string Handle, string HardwareIdentifier, out string PreferencesURL, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPreferencesUrlForUploadRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPreferencesUrlForUploadRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.HardwareIdentifier = HardwareIdentifier;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPreferencesUrlForUploadResponce retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetPreferencesUrlForUpload(inValue);
            PreferencesURL = retVal.PreferencesURL;
            Message = retVal.Message;
            return retVal.IdentifierMatches;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPreferencesUrlForUploadResponce> GetPreferencesUrlForUploadAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPreferencesUrlForUploadRequest request) {
            return base.Channel.GetPreferencesUrlForUploadAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ResetPasswordResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.ResetPassword(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ResetPasswordRequest request) {
            return base.Channel.ResetPassword(request);
        }
        public tempuri.org.ResetPasswordResult ResetPassword(string APIVersion, string Username, string SpaceId, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ResetPasswordRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ResetPasswordRequest();
            inValue.APIVersion = APIVersion;
            inValue.Username = Username;
            inValue.SpaceId = SpaceId;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ResetPasswordResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).ResetPassword(inValue);
            Message = retVal.Message;
            return retVal.ResetResult;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ResetPasswordResponse> ResetPasswordAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ResetPasswordRequest request) {
            return base.Channel.ResetPasswordAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLicenseLinkedToBoardInstanceResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetLicenseLinkedToBoardInstance(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLicenseLinkedToBoardInstanceRequest request) {
            return base.Channel.GetLicenseLinkedToBoardInstance(request);
        }
        public tempuri.org.LicenseLinkedToBoard GetLicenseLinkedToBoardInstance(string APIVersion, string BoardUniqueId, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLicenseLinkedToBoardInstanceRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLicenseLinkedToBoardInstanceRequest();
            inValue.APIVersion = APIVersion;
            inValue.BoardUniqueId = BoardUniqueId;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLicenseLinkedToBoardInstanceResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetLicenseLinkedToBoardInstance(inValue);
            Message = retVal.Message;
            return retVal.LicenseLinkedToBoard;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLicenseLinkedToBoardInstanceResponse> GetLicenseLinkedToBoardInstanceAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLicenseLinkedToBoardInstanceRequest request) {
            return base.Channel.GetLicenseLinkedToBoardInstanceAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseLinkedToBoardInstanceResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.CreateLicenseLinkedToBoardInstance(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseLinkedToBoardInstanceRequest request) {
            return base.Channel.CreateLicenseLinkedToBoardInstance(request);
        }
        public tempuri.org.LIC_License CreateLicenseLinkedToBoardInstance(string APIVersion, string Handle, string ProductLineGUID, string BoardUniqueId, out bool Success, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseLinkedToBoardInstanceRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseLinkedToBoardInstanceRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.ProductLineGUID = ProductLineGUID;
            inValue.BoardUniqueId = BoardUniqueId;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseLinkedToBoardInstanceResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).CreateLicenseLinkedToBoardInstance(inValue);
            Success = retVal.Success;
            Message = retVal.Message;
            return retVal.License;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseLinkedToBoardInstanceResponse> CreateLicenseLinkedToBoardInstanceAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseLinkedToBoardInstanceRequest request) {
            return base.Channel.CreateLicenseLinkedToBoardInstanceAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LeaseOnDemandLicenseLinkedToBoardResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.LeaseOnDemandLicenseLinkedToBoard(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LeaseOnDemandLicenseLinkedToBoardRequest request) {
            return base.Channel.LeaseOnDemandLicenseLinkedToBoard(request);
        }
        public LicenseManager.Contracts.Data.LIC_LeasedLicense_OnDemand LeaseOnDemandLicenseLinkedToBoard(string APIVersion, string Handle, string ProductLineGUID, string LicenseGUID, string Version, string NodeDetails, System.DateTime LeaseDuration, string LeaseKind, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LeaseOnDemandLicenseLinkedToBoardRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LeaseOnDemandLicenseLinkedToBoardRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.ProductLineGUID = ProductLineGUID;
            inValue.LicenseGUID = LicenseGUID;
            inValue.Version = Version;
            inValue.NodeDetails = NodeDetails;
            inValue.LeaseDuration = LeaseDuration;
            inValue.LeaseKind = LeaseKind;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LeaseOnDemandLicenseLinkedToBoardResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).LeaseOnDemandLicenseLinkedToBoard(inValue);
            Message = retVal.Message;
            return retVal.LeasedLicense;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LeaseOnDemandLicenseLinkedToBoardResponse> LeaseOnDemandLicenseLinkedToBoardAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LeaseOnDemandLicenseLinkedToBoardRequest request) {
            return base.Channel.LeaseOnDemandLicenseLinkedToBoardAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetExchangeRatesResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetExchangeRates(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetExchangeRatesRequest request) {
            return base.Channel.GetExchangeRates(request);
        }
        public tempuri.org.GetExchangeRatesResult GetExchangeRates(string APIVersion, string Handle, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetExchangeRatesRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetExchangeRatesRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetExchangeRatesResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetExchangeRates(inValue);
            Message = retVal.Message;
            return retVal.WebResult;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetExchangeRatesResponse> GetExchangeRatesAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetExchangeRatesRequest request) {
            return base.Channel.GetExchangeRatesAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPRT_ContactDetailsResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetPRT_ContactDetails(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPRT_ContactDetailsRequest request) {
            return base.Channel.GetPRT_ContactDetails(request);
        }
        public LicenseManager.Contracts.Data.Result_ContactDetails GetPRT_ContactDetails(string APIVersion, string Handle, string Filter, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPRT_ContactDetailsRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPRT_ContactDetailsRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.Filter = Filter;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPRT_ContactDetailsResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetPRT_ContactDetails(inValue);
            Message = retVal.Message;
            return retVal.ContactDetails;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPRT_ContactDetailsResponse> GetPRT_ContactDetailsAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPRT_ContactDetailsRequest request) {
            return base.Channel.GetPRT_ContactDetailsAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPRT_GlobalServiceUrlResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetPRT_GlobalServiceUrl(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPRT_GlobalServiceUrlRequest request) {
            return base.Channel.GetPRT_GlobalServiceUrl(request);
        }
        public string GetPRT_GlobalServiceUrl(string APIVersion, string Handle, string ServiceName, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPRT_GlobalServiceUrlRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPRT_GlobalServiceUrlRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.ServiceName = ServiceName;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPRT_GlobalServiceUrlResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetPRT_GlobalServiceUrl(inValue);
            Message = retVal.Message;
            return retVal.ServiceURL;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPRT_GlobalServiceUrlResponse> GetPRT_GlobalServiceUrlAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPRT_GlobalServiceUrlRequest request) {
            return base.Channel.GetPRT_GlobalServiceUrlAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetActiveLeasesForLicenseAssignmentResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetLIC_ActiveLeasesForLicenseAssignment(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetActiveLeasesForLicenseAssignmentRequest request) {
            return base.Channel.GetLIC_ActiveLeasesForLicenseAssignment(request);
        }
        public tempuri.org.LIC_LicenseLeaseCertificateDetails GetLIC_ActiveLeasesForLicenseAssignment(string APIVersion, string Handle, string LicenseAssignmentGUIDIn, out string LicenseAssignmentGUIDOut, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetActiveLeasesForLicenseAssignmentRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetActiveLeasesForLicenseAssignmentRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.LicenseAssignmentGUIDIn = LicenseAssignmentGUIDIn;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetActiveLeasesForLicenseAssignmentResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetLIC_ActiveLeasesForLicenseAssignment(inValue);
            LicenseAssignmentGUIDOut = retVal.LicenseAssignmentGUIDOut;
            Message = retVal.Message;
            return retVal.LeaseCertificates;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetActiveLeasesForLicenseAssignmentResponse> GetLIC_ActiveLeasesForLicenseAssignmentAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetActiveLeasesForLicenseAssignmentRequest request) {
            return base.Channel.GetLIC_ActiveLeasesForLicenseAssignmentAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ActiveLeasesForLicenseAssignmentsResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetLIC_ActiveLeasesForLicenseAssignments(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ActiveLeasesForLicenseAssignmentsRequest request) {
            return base.Channel.GetLIC_ActiveLeasesForLicenseAssignments(request);
        }
        public tempuri.org.LIC_LicenseLeaseCertificateDetails GetLIC_ActiveLeasesForLicenseAssignments(string APIVersion, string Handle, tempuri.org.CynovioListOfstring LicenseAssignmentGUIDS, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ActiveLeasesForLicenseAssignmentsRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ActiveLeasesForLicenseAssignmentsRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.LicenseAssignmentGUIDS = LicenseAssignmentGUIDS;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ActiveLeasesForLicenseAssignmentsResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetLIC_ActiveLeasesForLicenseAssignments(inValue);
            Message = retVal.Message;
            return retVal.LeaseCertificates;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ActiveLeasesForLicenseAssignmentsResponse> GetLIC_ActiveLeasesForLicenseAssignmentsAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ActiveLeasesForLicenseAssignmentsRequest request) {
            return base.Channel.GetLIC_ActiveLeasesForLicenseAssignmentsAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLeasesForLicenseResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetLIC_ActiveLeasesForLicense(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLeasesForLicenseRequest request) {
            return base.Channel.GetLIC_ActiveLeasesForLicense(request);
        }
        public tempuri.org.LIC_LicenseLeaseCertificateDetails GetLIC_ActiveLeasesForLicense(string APIVersion, string Handle, string LicenseGUIDIn, out string LicenseGUIDOut, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLeasesForLicenseRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLeasesForLicenseRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.LicenseGUIDIn = LicenseGUIDIn;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLeasesForLicenseResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetLIC_ActiveLeasesForLicense(inValue);
            LicenseGUIDOut = retVal.LicenseGUIDOut;
            Message = retVal.Message;
            return retVal.LeaseCertificates;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLeasesForLicenseResponse> GetLIC_ActiveLeasesForLicenseAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLeasesForLicenseRequest request) {
            return base.Channel.GetLIC_ActiveLeasesForLicenseAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ActiveLeasesForLicensesResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetLIC_ActiveLeasesForLicenses(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ActiveLeasesForLicensesRequest request) {
            return base.Channel.GetLIC_ActiveLeasesForLicenses(request);
        }
        public tempuri.org.LIC_LicenseLeaseCertificateDetails GetLIC_ActiveLeasesForLicenses(string APIVersion, string Handle, tempuri.org.CynovioListOfstring LicenseGUIDs, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ActiveLeasesForLicensesRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ActiveLeasesForLicensesRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.LicenseGUIDs = LicenseGUIDs;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ActiveLeasesForLicensesResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetLIC_ActiveLeasesForLicenses(inValue);
            Message = retVal.Message;
            return retVal.LeaseCertificates;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ActiveLeasesForLicensesResponse> GetLIC_ActiveLeasesForLicensesAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ActiveLeasesForLicensesRequest request) {
            return base.Channel.GetLIC_ActiveLeasesForLicensesAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LeaseOnDemandLicenseResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.LeaseOnDemandLicense(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LeaseOnDemandLicenseRequest request) {
            return base.Channel.LeaseOnDemandLicense(request);
        }
        public LicenseManager.Contracts.Data.LIC_LeasedLicense_OnDemand LeaseOnDemandLicense(string APIVersion, string Handle, string ProductLineGUID, string LicenseAssignmentGUID, string Version, bool Borrowed, string NodeDetails, System.DateTime LeaseDuration, string LeaseKind, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LeaseOnDemandLicenseRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LeaseOnDemandLicenseRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.ProductLineGUID = ProductLineGUID;
            inValue.LicenseAssignmentGUID = LicenseAssignmentGUID;
            inValue.Version = Version;
            inValue.Borrowed = Borrowed;
            inValue.NodeDetails = NodeDetails;
            inValue.LeaseDuration = LeaseDuration;
            inValue.LeaseKind = LeaseKind;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LeaseOnDemandLicenseResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).LeaseOnDemandLicense(inValue);
            Message = retVal.Message;
            return retVal.LeasedLicense;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LeaseOnDemandLicenseResponse> LeaseOnDemandLicenseAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LeaseOnDemandLicenseRequest request) {
            return base.Channel.LeaseOnDemandLicenseAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ReturnLeaseResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.ReturnLease(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ReturnLeaseRequest request) {
            return base.Channel.ReturnLease(request);
        }
        public tempuri.org.PRT_Result ReturnLease(string APIVersion, string Handle, string LicenseAssignmentGUID, string NodeDetails, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ReturnLeaseRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ReturnLeaseRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.LicenseAssignmentGUID = LicenseAssignmentGUID;
            inValue.NodeDetails = NodeDetails;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ReturnLeaseResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).ReturnLease(inValue);
            Message = retVal.Message;
            return retVal.WebResult;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ReturnLeaseResponse> ReturnLeaseAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ReturnLeaseRequest request) {
            return base.Channel.ReturnLeaseAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ForceReturnLeaseResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.ForceReturnLease(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ForceReturnLeaseRequest request) {
            return base.Channel.ForceReturnLease(request);
        }
        public tempuri.org.PRT_Result ForceReturnLease(string APIVersion, string Handle, string LeaseCertificateGUID, string ReleaseComment, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ForceReturnLeaseRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ForceReturnLeaseRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.LeaseCertificateGUID = LeaseCertificateGUID;
            inValue.ReleaseComment = ReleaseComment;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ForceReturnLeaseResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).ForceReturnLease(inValue);
            Message = retVal.Message;
            return retVal.WebResult;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ForceReturnLeaseResponse> ForceReturnLeaseAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ForceReturnLeaseRequest request) {
            return base.Channel.ForceReturnLeaseAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ActivateStandaloneLicenseResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.ActivateStandaloneLicense(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ActivateStandaloneLicenseRequest request) {
            return base.Channel.ActivateStandaloneLicense(request);
        }
        public tempuri.org.LIC_LeasedLicense ActivateStandaloneLicense(string APIVersion, string Handle, string ProductLineGUID, string LicenseGUID, string Version, string ActivatingSoftware, string NodeDetails, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ActivateStandaloneLicenseRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ActivateStandaloneLicenseRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.ProductLineGUID = ProductLineGUID;
            inValue.LicenseGUID = LicenseGUID;
            inValue.Version = Version;
            inValue.ActivatingSoftware = ActivatingSoftware;
            inValue.NodeDetails = NodeDetails;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ActivateStandaloneLicenseResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).ActivateStandaloneLicense(inValue);
            Message = retVal.Message;
            return retVal.LeasedLicense;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ActivateStandaloneLicenseResponse> ActivateStandaloneLicenseAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ActivateStandaloneLicenseRequest request) {
            return base.Channel.ActivateStandaloneLicenseAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ValidateLicenseLeaseResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.ValidateLicenseLease(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ValidateLicenseLeaseRequest request) {
            return base.Channel.ValidateLicenseLease(request);
        }
        public bool ValidateLicenseLease(string APIVersion, string Handle, string LicenseAssignmentGUID, string NodeDetails, bool SeatCountWasExceeded, out bool ForceReleaseSeat, out bool ReacquireSeat, out string ForceReleasedByName, out string ForceReleasedComment, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ValidateLicenseLeaseRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ValidateLicenseLeaseRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.LicenseAssignmentGUID = LicenseAssignmentGUID;
            inValue.NodeDetails = NodeDetails;
            inValue.SeatCountWasExceeded = SeatCountWasExceeded;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ValidateLicenseLeaseResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).ValidateLicenseLease(inValue);
            ForceReleaseSeat = retVal.ForceReleaseSeat;
            ReacquireSeat = retVal.ReacquireSeat;
            ForceReleasedByName = retVal.ForceReleasedByName;
            ForceReleasedComment = retVal.ForceReleasedComment;
            Message = retVal.Message;
            return retVal.SeatCountStillExceeded;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ValidateLicenseLeaseResponse> ValidateLicenseLeaseAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ValidateLicenseLeaseRequest request) {
            return base.Channel.ValidateLicenseLeaseAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetAuthenticationModeResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetAuthenticationMode(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetAuthenticationModeRequest request) {
            return base.Channel.GetAuthenticationMode(request);
        }
        public string GetAuthenticationMode() {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetAuthenticationModeRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetAuthenticationModeRequest();
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetAuthenticationModeResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetAuthenticationMode(inValue);
            return retVal.AuthenticationMode;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetAuthenticationModeResponse> Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetAuthenticationModeAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetAuthenticationModeRequest request) {
            return base.Channel.GetAuthenticationModeAsync(request);
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetAuthenticationModeResponse> GetAuthenticationModeAsync() {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetAuthenticationModeRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetAuthenticationModeRequest();
            return ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetAuthenticationModeAsync(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LoginResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.SimpleLogin(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LoginRequest request) {
            return base.Channel.SimpleLogin(request);
        }
        public tempuri.org.Result_Login SimpleLogin(string APIVersion, string Username, string Password, string Identity, tempuri.org.LoginOptions LoginOptions, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LoginRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LoginRequest();
            inValue.APIVersion = APIVersion;
            inValue.Username = Username;
            inValue.Password = Password;
            inValue.Identity = Identity;
            inValue.LoginOptions = LoginOptions;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LoginResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).SimpleLogin(inValue);
            Message = retVal.Message;
            return retVal.LoginResult;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LoginResponse> SimpleLoginAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LoginRequest request) {
            return base.Channel.SimpleLoginAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLicenseDetailsResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetLicenseDetails(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLicenseDetailsRequest request) {
            return base.Channel.GetLicenseDetails(request);
        }
        public tempuri.org.LicenseDetails GetLicenseDetails(string APIVersion, string Handle, string Id, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLicenseDetailsRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLicenseDetailsRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.Id = Id;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLicenseDetailsResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetLicenseDetails(inValue);
            Message = retVal.Message;
            return retVal.LicenseDetails;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLicenseDetailsResponse> GetLicenseDetailsAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLicenseDetailsRequest request) {
            return base.Channel.GetLicenseDetailsAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseDetailsResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetLIC_LicenseDetails(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseDetailsRequest request) {
            return base.Channel.GetLIC_LicenseDetails(request);
        }
        public tempuri.org.LIC_LicenseDetails GetLIC_LicenseDetails(string APIVersion, string Handle, string Filter, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseDetailsRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseDetailsRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.Filter = Filter;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseDetailsResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetLIC_LicenseDetails(inValue);
            Message = retVal.Message;
            return retVal.LicenseDetails;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseDetailsResponse> GetLIC_LicenseDetailsAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseDetailsRequest request) {
            return base.Channel.GetLIC_LicenseDetailsAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLicense_NotificationContactResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.UpdateLicense_NotificationContact(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLicense_NotificationContactRequest request) {
            return base.Channel.UpdateLicense_NotificationContact(request);
        }
        public LicenseManager.Contracts.Data.Result_AddUpdate UpdateLicense_NotificationContact(string APIVersion, string Handle, string LicenseGUID, string ContactGUID, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLicense_NotificationContactRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLicense_NotificationContactRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.LicenseGUID = LicenseGUID;
            inValue.ContactGUID = ContactGUID;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLicense_NotificationContactResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).UpdateLicense_NotificationContact(inValue);
            Message = retVal.Message;
            return retVal.UpdateResult;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLicense_NotificationContactResponse> UpdateLicense_NotificationContactAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLicense_NotificationContactRequest request) {
            return base.Channel.UpdateLicense_NotificationContactAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseUsagesResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetLIC_LicenseUsages(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseUsagesRequest request) {
            return base.Channel.GetLIC_LicenseUsages(request);
        }
        public tempuri.org.Result_GetLIC_LicenseUsages GetLIC_LicenseUsages(string APIVersion, string Handle, System.DateTime LastExecuted, string Filter, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseUsagesRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseUsagesRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.LastExecuted = LastExecuted;
            inValue.Filter = Filter;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseUsagesResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetLIC_LicenseUsages(inValue);
            Message = retVal.Message;
            return retVal.WebResult;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseUsagesResponse> GetLIC_LicenseUsagesAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseUsagesRequest request) {
            return base.Channel.GetLIC_LicenseUsagesAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseKindsResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetLIC_LicenseKinds(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseKindsRequest request) {
            return base.Channel.GetLIC_LicenseKinds(request);
        }
        public tempuri.org.Result_GetLIC_LicenseKinds GetLIC_LicenseKinds(string APIVersion, string Handle, System.DateTime LastExecuted, string Filter, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseKindsRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseKindsRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.LastExecuted = LastExecuted;
            inValue.Filter = Filter;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseKindsResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetLIC_LicenseKinds(inValue);
            Message = retVal.Message;
            return retVal.WebResult;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseKindsResponse> GetLIC_LicenseKindsAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseKindsRequest request) {
            return base.Channel.GetLIC_LicenseKindsAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_PermissionSetsResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetLIC_PermissionSets(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_PermissionSetsRequest request) {
            return base.Channel.GetLIC_PermissionSets(request);
        }
        public tempuri.org.Result_GetLIC_PermissionSets GetLIC_PermissionSets(string APIVersion, string Handle, System.DateTime LastExecuted, string Filter, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_PermissionSetsRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_PermissionSetsRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.LastExecuted = LastExecuted;
            inValue.Filter = Filter;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_PermissionSetsResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetLIC_PermissionSets(inValue);
            Message = retVal.Message;
            return retVal.WebResult;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_PermissionSetsResponse> GetLIC_PermissionSetsAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_PermissionSetsRequest request) {
            return base.Channel.GetLIC_PermissionSetsAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ProductsResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetLIC_Products(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ProductsRequest request) {
            return base.Channel.GetLIC_Products(request);
        }
        public tempuri.org.Result_GetLIC_Products GetLIC_Products(string APIVersion, string Handle, System.DateTime LastExecuted, string Filter, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ProductsRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ProductsRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.LastExecuted = LastExecuted;
            inValue.Filter = Filter;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ProductsResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetLIC_Products(inValue);
            Message = retVal.Message;
            return retVal.WebResult;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ProductsResponse> GetLIC_ProductsAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ProductsRequest request) {
            return base.Channel.GetLIC_ProductsAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseGeographicScopesResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetLIC_LicenseGeographicScopes(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseGeographicScopesRequest request) {
            return base.Channel.GetLIC_LicenseGeographicScopes(request);
        }
        public tempuri.org.Result_GetLIC_LicenseGeographicScopes GetLIC_LicenseGeographicScopes(string APIVersion, string Handle, System.DateTime LastExecuted, string Filter, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseGeographicScopesRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseGeographicScopesRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.LastExecuted = LastExecuted;
            inValue.Filter = Filter;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseGeographicScopesResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetLIC_LicenseGeographicScopes(inValue);
            Message = retVal.Message;
            return retVal.WebResult;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseGeographicScopesResponse> GetLIC_LicenseGeographicScopesAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicenseGeographicScopesRequest request) {
            return base.Channel.GetLIC_LicenseGeographicScopesAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicensesResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetLIC_Licenses(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicensesRequest request) {
            return base.Channel.GetLIC_Licenses(request);
        }
        public tempuri.org.Result_GetLIC_Licenses GetLIC_Licenses(string APIVersion, string Handle, System.DateTime LastExecuted, string ProductGUID, string Filter, string ActivationCode, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicensesRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicensesRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.LastExecuted = LastExecuted;
            inValue.ProductGUID = ProductGUID;
            inValue.Filter = Filter;
            inValue.ActivationCode = ActivationCode;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicensesResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetLIC_Licenses(inValue);
            Message = retVal.Message;
            return retVal.WebResult;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicensesResponse> GetLIC_LicensesAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_LicensesRequest request) {
            return base.Channel.GetLIC_LicensesAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLIC_ProductsResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.UpdateLIC_Products(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLIC_ProductsRequest request) {
            return base.Channel.UpdateLIC_Products(request);
        }
        public tempuri.org.Result_AddUpdateList UpdateLIC_Products(string APIVersion, string Handle, tempuri.org.CynovioListOfLIC_ProductN9IXULyb Records, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLIC_ProductsRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLIC_ProductsRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.Records = Records;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLIC_ProductsResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).UpdateLIC_Products(inValue);
            Message = retVal.Message;
            return retVal.WebResult;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLIC_ProductsResponse> UpdateLIC_ProductsAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLIC_ProductsRequest request) {
            return base.Channel.UpdateLIC_ProductsAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLIC_LicensesResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.UpdateLIC_Licenses(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLIC_LicensesRequest request) {
            return base.Channel.UpdateLIC_Licenses(request);
        }
        public tempuri.org.Result_AddUpdateList UpdateLIC_Licenses(string APIVersion, string Handle, tempuri.org.CynovioListOfLIC_LicenseN9IXULyb Records, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLIC_LicensesRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLIC_LicensesRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.Records = Records;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLIC_LicensesResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).UpdateLIC_Licenses(inValue);
            Message = retVal.Message;
            return retVal.WebResult;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLIC_LicensesResponse> UpdateLIC_LicensesAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLIC_LicensesRequest request) {
            return base.Channel.UpdateLIC_LicensesAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ProductMapsResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetLIC_ProductMaps(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ProductMapsRequest request) {
            return base.Channel.GetLIC_ProductMaps(request);
        }
        public tempuri.org.Result_GetLIC_ProductMaps GetLIC_ProductMaps(string APIVersion, string Handle, System.DateTime LastExecuted, string Filter, tempuri.org.CynovioListOfstring ProductGUIDs, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ProductMapsRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ProductMapsRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.LastExecuted = LastExecuted;
            inValue.Filter = Filter;
            inValue.ProductGUIDs = ProductGUIDs;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ProductMapsResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetLIC_ProductMaps(inValue);
            Message = retVal.Message;
            return retVal.WebResult;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ProductMapsResponse> GetLIC_ProductMapsAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ProductMapsRequest request) {
            return base.Channel.GetLIC_ProductMapsAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.AddLIC_ProductMapsResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.AddLIC_ProductMaps(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.AddLIC_ProductMapsRequest request) {
            return base.Channel.AddLIC_ProductMaps(request);
        }
        public tempuri.org.Result_AddUpdateList AddLIC_ProductMaps(string APIVersion, string Handle, tempuri.org.CynovioListOfLIC_ProductMapN9IXULyb Records, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.AddLIC_ProductMapsRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.AddLIC_ProductMapsRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.Records = Records;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.AddLIC_ProductMapsResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).AddLIC_ProductMaps(inValue);
            Message = retVal.Message;
            return retVal.WebResult;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.AddLIC_ProductMapsResponse> AddLIC_ProductMapsAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.AddLIC_ProductMapsRequest request) {
            return base.Channel.AddLIC_ProductMapsAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLIC_ProductMapsResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.UpdateLIC_ProductMaps(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLIC_ProductMapsRequest request) {
            return base.Channel.UpdateLIC_ProductMaps(request);
        }
        public tempuri.org.Result_AddUpdateList UpdateLIC_ProductMaps(string APIVersion, string Handle, tempuri.org.CynovioListOfLIC_ProductMapN9IXULyb Records, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLIC_ProductMapsRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLIC_ProductMapsRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.Records = Records;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLIC_ProductMapsResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).UpdateLIC_ProductMaps(inValue);
            Message = retVal.Message;
            return retVal.WebResult;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLIC_ProductMapsResponse> UpdateLIC_ProductMapsAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateLIC_ProductMapsRequest request) {
            return base.Channel.UpdateLIC_ProductMapsAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.AddLIC_LicensesResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.AddLIC_Licenses(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.AddLIC_LicensesRequest request) {
            return base.Channel.AddLIC_Licenses(request);
        }
        public tempuri.org.Result_AddUpdateList AddLIC_Licenses(string APIVersion, string Handle, tempuri.org.CynovioListOfLIC_LicenseN9IXULyb Records, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.AddLIC_LicensesRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.AddLIC_LicensesRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.Records = Records;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.AddLIC_LicensesResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).AddLIC_Licenses(inValue);
            Message = retVal.Message;
            return retVal.WebResult;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.AddLIC_LicensesResponse> AddLIC_LicensesAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.AddLIC_LicensesRequest request) {
            return base.Channel.AddLIC_LicensesAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.CreateLicense(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseRequest request) {
            return base.Channel.CreateLicense(request);
        }
        public tempuri.org.LIC_License CreateLicense(string APIVersion, string Handle, string CampaignCode, string ProductGUID, string UserGUID, string OrganisationGUID, int UserCount, System.Nullable<System.DateTime> StartDate, System.DateTime EndDate, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.CampaignCode = CampaignCode;
            inValue.ProductGUID = ProductGUID;
            inValue.UserGUID = UserGUID;
            inValue.OrganisationGUID = OrganisationGUID;
            inValue.UserCount = UserCount;
            inValue.StartDate = StartDate;
            inValue.EndDate = EndDate;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).CreateLicense(inValue);
            Message = retVal.Message;
            return retVal.License;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseResponse> CreateLicenseAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicenseRequest request) {
            return base.Channel.CreateLicenseAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateExtensionLicenseProductResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.CreateExtensionLicenseProduct(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateExtensionLicenseProductRequest request) {
            return base.Channel.CreateExtensionLicenseProduct(request);
        }
        public tempuri.org.CreateExtensionLicenseProductResult CreateExtensionLicenseProduct(string APIVersion, string Handle, string ExtensionID, string ProductLineGUID, string PublisherGUID, string TechnologyName, string LicenseTypeGUID, string LicenseUsageGUID, string GeographicScopeGUID, int LicenseDuration, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateExtensionLicenseProductRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateExtensionLicenseProductRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.ExtensionID = ExtensionID;
            inValue.ProductLineGUID = ProductLineGUID;
            inValue.PublisherGUID = PublisherGUID;
            inValue.TechnologyName = TechnologyName;
            inValue.LicenseTypeGUID = LicenseTypeGUID;
            inValue.LicenseUsageGUID = LicenseUsageGUID;
            inValue.GeographicScopeGUID = GeographicScopeGUID;
            inValue.LicenseDuration = LicenseDuration;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateExtensionLicenseProductResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).CreateExtensionLicenseProduct(inValue);
            Message = retVal.Message;
            return retVal.WebResult;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateExtensionLicenseProductResponse> CreateExtensionLicenseProductAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateExtensionLicenseProductRequest request) {
            return base.Channel.CreateExtensionLicenseProductAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.SynchronizeWithZuoraResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.SynchronizeWithZuora(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.SynchronizeWithZuoraRequest request) {
            return base.Channel.SynchronizeWithZuora(request);
        }
        public string SynchronizeWithZuora(string APIVersion, string Handle, tempuri.org.CynovioListOfTZuoraSubscriptionN9IXULyb Subscriptions) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.SynchronizeWithZuoraRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.SynchronizeWithZuoraRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.Subscriptions = Subscriptions;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.SynchronizeWithZuoraResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).SynchronizeWithZuora(inValue);
            return retVal.Message;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.SynchronizeWithZuoraResponse> Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.SynchronizeWithZuoraAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.SynchronizeWithZuoraRequest request) {
            return base.Channel.SynchronizeWithZuoraAsync(request);
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.SynchronizeWithZuoraResponse> SynchronizeWithZuoraAsync(string APIVersion, string Handle, tempuri.org.CynovioListOfTZuoraSubscriptionN9IXULyb Subscriptions) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.SynchronizeWithZuoraRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.SynchronizeWithZuoraRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.Subscriptions = Subscriptions;
            return ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).SynchronizeWithZuoraAsync(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateZuoraLicenseResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.UpdateZuoraLicense(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateZuoraLicenseRequest request) {
            return base.Channel.UpdateZuoraLicense(request);
        }
        public string UpdateZuoraLicense(string APIVersion, string Handle, tempuri.org.TZuoraLicense ZuoraLicense) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateZuoraLicenseRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateZuoraLicenseRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.ZuoraLicense = ZuoraLicense;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateZuoraLicenseResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).UpdateZuoraLicense(inValue);
            return retVal.Message;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateZuoraLicenseResponse> Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.UpdateZuoraLicenseAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateZuoraLicenseRequest request) {
            return base.Channel.UpdateZuoraLicenseAsync(request);
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateZuoraLicenseResponse> UpdateZuoraLicenseAsync(string APIVersion, string Handle, tempuri.org.TZuoraLicense ZuoraLicense) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateZuoraLicenseRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.UpdateZuoraLicenseRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.ZuoraLicense = ZuoraLicense;
            return ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).UpdateZuoraLicenseAsync(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailablePrivateServerLicensesResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetLIC_AvailablePrivateServerLicenses(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailablePrivateServerLicensesRequest request) {
            return base.Channel.GetLIC_AvailablePrivateServerLicenses(request);
        }
        public tempuri.org.LIC_LicenseDetails GetLIC_AvailablePrivateServerLicenses(string APIVersion, string Handle, string ContactGUID, tempuri.org.CynovioListOfstring ProductLineGUIDs, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailablePrivateServerLicensesRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailablePrivateServerLicensesRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.ContactGUID = ContactGUID;
            inValue.ProductLineGUIDs = ProductLineGUIDs;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailablePrivateServerLicensesResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetLIC_AvailablePrivateServerLicenses(inValue);
            Message = retVal.Message;
            return retVal.LicenseDetails;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailablePrivateServerLicensesResponse> GetLIC_AvailablePrivateServerLicensesAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_AvailablePrivateServerLicensesRequest request) {
            return base.Channel.GetLIC_AvailablePrivateServerLicensesAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPrivateServerLicensesForContactResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetLIC_AvailablePrivateServerLicenses_ForContact(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPrivateServerLicensesForContactRequest request) {
            return base.Channel.GetLIC_AvailablePrivateServerLicenses_ForContact(request);
        }
        public tempuri.org.LIC_LicenseDetails GetLIC_AvailablePrivateServerLicenses_ForContact(string APIVersion, string Handle, string ContactGUID, string ProductLineGUID, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPrivateServerLicensesForContactRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPrivateServerLicensesForContactRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.ContactGUID = ContactGUID;
            inValue.ProductLineGUID = ProductLineGUID;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPrivateServerLicensesForContactResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetLIC_AvailablePrivateServerLicenses_ForContact(inValue);
            Message = retVal.Message;
            return retVal.LicenseDetails;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPrivateServerLicensesForContactResponse> GetLIC_AvailablePrivateServerLicenses_ForContactAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetPrivateServerLicensesForContactRequest request) {
            return base.Channel.GetLIC_AvailablePrivateServerLicenses_ForContactAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LeasePrivateServerLicenseResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.LeasePrivateServerLicense(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LeasePrivateServerLicenseRequest request) {
            return base.Channel.LeasePrivateServerLicense(request);
        }
        public tempuri.org.LIC_LeasedLicenses LeasePrivateServerLicense(string APIVersion, string Handle, string LicenseGUID, bool IsPrimary, string Version, string NodeDetails, string ProductLineGUID, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LeasePrivateServerLicenseRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LeasePrivateServerLicenseRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.LicenseGUID = LicenseGUID;
            inValue.IsPrimary = IsPrimary;
            inValue.Version = Version;
            inValue.NodeDetails = NodeDetails;
            inValue.ProductLineGUID = ProductLineGUID;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LeasePrivateServerLicenseResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).LeasePrivateServerLicense(inValue);
            Message = retVal.Message;
            return retVal.LeasedLicenses;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LeasePrivateServerLicenseResponse> LeasePrivateServerLicenseAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.LeasePrivateServerLicenseRequest request) {
            return base.Channel.LeasePrivateServerLicenseAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ProductLinesResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetLIC_ProductLines(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ProductLinesRequest request) {
            return base.Channel.GetLIC_ProductLines(request);
        }
        public tempuri.org.Result_GetLIC_ProductLines GetLIC_ProductLines(string APIVersion, string Handle, System.DateTime LastExecuted, string Filter, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ProductLinesRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ProductLinesRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.LastExecuted = LastExecuted;
            inValue.Filter = Filter;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ProductLinesResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetLIC_ProductLines(inValue);
            Message = retVal.Message;
            return retVal.WebResult;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ProductLinesResponse> GetLIC_ProductLinesAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLIC_ProductLinesRequest request) {
            return base.Channel.GetLIC_ProductLinesAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetEvaluationLicenseResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetEvaluationLicense(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetEvaluationLicenseRequest request) {
            return base.Channel.GetEvaluationLicense(request);
        }
        public string GetEvaluationLicense(string APIVersion, string Handle, string UserId, string PermissionSetId, int Duration, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetEvaluationLicenseRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetEvaluationLicenseRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.UserId = UserId;
            inValue.PermissionSetId = PermissionSetId;
            inValue.Duration = Duration;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetEvaluationLicenseResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetEvaluationLicense(inValue);
            Message = retVal.Message;
            return retVal.ActivationCode;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetEvaluationLicenseResponse> GetEvaluationLicenseAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetEvaluationLicenseRequest request) {
            return base.Channel.GetEvaluationLicenseAsync(request);
        }
        public tempuri.org.PRT_Result RequestEvaluation2(string Handle, tempuri.org.EvaluationRequest EvaluationRequest) {
            return base.Channel.RequestEvaluation2(Handle, EvaluationRequest);
        }
        public System.Threading.Tasks.Task<tempuri.org.PRT_Result> RequestEvaluation2Async(string Handle, tempuri.org.EvaluationRequest EvaluationRequest) {
            return base.Channel.RequestEvaluation2Async(Handle, EvaluationRequest);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ExtendEvaluationResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.ExtendEvaluation(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ExtendEvaluationRequest request) {
            return base.Channel.ExtendEvaluation(request);
        }
        public tempuri.org.ExtendEvaluationResult ExtendEvaluation(string APIVersion, string Handle, string Email, int Days, string ProductLineId) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ExtendEvaluationRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ExtendEvaluationRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.Email = Email;
            inValue.Days = Days;
            inValue.ProductLineId = ProductLineId;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ExtendEvaluationResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).ExtendEvaluation(inValue);
            return retVal.WebResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ExtendEvaluationResponse> Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.ExtendEvaluationAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ExtendEvaluationRequest request) {
            return base.Channel.ExtendEvaluationAsync(request);
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ExtendEvaluationResponse> ExtendEvaluationAsync(string APIVersion, string Handle, string Email, int Days, string ProductLineId) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ExtendEvaluationRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ExtendEvaluationRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.Email = Email;
            inValue.Days = Days;
            inValue.ProductLineId = ProductLineId;
            return ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).ExtendEvaluationAsync(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLatestPermissionSetResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetLatestPermissionSet(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLatestPermissionSetRequest request) {
            return base.Channel.GetLatestPermissionSet(request);
        }
        public string GetLatestPermissionSet(string APIVersion, string Handle, string DesignCapabilityId, string ProductLineId, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLatestPermissionSetRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLatestPermissionSetRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.DesignCapabilityId = DesignCapabilityId;
            inValue.ProductLineId = ProductLineId;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLatestPermissionSetResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetLatestPermissionSet(inValue);
            Message = retVal.Message;
            return retVal.PermissionSetId;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLatestPermissionSetResponse> GetLatestPermissionSetAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetLatestPermissionSetRequest request) {
            return base.Channel.GetLatestPermissionSetAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetActiveLeasesForContactResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.GetActiveLeasesForContact(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetActiveLeasesForContactRequest request) {
            return base.Channel.GetActiveLeasesForContact(request);
        }
        public tempuri.org.LIC_LicenseLeaseCertificate[] GetActiveLeasesForContact(string APIVersion, string Handle, string ContactId, out string Message) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetActiveLeasesForContactRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetActiveLeasesForContactRequest();
            inValue.APIVersion = APIVersion;
            inValue.Handle = Handle;
            inValue.ContactId = ContactId;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetActiveLeasesForContactResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).GetActiveLeasesForContact(inValue);
            Message = retVal.Message;
            return retVal.LeaseCertificates;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetActiveLeasesForContactResponse> GetActiveLeasesForContactAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.GetActiveLeasesForContactRequest request) {
            return base.Channel.GetActiveLeasesForContactAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicensesResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.CreateLicenses(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicensesRequest request) {
            return base.Channel.CreateLicenses(request);
        }
        public tempuri.org.CreateLicenseResult[] CreateLicenses(string Handle, tempuri.org.CreateLicensesData[] Licenses) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicensesRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicensesRequest();
            inValue.Handle = Handle;
            inValue.Licenses = Licenses;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicensesResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).CreateLicenses(inValue);
            return retVal.Licenses;
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicensesResponse> CreateLicensesAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.CreateLicensesRequest request) {
            return base.Channel.CreateLicensesAsync(request);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.DeactivateLicensesResponse Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.DeactivateLicenses(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.DeactivateLicensesRequest request) {
            return base.Channel.DeactivateLicenses(request);
        }
        public bool DeactivateLicenses(string Handle, string[] LicenseIds) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.DeactivateLicensesRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.DeactivateLicensesRequest();
            inValue.Handle = Handle;
            inValue.LicenseIds = LicenseIds;
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.DeactivateLicensesResponse retVal = ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).DeactivateLicenses(inValue);
            return retVal.Result;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.DeactivateLicensesResponse> Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService.DeactivateLicensesAsync(Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.DeactivateLicensesRequest request) {
            return base.Channel.DeactivateLicensesAsync(request);
        }
        public System.Threading.Tasks.Task<Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.DeactivateLicensesResponse> DeactivateLicensesAsync(string Handle, string[] LicenseIds) {
            Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.DeactivateLicensesRequest inValue = new Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.DeactivateLicensesRequest();
            inValue.Handle = Handle;
            inValue.LicenseIds = LicenseIds;
            return ((Melnotro.CollaborationPanel.Business.LicenseManagerServiceReference.ILicenseManagerService)(this)).DeactivateLicensesAsync(inValue);
        }
    }
}
