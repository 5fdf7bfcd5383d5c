using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "ValidateSession", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class ValidateSessionRequest
{
    [MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
    public string APIVersion;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public string Handle;

    public ValidateSessionRequest()
    {
    }

    public ValidateSessionRequest(string APIVersion, string Handle)
    {
        this.APIVersion = APIVersion;
        this.Handle = Handle;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "ValidateSessionResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class ValidateSessionResponse
{
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public bool SessionIsValid;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string Message;

    public ValidateSessionResponse()
    {
    }

    public ValidateSessionResponse(bool SessionIsValid, string Message)
    {
        this.SessionIsValid = SessionIsValid;
        this.Message = Message;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "CreateLicenseObject", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class CreateLicenseObjectRequest
{
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public string Handle;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public tempuri.org.TLicenseObject Product;

    public CreateLicenseObjectRequest()
    {
    }

    public CreateLicenseObjectRequest(string Handle, tempuri.org.TLicenseObject Product)
    {
        this.Handle = Handle;
        this.Product = Product;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "CreateLicenseObjectResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class CreateLicenseObjectResponse
{
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public bool Success;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string ErrorMessage;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
    public tempuri.org.CreateLicenseObjectResult MethodResult;

    public CreateLicenseObjectResponse()
    {
    }

    public CreateLicenseObjectResponse(bool Success, string ErrorMessage, tempuri.org.CreateLicenseObjectResult MethodResult)
    {
        this.Success = Success;
        this.ErrorMessage = ErrorMessage;
        this.MethodResult = MethodResult;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "SafeLogin", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class SafeLoginRequest
{
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public string Username;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string Password;

    public SafeLoginRequest()
    {
    }

    public SafeLoginRequest(string Username, string Password)
    {
        this.Username = Username;
        this.Password = Password;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "SafeLoginResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class SafeLoginResponse
{
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public bool Success;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string ErrorMessage;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
    public string Handle;

    public SafeLoginResponse()
    {
    }

    public SafeLoginResponse(bool Success, string ErrorMessage, string Handle)
    {
        this.Success = Success;
        this.ErrorMessage = ErrorMessage;
        this.Handle = Handle;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "CreateLicenseObjects", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class CreateLicenseObjectsRequest
{
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public string Handle;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public tempuri.org.CynovioListOfTLicenseObjectN9IXULyb Products;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
    public bool? DoNotCreateGroupAdmin;

    public CreateLicenseObjectsRequest()
    {
    }

    public CreateLicenseObjectsRequest(string Handle, tempuri.org.CynovioListOfTLicenseObjectN9IXULyb Products, bool? DoNotCreateGroupAdmin)
    {
        this.Handle = Handle;
        this.Products = Products;
        this.DoNotCreateGroupAdmin = DoNotCreateGroupAdmin;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "CreateLicenseObjectsResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class CreateLicenseObjectsResponse
{
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public bool Success;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string ErrorMessage;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
    public tempuri.org.CreateLicenseObjectResultList MethodResults;

    public CreateLicenseObjectsResponse()
    {
    }

    public CreateLicenseObjectsResponse(bool Success, string ErrorMessage, tempuri.org.CreateLicenseObjectResultList MethodResults)
    {
        this.Success = Success;
        this.ErrorMessage = ErrorMessage;
        this.MethodResults = MethodResults;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "UpdateLicense", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class UpdateLicenseRequest
{
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public string Handle;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string LicenseGUID;

    public UpdateLicenseRequest()
    {
    }

    public UpdateLicenseRequest(string Handle, string LicenseGUID)
    {
        this.Handle = Handle;
        this.LicenseGUID = LicenseGUID;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "UpdateLicenseResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class UpdateLicenseResponse
{
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public bool Success;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string ErrorMessage;

    public UpdateLicenseResponse()
    {
    }

    public UpdateLicenseResponse(bool Success, string ErrorMessage)
    {
        this.Success = Success;
        this.ErrorMessage = ErrorMessage;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "Login", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class LoginRequest
{
    [MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
    public string APIVersion;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public string Username;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string Password;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
    public string Identity;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
    public tempuri.org.LoginOptions LoginOptions;

    public LoginRequest()
    {
    }

    public LoginRequest(string APIVersion, string Username, string Password, string Identity, tempuri.org.LoginOptions LoginOptions)
    {
        this.APIVersion = APIVersion;
        this.Username = Username;
        this.Password = Password;
        this.Identity = Identity;
        this.LoginOptions = LoginOptions;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "LoginResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class LoginResponse
{
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public tempuri.org.Result_Login LoginResult;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string Message;

    public LoginResponse()
    {
    }

    public LoginResponse(tempuri.org.Result_Login LoginResult, string Message)
    {
        this.LoginResult = LoginResult;
        this.Message = Message;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "LoginBySession", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class LoginBySessionRequest
{
    [MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
    public string APIVersion;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public string SessionID;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string Handle;

    public LoginBySessionRequest()
    {
    }

    public LoginBySessionRequest(string APIVersion, string SessionID, string Handle)
    {
        this.APIVersion = APIVersion;
        this.SessionID = SessionID;
        this.Handle = Handle;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "LoginBySessionResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class LoginBySessionResponse
{
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public tempuri.org.Result_Login LoginResult;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string Message;

    public LoginBySessionResponse()
    {
    }

    public LoginBySessionResponse(tempuri.org.Result_Login LoginResult, string Message)
    {
        this.LoginResult = LoginResult;
        this.Message = Message;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "GetAccountDetails", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class GetAccountDetailsRequest
{
    [MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
    public string APIVersion;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public string Handle;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string Filter;

    public GetAccountDetailsRequest()
    {
    }

    public GetAccountDetailsRequest(string APIVersion, string Handle, string Filter)
    {
        this.APIVersion = APIVersion;
        this.Handle = Handle;
        this.Filter = Filter;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "GetAccountDetailsResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class GetAccountDetailsResponse
{
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public LicenseManager.Contracts.Data.Result_AccountDetails AccountDetails;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string Message;

    public GetAccountDetailsResponse()
    {
    }

    public GetAccountDetailsResponse(LicenseManager.Contracts.Data.Result_AccountDetails AccountDetails, string Message)
    {
        this.AccountDetails = AccountDetails;
        this.Message = Message;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "GetLIC_AvailableLicenses_ForContact", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class GetLIC_AvailableLicenses_ForContactRequest
{
    [MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
    public string APIVersion;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public string Handle;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string ProductLineGUID;

    public GetLIC_AvailableLicenses_ForContactRequest()
    {
    }

    public GetLIC_AvailableLicenses_ForContactRequest(string APIVersion, string Handle, string ProductLineGUID)
    {
        this.APIVersion = APIVersion;
        this.Handle = Handle;
        this.ProductLineGUID = ProductLineGUID;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "GetLIC_AvailableLicenses_ForContactResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class GetLIC_AvailableLicenses_ForContactResponse
{
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public tempuri.org.LIC_AvailableLicenseDetails LicenseAssignmentDetails;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string Message;

    public GetLIC_AvailableLicenses_ForContactResponse()
    {
    }

    public GetLIC_AvailableLicenses_ForContactResponse(tempuri.org.LIC_AvailableLicenseDetails LicenseAssignmentDetails, string Message)
    {
        this.LicenseAssignmentDetails = LicenseAssignmentDetails;
        this.Message = Message;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "GetLIC_AvailableLicenses_ForContactEx", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class GetLIC_AvailableLicenses_ForContactExRequest
{
    [MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
    public string APIVersion;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public string Handle;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string ProductLineGUID;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
    public string FeatureFilter;

    public GetLIC_AvailableLicenses_ForContactExRequest()
    {
    }

    public GetLIC_AvailableLicenses_ForContactExRequest(string APIVersion, string Handle, string ProductLineGUID, string FeatureFilter)
    {
        this.APIVersion = APIVersion;
        this.Handle = Handle;
        this.ProductLineGUID = ProductLineGUID;
        this.FeatureFilter = FeatureFilter;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "GetLIC_AvailableLicenses_ForContactResponseEx", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class GetLIC_AvailableLicenses_ForContactExResponse
{
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public tempuri.org.LIC_AvailableLicenseExDetails LicenseAssignmentExDetails;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string Message;

    public GetLIC_AvailableLicenses_ForContactExResponse()
    {
    }

    public GetLIC_AvailableLicenses_ForContactExResponse(tempuri.org.LIC_AvailableLicenseExDetails LicenseAssignmentExDetails, string Message)
    {
        this.LicenseAssignmentExDetails = LicenseAssignmentExDetails;
        this.Message = Message;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "GetLIC_AvailableStandaloneLicenses_ForContact", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class GetLIC_AvailableStandaloneLicenses_ForContactRequest
{
    [MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
    public string APIVersion;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public string Handle;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string ProductLineGUID;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
    public string Version;

    public GetLIC_AvailableStandaloneLicenses_ForContactRequest()
    {
    }

    public GetLIC_AvailableStandaloneLicenses_ForContactRequest(string APIVersion, string Handle, string ProductLineGUID, string Version)
    {
        this.APIVersion = APIVersion;
        this.Handle = Handle;
        this.ProductLineGUID = ProductLineGUID;
        this.Version = Version;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "GetLIC_AvailableStandaloneLicenses_ForContactResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class GetLIC_AvailableStandaloneLicenses_ForContactResponse
{
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public tempuri.org.LIC_LicenseDetails LicenseDetails;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string Message;

    public GetLIC_AvailableStandaloneLicenses_ForContactResponse()
    {
    }

    public GetLIC_AvailableStandaloneLicenses_ForContactResponse(tempuri.org.LIC_LicenseDetails LicenseDetails, string Message)
    {
        this.LicenseDetails = LicenseDetails;
        this.Message = Message;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "EnableDisableProfile", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class EnableDisableProfileRequest
{
    [MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
    public string APIVersion;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public string Handle;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string ContactGUID;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
    public bool Enabled;

    public EnableDisableProfileRequest()
    {
    }

    public EnableDisableProfileRequest(string APIVersion, string Handle, string ContactGUID, bool Enabled)
    {
        this.APIVersion = APIVersion;
        this.Handle = Handle;
        this.ContactGUID = ContactGUID;
        this.Enabled = Enabled;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "EnableDisableProfileResponce", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class EnableDisableProfileResponce
{
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public tempuri.org.PRT_Result WebResult;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string Message;

    public EnableDisableProfileResponce()
    {
    }

    public EnableDisableProfileResponce(tempuri.org.PRT_Result WebResult, string Message)
    {
        this.WebResult = WebResult;
        this.Message = Message;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "GetPRT_PreferencesURLForDownload", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class GetPreferencesUrlForDownloadRequest
{
    [MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
    public string APIVersion;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public string Handle;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string HardwareIdentifier;

    public GetPreferencesUrlForDownloadRequest()
    {
    }

    public GetPreferencesUrlForDownloadRequest(string APIVersion, string Handle, string HardwareIdentifier)
    {
        this.APIVersion = APIVersion;
        this.Handle = Handle;
        this.HardwareIdentifier = HardwareIdentifier;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "GetPRT_PreferencesURLForDownloadResponce", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class GetPreferencesUrlForDownloadResponce
{
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public bool IdentifierMatches;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string PreferencesURL;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
    public string Message;

    public GetPreferencesUrlForDownloadResponce()
    {
    }

    public GetPreferencesUrlForDownloadResponce(bool IdentifierMatches, string PreferencesURL, string Message)
    {
        this.IdentifierMatches = IdentifierMatches;
        this.PreferencesURL = PreferencesURL;
        this.Message = Message;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "GetPRT_PreferencesURLForUpload", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class GetPreferencesUrlForUploadRequest
{
    [MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
    public string APIVersion;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public string Handle;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string HardwareIdentifier;

    public GetPreferencesUrlForUploadRequest()
    {
    }

    public GetPreferencesUrlForUploadRequest(string APIVersion, string Handle, string HardwareIdentifier)
    {
        this.APIVersion = APIVersion;
        this.Handle = Handle;
        this.HardwareIdentifier = HardwareIdentifier;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "GetPRT_PreferencesURLForUploadResponce", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class GetPreferencesUrlForUploadResponce
{
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public bool IdentifierMatches;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string PreferencesURL;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
    public string Message;

    public GetPreferencesUrlForUploadResponce()
    {
    }

    public GetPreferencesUrlForUploadResponce(bool IdentifierMatches, string PreferencesURL, string Message)
    {
        this.IdentifierMatches = IdentifierMatches;
        this.PreferencesURL = PreferencesURL;
        this.Message = Message;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "ResetPassword", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class ResetPasswordRequest
{
    [MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
    public string APIVersion;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public string Username;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string SpaceId;

    public ResetPasswordRequest()
    {
    }

    public ResetPasswordRequest(string APIVersion, string Username, string SpaceId)
    {
        this.APIVersion = APIVersion;
        this.Username = Username;
        this.SpaceId = SpaceId;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "ResetPasswordResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class ResetPasswordResponse
{
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public tempuri.org.ResetPasswordResult ResetResult;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string Message;

    public ResetPasswordResponse()
    {
    }

    public ResetPasswordResponse(tempuri.org.ResetPasswordResult ResetResult, string Message)
    {
        this.ResetResult = ResetResult;
        this.Message = Message;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "GetLIC_LicenseLinkedToBoardInstance", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class GetLicenseLinkedToBoardInstanceRequest
{
    [MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
    public string APIVersion;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public string BoardUniqueId;

    public GetLicenseLinkedToBoardInstanceRequest()
    {
    }

    public GetLicenseLinkedToBoardInstanceRequest(string APIVersion, string BoardUniqueId)
    {
        this.APIVersion = APIVersion;
        this.BoardUniqueId = BoardUniqueId;
    }
}

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[MessageContract(WrapperName = "GetLIC_LicenseLinkedToBoardInstanceResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class GetLicenseLinkedToBoardInstanceResponse
{
    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
    public tempuri.org.LicenseLinkedToBoard LicenseLinkedToBoard;

    [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
    public string Message;

    public GetLicenseLinkedToBoardInstanceResponse()
    {
    }

    public GetLicenseLinkedToBoardInstanceResponse(tempuri.org.LicenseLinkedToBoard LicenseLinkedToBoard, string Message)
    {
        this.LicenseLinkedToBoard = LicenseLinkedToBoard;
        this.Message = Message;
    }
}
