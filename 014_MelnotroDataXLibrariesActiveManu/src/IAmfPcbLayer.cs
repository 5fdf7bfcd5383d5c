/*
 * One layer of a board stackup, with its thickness, name and layer type. The material is carried
 * twice: as a typed material reference and as a plain name string.
 */
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.MaterialLibrary;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("094c9b79-4309-4e94-be32-70752efae84f")]
  public interface IAmfPcbLayer : IEntity
  {
    LengthValue Thickness { get; set; }
    string Name { get; set; }
    string MaterialName { get; set; }
    IEntityReference<IPcbLayerMaterial> Material { get; set; }
    EAmfPcbLayerType LayerType { get; set; }
  }
}
