/*
 * Describes a fabrication template entity. It has a localized name and an optional sort order. It
 * carries an optional allowed electrical layer range and links to fabrication and assembly option
 * sets, two UI layout roots and a set of fabrication profiles.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("83ea2a56-0d42-4802-a388-cbbddb566b13")]
  public interface IAmfTemplate : IEntity
  {
    IEntityReference<IAmfUIElement> UILayout2 { get; set; }
    IEntityReference<IAmfUIElement> UILayout { get; set; }
    /// <summary>
    /// Profiles is a get-only ISet, so profiles are added in place, and adding a reference the set
    /// already holds returns false instead of creating a duplicate.
    /// </summary>
    ISet<IEntityReference<IAmfFabProfile>> Profiles { get; }
    IEntityReference<IAmfPcbFabOptionSet> PcbFabOptionSet { get; set; }
    IEntityReference<IAmfPcbAsmOptionSet> PcbAsmOptionSet { get; set; }
    /// <summary>
    /// Ordering and the layer limits are nullable, so a template can leave its position or either
    /// bound of the layer range unset.
    /// </summary>
    int? Ordering { get; set; }
    LString Name { get; set; }
    int? MinElectricLayers { get; set; }
    int? MaxElectricLayers { get; set; }
  }
}
