namespace Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy {
    [System.Runtime.Serialization.DataContractAttribute(Name="IDS_CertificateUse", Namespace="http://tempuri.org/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum IDS_CertificateUse : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Encryption = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Signature = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Any = 3,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="IDS_CertificateType", Namespace="http://tempuri.org/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum IDS_CertificateType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LocalService = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Partner = 2,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="IDS_AuthType", Namespace="http://tempuri.org/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum IDS_AuthType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        atNative = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        atWindows = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        atLdap = 2,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="IDS_SSOStatusResult", Namespace="http://tempuri.org/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum IDS_SSOStatusResult : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotFound = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Exists = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExistsNotActive = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.IIDSSAMLService")]
    public interface IIDSSAMLService {
        
        [System.ServiceModel.OperationContractAttribute(Action="QueryUserSAMLSettings", ReplyAction="http://tempuri.org/IIDSSAMLService/QueryUserSAMLSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSSAMLService/QueryUserSAMLSettingsInsufficientPrivilegesFault" +
            "Fault", Name="InsufficientPrivilegesFault")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.QueryUserSAMLSettingsResponse> QueryUserSAMLSettingsAsync(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.QueryUserSAMLSettingsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetUserSAMLSettings", ReplyAction="http://tempuri.org/IIDSSAMLService/GetUserSAMLSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSSAMLService/GetUserSAMLSettingsInsufficientPrivilegesFault" +
            "Fault", Name="InsufficientPrivilegesFault")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.GetUserSAMLSettingsBySettingsIDResponse> GetUserSAMLSettingsAsync(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.GetUserSAMLSettingsBySettingsIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetLocalServiceSettings", ReplyAction="http://tempuri.org/IIDSSAMLService/GetLocalServiceSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSSAMLService/GetLocalServiceSettingsInsufficientPrivilegesFa" +
            "ultFault", Name="InsufficientPrivilegesFault")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.GetLocalServiceSettingsResponse> GetLocalServiceSettingsAsync(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.GetLocalServiceSettingsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetLocalServiceCertificates", ReplyAction="http://tempuri.org/IIDSSAMLService/GetLocalServiceCertificatesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSSAMLService/GetLocalServiceCertificatesInsufficientPri" +
            "vilegesFaultFault", Name="InsufficientPrivilegesFault")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.GetLocalServiceCertificatesResponse> GetLocalServiceCertificatesAsync(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.GetLocalServiceCertificatesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetSAMLSettingsByAccountId", ReplyAction="http://tempuri.org/IIDSSAMLService/GetSAMLSettingsByAccountIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSSAMLService/GetSAMLSettingsByAccountIdInsufficientPrivileg" +
            "esFaultFault", Name="InsufficientPrivilegesFault")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.GetSAMLSettingsResponse> GetSAMLSettingsByAccountIdAsync(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.GetSAMLSettingsByAccountIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetUserByExternalId", ReplyAction="http://tempuri.org/IIDSSAMLService/GetSCIMUserByExternalIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSSAMLService/GetSCIMUserByExternalIdInsufficientPrivileges" +
            "FaultFault", Name="InsufficientPrivilegesFault")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.GetSCIMUserByExternalIdResponse> GetSCIMUserByExternalIdAsync(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.GetSCIMUserByExternalIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetUserByUserId", ReplyAction="http://tempuri.org/IIDSSAMLService/GetSCIMUserByUserIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSSAMLService/GetSCIMUserByUserIdInsufficientPrivilegesFaul" +
            "tFault", Name="InsufficientPrivilegesFault")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.GetSCIMUserByUserIdResponse> GetSCIMUserByUserIdAsync(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.GetSCIMUserByUserIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetUserByUserName", ReplyAction="http://tempuri.org/IIDSSAMLService/GetSCIMUserByUserNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSSAMLService/GetSCIMUserByUserNameInsufficientPrivilege" +
            "sFaultFault", Name="InsufficientPrivilegesFault")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.GetSCIMUserByUserNameResponse> GetSCIMUserByUserNameAsync(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.GetSCIMUserByUserNameRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetAllUsersByAccountId", ReplyAction="http://tempuri.org/IIDSSAMLService/GetAllSCIMUsersByAccountIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSSAMLService/GetAllSCIMUsersByAccountIdInsufficientPriv" +
            "ilegesFaultFault", Name="InsufficientPrivilegesFault")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.GetAllSCIMUsersByAccountIdResponse> GetAllSCIMUsersByAccountIdAsync(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.GetAllSCIMUsersByAccountIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="AddUser", ReplyAction="http://tempuri.org/IIDSSAMLService/AddSCIMUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSSAMLService/AddSCIMUserInsufficientPrivilegesFault" +
            "Fault", Name="InsufficientPrivilegesFault")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.AddSCIMUserResponse> AddSCIMUserAsync(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.AddSCIMUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ActivateUser", ReplyAction="http://tempuri.org/IIDSSAMLService/ActivateSCIMUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSSAMLService/ActivateSCIMUserInsufficientPrivileges" +
            "FaultFault", Name="InsufficientPrivilegesFault")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.ActivateSCIMUserResponse> ActivateSCIMUserAsync(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.ActivateSCIMUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="UpdateUser", ReplyAction="http://tempuri.org/IIDSSAMLService/UpdateSCIMUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSSAMLService/UpdateSCIMUserInsufficientPrivilegesFa" +
            "ultFault", Name="InsufficientPrivilegesFault")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.UpdateSCIMUserResponse> UpdateSCIMUserAsync(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.UpdateSCIMUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="DeleteUser", ReplyAction="http://tempuri.org/IIDSSAMLService/DeleteSCIMUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSSAMLService/DeleteSCIMUserInsufficientPrivilegesFa" +
            "ultFault", Name="InsufficientPrivilegesFault")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.DeleteSCIMUserResponse> DeleteSCIMUserAsync(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.DeleteSCIMUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="DeactivateUser", ReplyAction="http://tempuri.org/IIDSSAMLService/DeactivateSCIMUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSSAMLService/DeactivateSCIMUserInsufficientPrivile" +
            "gesFaultFault", Name="InsufficientPrivilegesFault")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.DeactivateSCIMUserResponse> DeactivateSCIMUserAsync(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.DeactivateSCIMUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetGroupByGroupId", ReplyAction="http://tempuri.org/IIDSSAMLService/GetSCIMGroupByGroupIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSSAMLService/GetSCIMGroupByGroupIdInsufficientPrivileg" +
            "esFaultFault", Name="InsufficientPrivilegesFault")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.GetSCIMGroupByGroupIdResponse> GetSCIMGroupByGroupIdAsync(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.GetSCIMGroupByGroupIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetGroupByGroupName", ReplyAction="http://tempuri.org/IIDSSAMLService/GetSCIMGroupByGroupNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSSAMLService/GetSCIMGroupByGroupNameInsufficientPriv" +
            "ilegesFaultFault", Name="InsufficientPrivilegesFault")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.GetSCIMGroupByGroupNameResponse> GetSCIMGroupByGroupNameAsync(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.GetSCIMGroupByGroupNameRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetAllGroupsByAccountId", ReplyAction="http://tempuri.org/IIDSSAMLService/GetAllSCIMGroupsByAccountIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSSAMLService/GetAllSCIMGroupsByAccountIdInsufficient" +
            "PrivilegesFaultFault", Name="InsufficientPrivilegesFault")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.GetAllSCIMGroupsByAccountIdResponse> GetAllSCIMGroupsByAccountIdAsync(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.GetAllSCIMGroupsByAccountIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="AddGroup", ReplyAction="http://tempuri.org/IIDSSAMLService/AddSCIMGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSSAMLService/AddSCIMGroupInsufficientPrivilege" +
            "sFaultFault", Name="InsufficientPrivilegesFault")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.AddSCIMGroupResponse> AddSCIMGroupAsync(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.AddSCIMGroupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="UpdateGroup", ReplyAction="http://tempuri.org/IIDSSAMLService/UpdateSCIMGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSSAMLService/UpdateSCIMGroupInsufficientPrivilege" +
            "sFaultFault", Name="InsufficientPrivilegesFault")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.UpdateSCIMGroupResponse> UpdateSCIMGroupAsync(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.UpdateSCIMGroupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="DeleteGroup", ReplyAction="http://tempuri.org/IIDSSAMLService/DeleteSCIMGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.InsufficientPrivilegesFault), Action="http://tempuri.org/IIDSSAMLService/DeleteSCIMGroupInsufficientPrivilege" +
            "sFaultFault", Name="InsufficientPrivilegesFault")]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.DeleteSCIMGroupResponse> DeleteSCIMGroupAsync(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.DeleteSCIMGroupRequest request);
    }
}
