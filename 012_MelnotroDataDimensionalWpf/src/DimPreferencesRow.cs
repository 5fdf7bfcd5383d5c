/*
 * Builds the choices and current selections for one dimension's unit and display-precision
 * preferences, and turns the selections back into a DimUnitPreferences. The constructor fills
 * three collections: unit items from the repository's suggestable units, and metric and imperial
 * precision items derived from the units that may be auto-selected. FullUpdate then maps
 * SourceDimUnitPreferences onto those collections, and it runs again whenever that property is
 * assigned. GetEditedDimUnitPreferences reads the three selected items and builds a new
 * preferences object.
 */
using Melnotro.Data.Dimensional.Extensions;
using Melnotro.Infrastructure.Data;
using System.Collections.ObjectModel;
using System.Linq;

namespace Melnotro.Data.Dimensional.Wpf;

public class DimPreferencesRow : ObservableObject
{
    public ObservableCollection<DimPreferencesUnitItem> UnitItems { get; } = [];

    public ObservableCollection<DimPreferencesPrecisionItem> MetricPrecisionItems { get; } = [];

    public ObservableCollection<DimPreferencesPrecisionItem> ImperialPrecisionItems { get; } = [];

    public DimPreferencesRow(Dimension dimension, IDimUnitPreferences? sourceDimUnitPreferences = null)
    {
        Dimension = dimension;

        // Units are sorted by UnitId. That order sets the order of the unit list, and it decides
        // which duplicate wins in the precision grouping below.
        var comboDimUnits = DimUnitRepository.UnitsByDimension[Dimension]
            .Where(x => !x.DoNotSuggest)
            .OrderBy(x => x.Id.UnitId)
            .ToList();

        // The item with auto selection off and no unit or system must stay first, because
        // FullUpdate falls back to UnitItems.First(). The second item is automatic selection with
        // no system.
        UnitItems.Add(new DimPreferencesUnitItem(false));
        UnitItems.Add(new DimPreferencesUnitItem(true));

        var systems = comboDimUnits.Select(x => x.System).Distinct().OrderBy(x => x).ToList();

        // Per-system automatic items are only added when the suggestable units come from at least
        // two systems.
        if (systems.Count > 1)
        {
            foreach (var system in systems)
            {
                UnitItems.Add(new DimPreferencesUnitItem(true, system));
            }
        }

        UnitItems.AddRange(comboDimUnits.Select(x => new DimPreferencesUnitItem(x)));

        // Each auto-selectable unit offers 1, 0.1 and 0.01 of itself, converted to the standard
        // unit and grouped so the first of each standard value is kept. Example: if unit B is a
        // hundredth of unit A and A has the lower UnitId, then 0.01 A and 1 B both give 0.01, and
        // only 0.01 A survives. The null-forgiving Value assumes every such unit converts.
        var precisionSelectionDimValues = comboDimUnits
            .Where(x => !x.DoNotAutoselect)
            .SelectMany(x => new[] { new DimValue(1, x.Id), new DimValue(0.1, x.Id), new DimValue(0.01, x.Id) })
            .Select(x => new { Value = x, StandardValue = x.ToStandardUnit()!.Value })
            .GroupBy(x => x.StandardValue)
            .Select(x => x.First())
            .ToList();

        // Only precisions of at most one standard unit are offered, coarsest first. The query is
        // deferred, so it is enumerated once by Any and again by AddRange.
        var metricPrecisionDimValues = precisionSelectionDimValues
            .Where(x => x.Value.DimUnit.System == UnitSystem.SI && x.StandardValue <= 1)
            .OrderByDescending(x => x.StandardValue);

        var imperialPrecisionDimValues = precisionSelectionDimValues
            .Where(x => x.Value.DimUnit.System == UnitSystem.Imperial && x.StandardValue <= 1)
            .OrderByDescending(x => x.StandardValue);

        // The two value-less items are added only when at least one value qualifies, so a system
        // with no values leaves its list empty and CanSelect reports false. The item passed true
        // is the one auto-precision matching looks for. The other has no value and no auto flag,
        // so it adds nothing in GetEditedDimUnitPreferences.
        if (metricPrecisionDimValues.Any())
        {
            MetricPrecisionItems.Add(new DimPreferencesPrecisionItem(null));
            MetricPrecisionItems.Add(new DimPreferencesPrecisionItem(null, true));
        }

        MetricPrecisionItems.AddRange(metricPrecisionDimValues.Select(x => new DimPreferencesPrecisionItem(x.Value)));

        if (imperialPrecisionDimValues.Any())
        {
            ImperialPrecisionItems.Add(new DimPreferencesPrecisionItem(null));
            ImperialPrecisionItems.Add(new DimPreferencesPrecisionItem(null, true));
        }

        ImperialPrecisionItems.AddRange(imperialPrecisionDimValues.Select(x => new DimPreferencesPrecisionItem(x.Value)));


        // Assigned after all collections are filled, because FullUpdate selects from them.
        // FullUpdate is called directly so the selections are set whether or not the setter's
        // change callback runs.
        SourceDimUnitPreferences = sourceDimUnitPreferences;
        FullUpdate();
    }

    public Dimension Dimension { get; }

    public string DimensionDisplayName => Dimension.GetEnumDescription();

    public bool CanSelectMetricPrecision => MetricPrecisionItems.Count > 0;

    public bool CanSelectImperialPrecision => ImperialPrecisionItems.Count > 0;

    private IDimUnitPreferences? sourceDimUnitPreferences;
    public IDimUnitPreferences? SourceDimUnitPreferences
    {
        get => sourceDimUnitPreferences;
        // Assigning a different source re-runs FullUpdate through the callback, which replaces all
        // three selections.
        set => SetAndNotify(ref sourceDimUnitPreferences, value, nameof(SourceDimUnitPreferences), SourceDimUnitPreferencesChanged);
    }

    private DimPreferencesUnitItem? selectedUnitItem;
    public DimPreferencesUnitItem? SelectedUnitItem
    {
        get => selectedUnitItem;
        set => SetAndNotify(ref selectedUnitItem, value, nameof(SelectedUnitItem));
    }

    private DimPreferencesPrecisionItem? selectedMetricPrecisionItem;
    public DimPreferencesPrecisionItem? SelectedMetricPrecisionItem
    {
        get => selectedMetricPrecisionItem;
        set => SetAndNotify(ref selectedMetricPrecisionItem, value, nameof(SelectedMetricPrecisionItem));
    }

    private DimPreferencesPrecisionItem? selectedImperialPrecisionItem;
    public DimPreferencesPrecisionItem? SelectedImperialPrecisionItem
    {
        get => selectedImperialPrecisionItem;
        set => SetAndNotify(ref selectedImperialPrecisionItem, value, nameof(SelectedImperialPrecisionItem));
    }

    /// <summary>
    /// Requires SelectedUnitItem to be non-null. A concrete unit is stored by its id. Otherwise the
    /// dimension, auto flag and system are stored, so the first item gives auto false and system
    /// null.
    /// </summary>
    public DimUnitPreferences GetEditedDimUnitPreferences()
    {
        DimUnitPreferences dimUnitPreferences;

        if (SelectedUnitItem!.DimUnit != null)
        {
            dimUnitPreferences = new DimUnitPreferences(SelectedUnitItem.DimUnit.Id);
        }
        else
        {
            dimUnitPreferences = new DimUnitPreferences(Dimension, SelectedUnitItem.AutoUnitSelection, SelectedUnitItem.System);
        }

        // A null selection, or an item with neither a value nor the auto flag, adds nothing for
        // that system.
        if (SelectedMetricPrecisionItem != null)
        {
            if (SelectedMetricPrecisionItem.DimValue != null)
            {
                dimUnitPreferences.DisplayPrecisions.Add((DimValue)SelectedMetricPrecisionItem.DimValue);
            }
            else if (SelectedMetricPrecisionItem.AutoPrecision)
            {
                dimUnitPreferences.AutoPrecisions[UnitSystem.SI] = new DimUnitAutoPrecision();
            }
        }

        if (SelectedImperialPrecisionItem != null)
        {
            if (SelectedImperialPrecisionItem.DimValue != null)
            {
                dimUnitPreferences.DisplayPrecisions.Add((DimValue)SelectedImperialPrecisionItem.DimValue);
            }
            else if (SelectedImperialPrecisionItem.AutoPrecision)
            {
                dimUnitPreferences.AutoPrecisions[UnitSystem.Imperial] = new DimUnitAutoPrecision();
            }
        }

        return dimUnitPreferences;
    }

    private void SourceDimUnitPreferencesChanged()
    {
        FullUpdate();
    }

    private void FullUpdate()
    {
        // With no source every list takes its first item. An empty precision list leaves its
        // selection null.
        if (SourceDimUnitPreferences == null)
        {
            SelectedUnitItem = UnitItems.First();
            SelectedMetricPrecisionItem = MetricPrecisionItems.FirstOrDefault();
            SelectedImperialPrecisionItem = ImperialPrecisionItems.FirstOrDefault();
            return;
        }

        // Matching tries the exact unit id first, then the automatic item with the same System,
        // where a null System matches the general automatic item. If nothing matches, including a
        // saved unit that is not suggested, the code falls back to the first item.
        if (SourceDimUnitPreferences.DimUnitId != null)
        {
            SelectedUnitItem = UnitItems.Where(x => x.DimUnit?.Id == SourceDimUnitPreferences.DimUnitId).FirstOrDefault();
        }
        else if (SourceDimUnitPreferences.AutoUnitSelection)
        {
            SelectedUnitItem = UnitItems.Where(x => x.AutoUnitSelection && x.System == SourceDimUnitPreferences.System).FirstOrDefault();
        }
        else
        {
            SelectedUnitItem = null;
        }

        if (SelectedUnitItem == null)
        {
            SelectedUnitItem = UnitItems.First();
        }

        // A saved precision maps to the offered value nearest by the absolute DimValue difference.
        // OrderBy is stable, so on a tie the earlier, coarser item wins. Example in one unit:
        // saving 0.02 against 1, 0.1 and 0.01 gives differences 0.98, 0.08 and 0.01, so 0.01 is
        // picked.
        DimValue? sourceMetricPrecision = SourceDimUnitPreferences.DisplayPrecisions?.ContainsKey(UnitSystem.SI) == true ? SourceDimUnitPreferences.DisplayPrecisions[UnitSystem.SI] : null;

        if (sourceMetricPrecision != null)
        {
            SelectedMetricPrecisionItem = MetricPrecisionItems
                .Where(x => x.DimValue != null)
                .OrderBy(x => (x.DimValue!.Value - sourceMetricPrecision.Value).Abs())
                .FirstOrDefault();
        }
        else if (SourceDimUnitPreferences.AutoPrecisions?.ContainsKey(UnitSystem.SI) == true)
        {
            SelectedMetricPrecisionItem = MetricPrecisionItems
                .Where(x => x.AutoPrecision)
                .FirstOrDefault();
        }
        else
        {
            SelectedMetricPrecisionItem = null;
        }

        // The first item is used when nothing matched or the source had no metric setting.
        if (SelectedMetricPrecisionItem == null)
        {
            SelectedMetricPrecisionItem = MetricPrecisionItems.FirstOrDefault();
        }

        // The imperial precision follows the same nearest-value, auto and fallback steps as the
        // metric one.
        DimValue? sourceImperialPrecision = SourceDimUnitPreferences.DisplayPrecisions?.ContainsKey(UnitSystem.Imperial) == true ? SourceDimUnitPreferences.DisplayPrecisions[UnitSystem.Imperial] : null;

        if (sourceImperialPrecision != null)
        {
            SelectedImperialPrecisionItem = ImperialPrecisionItems
                .Where(x => x.DimValue != null)
                .OrderBy(x => (x.DimValue!.Value - sourceImperialPrecision.Value).Abs())
                .FirstOrDefault();
        }
        else if (SourceDimUnitPreferences.AutoPrecisions?.ContainsKey(UnitSystem.Imperial) == true)
        {
            SelectedImperialPrecisionItem = ImperialPrecisionItems
                .Where(x => x.AutoPrecision)
                .FirstOrDefault();
        }
        else
        {
            SelectedImperialPrecisionItem = null;
        }

        if (SelectedImperialPrecisionItem == null)
        {
            SelectedImperialPrecisionItem = ImperialPrecisionItems.FirstOrDefault();
        }


    }

}
