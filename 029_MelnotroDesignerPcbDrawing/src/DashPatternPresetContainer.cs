/*
 * Wraps a LineDashPatternPreset so its name and dash pattern can be bound and edited, raising
 * PropertyChanged when they are set through the wrapper; the pattern is edited as text that is
 * parsed and formatted by the preset's static converters.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using FastWpfGrid;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    public class DashPatternPresetContainer : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private LineDashPatternPreset preset;
        public LineDashPatternPreset Preset
        {
            get => preset;
            set => preset = value;
        }
        public double[] DashPattern
        {
            // Every getter reads through preset, so Preset must be assigned before any of them are
            // read.
            get => preset.DashPattern;
        }
        public string Name
        {
            get => preset.Name;
            set
            {
                preset.Name = value;
                OnPropertyChanged();
            }
        }
        public bool IsSystem
        {
            get => preset.IsSystem;
        }
        public string DashPatternStr
        {
            get => LineDashPatternPreset.DashPatternToString(DashPattern);
            set
            {
                preset.DashPattern = LineDashPatternPreset.DashPatternFromString(value);

                // DashPattern has no setter of its own, so it is announced here for bindings to
                // the array to refresh.
                OnPropertyChanged(nameof(DashPattern));
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// CallerMemberName fills in the calling property's name, so setters can call this with no
        /// argument.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
