/*
 * A grid section element that adds only a padding size, stored as a string.
 */
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("5de4660f-09e7-4e10-971c-125531433b05")]
  public interface IAmfUIGridSection : IAmfUIElement, IEntity
  {
    string PaddingSize { get; set; }
  }
}
