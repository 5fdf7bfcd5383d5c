/*
 * Edits a FeatureControlFrameDocumentItem, the inherited Model, in a properties editor at two
 * levels: frame-wide properties and the fields of the currently selected row. Frame getters
 * tolerate a null Model by returning fixed defaults, but no setter writes to the model directly.
 * Frame properties go through ExecutePropertyChangeCommand, and row fields go through
 * SetSelectedRowProperty as RowPropertyChangeCommand. Row list changes use AddRowCommand,
 * RemoveRowCommand or MoveRowCommand, each run by CommandsService. Row fields read from
 * SelectedRowOrDefault, so without a selection they show a fresh default row and row edits are
 * dropped. The OnPropertyChanged override ties the levels together: it forwards SelectedRow.X
 * notices as X, refreshes everything when the selection changes, and cascades to RowSymbol and the
 * leader flags.
 */
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.SpecialSigns.FeatureControlFrame;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using ICommand = System.Windows.Input.ICommand;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class FeatureControlFramePropertiesViewModel : PropertiesViewModelBase<FeatureControlFrameDocumentItem>
    {
        #region General

        /// <summary>
        /// Returns null when there is no Model. MoveDownEnabled and DeleteEnabled compare through
        /// Rows?.Count, so a null list makes them false.
        /// </summary>
        public ObservableCollection<FeatureControlFrameRow> Rows
        {
            get
            {
                return Model?.Rows;
            }
            set
            {
                // ObservableCollection does not overload ==, so this is a reference check. A new
                // collection with identical rows still issues a command.
                if (Model.Rows != value)
                {
                    ExecutePropertyChangeCommand(nameof(Rows), value); OnPropertyChanged(nameof(Rows));
                }
            }
        }

        /// <summary> Nulls if multiple properties selected. </summary>
        public FeatureControlFrameRow SelectedRow
        {
            get
            {
                // A change of this property reaches the SelectedRow branch of OnPropertyChanged,
                // which refreshes every binding on this object.
                return Model?.SelectedRow;
            }
            set
            {
                if (Model.SelectedRow != value)
                {
                    ExecutePropertyChangeCommand(nameof(SelectedRow), value); OnPropertyChanged(nameof(SelectedRow));
                }
            }
        }

        public bool Selected
        {
            get
            {
                return Model?.Selected ?? false;
            }
            set
            {
                if (Model.Selected != value)
                {
                    ExecutePropertyChangeCommand(nameof(Selected), value); OnPropertyChanged(nameof(Selected));
                }
            }
        }

        public System.Windows.Point FreePoint
        {
            get
            {
                // Without a Model, ?? default yields the point (0,0).
                return Model?.FreePoint ?? default;
            }
            set
            {
                if (Model.FreePoint != value)
                {
                    ExecutePropertyChangeCommand(nameof(FreePoint), value); OnPropertyChanged(nameof(FreePoint));
                }
            }
        }

        public SnapAnchor TargetAnchor
        {
            get
            {
                return Model?.TargetAnchor;
            }
            set
            {
                if (Model.TargetAnchor != value)
                {
                    ExecutePropertyChangeCommand(nameof(TargetAnchor), value); OnPropertyChanged(nameof(TargetAnchor));
                }
            }
        }

        public System.Windows.Vector FrameShift
        {
            get
            {
                return Model?.FrameShift ?? default;
            }
            set
            {
                if (Model.FrameShift != value)
                {
                    ExecutePropertyChangeCommand(nameof(FrameShift), value); OnPropertyChanged(nameof(FrameShift));
                }
            }
        }

        public ControlFrameSymbol Symbol // For document
        {
            get
            {
                // Without a Model this reports Straightness. RowSymbol also reads and writes this
                // frame-level value while CompositeFeature is true.
                return Model?.Symbol ?? ControlFrameSymbol.Straightness;
            }
            set
            {
                if (Model.Symbol != value)
                {
                    ExecutePropertyChangeCommand(nameof(Symbol), value); OnPropertyChanged(nameof(Symbol));
                }
            }
        }

        public ControlFrameAdditionalSymbol AdditionalSymbol
        {
            get
            {
                return Model?.AdditionalSymbol ?? ControlFrameAdditionalSymbol.None;
            }
            set
            {
                if (Model.AdditionalSymbol != value)
                {
                    ExecutePropertyChangeCommand(nameof(AdditionalSymbol), value); OnPropertyChanged(nameof(AdditionalSymbol));
                }
            }
        }

        public LeaderDisplayMode LeaderDisplayMode
        {
            get
            {
                // Falls back to Bent without a Model. Any change cascades, through
                // OnPropertyChanged, to the two leader enable flags.
                return Model?.LeaderDisplayMode ?? LeaderDisplayMode.Bent;
            }
            set
            {
                if (Model.LeaderDisplayMode != value)
                {
                    ExecutePropertyChangeCommand(nameof(LeaderDisplayMode), value); OnPropertyChanged(nameof(LeaderDisplayMode));
                }
            }
        }

        public double ElbowLength
        {
            get
            {
                return Model?.ElbowLength ?? 0;
            }
            set
            {
                if (Model.ElbowLength != value)
                {
                    ExecutePropertyChangeCommand(nameof(ElbowLength), value); OnPropertyChanged(nameof(ElbowLength));
                }
            }
        }

        public bool CompositeFeature
        {
            get
            {
                // Decides which symbol RowSymbol edits: the frame's own one when true, the
                // selected row's when false. Changing it re-raises RowSymbol.
                return Model?.CompositeFeature ?? false;
            }
            set
            {
                if (Model.CompositeFeature != value)
                {
                    ExecutePropertyChangeCommand(nameof(CompositeFeature), value); OnPropertyChanged(nameof(CompositeFeature));
                }
            }
        }

        public LineStyle SymbolLineStyle
        {
            get
            {
                return Model?.SymbolLineStyle;
            }
            set
            {
                if (Model.SymbolLineStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(SymbolLineStyle), value); OnPropertyChanged(nameof(SymbolLineStyle));
                }
            }
        }

        public LineStyle ExtensionLineStyle
        {
            get
            {
                return Model?.ExtensionLineStyle;
            }
            set
            {
                if (Model.ExtensionLineStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(ExtensionLineStyle), value); OnPropertyChanged(nameof(ExtensionLineStyle));
                }
            }
        }

        public bool UseDocumentFontForText
        {
            get
            {
                // Without a Model this reports true, and TextColor below reports Black.
                return Model?.UseDocumentFontForText ?? true;
            }
            set
            {
                if (Model.UseDocumentFontForText != value)
                {
                    ExecutePropertyChangeCommand(nameof(UseDocumentFontForText), value); OnPropertyChanged(nameof(UseDocumentFontForText));
                }
            }
        }

        public System.Windows.Media.Color TextColor
        {
            get
            {
                return Model?.TextColor ?? System.Windows.Media.Colors.Black;
            }
            set
            {
                if (Model.TextColor != value)
                {
                    ExecutePropertyChangeCommand(nameof(TextColor), value); OnPropertyChanged(nameof(TextColor));
                }
            }
        }

        public FontStyle Font
        {
            get
            {
                return Model?.Font;
            }
            set
            {
                if (Model.Font != value)
                {
                    ExecutePropertyChangeCommand(nameof(Font), value); OnPropertyChanged(nameof(Font));
                }
            }
        }

        public ArrowStyle ArrowStyle
        {
            get
            {
                return Model?.ArrowStyle;
            }
            set
            {
                if (Model.ArrowStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(ArrowStyle), value); OnPropertyChanged(nameof(ArrowStyle));
                }
            }
        }

        /// <summary>
        /// new hides an inherited ItemType member, so code that holds this object as the base type
        /// reaches the base member, not this one. Without a Model it reports FeatureControlFrame.
        /// </summary>
        public new DrawingDocumentItemType ItemType
        {
            get
            {
                return Model?.ItemType ?? DrawingDocumentItemType.FeatureControlFrame;
            }
            set
            {
                if (Model.ItemType != value)
                {
                    ExecutePropertyChangeCommand(nameof(ItemType), value); OnPropertyChanged(nameof(ItemType));
                }
            }
        }

        public DrawingDocumentPage Page
        {
            get
            {
                return Model?.Page;
            }
            set
            {
                if (Model.Page != value)
                {
                    ExecutePropertyChangeCommand(nameof(Page), value); OnPropertyChanged(nameof(Page));
                }
            }
        }

        public bool Selectable
        {
            get
            {
                return Model?.Selectable ?? false;
            }
            set
            {
                if (Model.Selectable != value)
                {
                    ExecutePropertyChangeCommand(nameof(Selectable), value); OnPropertyChanged(nameof(Selectable));
                }
            }
        }

        public bool OriginatedFromTemplate
        {
            get
            {
                return Model?.OriginatedFromTemplate ?? false;
            }
            set
            {
                if (Model.OriginatedFromTemplate != value)
                {
                    ExecutePropertyChangeCommand(nameof(OriginatedFromTemplate), value); OnPropertyChanged(nameof(OriginatedFromTemplate));
                }
            }
        }

        /// <summary>
        /// Only used to show/hide Anchor property in PropertyGrid.
        /// </summary>
        public System.Windows.Forms.AnchorStyles Anchor
        {
            get
            {
                // 0 is the value of AnchorStyles.None, which is what a missing Model reports.
                return Model?.Anchor ?? 0;
            }
            set
            {
                // The setters here dereference Model without a check, unlike the getters, so they
                // need a Model to be set.
                if (Model.Anchor != value)
                {
                    ExecutePropertyChangeCommand(nameof(Anchor), value); OnPropertyChanged(nameof(Anchor));
                }
            }
        }
        #endregion General

        #region Enums
        /// <summary>
        /// Static and lazy: the array is built on first read from Helper.GetEnumValuesArray. After
        /// that the same instance is returned to every view model of this type, so its contents are
        /// shared.
        /// </summary>
        private static readonly Lazy<ControlFrameSymbol[]> symbols = new Lazy<ControlFrameSymbol[]>(() => Helper
                                .GetEnumValuesArray<ControlFrameSymbol>());

        public ControlFrameSymbol[] Symbols
        {
            get { return symbols.Value; }
        }

        private static readonly Lazy<ControlFrameAdditionalSymbol[]> additionalSymbols = new Lazy<ControlFrameAdditionalSymbol[]>(() => Helper
                                .GetEnumValuesArray<ControlFrameAdditionalSymbol>());

        public ControlFrameAdditionalSymbol[] AdditionalSymbols
        {
            get { return additionalSymbols.Value; }
        }

        private static readonly Lazy<DimensionSymbol[]> dimensionSymbols = new Lazy<DimensionSymbol[]>(() => Helper
                                .GetEnumValuesArray<DimensionSymbol>());

        public DimensionSymbol[] DimensionSymbols
        {
            get { return dimensionSymbols.Value; }
        }

        private static readonly Lazy<Modifier[]> modifiers = new Lazy<Modifier[]>(() => Helper
                                .GetEnumValuesArray<Modifier>());

        public Modifier[] Modifiers
        {
            get { return modifiers.Value; }
        }

        /// <summary>
        /// Each list property in this region returns its cached array as is, with no copy.
        /// </summary>
        private static readonly Lazy<LeaderDisplayMode[]> leaderDisplayModes = new Lazy<LeaderDisplayMode[]>(() => Helper
                                .GetEnumValuesArray<LeaderDisplayMode>());

        public LeaderDisplayMode[] LeaderDisplayModes
        {
            get { return leaderDisplayModes.Value; }
        }
        #endregion Enums

        #region Row UI data
        /// <summary>
        /// In composite mode both directions use the frame's Symbol; otherwise they use the
        /// selected row's. For example, with CompositeFeature true, a new value goes to the Symbol
        /// setter and becomes a frame command even with no row selected. With it false, the value
        /// becomes a row command whose old value is the selected row's current Symbol. The
        /// composite getter reads Model.Symbol without a null check.
        /// </summary>
        public ControlFrameSymbol RowSymbol
        {
            get { return CompositeFeature ? Model.Symbol : SelectedRowOrDefault.Symbol; }
            set
            {
                if (CompositeFeature)
                    Symbol = value;
                else
                    SetSelectedRowProperty(nameof(Symbol), SelectedRowOrDefault.Symbol, value);
            }
        }

        /// <summary>
        /// Like every row field below, the old value is read from SelectedRowOrDefault when the
        /// setter runs. It is then passed with the new value to SetSelectedRowProperty. These
        /// setters do not compare the two, so an equal value still issues a command when a row is
        /// selected.
        /// </summary>
        public DimensionSymbol DimensionSymbol
        {
            get { return SelectedRowOrDefault.DimensionSymbol; }
            set
            {
                SetSelectedRowProperty(nameof(DimensionSymbol), SelectedRowOrDefault.DimensionSymbol, value);
            }
        }

        public string Tolerance
        {
            get { return SelectedRowOrDefault.Tolerance; }
            set
            {
                SetSelectedRowProperty(nameof(Tolerance), SelectedRowOrDefault.Tolerance, value);
            }
        }

        public Modifier ToleranceModifier
        {
            get { return SelectedRowOrDefault.ToleranceModifier; }
            set
            {
                SetSelectedRowProperty(nameof(ToleranceModifier), SelectedRowOrDefault.ToleranceModifier, value);
            }
        }

        /// <summary>
        /// The three datum slots and their modifiers are separate members on the row. Each one is
        /// edited on its own, by its own name.
        /// </summary>
        public string Datum1
        {
            get { return SelectedRowOrDefault.Datum1; }
            set
            {
                SetSelectedRowProperty(nameof(Datum1), SelectedRowOrDefault.Datum1, value);
            }
        }

        public Modifier Datum1Modifier
        {
            get { return SelectedRowOrDefault.Datum1Modifier; }
            set
            {
                SetSelectedRowProperty(nameof(Datum1Modifier), SelectedRowOrDefault.Datum1Modifier, value);
            }
        }

        public string Datum2
        {
            get { return SelectedRowOrDefault.Datum2; }
            set
            {
                SetSelectedRowProperty(nameof(Datum2), SelectedRowOrDefault.Datum2, value);
            }
        }

        public Modifier Datum2Modifier
        {
            get { return SelectedRowOrDefault.Datum2Modifier; }
            set
            {
                SetSelectedRowProperty(nameof(Datum2Modifier), SelectedRowOrDefault.Datum2Modifier, value);
            }
        }

        public string Datum3
        {
            get { return SelectedRowOrDefault.Datum3; }
            set
            {
                SetSelectedRowProperty(nameof(Datum3), SelectedRowOrDefault.Datum3, value);
            }
        }

        public Modifier Datum3Modifier
        {
            get { return SelectedRowOrDefault.Datum3Modifier; }
            set
            {
                SetSelectedRowProperty(nameof(Datum3Modifier), SelectedRowOrDefault.Datum3Modifier, value);
            }
        }
        #endregion
        #region Row commands
        /// <summary>
        /// These are assigned once in the constructor and never replaced.
        /// </summary>
        public ICommand AddNewRowCommand { get; }
        public ICommand DeleteSelectedRowCommand { get; }
        public ICommand MoveUpSelectedRowCommand { get; }
        public ICommand MoveDownSelectedRowCommand { get; }

        /// <summary> Is current SelectedRow able to enable/disable Delete, MoveUp and MoveDown buttons. </summary>
        public bool SelectedRowEditable { get => SelectedRow != null; }
        /// <summary> Is SelectedRow possess an index to be move at. </summary>
        public bool MoveUpEnabled { get => SelectedRow != null && SelectedRow.Index > 0; }
        /// <summary> Is SelectedRow possess an index to be move at. </summary>
        public bool MoveDownEnabled { get => SelectedRow != null && SelectedRow.Index < (Rows?.Count - 1); }
        /// <summary> Delete is allowed if more than one row exists. </summary>
        public bool DeleteEnabled { get => SelectedRow != null && Rows?.Count > 1; }
        #endregion Row commands

        #region LeaderProperties
        /// <summary>
        /// True in every leader mode except Straight, including the Bent fallback when there is no
        /// Model.
        /// </summary>
        public bool AdditionalSymbolEnabled
        {
            get { return !(LeaderDisplayMode == LeaderDisplayMode.Straight); }
        }

        public bool ElbowLengthEnabled
        {
            get { return !(LeaderDisplayMode == LeaderDisplayMode.Straight); }
        }

        /// <summary>
        /// Uses the null-tolerant TargetAnchor getter, so it is false both without a Model and for
        /// a frame with no anchor.
        /// </summary>
        public bool IsAnchored
        {
            get { return TargetAnchor != null; }
        }
        #endregion LeaderProperties

        /// <summary>
        /// Bound to SelectedRowIndex Caption in XAML.
        /// </summary>
        public string SelectedRowIndex
        {
            // Converts the zero-based Index for display. For example, Index 2 shows "3", and with
            // no selection the text is "1".
            get { return ((SelectedRow?.Index ?? 0) + 1).ToString(); }
        }

        /// <summary>
        /// Used for <see cref="RowSymbol"/> etc.
        /// </summary>
        public FeatureControlFrameRow SelectedRowOrDefault
        {
            // Builds a new row from Model on every read without a selection. Values shown in that
            // case are defaults, and nothing written to that row is kept.
            get { return SelectedRow ?? new FeatureControlFrameRow(Model); }
        }

        #region Commands
        public void AddNewRow()
        {
            // Adding is always enabled. The only work here is to build the command for the current
            // Model and hand it to CommandsService.
            var ucmCommand = new AddRowCommand(this.Model);
            CommandsService.Execute(ucmCommand);
        }

        public void DeleteSelectedRow()
        {
            // Passes Model.SelectedRow as is. When this is called through
            // DeleteSelectedRowCommand, DeleteEnabled has already required a selection and at
            // least two rows.
            var ucmCommand = new RemoveRowCommand(Model, Model.SelectedRow);
            CommandsService.Execute(ucmCommand);
        }

        public void MoveUpSelectedRow()
        {
            // true asks MoveRowCommand for an upward move, and MoveDownSelectedRow passes false.
            // MoveUpEnabled gates this path so that row 0 is not offered for moving up.
            var ucmCommand = new MoveRowCommand(Model, Model.SelectedRow, true);
            CommandsService.Execute(ucmCommand);
        }

        public void MoveDownSelectedRow()
        {
            // Reached through MoveDownSelectedRowCommand only while the selected row is not the
            // last one, for example index 1 of 3 rows (1 < 2) but not index 2.
            var ucmCommand = new MoveRowCommand(Model, Model.SelectedRow, false);
            CommandsService.Execute(ucmCommand);
        }

        internal void SetSelectedRowProperty<T>(string propertyName, T oldValue, T newValue)
        {
            // A command is issued only when a row is selected, that row has a parent, and the
            // parent belongs to a document. In any other case the change is silently ignored.
            if (SelectedRow?.Parent?.Document != null)
            {
                // propertyName is the row member's name, such as Tolerance. oldValue is whatever
                // the caller read just before the change.
                var ucmCommand = new RowPropertyChangeCommand<T>(SelectedRow, propertyName, oldValue, newValue);
                CommandsService.Execute(ucmCommand);
            }
        }

        #endregion Commands

        public FeatureControlFramePropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider,IComponentCompositionService componentCompositionService,IDrawingDocumentUI ui,PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties) : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
            // The second lambda of each RelayCommand is its can-execute check. Adding is always
            // possible, and the others return DeleteEnabled, MoveUpEnabled and MoveDownEnabled as
            // they stand when the check is queried.
            AddNewRowCommand = new RelayCommand<object>(o => AddNewRow(), o => true);
            DeleteSelectedRowCommand = new RelayCommand<object>(o => DeleteSelectedRow(), o => DeleteEnabled);
            MoveUpSelectedRowCommand = new RelayCommand<object>(o => MoveUpSelectedRow(), o => MoveUpEnabled);
            MoveDownSelectedRowCommand = new RelayCommand<object>(o => MoveDownSelectedRow(), o => MoveDownEnabled);
        }

        protected override void OnPropertyChanged(string propertyName)
        {
            // For example, "SelectedRow.Tolerance" becomes "Tolerance", which is the name of the
            // matching row-field property on this class, so that binding is refreshed.
            string rowPropName = GetSelectedRowPropertyName(propertyName);

            // Exactly one base notice is raised for the incoming name: the stripped row name if
            // there is one, otherwise the name unchanged.
            base.OnPropertyChanged(rowPropName ?? propertyName);

            if (propertyName == nameof(SelectedRow))
            {
                // An empty name is the INotifyPropertyChanged signal that all properties changed.
                // It updates the row fields, SelectedRowIndex and the enable flags for the new
                // selection. Returning here skips the cascades below, which that refresh already
                // covers.
                base.OnPropertyChanged("");
                return;
            }

            // A CompositeFeature switch, a frame Symbol change or a row Symbol change (arriving as
            // "SelectedRow.Symbol") can each alter what RowSymbol returns. RowSymbol is therefore
            // raised through this same override, and that inner call matches no case and ends
            // after its base notice.
            if (propertyName == nameof(CompositeFeature) ||
                propertyName == nameof(Symbol) || rowPropName == nameof(Symbol))
            {
                OnPropertyChanged(nameof(RowSymbol));
            }
            else if (propertyName == nameof(LeaderDisplayMode))
            {
                // ElbowLengthEnabled and AdditionalSymbolEnabled both depend on the mode, so both
                // are refreshed here.
                OnPropertyChanged(nameof(ElbowLengthEnabled));
                OnPropertyChanged(nameof(AdditionalSymbolEnabled));
            }
        }

        /// <summary>
        /// Returns name of changed row property or null.
        /// </summary>
        string GetSelectedRowPropertyName(string propertyName)
        {
            const string namePrefix = nameof(SelectedRow) + ".";
            // For example, "SelectedRow.Datum1" starts with the prefix and yields "Datum1".
            // "SelectedRow" alone, a plain "Datum1", null or whitespace all yield null.
            return string.IsNullOrWhiteSpace(propertyName) || !propertyName.StartsWith(namePrefix) ? null : propertyName.Substring(namePrefix.Length);
        }
    }
}
