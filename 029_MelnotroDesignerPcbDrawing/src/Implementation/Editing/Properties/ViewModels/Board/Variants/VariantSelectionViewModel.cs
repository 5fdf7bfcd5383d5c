/*
 * Keeps a list of assembly variants for a parent view model and keeps the selected item in step
 * with the parent's variant name. The list is rebuilt from the parent's source variants and the
 * document, both on request and whenever the document's AssemblyVariant option changes. The
 * constructor subscribes to the document and Dispose removes that subscription.
 */
using ViewModelBase = Melnotro.Controls.Wpf.Dialogs.ViewModelBase;
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.Board.Variants
{
    using System.Collections.ObjectModel;
    using System.Linq;
    using Melnotro.Designer.PcbDrawing.Contracts;
    using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
    
    public class VariantSelectionViewModel : ViewModelBase
    {
        private IVariantSelectableViewModel parent;
        private DrawingDocument document;
        private ObservableCollection<VariantContainer> variantItems = new ObservableCollection<VariantContainer>();
        private VariantContainer currentVariant;

        public VariantSelectionViewModel(DrawingDocument document, IVariantSelectableViewModel parent)
        {
            this.parent = parent;
            this.document = document;
            if (document != null)
                document.DocumentOptionsChanged += Document_DocumentOptionsChanged;
        }

        /// <summary>
        /// Clears the items and drops the parent; the document field itself is kept.
        /// </summary>
        public override void Dispose()
        {
            if (document != null)
                document.DocumentOptionsChanged -= Document_DocumentOptionsChanged;

            parent = null;
            variantItems.Clear();
        }
        
        private void Document_DocumentOptionsChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(DrawingDocumentOptions.AssemblyVariant))
            {
                UpdateVariantItems();
            }
        }

        public ObservableCollection<VariantContainer> VariantItems
        {
            get
            {
                return variantItems;
            }
            // Swaps in a new collection and raises a change for it; UpdateVariantItems then fills
            // whichever instance is current.
            set
            {
                variantItems = value;
                OnPropertyChanged(nameof(VariantItems));
            }
        }

        public VariantContainer CurrentVariant
        {
            get
            {
                return currentVariant;
            }
            set
            {
                currentVariant = value;
                string parentVariantName = value?.Variant.Name;
                // A null selection, or one naming the variant the parent already has, leaves the
                // parent untouched.
                if (parentVariantName != null && parentVariantName != this.parent.Variant)
                {
                    this.parent.Variant = parentVariantName;
                }
                OnPropertyChanged(nameof(CurrentVariant));
            }
        }

        /// <summary>
        /// The list is cleared even when the parent has no source variants, which leaves it empty
        /// and the current selection unchanged. The existing collection is filled in place, so
        /// bindings to VariantItems see each change.
        /// </summary>
        public void UpdateVariantItems()
        {
            variantItems.Clear();
            var sourceVariant = parent.SourceVariants;
            if (sourceVariant == null)
            {
                return;
            }
            var variants = VariantHelper.GetVariantList(sourceVariant, document);
            foreach (var variant in variants)
            {
                variantItems.Add(variant);
            }
            UpdateCurrentVariant();
        }

        public void UpdateCurrentVariant()
        {
            // Sets the field directly so the parent is not written back. A null or empty
            // parent.Variant matches the item named after Variant.Default; when nothing matches,
            // the selection becomes null.
            currentVariant = variantItems.FirstOrDefault(x => x.Variant.Name == (string.IsNullOrEmpty(parent.Variant) ? Variant.Default.Name : parent.Variant));
            OnPropertyChanged(nameof(CurrentVariant));
        }
    }
}
