/*
 * A finishing option entity that adds one member to the shared option contract: a reference to a
 * copper plating layer material from the material library.
 */
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.MaterialLibrary;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("79748db3-8516-4da9-8b58-5f531c89e393")]
  public interface IAmfPcbFinishingOption : IAmfOption, IEntity
  {
    IEntityReference<ICopperPlatingLayerMaterial> Material { get; set; }
  }
}
