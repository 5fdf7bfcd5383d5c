/*
 * Keeps the variant entries a window lists and the one currently selected, for binding.
 */
using System.Collections.ObjectModel;

namespace Melnotro.Designer.Mechatronic.UI2.ViewModels
{
    /// <summary>
    /// The variant choice shown in SelectVariantWindow.
    /// </summary>
    public class SelectVariantVM : ViewModelBase
    {
        private VariantVM selectedVariant;

        public ObservableCollection<VariantVM> Variants { get; } = new ObservableCollection<VariantVM>();

        public VariantVM SelectedVariant
        {
            get => selectedVariant;
            // Notifies only when a different entry object is assigned; setting the current entry
            // again raises nothing.
            set => SetProperty(ref selectedVariant, value);
        }
    }
}
