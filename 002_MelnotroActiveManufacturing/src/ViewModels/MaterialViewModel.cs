/*
 * Holds one board material option: its name, whether it is the default choice, and optional time
 * and cost impacts. Each is assigned through the base Set helper.
 */
namespace Melnotro.ActiveManufacturing.ViewModels
{
    using System;

    public class MaterialViewModel : ViewModelBase
    {
        private string name;
        private bool isDefault;
        private TimeSpan? timeImpact;
        /// <summary>
        /// A plain decimal, so no currency travels with this value.
        /// </summary>
        private decimal? costImpact;

        public string Name
        {
            get => this.name;
            set => this.Set(ref this.name, value);
        }

        public bool IsDefault
        {
            get => this.isDefault;
            set => this.Set(ref this.isDefault, value);
        }

        public TimeSpan? TimeImpact
        {
            get => this.timeImpact;
            set => this.Set(ref this.timeImpact, value);
        }

        public decimal? CostImpact
        {
            get => this.costImpact;
            set => this.Set(ref this.costImpact, value);
        }
    }
}
