/*
 * Holds the list view models of the document options panel: the document's parameters and its dash
 * pattern and line thickness presets. The parameter list is copied from the document each time
 * Init runs. The two preset lists share a base that subscribes to the document options'
 * PropertyChanged in its constructor and rebuilds the rows when the line style settings change;
 * Dispose removes that subscription. Each derived constructor calls Rebuild once after the base
 * has subscribed. The thickness list also rebuilds on MeasurementSystemChanged, because its values
 * are text formatted in the current units.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using ViewModelBase = Melnotro.Controls.Wpf.Dialogs.ViewModelBase;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// The document's parameters as the document options panel lists them; Init reads them again.
    /// </summary>
    public class ParameterDocumentOptionsViewModel : ViewModelBase
    {
        private DrawingDocument document;

        public ParameterDocumentOptionsViewModel(DrawingDocument document)
        {
            this.document = document;
        }

        public ObservableCollection<DrawingDocumentParameter> Parameters { get; } = new ObservableCollection<DrawingDocumentParameter>();

        public void Init()
        {
            // Clearing first makes a repeated Init replace the list rather than append to it; with
            // no document the list stays empty.
            Parameters.Clear();
            if (document == null)
            {
                return;
            }

            foreach (var parameter in document.Parameters)
            {
                Parameters.Add(parameter);
            }
        }

        public override void Dispose()
        {
            Parameters.Clear();
            // With the document reference dropped, a later Init leaves the list empty.
            document = null;
        }
    }

    /// <summary>
    /// Base of the document options' preset lists: rebuilt from the document's line style settings
    /// whenever those change.
    /// </summary>
    public abstract class LineStylePresetsViewModelBase : ViewModelBase
    {
        private DrawingDocumentOptions options;

        protected LineStylePresetsViewModelBase(DrawingDocument document)
        {
            options = document.DocumentOptions;
            // The options object holds this handler, and so this view model, until Dispose
            // unsubscribes it.
            options.PropertyChanged += OptionsPropertyChanged;
        }

        /// <summary>
        /// Null after Dispose, so a late Rebuild yields an empty list instead of throwing.
        /// </summary>
        protected LineStyleSettings Settings => options?.LineStyleSettings;

        protected abstract void Rebuild();

        private void OptionsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null or empty property name means every property of the options changed, so that
            // case rebuilds as well.
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(DrawingDocumentOptions.LineStyleSettings))
            {
                Rebuild();
            }
        }

        public override void Dispose()
        {
            if (options != null)
            {
                options.PropertyChanged -= OptionsPropertyChanged;
                // Nulling the reference makes a second Dispose skip the unsubscribe.
                options = null;
            }
        }
    }

    /// <summary>
    /// One row of a preset list: the preset's name and its value as text.
    /// </summary>
    public class LineStylePresetRow
    {
        public LineStylePresetRow(int id, string name, string value, bool isSystem)
        {
            Id = id;
            Name = name;
            Value = value;
            IsSystem = isSystem;
        }

        public int Id { get; }

        public string Name { get; }

        public string Value { get; }

        public bool IsSystem { get; }
    }

    /// <summary>
    /// The document's dash pattern presets (name and dash pattern).
    /// </summary>
    public class DashPatternOptionsViewModel : LineStylePresetsViewModelBase
    {
        public DashPatternOptionsViewModel(DrawingDocument document) : base(document)
        {
            // Presets is created by its field initializer before the base constructor runs, so it
            // already exists when this first fill happens.
            Rebuild();
        }

        public ObservableCollection<LineStylePresetRow> Presets { get; } = new ObservableCollection<LineStylePresetRow>();

        protected override void Rebuild()
        {
            Presets.Clear();
            // Missing settings or presets give no rows rather than a null reference.
            foreach (var preset in Settings?.DashPatternPresets ?? Enumerable.Empty<LineDashPatternPreset>())
            {
                Presets.Add(new LineStylePresetRow(preset.Id, preset.Name, LineDashPatternPreset.DashPatternToString(preset.DashPattern), preset.IsSystem));
            }
        }
    }

    /// <summary>
    /// The document's line thickness presets (name and thickness in the document's units).
    /// </summary>
    public class LineThicknessOptionsViewModel : LineStylePresetsViewModelBase
    {
        private readonly IMeasurementUnitConversionsProvider unitConversionsProvider;

        public LineThicknessOptionsViewModel(DrawingDocument document, IMeasurementUnitConversionsProvider unitConversionsProvider,
            IMeasurementUnitsService measurementUnitsService, IPrimitiveDefaultsService primitiveDefaultsService)
            : base(document)
        {
            // Must be set before Rebuild, which reads it to format each thickness.
            this.unitConversionsProvider = unitConversionsProvider;
            Rebuild();
        }

        public ObservableCollection<LineStylePresetRow> Presets { get; } = new ObservableCollection<LineStylePresetRow>();

        /// <summary>
        /// The thicknesses are shown in the document's units, so they are written again.
        /// </summary>
        public void MeasurementSystemChanged()
        {
            Rebuild();
        }

        protected override void Rebuild()
        {
            Presets.Clear();
            foreach (var preset in Settings?.ThicknessPresets ?? Enumerable.Empty<LineThicknessPreset>())
            {
                // With a conversions provider, the thickness is formatted as a length in the
                // provider's current measurement system. Without one, the raw number's ToString is
                // shown instead.
                string thickness = unitConversionsProvider?.ToLengthString(preset.Thickness, unitConversionsProvider.CurrentMeasurementSystem, true)
                                   ?? preset.Thickness.ToString();
                Presets.Add(new LineStylePresetRow(preset.Id, preset.Name, thickness, preset.IsSystem));
            }
        }
    }
}
