/*
 * Quote preferences holding a currency and a culture. Both are plain strings, and this contract
 * enforces no format on either.
 */
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("cc192d2d-99ac-45f3-8abb-b7d612d84680")]
  public interface IAmfQuotePreferences : IEntity
  {
    string Currency { get; set; }
    string Culture { get; set; }
  }
}
