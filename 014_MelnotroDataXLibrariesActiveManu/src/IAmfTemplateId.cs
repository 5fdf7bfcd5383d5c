/*
 * Wraps a template's Guid identifier as its own entity type.
 */
using System;
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("f102c2db-1380-4364-9e61-36158c2d682a")]
  public interface IAmfTemplateId : IEntity
  {
    Guid TemplateId { get; set; }
  }
}
