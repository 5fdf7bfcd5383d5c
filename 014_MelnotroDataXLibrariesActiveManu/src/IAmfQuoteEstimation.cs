/*
 * One entry of a quote estimate, labelled by Category and Name with a display Value. Time, cost
 * and color are nullable, so an entry can leave any of them unset rather than reporting zero.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("5c850f92-701b-4ab9-bcb6-30fd1a82faa4")]
  public interface IAmfQuoteEstimation : IEntity
  {
    string Value { get; set; }
    TimeSpan? Time { get; set; }
    string Name { get; set; }
    decimal? Cost { get; set; }
    Color8? Color { get; set; }
    string Category { get; set; }
  }
}
