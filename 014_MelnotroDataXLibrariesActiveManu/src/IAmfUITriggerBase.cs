/*
 * Base trigger contract naming a target property, an operation string and an untyped target value,
 * which the trigger types declared alongside all inherit.
 */
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("34ae0cc3-0c2a-41d5-9524-79c121f2a166")]
  public interface IAmfUITriggerBase : IEntity
  {
    object TargetValue { get; set; }
    string TargetProperty { get; set; }
    string TargetOperation { get; set; }
  }
}
