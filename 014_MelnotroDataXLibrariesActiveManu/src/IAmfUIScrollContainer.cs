/*
 * A scroll container element whose vertical behavior, horizontal behavior and border thickness are
 * all given as strings.
 */
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("835647d0-2f15-4b09-8fd5-0110282efea6")]
  public interface IAmfUIScrollContainer : IAmfUIElement, IEntity
  {
    string VerticalBehavior { get; set; }
    string HorizontalBehavior { get; set; }
    string BorderThickness { get; set; }
  }
}
