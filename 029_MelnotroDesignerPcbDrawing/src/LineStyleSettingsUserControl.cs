/*
 * Lets the user edit line thickness presets and dash pattern presets in two grids, working on
 * wrapped copies until they are written back. Activate has to run first: it stores the settings
 * object and the unit conversion provider, passes the composed service to both cell-drawing
 * repository items, and binds the grids to containers around cloned presets. The grid handlers
 * check typed thickness and dash values, and the Add, Delete and Reset buttons change the bound
 * lists and then refresh the grids. ApplySettings unwraps whatever lists the grids are bound to
 * and assigns them to the stored settings object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;

namespace Melnotro.Designer.PcbDrawing
{
    public partial class LineStyleSettingsUserControl : UserControl
    {
        /// <summary>
        /// Bound as the thickness grid's data source; Reset replaces it with a new list rather than
        /// changing it in place.
        /// </summary>
        private List<LineThicknessPresetContainer> thicknessPresets;
        private List<DashPatternPresetContainer> dashPatternPresets;
        private Melnotro.Designer.PcbDrawing.Contracts.LineStyleSettings lineStyleSettings;
        private Melnotro.Designer.PcbDrawing.Contracts.IMeasurementUnitConversionsProvider measurementUnitConversionsProvider;
        /// <summary>
        /// These three imported services are read by Activate and the handlers, so the control must
        /// be composed before Activate is called.
        /// </summary>
        [Import] private Melnotro.Designer.PcbDrawing.Contracts.IComponentCompositionService componentCompositionService;
        [Import] private Melnotro.Designer.PcbDrawing.Contracts.IPrimitiveDefaultsService primitiveDefaultsService;
        [Import] private Melnotro.Designer.PcbDrawing.Contracts.IMeasurementUnitsService measurementUnitsService;
        /// <summary>
        /// A format string, not a literal prefix: index 3 gives "Dash Pattern #3".
        /// </summary>
        private const string DefaultDashPatternNamePrefix = "Dash Pattern #{0}";
        public LineStyleSettingsUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a new settings object that shares the stored preset lists, so it shows grid edits
        /// only after ApplySettings has run.
        /// </summary>
        public Melnotro.Designer.PcbDrawing.Contracts.LineStyleSettings LineStyleSettings => new Contracts.LineStyleSettings()
        { ThicknessPresets = lineStyleSettings.ThicknessPresets, DashPatternPresets = lineStyleSettings.DashPatternPresets };

        /// <summary>
        /// Reads the lists back from each grid's DataSource instead of the fields, which picks up a
        /// list swapped in by Reset as well.
        /// </summary>
        public void ApplySettings()
        {
            lineStyleSettings.ThicknessPresets = UnwrapThicknessPresets((List<LineThicknessPresetContainer>)lineThicknessesGridControl.DataSource);
            lineStyleSettings.DashPatternPresets = UnwrapDashPatternPresets((List<DashPatternPresetContainer>)dashPatternGridControl.DataSource);
        }

        public void Activate(Melnotro.Designer.PcbDrawing.Contracts.LineStyleSettings lineStyleSettings, Melnotro.Designer.PcbDrawing.Contracts.IMeasurementUnitConversionsProvider measurementUnitConversionsProvider)
        {
            this.measurementUnitConversionsProvider = measurementUnitConversionsProvider;
            this.lineStyleSettings = lineStyleSettings;
            lineThicknessDisplayRepositoryItem.ComponentCompositionService = componentCompositionService;
            lineDashPatternEditRepositoryItem.ComponentCompositionService = componentCompositionService;
            LineStyleSettingsToUi();
            UpdateDashPatternActions();
        }

        /// <summary>
        /// Wraps each preset's Clone() result, so grid edits reach the stored settings only when
        /// ApplySettings assigns the unwrapped lists.
        /// </summary>
        private void LineStyleSettingsToUi()
        {
            thicknessPresets = WrapThicknessPresets(lineStyleSettings.ThicknessPresets.Select(p => p.Clone()).ToList());
            dashPatternPresets = WrapDashPatterns(lineStyleSettings.DashPatternPresets.Select(p => p.Clone()).ToList());

            lineThicknessesGridControl.DataSource = thicknessPresets;
            dashPatternGridControl.DataSource = dashPatternPresets;
        }

        private void LineThicknessGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == colThickness)
            {
                e.DisplayText = measurementUnitConversionsProvider.ToLengthString(
                    (double)e.Value,
                    measurementUnitConversionsProvider.CurrentMeasurementSystem,
                    trimTrailingZeros: false);
            }
        }

        /// <summary>
        /// Each wrapper gets the conversion provider along with its preset.
        /// </summary>
        private List<LineThicknessPresetContainer> WrapThicknessPresets(IEnumerable<Melnotro.Designer.PcbDrawing.Contracts.LineThicknessPreset> presets)
        {
            return presets.Select(p => new LineThicknessPresetContainer
            {
                Preset = p,
                MeasurementUnitConversionsProvider = measurementUnitConversionsProvider,
            }).ToList();
        }

        /// <summary>
        /// Returns the wrapped preset objects in grid order, including rows added or left after
        /// deletes.
        /// </summary>
        private List<Melnotro.Designer.PcbDrawing.Contracts.LineThicknessPreset> UnwrapThicknessPresets(List<LineThicknessPresetContainer> containers)
        {
            return containers.Select(p => p.Preset).ToList();
        }

        private List<DashPatternPresetContainer> WrapDashPatterns(IEnumerable<Melnotro.Designer.PcbDrawing.Contracts.LineDashPatternPreset> presets)
        {
            return presets.Select(p => new DashPatternPresetContainer
            {
                Preset = p,
            }).ToList();
        }

        private List<Melnotro.Designer.PcbDrawing.Contracts.LineDashPatternPreset> UnwrapDashPatternPresets(List<DashPatternPresetContainer> containers)
        {
            return containers.Select(p => p.Preset).ToList();
        }

        /// <summary>
        /// Only the Thickness column is checked. The millimetre limits are converted to points and
        /// compared with the parsed value, which is also in points. Both comparisons are strict, so
        /// typing exactly 999 mm is rejected. A FormatException becomes the error text; other
        /// exceptions are not caught here.
        /// </summary>
        private void LineThicknessGridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (lineThicknessesGridView.FocusedColumn == colThickness)
            {
                var minLimitMms = 0.001;
                var maxLimitMms = 999;
                var minLimitPoints = this.measurementUnitsService.MmsToPoints(minLimitMms);
                var maxLimitPoints = this.measurementUnitsService.MmsToPoints(maxLimitMms);

                double valueInPoints;
                try
                {
                    valueInPoints = this.measurementUnitConversionsProvider.ParseLength((string)e.Value, this.measurementUnitConversionsProvider.CurrentMeasurementSystem);
                    e.Valid = valueInPoints > minLimitPoints && valueInPoints < maxLimitPoints;
                    if (!e.Valid)
                    {
                        e.ErrorText = $"The value is outside the limits: [{minLimitMms}mm..{maxLimitMms}mm]";
                    }
                }
                catch (FormatException exc)
                {
                    e.Valid = false;
                    e.ErrorText = exc.Message;
                }
            }
        }

        /// <summary>
        /// Takes the container of the first selected row handle.
        /// </summary>
        private DashPatternPresetContainer SelectedDashPattern => (DashPatternPresetContainer)dashPatternGridView.GetRow(dashPatternGridView.GetSelectedRows().FirstOrDefault());

        private void UpdateDashPatternActions()
        {
            // The && short-circuit keeps SelectedDashPattern from being read when no row is
            // selected; system presets can never be deleted.
            deleteDashPatternButton.Enabled = dashPatternGridView.GetSelectedRows().Any() && !SelectedDashPattern.IsSystem;
        }

        private void AddDashPatternButton_Click(object sender, EventArgs e)
        {
            // The new Id is one above the current maximum; with Ids 1, 2 and 5 it becomes 6.
            int id = dashPatternPresets.Select(pc => pc.Preset.Id).ToArray().Max() + 1;

            string newName = null;
            // Picks the lowest unused number: if "Dash Pattern #0" and "#1" exist, the name
            // becomes "Dash Pattern #2".
            for (int i = 0; i < int.MaxValue; i++)
            {
                newName = string.Format(DefaultDashPatternNamePrefix, i);
                if (!dashPatternPresets.Any(p => p.Name == newName))
                {
                    break;
                }
            }

            // New presets are always user-defined and start with a one-element pattern of 10.
            var newContainer = new DashPatternPresetContainer()
            {
                Preset = new Contracts.LineDashPatternPreset() { IsSystem = false, DashPattern = new double[] { 10 }, Id = id, Name = newName }
            };
            dashPatternPresets.Add(newContainer);

            // List<T> raises no change notifications, so the grid must be told to reload after the
            // Add.
            dashPatternGridView.RefreshData();
        }

        /// <summary>
        /// Only the Value column is parsed here. The parse result is thrown away, and any exception
        /// marks the edit invalid.
        /// </summary>
        private void DashPatternGridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (dashPatternGridView.FocusedColumn == colDashPatternValue)
            {
                try
                {
                    Contracts.LineDashPatternPreset.DashPatternFromString((string)e.Value);
                }
                catch
                {
                    e.Valid = false;
                    e.ErrorText = "Invalid format: Comma-separated decimal number array expected";
                }
            }
        }

        private void DashPatternGridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Blocks Name edits for system presets or when no row is selected; the other columns
            // are not affected by this handler.
            if (dashPatternGridView.FocusedColumn == colDashPatternName)
            {
                e.Cancel = SelectedDashPattern == null || SelectedDashPattern.IsSystem;
            }
        }

        private void DashPatternGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Keeps the Delete button in step with the row the user moves to.
            UpdateDashPatternActions();
        }

        private void DeleteDashPatternButton_Click(object sender, EventArgs e)
        {
            // Repeats the system-preset check, so the guard holds even when the button state is
            // out of date.
            if (SelectedDashPattern != null && !SelectedDashPattern.IsSystem)
            {
                dashPatternPresets.Remove(SelectedDashPattern);
                dashPatternGridView.RefreshData();
                dashPatternGridControl.Focus();
            }
        }

        private void ResetLineThicknessesButton_Click(object sender, EventArgs e)
        {
            // Replaces only the thickness presets with clones of the engineering defaults; dash
            // patterns stay as they are. Nothing is stored until ApplySettings is called.
            thicknessPresets = WrapThicknessPresets(primitiveDefaultsService.GetEngineeringDefaultsLineStyleSettings().ThicknessPresets.Select(p => p.Clone()).ToList());

            lineThicknessesGridControl.DataSource = thicknessPresets;
            lineThicknessesGridView.RefreshData();
            lineThicknessesGridControl.Focus();
        }
    }
}
