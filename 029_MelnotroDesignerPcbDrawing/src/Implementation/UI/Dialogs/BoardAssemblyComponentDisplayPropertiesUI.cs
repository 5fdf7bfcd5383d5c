using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// The component display dialog of an assembly view's properties: the view's per-component display
    /// settings listed by component, class, footprint or BOM item (UiMode, starting at the document's
    /// default filter). A row's show component / show designator / designator location / geometry source /
    /// reference marker edits go to every component of the row. It edits copies: Settings holds them, the
    /// caller takes them after OK only.
    /// </summary>
    public class BoardAssemblyComponentDisplayPropertiesUI : Form
    {
        private static readonly Func<ComponentDisplaySettings, object>[] Getters =
        {
            s => s.ShowComponent, s => s.ShowDesignator, s => s.DesignatorLocation, s => s.ComponentGeometrySource, s => s.ReferenceMarkerDisplayMode,
        };

        private static readonly Action<ComponentDisplaySettings, object>[] Setters =
        {
            (s, v) => s.ShowComponent = (bool)v,
            (s, v) => s.ShowDesignator = (bool)v,
            (s, v) => s.DesignatorLocation = (DesignatorLocation)v,
            (s, v) => s.ComponentGeometrySource = (ComponentGeometrySource)v,
            (s, v) => s.ReferenceMarkerDisplayMode = (ReferenceMarkerDisplayMode)v,
        };

        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
        };

        private readonly List<ComponentDisplaySettingsContainer> settings;

        public BoardAssemblyComponentDisplayPropertiesUI(DrawingDocument document, List<ComponentDisplaySettingsContainer> list, IComponentCompositionService compositionService)
        {
            settings = list.Select(container =>
            {
                var copy = new ComponentDisplaySettings(container.ComponentDisplaySettings.Designator, container.ComponentDisplaySettings.UniqueId);
                container.ComponentDisplaySettings.CopyTo(copy);
                return new ComponentDisplaySettingsContainer(container.UniqueId, copy, container.Component);
            }).ToList();
            UiMode = document.BoardAssemblyInformation?.DefaultUiFilter ?? ComponentDisplayPropertiesUiFilter.BomItems;

            Text = "Component Display Properties";
            Width = 760;
            Height = 480;
            StartPosition = FormStartPosition.CenterParent;

            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Name", ReadOnly = true });
            grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Show Component" });
            grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Show Designator" });
            foreach (var column in new[] { ("Designator Location", typeof(DesignatorLocation)), ("Geometry Source", typeof(ComponentGeometrySource)), ("Reference Marker", typeof(ReferenceMarkerDisplayMode)) })
            {
                grid.Columns.Add(new DataGridViewComboBoxColumn { HeaderText = column.Item1, DataSource = Enum.GetValues(column.Item2), ValueType = column.Item2 });
            }

            // A check box or list pick is taken at once, not when the cell is left.
            grid.CurrentCellDirtyStateChanged += (s, e) => { if (grid.IsCurrentCellDirty) grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            grid.CellValueChanged += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 1 || !(grid.Rows[e.RowIndex].Tag is List<ComponentDisplaySettingsContainer> members))
                    return;
                foreach (var member in members)
                    Setters[e.ColumnIndex - 1](member.ComponentDisplaySettings, grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            };

            var filter = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
            filter.Format += (s, e) => e.Value = ((Enum)e.ListItem).GetEnumDescription();
            filter.Items.AddRange(Enum.GetValues(typeof(ComponentDisplayPropertiesUiFilter)).Cast<object>().ToArray());
            filter.SelectedIndexChanged += (s, e) => { UiMode = (ComponentDisplayPropertiesUiFilter)filter.SelectedItem; FillRows(); };

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            AcceptButton = ok;
            CancelButton = cancel;

            Controls.Add(grid);
            Controls.Add(filter);
            Controls.Add(buttons);
            // Selecting the starting filter lists the rows.
            filter.SelectedItem = UiMode;
        }

        /// <summary>
        /// How the components are listed; the caller keeps it as the document's default.
        /// </summary>
        public ComponentDisplayPropertiesUiFilter UiMode { get; private set; }

        /// <summary>
        /// The edited copies of the settings, one per component the dialog was given.
        /// </summary>
        public IEnumerable<ComponentDisplaySettingsContainer> Settings => settings;

        /// <summary>
        /// One row per component, class, footprint or BOM item (library reference); a row shows the
        /// settings of its first component. A component in no class is not listed by class.
        /// </summary>
        private void FillRows()
        {
            grid.Rows.Clear();
            foreach (var group in settings.SelectMany(c => GetRowNames(c).Select(name => (name, c))).GroupBy(p => p.name, p => p.c).OrderBy(g => g.Key))
            {
                var first = group.First().ComponentDisplaySettings;
                var row = grid.Rows[grid.Rows.Add(new object[] { group.Key }.Concat(Getters.Select(get => get(first))).ToArray())];
                row.Tag = group.ToList();
            }
        }

        private IEnumerable<string> GetRowNames(ComponentDisplaySettingsContainer container)
        {
            switch (UiMode)
            {
                case ComponentDisplayPropertiesUiFilter.Classes:
                    return container.Component?.ComponentClasses ?? Enumerable.Empty<string>();
                case ComponentDisplayPropertiesUiFilter.Footprints:
                    return new[] { container.Component?.ParentComponentType?.DisplayName ?? string.Empty };
                case ComponentDisplayPropertiesUiFilter.BomItems:
                    return new[] { container.Component?.SourceLibReference ?? string.Empty };
                default:
                    return new[] { container.Component?.Designator ?? container.UniqueId };
            }
        }
    }
}
