/*
 * Holds one soldermask color choice, with a name, a flag marking the default, and a System.Drawing
 * color, all set through the base Set helper.
 */
namespace Melnotro.ActiveManufacturing.ViewModels
{
    using System.Drawing;

    public class SoldermaskColorViewModel : ViewModelBase
    {
        private string name;
        private bool isDefault;
        private Color color;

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

        public Color Color
        {
            get => this.color;
            set => this.Set(ref this.color, value);
        }
    }
}
