/*
 * Four release distribution parts, numbered 0 to 3; source documents is 0.
 */
namespace EDP
{
  public enum TReleaseDistributionPart
  {
    eReleaseDistributionPart_SourceDocuments,
    eReleaseDistributionPart_BillOfMaterials,
    eReleaseDistributionPart_AssemblyOutputs,
    eReleaseDistributionPart_FabricationOutputs
  }
}
