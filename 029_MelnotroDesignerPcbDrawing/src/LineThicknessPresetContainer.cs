/*
 * Wraps a line thickness preset for data binding, exposing its thickness both as a number and as
 * text formatted in the current measurement system. ThicknessStr reads and writes through
 * MeasurementUnitConversionsProvider, which must be assigned before either accessor is used;
 * MeasurementSystemChanged lets the owner refresh the text binding when units switch.
 */
using System.ComponentModel;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    public class LineThicknessPresetContainer : INotifyPropertyChanged
    {
        private LineThicknessPreset preset;

        public LineThicknessPreset Preset
        {
            get { return preset; }
            // Setting Preset raises no change notification, so bound Thickness, Name and
            // ThicknessStr do not refresh on their own.
            set { preset = value; }
        }

        public double Thickness
        {
            get
            {
                return preset.Thickness;
            }
        }

        public string Name
        {
            get
            {
                return preset.Name;
            }
        }

        public IMeasurementUnitConversionsProvider MeasurementUnitConversionsProvider { get; internal set; }

        public void MeasurementSystemChanged()
        {
            OnPropertyChanged("ThicknessStr");
        }

        public string ThicknessStr 
        { 
            get { return MeasurementUnitConversionsProvider.ToLengthString(Preset.Thickness, MeasurementUnitConversionsProvider.CurrentMeasurementSystem, true); }
            set
            {
                // Text that fails to parse leaves the preset unchanged and raises no notification.
                if (MeasurementUnitConversionsProvider.TryParseLength(value, MeasurementUnitConversionsProvider.CurrentMeasurementSystem, out double newValue))
                {
                    preset.Thickness = newValue;
                    // Both names are raised because Thickness and ThicknessStr read the same
                    // preset value.
                    OnPropertyChanged("ThicknessStr");
                    OnPropertyChanged("Thickness");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
