/*
 * Labels an impact on a quote by Category and Name. Time and cost impacts are nullable
 * percentages, so a missing impact is distinct from a zero percent change.
 */
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("250ea0c1-5c99-4e9b-bfad-7a9f9e7dfd27")]
  public interface IAmfQuoteImpact : IEntity
  {
    double? TimeImpactPercent { get; set; }
    string Name { get; set; }
    double? CostImpactPercent { get; set; }
    string Category { get; set; }
  }
}
