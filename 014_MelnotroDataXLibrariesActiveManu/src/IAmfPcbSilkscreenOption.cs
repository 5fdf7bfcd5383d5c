/*
 * A silkscreen option entity that adds one member to the shared option contract: a reference to a
 * silkscreen layer material from the material library.
 */
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.MaterialLibrary;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("62f22be8-c641-4b2b-abb6-06d3e20d9a7b")]
  public interface IAmfPcbSilkscreenOption : IAmfOption, IEntity
  {
    IEntityReference<ISilkscreenLayerMaterial> Material { get; set; }
  }
}
