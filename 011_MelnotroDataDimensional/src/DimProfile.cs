/*
 * Defines the profiles passed to IDimUnit.GetDisplayDesignator, each member naming its localized
 * display text through an LDescription resource key, plus a descriptor interface that gives a
 * profile's name and description for an optional culture.
 */
using Melnotro.Data.Dimensional.ComponentModel;

namespace Melnotro.Data.Dimensional;

#region DimProfile
public interface IDimProfileDescriptor
{
    DimProfile Profile { get; }

    string GetName(System.Globalization.CultureInfo? cultureInfo = null);

    string GetDescription(System.Globalization.CultureInfo? cultureInfo = null);
}


public enum DimProfile : int
{
    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Profiles_General_DisplayName))]
    General = 0,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Profiles_EDP_DisplayName))]
    EDP = 1,

    [LDescription(typeof(UnitResources), nameof(UnitResources.DimensionalUnits_Profiles_EDMS_DisplayName))]
    EDMS = 2,
}
#endregion DimProfile
