/*
 * Ten error groups, numbered 0 to 9; Document is 0, the default value.
 */
namespace EDP
{
  public enum TErrorGroup
  {
    eErrorGroupDocument,
    eErrorGroupComponent,
    eErrorGroupParameters,
    eErrorGroupBus,
    eErrorGroupNet,
    eErrorGroupMisc,
    eErrorGroupConstraint,
    eErrorGroupHarnesses,
    eErrorGroupHighLevelCodeSymbols,
    eErrorGroupFSM
  }
}
