namespace Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeactivateSCIMUserRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeactivateSCIMUserRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string SessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string AccountID;
        
        public DeactivateSCIMUserRequest() {
        }
        
        public DeactivateSCIMUserRequest(string APIVersion, string SessionID, string UserID, string AccountID) {
            this.APIVersion = APIVersion;
            this.SessionID = SessionID;
            this.UserID = UserID;
            this.AccountID = AccountID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSCIMGroupByGroupIdRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetSCIMGroupByGroupIdRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string SessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string GroupID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string AccountID;
        
        public GetSCIMGroupByGroupIdRequest() {
        }
        
        public GetSCIMGroupByGroupIdRequest(string APIVersion, string SessionID, string GroupID, string AccountID) {
            this.APIVersion = APIVersion;
            this.SessionID = SessionID;
            this.GroupID = GroupID;
            this.AccountID = AccountID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSCIMGroupByGroupIdResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetSCIMGroupByGroupIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.IDS_Group Group;
        
        public GetSCIMGroupByGroupIdResponse() {
        }
        
        public GetSCIMGroupByGroupIdResponse(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.IDS_Group Group) {
            this.Group = Group;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSCIMGroupByGroupNameRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetSCIMGroupByGroupNameRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string SessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string GroupName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string AccountID;
        
        public GetSCIMGroupByGroupNameRequest() {
        }
        
        public GetSCIMGroupByGroupNameRequest(string APIVersion, string SessionID, string GroupName, string AccountID) {
            this.APIVersion = APIVersion;
            this.SessionID = SessionID;
            this.GroupName = GroupName;
            this.AccountID = AccountID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSCIMGroupByGroupNameResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetSCIMGroupByGroupNameResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.IDS_Group Group;
        
        public GetSCIMGroupByGroupNameResponse() {
        }
        
        public GetSCIMGroupByGroupNameResponse(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.IDS_Group Group) {
            this.Group = Group;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllSCIMGroupsByAccountIdRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetAllSCIMGroupsByAccountIdRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string SessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string AccountID;
        
        public GetAllSCIMGroupsByAccountIdRequest() {
        }
        
        public GetAllSCIMGroupsByAccountIdRequest(string APIVersion, string SessionID, string AccountID) {
            this.APIVersion = APIVersion;
            this.SessionID = SessionID;
            this.AccountID = AccountID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllSCIMGroupsByAccountIdResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetAllSCIMGroupsByAccountIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.IDS_Group[] Groups;
        
        public GetAllSCIMGroupsByAccountIdResponse() {
        }
        
        public GetAllSCIMGroupsByAccountIdResponse(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.IDS_Group[] Groups) {
            this.Groups = Groups;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddSCIMGroupRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddSCIMGroupRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string SessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string AccountID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.IDS_Group Group;
        
        public AddSCIMGroupRequest() {
        }
        
        public AddSCIMGroupRequest(string APIVersion, string SessionID, string AccountID, Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.IDS_Group Group) {
            this.APIVersion = APIVersion;
            this.SessionID = SessionID;
            this.AccountID = AccountID;
            this.Group = Group;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddSCIMGroupResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddSCIMGroupResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.IDS_Group Group;
        
        public AddSCIMGroupResponse() {
        }
        
        public AddSCIMGroupResponse(Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.IDS_Group Group) {
            this.Group = Group;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateSCIMGroupRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UpdateSCIMGroupRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string SessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string AccountID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.IDS_Group Group;
        
        public UpdateSCIMGroupRequest() {
        }
        
        public UpdateSCIMGroupRequest(string APIVersion, string SessionID, string AccountID, Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy.IDS_Group Group) {
            this.APIVersion = APIVersion;
            this.SessionID = SessionID;
            this.AccountID = AccountID;
            this.Group = Group;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteSCIMGroupRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeleteSCIMGroupRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string SessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string AccountID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string GroupID;
        
        public DeleteSCIMGroupRequest() {
        }
        
        public DeleteSCIMGroupRequest(string APIVersion, string SessionID, string AccountID, string GroupID) {
            this.APIVersion = APIVersion;
            this.SessionID = SessionID;
            this.AccountID = AccountID;
            this.GroupID = GroupID;
        }
    }
}
