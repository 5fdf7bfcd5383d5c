/*
 * A tab container element holding the selected tab index and a border thickness string.
 */
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("d240bfbe-fd8a-4b09-bde4-cd26a11299ed")]
  public interface IAmfUITabsContainer : IAmfUIElement, IEntity
  {
    /// <summary>
    /// SelectedIndex is a plain int, so nothing in this contract limits it to the range of existing
    /// tabs.
    /// </summary>
    int SelectedIndex { get; set; }
    string BorderThickness { get; set; }
  }
}
