/*
 * Filters selector items by comparing an item property with an Operator string against either a
 * fixed FilterValue or a value reached through FilterValueBinding.
 */
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("211edad3-aecb-4668-a5f6-112352da8649")]
  public interface IAmfUISelectorItemFilter : IEntity
  {
    string Operator { get; set; }
    string ItemProperty { get; set; }
    string FilterValueBinding { get; set; }
    object FilterValue { get; set; }
  }
}
