/*
 * A label element with localized Text, a string naming its text type and a flag for inline
 * display.
 */
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("8f91c296-a9e9-48ac-a563-d02a413998b0")]
  public interface IAmfUILabel : IAmfUIElement, IEntity
  {
    string TextType { get; set; }
    LString Text { get; set; }
    bool IsInline { get; set; }
  }
}
