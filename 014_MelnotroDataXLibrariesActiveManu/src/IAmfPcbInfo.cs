/*
 * Describes a board as an entity: name, description, provider, outline and thickness lengths,
 * electrical and test point counts, flags for rigid-flex, HDI and half holes, and its ordered
 * layers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("b548bc8d-60d2-4777-852a-21bf78761759")]
  public interface IAmfPcbInfo : IEntity
  {
    LengthValue Width { get; set; }
    LengthValue Thickness { get; set; }
    int TestPointCount { get; set; }
    string ProviderName { get; set; }
    string Name { get; set; }
    /// <summary>
    /// Layers has no setter, so callers add or remove layer references through the returned
    /// collection instead of assigning a new one.
    /// </summary>
    ICollection<IEntityReference<IAmfPcbLayer>> Layers { get; }
    bool IsRigidFlex { get; set; }
    bool IsHDI { get; set; }
    LengthValue Height { get; set; }
    bool HasHalfHoles { get; set; }
    int ElectricalLayersCount { get; set; }
    string Description { get; set; }
  }
}
