/*
 * Records component statistics for a board as a persisted entity. It holds overall counts of
 * components, pads, unique part numbers and unique footprints. It keeps separate SMT and BGA
 * counts, each with a flag for double-sided placement, plus the provider name as free text.
 */
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("fb356817-f961-41d2-bf68-a254cf89bb23")]
  public interface IAmfPcbComponentsInfo : IEntity
  {
    int UniquePartNumbersCount { get; set; }
    int UniqueFootprintsCount { get; set; }
    int SMTUniquePartNumbersCount { get; set; }
    int SMTUniqueFootprintsCount { get; set; }
    int SMTPadsCount { get; set; }
    bool SMTDoubleSide { get; set; }
    int SMTComponentsCount { get; set; }
    string ProviderName { get; set; }
    int PadsCount { get; set; }
    int ComponentsCount { get; set; }
    int BGAUniquePartNumbersCount { get; set; }
    int BGAUniqueFootprintsCount { get; set; }
    bool BGADoubleSide { get; set; }
    int BGAComponentsCount { get; set; }
  }
}
