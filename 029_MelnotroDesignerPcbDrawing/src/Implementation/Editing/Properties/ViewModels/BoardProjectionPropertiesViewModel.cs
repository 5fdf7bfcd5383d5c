/*
 * View model for a board projection item's property grid. Each property reads from Model (a
 * BoardProjectionView) and writes through ExecutePropertyChangeCommand, then raises its own change
 * notification. Variant, ShowNoBom and ViewSide are handled differently: their setters run the
 * command and RetrieveActualInformation inside a BeginItemsUpdate/EndItemsUpdate(true) bracket. A
 * VariantSelectionViewModel is created on first use and kept in step: OnItemsChanged refreshes its
 * variant list, and OnPropertyValuesChanged refreshes its current variant. The option lists for
 * view side and hole display mode are built from enum values on first read and cached.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.Board.Variants;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Board Projection properties view model.
    /// </summary>
    public class BoardProjectionPropertiesViewModel : BoardPropertiesViewModelBase<BoardProjectionView>, IVariantSelectableViewModel, IBoardPropertiesViewModelBase
    {
        /// <summary>
        /// All arguments go straight to the base class. uiMode defaults to ObjectProperties, which
        /// is the only mode in which OnItemsChanged refreshes the variant list.
        /// </summary>
        public BoardProjectionPropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider, IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui, PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties) : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }

        /// <summary>
        /// VariantSelection is created on demand by its getter. Disposing releases it only if
        /// it was created.
        /// </summary>
        public override void Dispose()
        {
            variantSelection?.Dispose();

            base.Dispose();
        }

        private VariantSelectionViewModel variantSelection;
        public VariantSelectionViewModel VariantSelection
        {
            get
            {
                // The first read builds the selection from the current Model's document and passes
                // this instance as the IVariantSelectableViewModel it reports to. Later reads
                // return that same instance, even if Model or its Document changes afterwards.
                return variantSelection ?? (variantSelection = new VariantSelectionViewModel(Model.Document, this));
            }
        }


        IEnumerable<object> viewSideItems;
        /// <summary>
        /// The enum's value array is fetched once, but Where stays a deferred query, so the filter
        /// runs again each time the list is enumerated. Only values whose name begins with "ISO"
        /// are offered; every other side is left out of the list.
        /// </summary>
        public IEnumerable<object> ViewSideItems => viewSideItems ?? (viewSideItems = typeof(BoardAssemblyProjectionSide).GetEnumValues().Cast<object>().Where(x => x.ToString().StartsWith("ISO")));


        public string Variant
        {
            // The getter reads Model without a null check, unlike the setter below.
            get { return Model.Variant; }
            set
            {
                if (Model == null)
                    return;

                // Setting the variant that is already active records no command and skips the
                // refresh.
                if (Model.Variant != value)
                {
                    // Item updates are suspended while the command runs and
                    // RetrieveActualInformation reloads data for the new variant. The finally
                    // block makes EndItemsUpdate(true) run even if either call throws, so the
                    // bracket is always closed.
                    BeginItemsUpdate();
                    try
                    {
                        ExecutePropertyChangeCommand(nameof(BoardProjectionView.Variant), value);
                        RetrieveActualInformation();
                    }
                    finally
                    {
                        EndItemsUpdate(true);
                    }
                    // The notification is raised only after the update bracket has closed.
                    OnPropertyChanged(nameof(Variant));
                }
            }
        }

        /// <summary>
        /// This is null when the model has no board data or no bill of materials, because of the
        /// null-conditional chain.
        /// </summary>
        public IEnumerable<Variant> SourceVariants => Model.BoardData?.BillOfMaterials?.Variants; 
        
        protected override void OnItemsChanged()
        {
            // The variant list is refreshed only when at least one item is present and the grid is
            // in ObjectProperties mode. Reading VariantSelection here creates it if it does not
            // exist yet.
            if (Items != null && Items.Any() && UiMode == PropertiesEditingUiMode.ObjectProperties)
            {
                VariantSelection.UpdateVariantItems();
            }

            base.OnItemsChanged();
        }

        protected override void OnPropertyValuesChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a change to the Variant value moves the selection's current variant. Every
            // change, Variant or not, is still passed on to the base class.
            if (e.PropertyName == nameof(BoardProjectionView.Variant))
            {
                VariantSelection.UpdateCurrentVariant();
            }

            base.OnPropertyValuesChanged(e);
        }

        IEnumerable<object> holeDisplayModeItems;
        /// <summary>
        /// This is cached like ViewSideItems. It lists every HoleDisplayMode except
        /// MinimumDiameter, so that value cannot be chosen from the list even though the property
        /// can hold it.
        /// </summary>
        public IEnumerable<object> HoleDisplayModeItems => holeDisplayModeItems ?? (holeDisplayModeItems = typeof(HoleDisplayMode).GetEnumValues().Cast<object>().Where(x => (HoleDisplayMode)x != HoleDisplayMode.MinimumDiameter));

        public HoleDisplayMode HoleDisplayMode
        {
            get
            {
                // With no Model the getter reports ShowNone. The setter compares against this
                // getter, so setting ShowNone then does nothing.
                if (Model == null)
                    return HoleDisplayMode.ShowNone;
                return Model.HoleDisplayMode;
            }
            set
            {
                // After the change, every item whose snaps broke because the hole display changed
                // is removed through the UI actions, when a UI is present.
                if (HoleDisplayMode != value)
                {
                    // This overload takes a function of the item. Here the function ignores its
                    // argument and returns the new value.
                    ExecutePropertyChangeCommand(nameof(Model.HoleDisplayMode), p => value);
                    Ui?.Actions.RemoveAllItemsWithBrokenSnaps();
                }
            }
        }

        public bool ShowNoBom
        {
            // Reports false when there is no Model.
            get { return Model?.ShowNoBom ?? false; }
            set
            {
                if (Model.ShowNoBom == value)
                    return;
                // Uses the same suspend, command, refresh and resume sequence as Variant, so the
                // shown data follows the new flag.
                BeginItemsUpdate();
                try
                {
                    ExecutePropertyChangeCommand(nameof(BoardProjectionView.ShowNoBom), value);
                    RetrieveActualInformation();
                }
                finally
                {
                    EndItemsUpdate(true);
                }
                OnPropertyChanged(nameof(ShowNoBom));
            }
        }

        /// <summary>
        /// The members declared with new hide the base class members of the same name. Code that
        /// holds a base-typed reference still reaches the base versions.
        /// </summary>
        public new DrawingDocumentItemType ItemType
        {
            get
            {
                return Model.ItemType;
            }
            set
            {
                if (Model.ItemType != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.ItemType), value);
                    OnPropertyChanged(nameof(ItemType));
                }
            }
        }

        public BoardAssemblyProjectionSide ViewSide
        {
            get
            {
                return Model.ViewSide;
            }
            set
            {
                if (Model.ViewSide != value)
                {
                    // A change of side runs the same bracketed refresh as Variant and ShowNoBom.
                    // The remaining setters only record the command and notify.
                    BeginItemsUpdate();
                    try
                    {
                        ExecutePropertyChangeCommand(nameof(Model.ViewSide), value);
                        RetrieveActualInformation();
                    }
                    finally
                    {
                        EndItemsUpdate(true);
                    }
                    OnPropertyChanged(nameof(ViewSide));
                }
            }
        }

        public LineStyle BoardShapeLineStyle
        {
            get
            {
                return Model.BoardShapeLineStyle;
            }
            set
            {
                if (Model.BoardShapeLineStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.BoardShapeLineStyle), value);
                    OnPropertyChanged(nameof(BoardShapeLineStyle));
                }
            }
        }

        public Point Location
        {
            get
            {
                return Model.Location;
            }
            set
            {
                // Point equality compares X and Y, so assigning equal coordinates records no
                // command.
                if (Model.Location != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.Location), value);
                    OnPropertyChanged(nameof(Location));
                }
            }
        }

        public OrthogonalRotation Rotation
        {
            get
            {
                return Model.Rotation;
            }
            set
            {
                if (Model.Rotation != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.Rotation), value);
                    OnPropertyChanged(nameof(Rotation));
                }
            }
        }

        public Scale Scale
        {
            get
            {
                return Model.Scale;
            }
            set
            {
                if (Model.Scale != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.Scale), value);
                    OnPropertyChanged(nameof(Scale));
                }
            }
        }

        public new DrawingDocumentPage Page
        {
            get
            {
                return Model.Page;
            }
            set
            {
                if (Model.Page != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.Page), value);
                    OnPropertyChanged(nameof(Page));
                }
            }
        }

        public new bool Selectable
        {
            get
            {
                return Model.Selectable;
            }
            set
            {
                if (Model.Selectable != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.Selectable), value);
                    OnPropertyChanged(nameof(Selectable));
                }
            }
        }

        public new bool OriginatedFromTemplate
        {
            get
            {
                return Model.OriginatedFromTemplate;
            }
            set
            {
                if (Model.OriginatedFromTemplate != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.OriginatedFromTemplate), value);
                    OnPropertyChanged(nameof(OriginatedFromTemplate));
                }
            }
        }

        public new System.Windows.Forms.AnchorStyles Anchor
        {
            get
            {
                return Model.Anchor;
            }
            set
            {
                if (Model.Anchor != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.Anchor), value);
                    OnPropertyChanged(nameof(Anchor));
                }
            }
        }

        public new int Id
        {
            get
            {
                return Model.Id;
            }
            set
            {
                if (Model.Id != value)
                {
                    ExecutePropertyChangeCommand(nameof(Model.Id), value);
                    OnPropertyChanged(nameof(Id));
                }
            }
        }

        public new DrawingDocument Document
        {
            get
            {
                return Model.Document;
            }
            set
            {
                if (Model.Document != value)
                {
                    // Changing the document here does not rebuild VariantSelection. Once created,
                    // it keeps the document it was built with.
                    ExecutePropertyChangeCommand(nameof(Model.Document), value);
                    OnPropertyChanged(nameof(Document));
                }
            }
        }
    }
}
