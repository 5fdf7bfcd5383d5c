/*
 * A tab item element that adds only a localized Name.
 */
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("cb2bea32-abb2-432a-b94e-8cce1b5dfba8")]
  public interface IAmfUITabItem : IAmfUIElement, IEntity
  {
    LString Name { get; set; }
  }
}
