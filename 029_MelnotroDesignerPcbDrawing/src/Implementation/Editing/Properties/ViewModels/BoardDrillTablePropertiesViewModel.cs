/*
 * Backs the property editor for a drill table placed on a board page, mapping each edited value
 * onto the DrillTableBoardView model. Most plain properties are written through
 * ExecutePropertyChangeCommand and then raise a change notification. The drill symbol sizes, the
 * symbol line style and the grouping set are written straight into the board's DrillTableLogic,
 * and the document is marked modified by hand. Cached lists and column presenters are rebuilt in
 * OnItemsChanged. The column grid reads and writes through the ICollectionSource pair
 * BuildItemPresenters and UpdateItemModel.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using ICommand = System.Windows.Input.ICommand;
using System.Windows.Media;
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.UI.Dialogs;
using DevExpress.XtraGrid.Columns;
using SolletiaCommon.Utils;
using DataV1 = Melnotro.Designer.PcbDrawing.DataSerialization.V1;
using System.ComponentModel.Composition;
using Color = System.Windows.Media.Color;
using DrillTableColumn = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable.DrillTableColumn;
using DrillTableColumnInfo = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable.DrillTableColumnInfo;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class BoardDrillTablePropertiesViewModel : ElementItemCollectionViewModel<DrillTableBoardView>, IUnitsPropertiesViewModel, ICollectionSource
    {
        /// <summary>
        /// Built lazily by LayerPairPresenterItems and set back to null in OnItemsChanged, so the
        /// next read rebuilds it from the current model's holes.
        /// </summary>
        private IEnumerable<LayerPairPresenter> layerPairPresenterItems;

        /// <summary>
        /// Cached on first read of PadsViaItems and never reset, since enum values cannot change at
        /// run time.
        /// </summary>
        private IEnumerable<object> padsViaItems;

        private IEnumerable<object> platedNonPlatedItems;

        /// <summary>
        /// The [Import] fields are filled by composition, not by either constructor, and members
        /// that use them need composition to have run first.
        /// </summary>
        [Import]
        private DimensionValueTextRenderingHelper dimensionValueTextRenderingHelper;

        [Import]
        private IDialogService dialogService;

        [Import]
        private IRuntimeProperties runtimeProperties;

        [Import]
        private IMeasurementUnitsService unitsService;

        /// <summary>
        /// Key for the selected tab index in runtimeProperties, so the value is shared by every
        /// instance that reads the same runtime properties.
        /// </summary>
        private const string SelectedTabIndexPropertyName = "BoardDrillTablePropertiesViewModel.SelectedTabIndex";

        private RelayCommand<object> showDrillSymbolCommand;

        /// <summary>
        /// Rebuilt by LoadDrillTableGroupColumns; each item is subscribed to
        /// GroupColumn_PropertyChanged while it is in the list.
        /// </summary>
        public ObservableCollectionEx<DrillTableColumnViewModel> GroupColumns { get; } = new ObservableCollectionEx<DrillTableColumnViewModel>();

        /// <summary>
        /// Holes with no counter hole direction are keyed by top layer, bottom layer and backdrill
        /// flag. Counter holes drop their layers and keep only the direction. For example, two
        /// top-to-bottom counter holes on different layer spans produce one key, (empty, empty,
        /// false, FromTopToBottom).
        /// </summary>
        private static Tuple<string, string, bool, CounterHoleDirection> GetComboboxGroupingKey(LayerStackBoardHole hole)
        {
            return hole.CounterHoleDirection == CounterHoleDirection.None
                ? Tuple.Create(hole.TopLayerName, hole.BottomLayerName, hole.IsBackdrill, CounterHoleDirection.None)
                : Tuple.Create(string.Empty, string.Empty, false, hole.CounterHoleDirection);
        }

        /// <summary>
        /// Yields one presenter per distinct grouping key. The sequence is lazy, and
        /// GetLayerPairPresenterItems materializes it with AddRange. Each key's items go to the
        /// DrillLayerPair constructor in key order: top name, bottom name, backdrill, direction.
        /// </summary>
        public static IEnumerable<LayerPairPresenter> GetComboboxLayerPairs(IEnumerable<LayerStackBoardHole> holes)
        {
            return holes.GroupBy(k => GetComboboxGroupingKey(k), v => v).Select(i => new LayerPairPresenter(new DrillLayerPair(i.Key.Item1, i.Key.Item2, i.Key.Item3, i.Key.Item4)));
        }

        /// <summary>
        /// Sorted collection whose items come from this object through BuildItemPresenters, and
        /// whose edits come back through UpdateItemModel.
        /// </summary>
        public CollectionViewModel Columns { get; }

        /// <summary>
        /// Constructor for AddIn catalog builder.
        /// </summary>
        public BoardDrillTablePropertiesViewModel()
        {
            this.Columns = new CollectionViewModel(this) { Sorted = true };
            this.ColumnsViewModel = new DrillTableColumnsViewModel(this);
        }

        public BoardDrillTablePropertiesViewModel(
            [NotNull] IMeasurementUnitConversionsProvider unitsConversionsProvider,
            [NotNull] IComponentCompositionService componentCompositionService,
                [NotNull] IDrawingDocumentUI ui,
            PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
                : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
            this.Columns = new CollectionViewModel(this) { Sorted = true };
            this.ColumnsViewModel = new DrillTableColumnsViewModel(this);
        }

        public DrillTableColumnsViewModel ColumnsViewModel { get; }

        public IEnumerable<object> PlatedNonPlatedItems
        {
            // GetEnumValues returns a typed array; Cast<object> boxes the values for a binding
            // that expects plain objects.
            get { return platedNonPlatedItems ?? (platedNonPlatedItems = typeof(DrillTableBoardView.PlatedNonPlated).GetEnumValues().Cast<object>()); }
        }

        public IEnumerable<object> PadsViaItems
        {
            get { return padsViaItems ?? (padsViaItems = Enum.GetValues(typeof(DrillTableHelper.PadsVias)).Cast<object>()); }
        }

        public IEnumerable<LayerPairPresenter> LayerPairPresenterItems
        {
            get { return layerPairPresenterItems ?? (layerPairPresenterItems = GetLayerPairPresenterItems()); }
        }

        /// <summary>
        /// Matches with ==, which defers to Equals and compares the wrapped pairs. A model with a
        /// null pair therefore selects the leading "All Layers" entry. A pair that is not in the
        /// list yields null.
        /// </summary>
        public LayerPairPresenter LayerPair
        {
            get
            {
                return LayerPairPresenterItems.FirstOrDefault(p => p.Pair == Model.LayerPair);
            }
            set
            {
                // A null assignment is ignored and leaves the model's layer pair unchanged.
                // Otherwise the presenter's pair is written through a change command and the
                // property is re-announced.
                if (value != null)
                {
                    this.ExecutePropertyChangeCommand(nameof(LayerPair), value.Pair);
                    this.OnPropertyChanged("LayerPair");
                }
            }
        }

        public AlignmentPoly Alignment
        {
            get
            {
                // With no model, the alignment reported is Left/Bottom.
                return AligmentPolyHelper.FromAligments(Model?.HorizontalAlignment ?? HorizontalAlignment.Left, Model?.VerticalAlignment ?? VerticalAlignment.Bottom);
            }

            set
            {
                AligmentPolyHelper.ToAligments(value, out HorizontalAlignment horz, out VerticalAlignment vert);
                // All three writes go into one multi-command transaction, with Location written
                // before the two alignment values.
                CommandsService.DoInMultyCommandTransaction(() =>
                {
                    //reset the 'location' property too to force updates other aspects of the text based on the lookup logic
                    this.ExecutePropertyChangeCommand(nameof(Location), x => x.Location);
                    base.ExecutePropertyChangeCommand(nameof(Model.HorizontalAlignment), horz);
                    base.ExecutePropertyChangeCommand(nameof(Model.VerticalAlignment), vert);
                });
            }
        }

        /// <summary>
        /// Formats a value for display. Angles use the document's primary nominal precision and
        /// decimal separator. Lengths use the effective primary and dual units and precisions,
        /// which the helper resolves from the item's own settings or from the document. This method
        /// is handed to the drill symbol dialog as its UnitConverter.
        /// </summary>
        public string GetItemDimensionValue(double value, bool isAngle)
        {
            if (isAngle)
                return
                    unitsService.ToAngleString(value, Model.Document.DocumentOptions.PrimaryNominalPrecision, true,
                        Model.Document.DocumentOptions.DecimalSeparator, null);

            return dimensionValueTextRenderingHelper.GetDimensionValue(value,
                dimensionValueTextRenderingHelper.GetEffectvePrimaryUnits(Model.Units,
                    Model.UseDocumentUnits, Model.Document),
                dimensionValueTextRenderingHelper.GetEffectveDualUnits(Model.DualUnits,
                    Model.UseDocumentDualUnits, Model.Document),
                Model.ShowUnitNames, Model.ShowDualUnits,
                Model.Document.DocumentOptions.DecimalSeparator,
                dimensionValueTextRenderingHelper.GetEffectivePrimaryUnionPrecision(Model.ValuePrecision, Model.Document),
                dimensionValueTextRenderingHelper.GetEffectivePrimaryUnionPrecision(Model.DualValuePrecision, Model.Document));
        }

        public void ShowDrillSymbolConfiguration()
        {
            // The dialog receives clones of the drill table logic and of the line style settings,
            // so its edits do not reach the model unless it is confirmed. Both VisibleColumns and
            // GroupColumns are filled from the keys of Model.VisibleColumns.
            var dialogSetup = new DrillTableDialogSetup
            {
                BoardData = Model.BoardData,
                Holes = Model.BoardData.DrillTable.Holes.ToArray(),
                VisibleColumns = Model.VisibleColumns.Select(p => p.Key).ToArray(),
                UnitConverter = GetItemDimensionValue,
                Logic = Model.BoardData.DrillTableLogic.Clone(),
                GroupColumns = Model.VisibleColumns.Select(p => p.Key).ToArray(),
                LineStyleSettings = Model.Document.DocumentOptions.LineStyleSettings.Clone(),
                MeasurementUnitConversionsProvider = UnitConversionsProvider,
                DrawingDocumentUI = Ui
            };
            DrillSymbolConfiguration newValue;
            // Only a true result applies the change. Cancel or null leaves the model untouched.
            // The dialog's logic is cloned again before it is handed to
            // SetDrillSymbolConfigurationsCommand.
            if (dialogService.ShowDialog<DrillSymbolConfigurationViewModel, DrillSymbolConfiguration>("Drill Symbol Configurations", out newValue, dialogSetup) == true)
            {
                CommandsService.Execute(new SetDrillSymbolConfigurationsCommand(Model.Document, Model.BoardData, newValue.Logic.Clone()));
            }
        }

        /// <summary>
        /// The layer pair cache is cleared and announced before the base call. After it, the column
        /// presenters are refreshed, the group column list is rebuilt and the column cells are
        /// updated, all against the new model.
        /// </summary>
        protected override void OnItemsChanged()
        {
            layerPairPresenterItems = null;
            this.OnPropertyChanged("LayerPairPresenterItems");
            base.OnItemsChanged();

            this.Columns.OnSourceChanged();
            this.LoadDrillTableGroupColumns();
            this.ColumnsViewModel.UpdateCells();
        }

        private IEnumerable<LayerPairPresenter> GetLayerPairPresenterItems()
        {
            // The first entry is always a presenter with a null pair, shown as "All Layers".
            // Entries for the model's holes follow only when the board has a drill table.
            var presenters = new List<LayerPairPresenter>();
            presenters.Add(new LayerPairPresenter());
            
            if (Model?.BoardData?.DrillTable != null)
            {
                var holes = Model.BoardData.DrillTable.Holes;
                presenters.AddRange(GetComboboxLayerPairs(holes));
            }

            return presenters;
        }

        /// <summary>
        /// The stored index persists across selections. In object properties mode a stored 2 reads
        /// back as 0, but the stored value itself is kept, so the other mode still sees 2.
        /// </summary>
        public int SelectedTabIndex 
        {
            get
            {
                var value = runtimeProperties.Get<int>(SelectedTabIndexPropertyName);
                if (value == 2 && IsObjectProperties)
                    return 0; //Group is disabled so it should not be selected
                return value;
            }
            set
            {
                runtimeProperties.Set(SelectedTabIndexPropertyName, value);
            }
        }

        public ICommand ShowDrillSymbolCommand
        {
            get
            {
                // Created once on first read; the command ignores its parameter.
                return showDrillSymbolCommand ?? (showDrillSymbolCommand = new RelayCommand<object>(o => ShowDrillSymbolConfiguration()));
            }
        }

        /// <summary>
        /// When the model reports a change to Columns, the grid's presenters are rebuilt from the
        /// model's column dictionary.
        /// </summary>
        protected override void OnPropertyValuesChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyValuesChanged(e);
            if(e.PropertyName == "Columns")
            {
                Columns.OnSourceChanged();
            }
        }

        /// <summary>
        /// collectionId is not checked. With no model the list is empty. Otherwise there is one
        /// presenter per model column in ascending Position order, with ids converted through
        /// DataV1.Extensions.ToDataV2.
        /// </summary>
        public ICollection<CollectionItemPresenterBase> BuildItemPresenters(int collectionId)
        {
            var presenters = new List<CollectionItemPresenterBase>();

            if (Model != null)
            {
                foreach (var column in Model.Columns.OrderBy(p => p.Value.Position))
                {
                    var data = column.Value;
                    var presenter = new GridColumnItemPresenter(
                        DataV1.Extensions.ToDataV2(column.Key), UnitConversionsProvider)
                    {
                        Visible = data.Visible,
                        Name = data.Name,
                        HAlign = data.HAlign,
                        VAlign = data.VAlign,
                        Width = data.Width,
                        SortOrder = data.SortOrder
                    };

                    presenters.Add(presenter);
                }
            }
            return presenters;
        }

        /// <summary>
        /// Only collection 0 is handled. The whole column dictionary is rebuilt from the presenter
        /// list, and item and propertyName are not used. Positions are reassigned from list order:
        /// presenters A, B, C get Position 0, 1, 2 whatever their earlier values were. ToDictionary
        /// throws if two presenters map to the same column.
        /// </summary>
        public void UpdateItemModel(int collectionId, CollectionItemPresenterBase item, string propertyName, ICollection<CollectionItemPresenterBase> presenters)
        {
            if (collectionId != 0)
                return;

            var position = 0;
            var newValue =
                presenters.Cast<GridColumnItemPresenter>()
                    .ToDictionary(p => DataV1.Extensions.ToObject<DrillTableColumn>(p.Id),
                        p => new DrillTableColumnInfo
                        {
                            Position = position++,
                            Visible = p.Visible,
                            Name = p.Name,
                            HAlign = p.HAlign,
                            VAlign = p.VAlign,
                            Width = p.Width,
                            SortOrder = p.SortOrder
                        });
            this.ExecutePropertyChangeCommand(nameof(Columns), newValue);
            this.OnPropertyChanged("Columns");
        }

        /// <summary>
        /// Returns 0 without a model. The setter writes the logic directly rather than through a
        /// command, marks the document modified, and also announces DrillSymbolViewSize, because
        /// that value follows this one while the size is locked.
        /// </summary>
        public double DrillSymbolTableSize
        {
            get { return Model?.BoardData.DrillTableLogic.DefaultSymbolTableSize ?? 0; }
            set
            {
                Model.BoardData.DrillTableLogic.DefaultSymbolTableSize = value;
                Model.Document.IsModified = true;

                OnPropertyChanged("DrillSymbolTableSize");
                OnPropertyChanged("DrillSymbolViewSize");
            }
        }

        public double DrillSymbolViewSize
        {
            // While the symbol size is locked (or there is no model), the view size reads as the
            // table size. Only when unlocked is the separate DefaultSymbolViewSize reported.
            get
            {
                var result = Model?.BoardData.DrillTableLogic.SymbolSizeUnlocked == true
                    ? Model.BoardData.DrillTableLogic.DefaultSymbolViewSize
                    : DrillSymbolTableSize;
                
                return result;
            }
            set
            {
                // Ignored while locked, so a locked view size can only change by changing
                // DrillSymbolTableSize.
                if (Model.BoardData.DrillTableLogic.SymbolSizeUnlocked)
                {
                    Model.BoardData.DrillTableLogic.DefaultSymbolViewSize = value;
                    Model.Document.IsModified = true;

                    OnPropertyChanged("DrillSymbolViewSize");
                }
            }
        }

        /// <summary>
        /// The inverse of the logic's SymbolSizeUnlocked flag; with no model it reads as locked.
        /// The setter returns early when the value is unchanged. Otherwise it flips the flag and
        /// announces both lock properties and the view size, whose source depends on the flag.
        /// </summary>
        public bool SymbolSizeLocked
        {
            get { return Model?.BoardData.DrillTableLogic.SymbolSizeUnlocked != true; }
            set
            {
                if (SymbolSizeLocked == value)
                    return;
                
                Model.BoardData.DrillTableLogic.SymbolSizeUnlocked = !value;
                OnPropertyChanged("SymbolSizeLocked");
                OnPropertyChanged("SymbolSizeUnlocked");
                OnPropertyChanged("DrillSymbolViewSize");
            }
        }

        /// <summary>
        /// Read-only counterpart of SymbolSizeLocked, announced by that property's setter.
        /// </summary>
        public bool SymbolSizeUnlocked
        {
            get { return Model?.BoardData.DrillTableLogic.SymbolSizeUnlocked == true; }
        }

        public LineStyleSettings SymbolLineStyleSettings
        {
            // The document-wide line style settings, from which SymbolLineStyle is chosen.
            get { return Model?.Document.DocumentOptions.LineStyleSettings; }
        }

        public LineStyle SymbolLineStyle
        {
            get { return Model?.BoardData.DrillTableLogic.SymbolLineStyle; }
            // Writes straight into the drill table logic, not through a command, and marks the
            // document modified.
            set
            {
                Model.BoardData.DrillTableLogic.SymbolLineStyle = value;
                Model.Document.IsModified = true;
                OnPropertyChanged("SymbolLineStyle");
            }
        }

        private void LoadDrillTableGroupColumns()
        {
            // Handlers are removed before Clear so the discarded column view models stop writing
            // the grouping set. Changes made inside the block are not raised one by one. Returning
            // early when there is no model still ends the block, and leaves the list empty.
            using (GroupColumns.DeclareSuppressChangeEventsBlock())
            {
                UnsubscribeDrillTableGroupColumns();
                this.GroupColumns.Clear();

                if (Model == null)
                    return;

                var visibleColumns = Model.Columns.Where(x => x.Value.Visible).Select(x => x.Key);
                // Drill symbol and hole count columns are never offered for grouping, even when
                // visible.
                var ignore = new[] { DrillTableColumn.DrillSymbol, DrillTableColumn.CountHoles };

                foreach (var column in visibleColumns.Except(ignore))
                {
                    // IsSelected is set in the initializer, before the handler is attached, so
                    // loading does not itself rewrite the grouping set.
                    var vm = new DrillTableColumnViewModel(column)
                    {
                        IsSelected = Model.BoardData.DrillTableLogic.Grouping.Contains(column)
                    };
                    vm.PropertyChanged += GroupColumn_PropertyChanged;
                    GroupColumns.Add(vm);
                }
            }
        }

        private void UnsubscribeDrillTableGroupColumns()
        {
            foreach (var column in this.GroupColumns)
            {
                column.PropertyChanged -= this.GroupColumn_PropertyChanged;
            }
        }

        /// <summary>
        /// Any property change on any group column rebuilds the grouping from every currently
        /// selected column and replaces the whole set. The write bypasses the command service and
        /// marks the document modified by hand.
        /// </summary>
        private void GroupColumn_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            Model.BoardData.DrillTableLogic.Grouping =
                    new HashSet<DrillTableColumn>(this.GroupColumns.Where(c => c.IsSelected).Select(c => c.Column));
            Model.Document.IsModified = true;
        }

        /// <summary>
        /// Detaches the group column handlers so the column view models no longer call back into
        /// this object.
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeDrillTableGroupColumns();
        }
        /// <summary>
        /// This and each pass-through property below read the model directly and write only when
        /// the value differs, through ExecutePropertyChangeCommand under the property's own name,
        /// followed by a change notification.
        /// </summary>
        public DrawingDocumentItemType ItemType
        {
            get
            {
                return Model.ItemType;
            }
            set
            {
                if (Model.ItemType != value)
                {
                    ExecutePropertyChangeCommand(nameof(ItemType), value);
                    OnPropertyChanged("ItemType");
                }
            }
        }
        public LineStyle LineStyle
        {
            get
            {
                return Model.LineStyle;
            }
            set
            {
                if (Model.LineStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(LineStyle), value);
                    OnPropertyChanged("LineStyle");
                }
            }
        }
        public Color EvenLineColor
        {
            get
            {
                return Model.EvenLineColor;
            }
            set
            {
                if (Model.EvenLineColor != value)
                {
                    ExecutePropertyChangeCommand(nameof(EvenLineColor), value);
                    OnPropertyChanged("EvenLineColor");
                }
            }
        }
        public Color NonEvenLineColor
        {
            get
            {
                return Model.NonEvenLineColor;
            }
            set
            {
                if (Model.NonEvenLineColor != value)
                {
                    ExecutePropertyChangeCommand(nameof(NonEvenLineColor), value);
                    OnPropertyChanged("NonEvenLineColor");
                }
            }
        }
        public Color TextColor
        {
            get
            {
                return Model.TextColor;
            }
            set
            {
                if (Model.TextColor != value)
                {
                    ExecutePropertyChangeCommand(nameof(TextColor), value);
                    OnPropertyChanged("TextColor");
                }
            }
        }
        public bool UseDocumentFont
        {
            get
            {
                return Model.UseDocumentFont;
            }
            set
            {
                if (Model.UseDocumentFont != value)
                {
                    ExecutePropertyChangeCommand(nameof(UseDocumentFont), value);
                    OnPropertyChanged("UseDocumentFont");
                }
            }
        }
        public FontStyle LabelFontStyle
        {
            get
            {
                return Model.LabelFontStyle;
            }
            set
            {
                if (Model.LabelFontStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(LabelFontStyle), value);
                    OnPropertyChanged("LabelFontStyle");
                }
            }
        }
        public System.Windows.Point Location
        {
            get
            {
                return Model.Location;
            }
            set
            {
                if (Model.Location != value)
                {
                    ExecutePropertyChangeCommand(nameof(Location), value);
                    OnPropertyChanged("Location");
                }
            }
        }
        public bool IsShowFooter
        {
            get
            {
                return Model.IsShowFooter;
            }
            set
            {
                if (Model.IsShowFooter != value)
                {
                    ExecutePropertyChangeCommand(nameof(IsShowFooter), value);
                    OnPropertyChanged("IsShowFooter");
                }
            }
        }
        public DrillTableHelper.PadsVias PadsViasVisibility
        {
            get
            {
                return Model.PadsViasVisibility;
            }
            set
            {
                if (Model.PadsViasVisibility != value)
                {
                    ExecutePropertyChangeCommand(nameof(PadsViasVisibility), value);
                    OnPropertyChanged("PadsViasVisibility");
                }
            }
        }
        public DrillTableBoardView.PlatedNonPlated PlatedNonPlatedVisibility
        {
            get
            {
                return Model.PlatedNonPlatedVisibility;
            }
            set
            {
                if (Model.PlatedNonPlatedVisibility != value)
                {
                    ExecutePropertyChangeCommand(nameof(PlatedNonPlatedVisibility), value);
                    OnPropertyChanged("PlatedNonPlatedVisibility");
                }
            }
        }
        /// <summary>
        /// Pages are compared by reference, so only a different page object triggers a write.
        /// </summary>
        public DrawingDocumentPage Page
        {
            get
            {
                return Model.Page;
            }
            set
            {
                if (!ReferenceEquals(Model.Page, value))
                {
                    ExecutePropertyChangeCommand(nameof(Page), value);
                    OnPropertyChanged("Page");
                }
            }
        }
        public bool Selectable
        {
            get
            {
                return Model.Selectable;
            }
            set
            {
                if (Model.Selectable != value)
                {
                    ExecutePropertyChangeCommand(nameof(Selectable), value);
                    OnPropertyChanged("Selectable");
                }
            }
        }
        public bool OriginatedFromTemplate
        {
            get
            {
                return Model.OriginatedFromTemplate;
            }
            set
            {
                if (Model.OriginatedFromTemplate != value)
                {
                    ExecutePropertyChangeCommand(nameof(OriginatedFromTemplate), value);
                    OnPropertyChanged("OriginatedFromTemplate");
                }
            }
        }
        public System.Windows.Forms.AnchorStyles Anchor
        {
            get
            {
                return Model.Anchor;
            }
            set
            {
                if (Model.Anchor != value)
                {
                    ExecutePropertyChangeCommand(nameof(Anchor), value);
                    OnPropertyChanged("Anchor");
                }
            }
        }
        /// <summary>
        /// Documents are compared by reference; an equal but distinct document object still counts
        /// as a change.
        /// </summary>
        public DrawingDocument Document
        {
            get
            {
                return Model.Document;
            }
            set
            {
                if (!ReferenceEquals(Model.Document, value))
                {
                    ExecutePropertyChangeCommand(nameof(Document), value);
                    OnPropertyChanged("Document");
                }
            }
        }

        #region Nested Type: LayerPairPresenter

        /// <summary>
        /// Wraps one DrillLayerPair for the layer pair combobox. A null pair stands for all layers.
        /// Two presenters are equal when their pairs are equal, which lets a fresh list find the
        /// entry that matches the model.
        /// </summary>
        public class LayerPairPresenter : IEquatable<LayerPairPresenter>
        {
            private readonly DrillLayerPair pair;

            public static bool operator ==(LayerPairPresenter left, LayerPairPresenter right)
            {
                // defer processing to Equals, which handles the case where left and/or right is null and which does reference comparisions properly.
                return object.Equals(left, right);
            }

            public static bool operator !=(LayerPairPresenter left, LayerPairPresenter right)
            {
                return !object.Equals(left, right);
            }

            /// <summary>
            /// Leaves the pair null, giving the "All Layers" entry.
            /// </summary>
            public LayerPairPresenter()
            {
            }

            public LayerPairPresenter(DrillLayerPair pair)
            {
                this.pair = pair;
            }

            public DrillLayerPair Pair
            {
                get { return this.pair; }
            }

            /// <summary>
            /// Backdrill wins over counter hole direction. A backdrill pair shows "[BD] " before
            /// the two names. Failing that, a direction gives "Counterholes Bottom" or
            /// "Counterholes Top". Any other pair shows "low - high".
            /// </summary>
            public override string ToString()
            {
                if (this.Pair == null)
                    return "All Layers";
                
                var result = this.Pair.IsBackdrill ? "[BD] " + this.Pair.LowLayerName + " - " + this.Pair.HighLayerName :
                    (this.pair.CounterHoleDirection == CounterHoleDirection.FromBottomToTop) ? "Counterholes Bottom" : 
                    (this.pair.CounterHoleDirection == CounterHoleDirection.FromTopToBottom) ? "Counterholes Top" :
                    this.Pair.LowLayerName + " - " + this.Pair.HighLayerName;

                return result;
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as LayerPairPresenter);
            }

            /// <summary>
            /// A null argument is never equal. The same instance is always equal.
            /// </summary>
            public bool Equals(LayerPairPresenter other)
            {
                if (ReferenceEquals(other, null))
                    return false;

                if (ReferenceEquals(this, other))
                    return true;

                // now defer to eqaulity comparision of the pair (could be null, too, so use Object.Equals instead of ==)
                return object.Equals(this.pair, other.pair);
            }

            /// <summary>
            /// A null pair hashes to 0, matching Equals, where any two null-pair presenters are
            /// equal.
            /// </summary>
            public override int GetHashCode()
            {
                if (this.pair == null)
                    return 0;

                return this.pair.GetHashCode();
            }
        }

        #endregion
    }
}
