/*
 * A soldermask option entity that adds one member to the shared option contract: a reference to a
 * soldermask layer material from the material library.
 */
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.MaterialLibrary;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("c4ffddec-404b-42b1-91ce-d76fc61f65db")]
  public interface IAmfPcbSoldermaskOption : IAmfOption, IEntity
  {
    IEntityReference<ISoldermaskLayerMaterial> Material { get; set; }
  }
}
