/*
 * Holds one impact row for display: a category, a name, and optional time and cost impacts stored
 * as doubles. Each is assigned through the base Set helper.
 */
namespace Melnotro.ActiveManufacturing.ViewModels
{
    public class ImpactViewModel : ViewModelBase
    {
        private string category;
        private string name;
        /// <summary>
        /// Nullable, so a row can show no time impact while still having a cost impact.
        /// </summary>
        private double? timeImpactRel;
        private double? costImpactRel;

        public string Category
        {
            get => this.category;
            set => this.Set(ref this.category, value);
        }

        public string Name
        {
            get => this.name;
            set => this.Set(ref this.name, value);
        }

        public double? TimeImpactRel
        {
            get => this.timeImpactRel;
            set => this.Set(ref this.timeImpactRel, value);
        }

        public double? CostImpactRel
        {
            get => this.costImpactRel;
            set => this.Set(ref this.costImpactRel, value);
        }
    }
}
