/*
 * Identifies a vault item by two Guids: the item itself and one revision of it.
 */
using System;
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("bdf7fccf-097a-41b8-b672-a19389374dda")]
  public interface IAmfVaultItemId : IEntity
  {
    Guid ItemRevisionId { get; set; }
    Guid ItemId { get; set; }
  }
}
