/*
 * A stackup template option with total thickness, material type text, electrical layer count and a
 * list of layer references.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("9e292aad-6a91-46b3-9a56-9ad367e606fa")]
  public interface IAmfStackupTemplate : IAmfOption, IEntity
  {
    LengthValue TotalThickness { get; set; }
    string MaterialType { get; set; }
    /// <summary>
    /// Layers is get-only and typed as references to any IEntity, so entries are added in place and
    /// are not restricted to one layer type.
    /// </summary>
    ICollection<IEntityReference<IEntity>> Layers { get; }
    int ElectricLayerCount { get; set; }
  }
}
