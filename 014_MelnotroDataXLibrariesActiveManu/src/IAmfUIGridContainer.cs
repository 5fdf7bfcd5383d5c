/*
 * A grid container element whose size, direction and border thickness are all strings, plus a flag
 * to center its content.
 */
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("bef5f314-2875-41a5-8c38-dfbc736282a3")]
  public interface IAmfUIGridContainer : IAmfUIElement, IEntity
  {
    string Size { get; set; }
    string Direction { get; set; }
    bool CenterContent { get; set; }
    string BorderThickness { get; set; }
  }
}
