/*
 * Holds one estimation row for display: a category, a name, a color, an optional time, a Money
 * cost and a text value. Each is kept in a private field and assigned through the base class's Set
 * helper.
 */
namespace Melnotro.ActiveManufacturing.ViewModels
{
    using Melnotro.Infrastructure.Globalization;

    using System;
    using System.Drawing;

    public class EstimationViewModel : ViewModelBase
    {
        private string category;
        private string name;
        private Color color;
        /// <summary>
        /// Nullable, so a row may carry no time at all.
        /// </summary>
        private TimeSpan? time;
        private Money cost;
        /// <summary>
        /// Backing field of the Value property.
        /// </summary>
        private string svalue;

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

        public Color Color
        {
            get => this.color;
            set => this.Set(ref this.color, value);
        }

        public TimeSpan? Time
        {
            get => this.time;
            set => this.Set(ref this.time, value);
        }

        public Money Cost
        {
            get => this.cost;
            set => this.Set(ref this.cost, value);
        }

        public string Value
        {
            get => this.svalue;
            set => this.Set(ref this.svalue, value);
        }
    }
}
