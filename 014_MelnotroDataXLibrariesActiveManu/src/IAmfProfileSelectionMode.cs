/*
 * Wraps a single profile selection mode enum value as its own entity type, so the mode can be
 * stored and referenced like other entities.
 */
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("9f909ae4-c2ef-464a-b4ed-2981d656dfae")]
  public interface IAmfProfileSelectionMode : IEntity
  {
    EAmfProfileSelectionMode Mode { get; set; }
  }
}
