#pragma warning disable 1591

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public class InvitationService1p0Client : System.ServiceModel.ClientBase<IInvitationService1p0>, IInvitationService1p0 {
    
    public InvitationService1p0Client() {
    }
    
    public InvitationService1p0Client(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public InvitationService1p0Client(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public InvitationService1p0Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public InvitationService1p0Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public string CreateInvite(invitation.melnotro.com.DTOInvite invite) {
        return base.Channel.CreateInvite(invite);
    }
    
    public System.Threading.Tasks.Task<string> CreateInviteAsync(invitation.melnotro.com.DTOInvite invite) {
        return base.Channel.CreateInviteAsync(invite);
    }
    
    public void CloseInvite(string requestId) {
        base.Channel.CloseInvite(requestId);
    }
    
    public System.Threading.Tasks.Task CloseInviteAsync(string requestId) {
        return base.Channel.CloseInviteAsync(requestId);
    }
    
    public invitation.melnotro.com.DTOInvite GetInvite(string requestId) {
        return base.Channel.GetInvite(requestId);
    }
    
    public System.Threading.Tasks.Task<invitation.melnotro.com.DTOInvite> GetInviteAsync(string requestId) {
        return base.Channel.GetInviteAsync(requestId);
    }
    
    public void FinalizeWorkspacesInvite(string requestId) {
        base.Channel.FinalizeWorkspacesInvite(requestId);
    }
    
    public System.Threading.Tasks.Task FinalizeWorkspacesInviteAsync(string requestId) {
        return base.Channel.FinalizeWorkspacesInviteAsync(requestId);
    }
}

namespace invitation.melnotro.com {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOInvite", Namespace="http://invitation.melnotro.com/")]
    public class DTOInvite : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string InviteeEmailField;
        
        private string MessageField;
        
        private DTOInviteParameter[] ParametersField;
        
        private string RequestIdField;
        
        private string TemplateField;
        
        private System.Nullable<System.DateTime> ValidUntilField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InviteeEmail {
            get {
                return this.InviteeEmailField;
            }
            set {
                this.InviteeEmailField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DTOInviteParameter[] Parameters {
            get {
                return this.ParametersField;
            }
            set {
                this.ParametersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequestId {
            get {
                return this.RequestIdField;
            }
            set {
                this.RequestIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.TemplateField;
            }
            set {
                this.TemplateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ValidUntil {
            get {
                return this.ValidUntilField;
            }
            set {
                this.ValidUntilField = value;
            }
        }
    }
}

#pragma warning restore 1591
