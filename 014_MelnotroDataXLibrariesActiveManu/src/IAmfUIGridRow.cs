/*
 * A grid row element that adds only a padding size, stored as a string.
 */
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("fb2f8a36-598f-41be-9211-1da164992380")]
  public interface IAmfUIGridRow : IAmfUIElement, IEntity
  {
    string PaddingSize { get; set; }
  }
}
