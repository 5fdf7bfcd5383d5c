/*
 * A trigger that holds parallel collections of bindings, condition operators, condition iterators
 * and condition values.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("c625d9c3-75fe-4644-ae04-207a254434d6")]
  public interface IAmfUIMultiTrigger : IAmfUITriggerBase, IEntity
  {
    /// <summary>
    /// Values, operators and bindings are get-only and must be filled in place. Iterators also has
    /// a setter, so that collection can be replaced as a whole.
    /// </summary>
    ICollection<object> ConditionValues { get; }
    ICollection<string> ConditionOperators { get; }
    ICollection<string> ConditionIterators { get; set; }
    ICollection<string> Bindings { get; }
  }
}
