// The invitation data contract's parameter (DTOInvite.Parameters), which the generated Reference.cs names and does
// not declare: a named value, as the panel's InvitationService fills it (Name/Value), in the contract's namespace.
namespace invitation.melnotro.com {
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOInviteParameter", Namespace="http://invitation.melnotro.com/")]
    public class DTOInviteParameter : System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value { get; set; }
    }
}
