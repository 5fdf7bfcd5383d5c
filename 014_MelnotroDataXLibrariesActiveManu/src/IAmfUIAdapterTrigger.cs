/*
 * A trigger type that adds only a Name to the shared trigger contract.
 */
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("10dbbb4a-80a9-49dc-985d-4699b85c0566")]
  public interface IAmfUIAdapterTrigger : IAmfUITriggerBase, IEntity
  {
    string Name { get; set; }
  }
}
