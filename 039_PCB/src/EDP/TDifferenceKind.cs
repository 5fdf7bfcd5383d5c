/*
 * Forty-three difference kinds, numbered 0 to 42 by position, with Undefined as 0 and therefore
 * the default value.
 */
namespace EDP
{
  /// <summary>
  /// Extra kinds are not contiguous: they run 1 to 12, then ExtraSchematicObject and ExtraPcbObject
  /// are 26 and 27, ExtraDifferentialPair is 31, and the class cluster pair is 36 and 37. A single
  /// numeric range test cannot pick them out. Inserting a member shifts every later value.
  /// </summary>
  public enum TDifferenceKind
  {
    eDifference_Undefined,
    eDifference_ExtraComponent,
    eDifference_ExtraNet,
    eDifference_ExtraNode,
    eDifference_ExtraComponentClass,
    eDifference_ExtraNetClass,
    eDifference_ExtraChannelClass,
    eDifference_ExtraComponentClassMember,
    eDifference_ExtraNetClassMember,
    eDifference_ExtraChannelClassMember,
    eDifference_ExtraRule,
    eDifference_ExtraRoomDefinition,
    eDifference_ExtraParameter,
    eDifference_ComponentDesignator,
    eDifference_ComponentFootprint,
    eDifference_ComponentComment,
    eDifference_ComponentKind,
    eDifference_NetName,
    eDifference_ComponentClassName,
    eDifference_NetClassName,
    eDifference_ChannelClassName,
    eDifference_RoomDefinition,
    eDifference_ParameterValue,
    eDifference_ParameterType,
    eDifference_Rule,
    eDifference_ComponentDesignItemID,
    eDifference_ExtraSchematicObject,
    eDifference_ExtraPcbObject,
    eDifference_ChangedSchematicObject,
    eDifference_ChangedPcbObject,
    eDifference_ChangedPin,
    eDifference_ExtraDifferentialPair,
    eDifference_DifferentialPairPositiveNet,
    eDifference_DifferentialPairNegativeNet,
    eDifference_ComponentDescription,
    eDifference_ComponentLibrary,
    eDifference_ExtraClassCluster,
    eDifference_ExtraClassClusterMember,
    eDifference_ClassClusterClassName,
    eDifference_ConfigurableParameters,
    eDifference_ComponentVaultGUID,
    eDifference_ComponentItemGUID,
    eDifference_ComponentRevisionGUID
  }
}
