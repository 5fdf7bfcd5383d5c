/*
 * One selectable choice in a selector. It carries an untyped Value, a localized name and hint and
 * an optional default flag and color. It also carries cost and time impacts, each given as an
 * absolute amount and as a relative double.
 */
using System;
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("5996245e-8acb-41b7-918d-3670e40dd045")]
  public interface IAmfUISelectorItem : IAmfUIElement, IEntity
  {
    object Value { get; set; }
    double? TimeImpactRel { get; set; }
    TimeSpan? TimeImpact { get; set; }
    LString Name { get; set; }
    /// <summary>
    /// IsDefault is nullable, so an item can leave its default status unstated instead of declaring
    /// false.
    /// </summary>
    bool? IsDefault { get; set; }
    LString Hint { get; set; }
    double? CostImpactRel { get; set; }
    decimal? CostImpact { get; set; }
    System.Numerics.Color8? Color { get; set; }
  }
}
