/*
 * A composite property presenter showing a localized name and hint with a picture given as a URL
 * string.
 */
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("1d6476b8-c003-4285-bfd1-78be39543b1a")]
  public interface IAmfUIOptionSetCompositePropertyPresenter : IAmfUIElement, IEntity
  {
    string PictureUrl { get; set; }
    LString Name { get; set; }
    LString Hint { get; set; }
  }
}
