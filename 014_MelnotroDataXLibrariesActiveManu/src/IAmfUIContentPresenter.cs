/*
 * A UI element whose Content is an untyped object, paired with a Template given as a string.
 */
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("c625e637-9f4d-4da1-9a8d-9e172639683d")]
  public interface IAmfUIContentPresenter : IAmfUIElement, IEntity
  {
    string Template { get; set; }
    object Content { get; set; }
  }
}
