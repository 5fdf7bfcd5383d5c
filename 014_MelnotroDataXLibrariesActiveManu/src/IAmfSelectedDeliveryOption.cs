/*
 * Wraps the delivery option a user picked as an entity holding a single reference to that delivery
 * option entity.
 */
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("cda18947-387a-4cab-b3a9-4c1e18374500")]
  public interface IAmfSelectedDeliveryOption : IEntity
  {
    IEntityReference<IAmfDeliveryOption> DeliveryOption { get; set; }
  }
}
