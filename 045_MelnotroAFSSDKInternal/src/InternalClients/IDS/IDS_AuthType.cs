namespace Melnotro.AFSSDK.Internal.InternalClients.IDS {
    [System.Runtime.Serialization.DataContractAttribute(Name="IDS_AuthType", Namespace="http://tempuri.org/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    public enum IDS_AuthType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        atNative = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        atWindows = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        atLdap = 2,
    }
}
