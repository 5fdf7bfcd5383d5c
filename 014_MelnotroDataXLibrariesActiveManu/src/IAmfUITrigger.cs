/*
 * A single-condition trigger that compares a bound value against ConditionValue using operator and
 * iterator strings.
 */
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("c1ff1db0-50c1-47de-b627-eb6917abeef8")]
  public interface IAmfUITrigger : IAmfUITriggerBase, IEntity
  {
    object ConditionValue { get; set; }
    string ConditionOperator { get; set; }
    string ConditionIterator { get; set; }
    string Binding { get; set; }
  }
}
