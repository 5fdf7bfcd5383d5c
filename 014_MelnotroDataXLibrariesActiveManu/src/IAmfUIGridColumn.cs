/*
 * A grid column element with a required integer Size, five optional nullable sizes named XS, SM,
 * MD, LG and XL, padding given as a string and a Flex flag.
 */
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("9f18e978-4d16-4e85-ad07-f7e406d85491")]
  public interface IAmfUIGridColumn : IAmfUIElement, IEntity
  {
    double? XSSize { get; set; }
    double? XLSize { get; set; }
    double? SMSize { get; set; }
    int Size { get; set; }
    string PaddingSize { get; set; }
    double? MDSize { get; set; }
    double? LGSize { get; set; }
    bool Flex { get; set; }
  }
}
