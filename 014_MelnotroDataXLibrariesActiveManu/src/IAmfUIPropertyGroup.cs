/*
 * A collapsible property group with a localized name and hint. It has flags for expandable,
 * expanded and activable, and a string binding that sits alongside the activable flag.
 */
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("c894bbf7-8a1e-41a6-afe2-e0158a07ab2c")]
  public interface IAmfUIPropertyGroup : IAmfUIElement, IEntity
  {
    LString Name { get; set; }
    bool IsExpanded { get; set; }
    bool IsExpandable { get; set; }
    string IsActivableBinding { get; set; }
    bool IsActivable { get; set; }
    LString Hint { get; set; }
  }
}
