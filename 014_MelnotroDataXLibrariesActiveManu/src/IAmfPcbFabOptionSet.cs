/*
 * Holds one set of fabrication choices for a board as an option-set entity: outline size,
 * thickness, electrical layer count, quantity, packaging and horizontal and vertical layout
 * counts.
 */
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("89d73f4f-14db-4963-887d-23b8fbbec509")]
  public interface IAmfPcbFabOptionSet : IAmfOptionSet, IEntity
  {
    int VerticalLayout { get; set; }
    /// <summary>
    /// Soldermask, Silkscreen and Finishing are typed as references to the option entity interfaces
    /// declared alongside, so a chosen option is linked by reference rather than copied into the
    /// set.
    /// </summary>
    IEntityReference<IAmfPcbSoldermaskOption> Soldermask { get; set; }
    IEntityReference<IAmfPcbSilkscreenOption> Silkscreen { get; set; }
    int Quantity { get; set; }
    LengthValue PcbWidth { get; set; }
    LengthValue PcbThickness { get; set; }
    EAmfPcbPackaging PcbPackaging { get; set; }
    LengthValue PcbHeight { get; set; }
    int HorizontalLayout { get; set; }
    IEntityReference<IAmfPcbFinishingOption> Finishing { get; set; }
    int ElectricalLayerCount { get; set; }
  }
}
