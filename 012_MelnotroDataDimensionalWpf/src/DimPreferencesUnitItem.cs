/*
 * Represents one entry in the unit choice list: either a concrete unit, or an automatic or
 * no-conversion option optionally tied to a unit system. The constructor used decides which of the
 * three properties are set, and UnitDisplayName derives the shown text from them.
 */
using Melnotro.Controls.Wpf;
using Melnotro.Data.Dimensional.Extensions;
using Melnotro.Data.Dimensional.Wpf.Properties;

namespace Melnotro.Data.Dimensional.Wpf;

public class DimPreferencesUnitItem : NotifyPropertyChangedBase
{
    public DimPreferencesUnitItem(IDimUnit dimUnit)
    {
        DimUnit = dimUnit;
    }

    public DimPreferencesUnitItem(bool autoUnitSelection, UnitSystem? system = null)
    {
        AutoUnitSelection = autoUnitSelection;
        System = system;
    }

    public UnitSystem? System { get; }

    public bool AutoUnitSelection { get; }

    public IDimUnit? DimUnit { get; }

    /// <summary>
    /// A unit shows its designator, or a placeholder when that is empty. Without a unit, the flag
    /// and system choose the automatic-by-system, automatic or no-conversion text.
    /// </summary>
    public string UnitDisplayName
    {
        get
        {
            if (DimUnit != null)
            {
                if (!string.IsNullOrEmpty(DimUnit.DisplayDesignator))
                {
                    return DimUnit.DisplayDesignator;
                }
                return Resources.NoUnitDesignator;
            }
            if (AutoUnitSelection)
            {
                if (System != null)
                {
                    return string.Format(Resources.AutoUnitBySystem, System!.Value.GetEnumDescription());
                }
                return Resources.AutoUnit;
            }
            return Resources.NoConversion;
        }

    }
}
