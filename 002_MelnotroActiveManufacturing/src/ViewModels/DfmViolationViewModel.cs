namespace Melnotro.ActiveManufacturing.ViewModels
{
    using Melnotro.ActiveManufacturing.Dfm;

    /// <summary>
    /// One DFM rule violation of the report as the violations grid shows it; the values are mapped
    /// from <see cref="SourceViolation"/>, which the show-violation command hands to the visualizer.
    /// </summary>
    public class DfmViolationViewModel : ViewModelBase
    {
        private IAmfDfmRuleViolation sourceViolation;
        private string name;
        private string description;
        private string layerName;
        private object targetValue;
        private object actualValue;

        public IAmfDfmRuleViolation SourceViolation
        {
            get => this.sourceViolation;
            set => this.Set(ref this.sourceViolation, value);
        }

        public string Name
        {
            get => this.name;
            set => this.Set(ref this.name, value);
        }

        public string Description
        {
            get => this.description;
            set => this.Set(ref this.description, value);
        }

        public string LayerName
        {
            get => this.layerName;
            set => this.Set(ref this.layerName, value);
        }

        public object TargetValue
        {
            get => this.targetValue;
            set => this.Set(ref this.targetValue, value);
        }

        public object ActualValue
        {
            get => this.actualValue;
            set => this.Set(ref this.actualValue, value);
        }
    }
}
