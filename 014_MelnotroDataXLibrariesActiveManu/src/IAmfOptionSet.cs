using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  /// <summary>
  /// Base of the option sets of a manufacturing template (fabrication and assembly option sets);
  /// the same type id as AmfOptionSet.
  /// </summary>
  [EntityType("ec8bde03-994f-4886-bc4c-05f88f0ce82b")]
  public interface IAmfOptionSet : IEntity
  {
  }
}
