/*
 * Base contract for the UI element tree. Each element holds visibility and enabled flags, two
 * collections of trigger references and a Children collection of element references, which is what
 * nests elements into layouts.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("6cd731a6-4262-4221-bbe5-78252a643e73")]
  public interface IAmfUIElement : IEntity
  {
    /// <summary>
    /// Both trigger collections hold references to the same trigger base type.
    /// </summary>
    ICollection<IEntityReference<IAmfUITriggerBase>> TriggersEx { get; set; }
    ICollection<IEntityReference<IAmfUITriggerBase>> Triggers { get; set; }
    bool IsVisible { get; set; }
    bool IsEnabled { get; set; }
    ICollection<IEntityReference<IAmfUIElement>> Children { get; set; }
  }
}
