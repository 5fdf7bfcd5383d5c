/*
 * Backs the property editor for realistic board views: each setter compares the new value with the
 * current Model and, if it differs, pushes it through ExecutePropertyChangeCommand and raises
 * PropertyChanged. Most board settings go through ChangeBoardDataProperty, which brackets the
 * change in an items update and then re-retrieves board information for every selected item. Two
 * commands copy live state from the source editor: the current 3D camera pose, or the current view
 * configuration. Either command shows an information box when the source document can't supply it.
 * The variant selection is built lazily and kept in step with item and Variant changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Windows;
using System.Windows.Input;
using ICommand = System.Windows.Input.ICommand;
using PCB;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataRetrieval.Mba;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.Board.Variants;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Controls.Wpf;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class BoardRealisticPropertiesViewModel : ElementItemCollectionViewModel<BoardRealisticView>, IVariantSelectableViewModel
    {
        /// <summary>
        /// These three services are marked for MEF import and stay null until composition fills
        /// them; ChangeBoardDataProperty and both take commands call into them.
        /// </summary>
        [Import]
        private IBoardDiscoveryService boardDiscoveryService;

        [Import]
        private IBoardDataRetrievalUiService boardDataRetrievalUiService;

        [Import]
        private IMbaDataRetrievalService mbaDataRetrievalService;

        VariantSelectionViewModel variantSelection;
        private const string ErrorCaption = "Error";
        /// <summary>
        /// {0} receives only the file name of the source document, taken with Path.GetFileName.
        /// </summary>
        private const string ErrorTakeView = "{0} should be open, not hidden and in 3D to use its view configuration.";
        private const string ErrorTakeCamera = "{0} should be open, not hidden and in 3D to use its camera position.";

        /// <summary>
        /// Applies one property to all selected items and then refreshes their board-derived
        /// information. The refresh loop runs inside the BeginItemsUpdate/EndItemsUpdate(false)
        /// bracket. The finally block closes the bracket even if the change command or a retrieval
        /// throws. When Ui is null the change is still applied, but no board information is
        /// re-read.
        /// </summary>
        private void ChangeBoardDataProperty(string propertyName, object value)
        {
            BeginItemsUpdate();
            try
            {
                ExecutePropertyChangeCommand(propertyName, value);
                if (Ui != null)
                {
                    // Every item is refreshed against the same source document name, taken from
                    // the Ui's document.
                    foreach (var item in Items)
                        boardDataRetrievalUiService.RetrieveBoardInformationForItem(Ui, Ui.Document.SourceDocumentName, item);
                }
            }
            finally
            {
                EndItemsUpdate(false);
            }
        }

        public BoardRealisticPropertiesViewModel()
        {

        }

        public BoardRealisticPropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider,
                                                 IComponentCompositionService componentCompositionService,
                                                 IDrawingDocumentUI ui, PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
            // Camera capture is enabled only when CanTakeCurrentCameraPosition allows it.
            // View-configuration capture has no can-execute predicate;
            // TakeCurrentViewConfiguration itself branches between multi-board and PCB documents.
            TakeCurrentCameraPositionCommand = new RelayCommand<object>((o) => TakeCurrentCameraPosition(), CanTakeCurrentCameraPosition);
            TakeCurrentViewConfigurationCommand = new RelayCommand<object>((o) => TakeCurrentViewConfiguration());
        }

        /// <summary>
        /// The variant selection is created on demand by its getter; Dispose releases it only if
        /// it was created.
        /// </summary>
        public override void Dispose()
        {
            variantSelection?.Dispose();
            base.Dispose();
        }

        #region Properties

        public double Width
        {
            get => Model.Width;
            set
            {
                // Assigning the value already held is ignored, so no change command runs and no
                // notification fires.
                if (Model.Width != value)
                {
                    ChangeBoardDataProperty(nameof(Width), value);
                    OnPropertyChanged(nameof(Width));
                }
            }
        }

        public double Height
        {
            get => Model.Height;
            set
            {
                if (Model.Height != value)
                {
                    ChangeBoardDataProperty(nameof(Height), value);
                    OnPropertyChanged(nameof(Height));
                }
            }
        }

        public int Resolution
        {
            // Unlike the other getters, this one tolerates a null Model and reports 0; the setter
            // still reads Model directly.
            get => Model?.Resolution ?? 0;
            set
            {
                if (Model.Resolution != value)
                {
                    ChangeBoardDataProperty(nameof(Resolution), value);
                    OnPropertyChanged(nameof(Resolution));
                }
            }
        }

        public bool MaintainAspectRatio
        {
            get => Model.MaintainAspectRatio;
            set
            {
                if (Model.MaintainAspectRatio != value)
                {
                    ChangeBoardDataProperty(nameof(MaintainAspectRatio), value);
                    OnPropertyChanged(nameof(MaintainAspectRatio));
                    // Height is re-announced too, so bindings re-read it after the aspect-ratio
                    // flag changes.
                    OnPropertyChanged(nameof(Height));
                }
            }
        }

        /// <summary>
        /// Reads Settings.Resolution, while the write goes to the Resolution property. Only true
        /// has an effect: assigning false is ignored, and so is assigning true when the resolution
        /// is already 75. Example: with resolution 150, setting Is75DPI to true issues a Resolution
        /// change to 75 and raises Is75DPI. Is150DPI and Is300DPI follow the same pattern.
        /// </summary>
        public bool Is75DPI
        {
            get => Model.Settings.Resolution == 75;
            set
            {
                if (value && Model.Settings.Resolution != 75)
                {
                    ChangeBoardDataProperty(nameof(Resolution), 75);
                    OnPropertyChanged(nameof(Is75DPI));
                }
            }
        }

        public bool Is150DPI
        {
            get => Model.Settings.Resolution == 150;
            set
            {
                if (value && Model.Settings.Resolution != 150)
                {
                    ChangeBoardDataProperty(nameof(Resolution), 150);
                    OnPropertyChanged(nameof(Is150DPI));
                }
            }
        }

        public bool Is300DPI
        {
            get => Model.Settings.Resolution == 300;
            set
            {
                if (value && Model.Settings.Resolution != 300)
                {
                    ChangeBoardDataProperty(nameof(Resolution), 300);
                    OnPropertyChanged(nameof(Is300DPI));
                }
            }
        }

        /// <summary>
        /// ViewSide is changed by its string name, as this class has no ViewSide property of its
        /// own. Only true is acted on, and IsCustomView is re-announced because switching to Top
        /// can change it.
        /// </summary>
        public bool IsTopView
        {
            get => Model.Settings.ViewSide == BoardRealisticViewSide.Top;
            set
            {
                if (value && Model.Settings.ViewSide != BoardRealisticViewSide.Top)
                {
                    ChangeBoardDataProperty("ViewSide", BoardRealisticViewSide.Top);
                    OnPropertyChanged(nameof(IsTopView));
                    OnPropertyChanged(nameof(IsCustomView));
                }
            }
        }

        public bool IsBottomView
        {
            get => Model.Settings.ViewSide == BoardRealisticViewSide.Bottom;
            set
            {
                if (value && Model.Settings.ViewSide != BoardRealisticViewSide.Bottom)
                {
                    ChangeBoardDataProperty("ViewSide", BoardRealisticViewSide.Bottom);
                    OnPropertyChanged(nameof(IsBottomView));
                    OnPropertyChanged(nameof(IsCustomView));
                }
            }
        }

        /// <summary>
        /// Selecting Custom raises only IsCustomView.
        /// </summary>
        public bool IsCustomView
        {
            get => Model.Settings.ViewSide == BoardRealisticViewSide.Custom;
            set
            {
                if (value && Model.Settings.ViewSide != BoardRealisticViewSide.Custom)
                {
                    ChangeBoardDataProperty("ViewSide", BoardRealisticViewSide.Custom);
                    OnPropertyChanged(nameof(IsCustomView));
                }
            }
        }

        public OrthogonalRotation Rotation
        {
            get => Model.Rotation;
            set
            {
                if (Model.Rotation != value)
                {
                    // Rotation bypasses ChangeBoardDataProperty, so no items-update bracket and no
                    // board information refresh follow the change.
                    ExecutePropertyChangeCommand(nameof(Rotation), value);
                    OnPropertyChanged(nameof(Rotation));
                }
            }
        }

        #endregion

        #region Variant

        /// <summary>
        /// Null when the board data has no bill of materials.
        /// </summary>
        public IEnumerable<Variant> SourceVariants => Model.BoardData.BillOfMaterials?.Variants;

        public VariantSelectionViewModel VariantSelection
        {
            get
            {
                // Built on first access from the model's document and this view model; later reads
                // return the same instance.
                return variantSelection ??= new VariantSelectionViewModel(Model.Document, this);
            }
        }
        public string Variant
        {
            get
            {
                return Model.Variant;
            }
            set
            {
                // string.Equals treats two nulls as equal, so clearing an already empty variant
                // does nothing.
                if (string.Equals(Model.Variant, value))
                {
                    return;
                }

                BeginItemsUpdate();

                try
                {
                    // The variant change and RetrieveActualInformation run inside one items
                    // update. That update is closed with EndItemsUpdate(true), unlike the false
                    // used for ordinary property changes. PropertyChanged for Variant fires only
                    // after the bracket is closed.
                    ExecutePropertyChangeCommand(nameof(Variant), value);
                    RetrieveActualInformation();
                }
                finally
                {
                    EndItemsUpdate(true);
                }
                

                OnPropertyChanged(nameof(Variant));
            }
        }

        protected override void OnItemsChanged()
        {
            // Variant items are refreshed only in ObjectProperties mode and only when at least one
            // item is selected, before the base class handles the change. This access also creates
            // the variant selection if it doesn't exist yet.
            if (Items != null && Items.Any() && UiMode == PropertiesEditingUiMode.ObjectProperties)
            {
                VariantSelection.UpdateVariantItems();
            }

            base.OnItemsChanged();
        }

        protected override void OnPropertyValuesChanged(PropertyChangedEventArgs args)
        {
            // When Variant is reported through the property-values path, the variant selection is
            // moved to the current value.
            if (args.PropertyName == nameof(Variant))
            {
                VariantSelection.UpdateCurrentVariant();
            }

            base.OnPropertyValuesChanged(args);
        }

        #endregion

        #region Orthogonal Rotation
        ObservableCollectionEx<object> orthogonalRotationItems;

        public ObservableCollectionEx<object> OrthogonalRotationItems
        {
            get
            {
                if (orthogonalRotationItems == null)
                {
                    // Lists every OrthogonalRotation value, boxed to object; the list is built
                    // once and cached.
                    orthogonalRotationItems = new ObservableCollectionEx<object>(typeof(OrthogonalRotation).GetEnumValues().Cast<object>());
                }

                return orthogonalRotationItems;
            }
        }
        #endregion

        #region TakeCurrentCameraPosition
        public ICommand TakeCurrentCameraPositionCommand { get; private set; }
        private bool CanTakeCurrentCameraPosition(object state)
        {
            // False when Model is null or the document is not a PCB document, which disables the
            // command.
            return Model?.Document.DocumentKind.IsPCBDocument() == true;
        }
        private void TakeCurrentCameraPosition()
        {
            // openedAndVisible serves as the success flag through every step below; any false
            // result ends in the information box at the bottom.
            var @openedAndVisible = boardDiscoveryService.IsDocumentShown(Ui.Document.SourceDocumentName);
            if (@openedAndVisible)
            {
                var iPCBBoard = boardDiscoveryService.GetBoardByName(Ui.DxpServerDocument, Ui.Document.SourceDocumentName);
                var graphicalView = iPCBBoard?.GetState_MainGraphicalView();
                @openedAndVisible = graphicalView != null;
                if (@openedAndVisible)
                {
                    // Camera pose, up vector and field of view must all be read successfully, and
                    // the && chain skips the later reads once one fails. Window size and folding
                    // rate are read regardless and do not affect the flag.
                    CustomCameraSettings settings = default(CustomCameraSettings);

                    @openedAndVisible = graphicalView.GetState_Camera(
                        out settings.LookAtX, out settings.LookAtY, out settings.LookAtZ,
                        out settings.QuatX, out settings.QuatY, out settings.QuatZ, out settings.QuatW, out settings.Zoom);

                    @openedAndVisible = @openedAndVisible
                                        && graphicalView.GetState_CameraUpVector(out settings.UpX, out settings.UpY, out settings.UpZ);
                    @openedAndVisible = @openedAndVisible
                                        && graphicalView.GetState_CameraFov(out settings.Fov);

                    graphicalView.GetState_WindowSize(out settings.ScreenWidth, out settings.ScreenHeight);
                    settings.FoldingRate = graphicalView.GetState_FoldingRate();

                    if (@openedAndVisible)
                    {
                        // ChangeBoardDataProperty opens its own items-update bracket, so this pair
                        // wraps a nested one.
                        BeginItemsUpdate();
                        try
                        {
                            ChangeBoardDataProperty(nameof(BoardRealisticView.CameraSettings), settings);
                        }
                        finally
                        {
                            EndItemsUpdate(false);
                        }
                    }
                }
            }

            // Reached when the document isn't shown, the board or its main view can't be found, or
            // any camera read fails.
            if (!@openedAndVisible)
            {
                Melnotro.Controls.Wpf.MessageBox.Show(string.Format(ErrorTakeCamera, Path.GetFileName(Ui.Document.SourceDocumentName)),
                    ErrorCaption, MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }
        #endregion

        #region TakeCurrentViewConfiguration
        public ICommand TakeCurrentViewConfigurationCommand { get; private set; }

        private void TakeCurrentViewConfigurationMBA()
        {
            // Resolves the source document name from the model's document, then looks up the
            // opened server document of kind "HarnessLayoutDrawing" for it.
            var sld = boardDiscoveryService.GetSourceDocumentNameFirstIfNotExists(Model.Document);
            var iServerDocument = boardDiscoveryService.GetOpenedServerDocument("HarnessLayoutDrawing", sld);

            var viewConfiguration = mbaDataRetrievalService.GetCurrentViewConfiguration(iServerDocument);
            BeginItemsUpdate();
            try
            {
                // This path shows no failure message. It stores the configuration text with an
                // empty name, while the PCB path stores the configuration's own name.
                ChangeBoardDataProperty(nameof(BoardRealisticView.ViewConfiguration), new Tuple<string, string>(string.Empty, viewConfiguration));
            }
            finally
            {
                EndItemsUpdate(false);
            }
        }
        private void TakeCurrentViewConfiguration()
        {
            // Multi-board documents take their configuration from the multi-board service; every
            // other kind goes down the PCB path.
            if (Model.Document.DocumentKind.IsMultiBoardDocument())
            {
                TakeCurrentViewConfigurationMBA();
                return;
            }


            TakeCurrentViewConfigurationPCB();
        }

        private void TakeCurrentViewConfigurationPCB()
        {
            var iPCBBoard = boardDiscoveryService.GetBoardByName(Ui.DxpServerDocument, Ui.Document.SourceDocumentName);
            // The board must be found and its current view configuration must be 3D.
            // openedAsSource then also carries the result of reading the configuration as text.
            var openedAsSource = iPCBBoard != null && iPCBBoard.GetState_ViewConfigIs3D();
            if (openedAsSource)
            {
                string viewConfigurationName;
                string viewConfiguration;
                openedAsSource = iPCBBoard.GetState_ViewConfigAsString(out viewConfigurationName, out viewConfiguration);
                if (openedAsSource)
                {
                    BeginItemsUpdate();
                    try
                    {
                        // The tuple holds the configuration name first and the configuration text
                        // second.
                        ChangeBoardDataProperty(nameof(BoardRealisticView.ViewConfiguration), new Tuple<string, string>(viewConfigurationName, viewConfiguration));
                    }
                    finally
                    {
                        EndItemsUpdate(false);
                    }
                }
            }

            // Shown when the board is missing, its view configuration isn't 3D, or reading the
            // configuration fails.
            if (!openedAsSource)
            {
                Melnotro.Controls.Wpf.MessageBox.Show(string.Format(ErrorTakeView, Path.GetFileName(Ui.Document.SourceDocumentName)),
                    ErrorCaption, MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }
        #endregion
    }
}
