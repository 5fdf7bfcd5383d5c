namespace Melnotro.AFSSDK.Internal.IdsSyncServiceProxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Melnotro.AFSSDK.Internal.IdsSyncServiceProxy.IForceSyncService")]
    public interface IForceSyncService {
        
        [System.ServiceModel.OperationContractAttribute(Action="ExtraSyncForObject", ReplyAction="http://tempuri.org/IForceSyncService/ExtraSyncForObjectResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IdsSyncServiceProxy.ExtraSyncForObjectResponse1> ExtraSyncForObjectAsync(Melnotro.AFSSDK.Internal.IdsSyncServiceProxy.ExtraSyncForObjectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="SyncByExtraFilters", ReplyAction="http://tempuri.org/IForceSyncService/SyncByExtraFiltersResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IdsSyncServiceProxy.SyncByExtraFiltersResponse> SyncByExtraFiltersAsync(Melnotro.AFSSDK.Internal.IdsSyncServiceProxy.SyncByExtraFiltersRequest request);
    }
}
