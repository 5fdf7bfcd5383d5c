/*
 * Builds a DimPreferencesRow for the length dimension, with or without stored unit preferences. It
 * checks which unit and precision entries the row selects and what GetEditedDimUnitPreferences
 * returns after the selections change.
 */
using System.Linq;
using Xunit;

namespace Melnotro.Data.Dimensional.Wpf.Tests
{
    /// <summary>
    /// A units preference row: it shows a dimension's unit preference of the units library (unit,
    /// automatic choice, precision per system) and gives the edited preference back.
    /// </summary>
    public class DimPreferencesRowTests
    {
        [Fact]
        public void Row_shows_the_stored_unit_and_nearest_precision_and_gives_back_the_edited_choice()
        {
            // The stored precision, 0.012 mm, is deliberately not one of the row's listed steps.
            var stored = new DimUnitPreferences((DimUnitId)LengthUnit.Millimetre);
            stored.DisplayPrecisions.Add(new DimValue(0.012, (DimUnitId)LengthUnit.Millimetre));

            var row = new DimPreferencesRow(Dimension.Length, stored);

            Assert.Equal((DimUnitId)LengthUnit.Millimetre, row.SelectedUnitItem.DimUnit.Id);
            // The row selects the nearest listed metric step, 0.01 mm, for the stored 0.012 mm.
            Assert.Equal(0.01, row.SelectedMetricPrecisionItem.DimValue.Value.ConvertTo((DimUnitId)LengthUnit.Millimetre).Value, 9);

            // Picks the automatic entry for the imperial system and automatic imperial precision.
            row.SelectedUnitItem = row.UnitItems.Single(i => i.AutoUnitSelection && i.System == UnitSystem.Imperial);
            row.SelectedImperialPrecisionItem = row.ImperialPrecisionItems.Single(i => i.AutoPrecision);
            var edited = row.GetEditedDimUnitPreferences();

            // The edited result has automatic unit selection for Imperial and no fixed unit.
            // Imperial precision is marked automatic, while the SI precision is the selected 0.01
            // mm step, not the stored 0.012.
            Assert.True(edited.AutoUnitSelection);
            Assert.Equal(UnitSystem.Imperial, edited.System);
            Assert.Null(edited.DimUnitId);
            Assert.True(edited.AutoPrecisions.ContainsKey(UnitSystem.Imperial));
            Assert.Equal(0.01, ((IDimUnitPreferences)edited).DisplayPrecisions[UnitSystem.SI].ConvertTo((DimUnitId)LengthUnit.Millimetre).Value, 9);
        }

        [Fact]
        public void A_new_source_without_unit_or_precision_resets_the_row_to_its_first_entries()
        {
            var stored = new DimUnitPreferences((DimUnitId)LengthUnit.Millimetre);
            stored.DisplayPrecisions.Add(new DimValue(0.01, (DimUnitId)LengthUnit.Millimetre));
            var row = new DimPreferencesRow(Dimension.Length, stored);

            // Replacing the source with preferences that carry no unit and no precision resets
            // both selections to the first entries, and the edited result again has no unit.
            row.SourceDimUnitPreferences = new DimUnitPreferences(Dimension.Length, false, null);

            Assert.Same(row.UnitItems[0], row.SelectedUnitItem);
            Assert.Same(row.MetricPrecisionItems[0], row.SelectedMetricPrecisionItem);
            Assert.Null(row.GetEditedDimUnitPreferences().DimUnitId);
        }

        [Fact]
        public void Lists_start_with_no_conversion_and_automatic_and_a_missing_source_selects_the_first_entries()
        {
            // Built without stored preferences.
            var row = new DimPreferencesRow(Dimension.Length);

            // Entry 0 is neither a unit nor automatic; entry 1 is automatic and tied to no unit
            // system.
            Assert.False(row.UnitItems[0].AutoUnitSelection);
            Assert.Null(row.UnitItems[0].DimUnit);
            Assert.True(row.UnitItems[1].AutoUnitSelection);
            Assert.Null(row.UnitItems[1].System);
            Assert.Same(row.UnitItems[0], row.SelectedUnitItem);
            Assert.Same(row.MetricPrecisionItems[0], row.SelectedMetricPrecisionItem);
            // Steps run from coarsest to finest and never repeat a value.
            var steps = row.MetricPrecisionItems.Where(i => i.DimValue != null).Select(i => i.DimValue.Value.ToStandardUnit().Value).ToList();
            Assert.Equal(steps.OrderByDescending(s => s), steps);
            Assert.Equal(steps.Count, steps.Distinct().Count());

            // With nothing chosen, the edited result has no unit, no automatic selection and no
            // display precisions.
            var edited = row.GetEditedDimUnitPreferences();
            Assert.False(edited.AutoUnitSelection);
            Assert.Null(edited.DimUnitId);
            Assert.Empty(((IDimUnitPreferences)edited).DisplayPrecisions);
        }
    }
}
