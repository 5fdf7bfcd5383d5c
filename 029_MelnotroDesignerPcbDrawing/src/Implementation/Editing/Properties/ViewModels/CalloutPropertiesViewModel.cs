/*
 * Presents the properties of a callout drawing item to a property editor and turns every setter
 * into a property-change command on the model. Settings that belong to one callout target (custom
 * text, note, component parameter, source type, text above and below the line) read and write the
 * CalloutSource at the index from GetSelectedSourceIndex. Border style reads and writes source 0.
 * Writes clone TargetAnchors, change the clone and submit it as the new TargetAnchors value.
 * Option lists are built lazily and cached in fields; OnItemsChanged and the SourceType setter
 * clear them. The selection handler raises notifications so that bindings re-read the
 * target-dependent values.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Media;
using System.Windows.Threading;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Document;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// View model for callout items whose members fall into three groups: cached option lists,
    /// per-source properties routed through TargetAnchors, and plain pass-through properties that
    /// forward to the model through ExecutePropertyChangeCommand and skip the command when the
    /// value is unchanged.
    /// </summary>
    public class CalloutPropertiesViewModel : PropertiesViewModelBase<CalloutDocumentItem>
    {
        /// <summary>
        /// These are lazily built option lists. The four enum-based ones are created on first read
        /// and never reset; referenceBorderStyleItems depends on the current source type, so
        /// RefreshBorderStyleItems clears it.
        /// </summary>
        private IEnumerable<object> calloutElbowStyleItems;
        private IEnumerable<object> calloutElbowPositionItems;
        private IEnumerable<object> calloutSourceTypeItems;
        private IEnumerable<object> referenceBorderStyleItems;
        private IEnumerable<object> calloutSymbols;

        /// <summary>
        /// This field is set by MEF import rather than by the constructor. SourceNoteItems and
        /// SourceBorderStyle call it without a null check, so composition must have run before
        /// those properties are read.
        /// </summary>
        [Import]
        private INoteNumberingService noteNumberingService;
        /// <summary>
        /// sourceNoteItems is reset by RefreshSourceNoteItems when the items change. No member
        /// resets sourceComponentParameters once it is built.
        /// </summary>
        private ObservableCollection<NumberedNoteElement> sourceNoteItems;
        private ObservableCollection<BomColumnViewModel> sourceComponentParameters;

        public CalloutPropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider, IComponentCompositionService componentCompositionService,
            IDrawingDocumentUI ui, PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
            // The subscription is needed because the CalloutSource that the per-source properties
            // show depends on which target element is selected. Dispose removes the handler again
            // so that the selector stops calling into a disposed view model.
            if (ui != null)
            {
                ui.Editing.SelectionManager.ElementItemsSelector.OnItemsChanged += ElementItemsSelectorOnItemsChanged;
            }
        }

        public override void Dispose()
        {
            if (Ui != null)
            {
                Ui.Editing.SelectionManager.ElementItemsSelector.OnItemsChanged -= ElementItemsSelectorOnItemsChanged;
            }

            base.Dispose();
        }

        #region Callout properties

        public IEnumerable<object> CalloutElbowStyleItems
        {
            // GetEnumValues returns every declared value of the enum in value order. The Cast
            // result stored in the field wraps that array, so the reflection call runs only once.
            get { return calloutElbowStyleItems ?? (calloutElbowStyleItems = typeof(CalloutElbowStyle).GetEnumValues().Cast<object>()); }
        }

        public IEnumerable<object> CalloutElbowPositionItems
        {
            get { return calloutElbowPositionItems ?? (calloutElbowPositionItems = typeof(CalloutElbowPosition).GetEnumValues().Cast<object>()); }
        }

        public IEnumerable<object> CalloutSourceTypeItems
        {
            get { return calloutSourceTypeItems ?? (calloutSourceTypeItems = typeof(CalloutSourceType).GetEnumValues().Cast<object>()); }
        }

        public IEnumerable<object> CalloutSymbols
        {
            get { return calloutSymbols ?? (calloutSymbols = typeof(CalloutSymbol).GetEnumValues().Cast<object>()); }
        }

        public IEnumerable<object> ReferenceBorderStyleItems
        {
            get
            {
                // A cached list is returned as is. If the source type can change, the cache has to
                // be cleared first through RefreshBorderStyleItems.
                if (referenceBorderStyleItems != null)
                {
                    return referenceBorderStyleItems;
                }
                // Without a model nothing is cached, so a later read, made once a model exists,
                // builds the list.
                if (Model == null)
                {
                    return null;
                }

                // The allowed styles depend on the SourceType of the selected source. For example,
                // ComponentParameter gives the four-style list.
                referenceBorderStyleItems = GetAllovedBorderStyleItems(SourceType).Cast<object>();
                return referenceBorderStyleItems;
            }
        }

        public ObservableCollection<NumberedNoteElement> SourceNoteItems
        {
            get
            {
                if (Model == null)
                {
                    return null;
                }

                // The list comes from the note numbering service for the model's document. It is
                // rebuilt on the next read after RefreshSourceNoteItems nulls the field.
                return sourceNoteItems ?? (sourceNoteItems = new ObservableCollection<NumberedNoteElement>(noteNumberingService.GetNoteElementItems(Model.Document)));
            }
        }

        public ObservableCollection<BomColumnViewModel> SourceComponentParameters
        {
            get
            {
                if (sourceComponentParameters == null)
                {
                    // If there is no model, document, board data or bill of materials, the field
                    // stays null, and the next read tries again.
                    var bomData = Model?.Document?.BoardData?.BillOfMaterials;
                    if (bomData != null)
                    {
                        // Columns are ordered by their ToString text, so the combo box lists them
                        // alphabetically by that text; for example, "Value" and "Designator" come
                        // out as Designator, Value.
                        var items = Model.Document.BoardData.BillOfMaterials.BomData.AvailableColumns
                             .OrderBy(x => x.ToString())
                             .Select(x => new BomColumnViewModel(x));
                        sourceComponentParameters = new ObservableCollection<BomColumnViewModel>(items);
                    }
                }

                return sourceComponentParameters;
            }
        }

        public string SourceCustomText
        {
            get { return GetSource()?.CustomText; }
            set
            {
                // Only the source chosen by GetSelectedSourceIndex is changed; the other targets
                // keep their text.
                ExecuteSourceChangePropertyCommand(x => x.CustomText = value);
                OnPropertyChanged(nameof(SourceCustomText));
            }
        }

        /// <summary>
        /// Finds which CalloutSource the editor is working on. Only the first element in the
        /// selection is considered, and it must be a CalloutTargetElementItem. Its Anchor is
        /// compared with == against each target anchor. For example, with three anchors where the
        /// selected anchor equals anchor 2, the result is 2. It returns 0 when nothing is selected,
        /// when the selected element is some other type, when there are no targets, or when no
        /// anchor matches.
        /// </summary>
        private int GetSelectedSourceIndex(CalloutDocumentItem item = null)
        {
            // When called from a command, the item being changed is passed in, so its own anchors
            // are searched instead of Model's.
            var targets = item?.TargetAnchors ?? Model?.TargetAnchors;
            var fromSelectionManager = Ui?.Editing.SelectionManager.ElementItemsSelector.FirstOrDefault();
            var calloutTargetElementItem = fromSelectionManager as CalloutTargetElementItem;
            if (calloutTargetElementItem == null || targets == null)
            {
                return 0;
            }
            for (var i = 0; i < targets.Count; i++)
            {
                if (targets.GetAnchor(i) == calloutTargetElementItem.Anchor)
                {
                    return i;
                }
            }
            return 0;
        }

        private CalloutTargets GetNewTargets(CalloutDocumentItem item, Action<CalloutSource> updateSource)
        {
            // The source is taken from the clone and the clone is returned, so the command
            // receives a new TargetAnchors value instead of an edit of the item's current one.
            var targets = item.TargetAnchors.Clone();
            var source = targets.GetSource(GetSelectedSourceIndex(item));
            updateSource(source);
            return targets;
        }

        private void ExecuteSourceChangePropertyCommand(Action<CalloutSource> updateSource)
        {
            // The factory receives the item being changed, so both the index lookup and the clone
            // are based on that item's TargetAnchors.
            ExecutePropertyChangeCommand(nameof(CalloutDocumentItem.TargetAnchors), x => GetNewTargets(x, updateSource));
        }

        /// <summary>
        /// Returns null when there is no model or no TargetAnchors; the per-source getters turn
        /// this into null or default values.
        /// </summary>
        private CalloutSource GetSource() => Model?.TargetAnchors?.GetSource(GetSelectedSourceIndex());

        public NumberedNoteElement SourceNoteElement
        {
            get
            {
                // A null id covers a null model, because GetSource returns null then.
                // SourceNoteItems below is therefore read only when Model is set.
                var id = GetSource()?.NoteElementId;
                if (id == null)
                {
                    return null;
                }
                // The match is by element Id. If the id is no longer among the document's note
                // items, the result is null.
                return SourceNoteItems.FirstOrDefault(x => x.Element.Id == id);
            }
            set
            {
                // Assigning null clears NoteElementId on the selected source.
                ExecuteSourceChangePropertyCommand(x => x.NoteElementId = value?.Element?.Id);
                OnPropertyChanged(nameof(SourceNoteElement));
            }
        }

        public BomColumnViewModel SourceComponentParameter
        {
            get
            {
                var param = GetSource()?.ComponentParameter;
                // The column is matched with Equals. The result is null when the bill of materials
                // is missing or when the source's ComponentParameter matches no listed column.
                return SourceComponentParameters?.FirstOrDefault(x => x.Column.Equals(param));
            }
            set
            {
                ExecuteSourceChangePropertyCommand(x => x.ComponentParameter = value?.Column);
                OnPropertyChanged(nameof(SourceComponentParameter));
            }
        }

        /// <summary>
        /// Changes the source type and adjusts the border style to fit the new type. It does
        /// nothing when the type is unchanged. A border for which IsGost() is true is always left
        /// as it is. For other borders, BomItem forces Circle. Any other type keeps the current
        /// border if the new type allows it, or else gets Oblong for ComponentParameter and Square
        /// for the rest. Example: CustomText with Circle switched to ComponentParameter becomes
        /// Oblong; with Triangle switched to NoteItem it stays Triangle.
        /// </summary>
        private void UpdateCalloutSourceType(CalloutSource source, CalloutSourceType value)
        {
            if (source.SourceType == value)
            {
                return;
            }

            // The allowed list is built before SourceType is assigned. It depends only on the
            // value passed in and the model's current style, not on this source's type.
            var bordersInValue = GetAllovedBorderStyleItems(value);
            source.SourceType = value;
            if (!source.BorderStyle.IsGost())
            {
                if (source.SourceType == CalloutSourceType.BomItem)
                {
                    source.BorderStyle = ReferenceBorderStyle.Circle;
                }
                else if (!bordersInValue.Contains(source.BorderStyle))
                {
                    source.BorderStyle = source.SourceType == CalloutSourceType.ComponentParameter ? ReferenceBorderStyle.Oblong : ReferenceBorderStyle.Square;
                }
            }
        }

        public CalloutSourceType SourceType
        {
            // With no source, CustomText is reported, so the custom text field is the default
            // editor.
            get { return GetSource()?.SourceType ?? CalloutSourceType.CustomText; }
            set
            {
                // The cache is cleared before the command runs, so the ReferenceBorderStyleItems
                // notification below makes the getter rebuild the list for the new type.
                RefreshBorderStyleItems();
                ExecuteSourceChangePropertyCommand(x => UpdateCalloutSourceType(x, value));
                // The type change can rewrite the border style and changes which editors apply, so
                // every dependent flag and the border list are re-announced.
                OnPropertyChanged(nameof(SourceType));
                OnPropertyChanged(nameof(IsVisibleSourceCustomText));
                OnPropertyChanged(nameof(IsVisibleSourceNoteItemNumber));
                OnPropertyChanged(nameof(IsVisibleSourceComponentParameter));
                OnPropertyChanged(nameof(SourceBorderStyle));
                OnPropertyChanged(nameof(ReferenceBorderStyleItems));
                OnPropertyChanged(nameof(PrefixIsVisible));
                OnPropertyChanged(nameof(BorderHasAutoSize));
                OnPropertyChanged(nameof(BorderHasWidth));
                OnPropertyChanged(nameof(BorderHasHeight));
            }
        }

        public bool IsVisibleSourceCustomText
        {
            get { return GetSource()?.SourceType == CalloutSourceType.CustomText; }
        }

        public bool IsVisibleSourceNoteItemNumber
        {
            get { return GetSource()?.SourceType == CalloutSourceType.NoteItem; }
        }

        public bool PrefixIsVisible
        {
            // && binds tighter than ||, so the prefix shows for note-item sources when
            // Constants.SupportGost is set, and always when editing primitive defaults.
            get { return IsVisibleSourceNoteItemNumber && Constants.SupportGost || UiMode == PropertiesEditingUiMode.PrimitiveDefaults; }
        }

        public bool IsVisibleSourceComponentParameter
        {
            get { return GetSource()?.SourceType == CalloutSourceType.ComponentParameter; }
        }

        /// <summary>
        /// Unlike GetNewTargets, this always edits source 0, whatever target is selected. It clones
        /// that source, sets the style, and puts it into a cloned TargetAnchors.
        /// </summary>
        private CalloutTargets GetNewBorderStyleTargets(CalloutDocumentItem item, ReferenceBorderStyle style)
        {
            var firstSource = item.TargetAnchors.GetSource(0).Clone();
            firstSource.BorderStyle = style;
            var targets = item.TargetAnchors.Clone();
            targets.SetSource(0, firstSource);
            return targets;
        }

        public ReferenceBorderStyle SourceBorderStyle
        {
            get
            {
                // The border style is always read from source 0, not from the selected source.
                var source = Model?.TargetAnchors?.GetSource(0);
                if (source == null)
                {
                    return ReferenceBorderStyle.None;
                }
                // When SourceType is NoteItem and the callout's own style is not a Gost style, the
                // style shown is the referenced note element's BorderStyle. If that element is not
                // found, the result is None.
                if (SourceType == CalloutSourceType.NoteItem && !source.BorderStyle.IsGost())
                {
                    return noteNumberingService.GetNoteElementItemById(Model.Document, source.NoteElementId)?.Element.BorderStyle ?? ReferenceBorderStyle.None;
                }
                return source.BorderStyle;
            }
            set
            {
                // The clone is only read here, to decide the path. The actual change goes through
                // GetNewBorderStyleTargets or the note element command.
                var source = Model.TargetAnchors.GetSource(0).Clone();
                // A non-Gost style on a note-item source is stored on the note element itself, not
                // on the callout. Both commands are grouped in one multi-command transaction.
                if (source.SourceType == CalloutSourceType.NoteItem && !value.IsGost())
                {
                    CommandsService.BeginMultiCommandTransaction();
                    try
                    {
                        var noteElement = noteNumberingService.GetNoteElementItemById(Model.Document, source.NoteElementId);
                        if (noteElement != null)
                        {
                            var editNoteElementStyleComm = new ObjectPropertyChangeCommand
                            {
                                Document = Model.Document,
                                Object = noteElement.Element,
                                PropertyName = nameof(NoteElementItem.BorderStyle),
                                Value = value
                            };
                            CommandsService.Execute(editNoteElementStyleComm);
                        }
                        // The callout's own style is overwritten only when it currently holds a
                        // Gost style. Example: from CircleGost to Square, the note element and the
                        // callout both become Square, and the getter then reads Square from the
                        // note element. From Circle to Square, only the note element changes.
                        if (source.BorderStyle.IsGost())
                        {
                            ExecutePropertyChangeCommand(nameof(CalloutDocumentItem.TargetAnchors), x => GetNewBorderStyleTargets(x, value));
                        }
                    }
                    finally
                    {
                        // The commit runs in finally, so the transaction is also closed when a
                        // command throws.
                        CommandsService.CommitMultiCommandTransaction();
                    }
                }
                else
                {
                    ExecutePropertyChangeCommand(nameof(CalloutDocumentItem.TargetAnchors), x => GetNewBorderStyleTargets(x, value));
                }
                OnPropertyChanged(nameof(SourceBorderStyle));
                OnPropertyChanged(nameof(BorderHasAutoSize));
                OnPropertyChanged(nameof(BorderHasWidth));
                OnPropertyChanged(nameof(BorderHasHeight));
            }
        }
        public string SourceTextAboveLine
        {
            get { return GetSource()?.TextAboveLine; }
            set
            {
                ExecuteSourceChangePropertyCommand(x => x.TextAboveLine = value);
                OnPropertyChanged(nameof(SourceTextAboveLine));
            }
        }

        public string SourceTextBelowLine
        {
            get { return GetSource()?.TextBelowLine; }
            set
            {
                ExecuteSourceChangePropertyCommand(x => x.TextBelowLine = value);
                OnPropertyChanged(nameof(SourceTextBelowLine));
            }
        }

        public bool HasSymbol
        {
            get { return Symbol != CalloutSymbol.None; }
        }

        /// <summary>
        /// Outside object-properties mode, such as when editing defaults, the border size options
        /// are always offered. For an object whose border is None they are hidden.
        /// </summary>
        public bool BorderHasAutoSize
        {
            get { return !IsObjectProperties || SourceBorderStyle != ReferenceBorderStyle.None; }
        }

        public bool BorderHasWidth
        {
            // The width is editable only when automatic sizing is off.
            get { return !BorderAutoSize && (!IsObjectProperties || SourceBorderStyle != ReferenceBorderStyle.None); }
        }

        public bool BorderHasHeight
        {
            // The height is also hidden for Underline. Example: an Underline border with autosize
            // off in object mode shows a width editor but no height editor.
            get { return !BorderAutoSize && (!IsObjectProperties || SourceBorderStyle != ReferenceBorderStyle.None && SourceBorderStyle != ReferenceBorderStyle.Underline); }
        }

        #endregion

        #region Implementation

        /// <summary>
        /// The caches are cleared before base.OnItemsChanged, so reads made during or after the
        /// base call rebuild them for the new items.
        /// </summary>
        protected override void OnItemsChanged()
        {
            RefreshSourceNoteItems();
            RefreshBorderStyleItems();

            base.OnItemsChanged();
        }

        private void RefreshSourceNoteItems()
        {
            // Nulling the field and then raising the notification makes bindings call the getter
            // again, which rebuilds the list from the service.
            sourceNoteItems = null;
            OnPropertyChanged(nameof(SourceNoteItems));
        }

        private void RefreshBorderStyleItems()
        {
            // No notification is raised here; the SourceType setter announces
            // ReferenceBorderStyleItems itself once its command has run.
            referenceBorderStyleItems = null;
        }

        /// <summary>
        /// Component parameters get a four-style subset. All other source types get nine styles,
        /// plus the two Gost styles when Constants.SupportGost is set or the current
        /// SourceBorderStyle is already a Gost style, so that an existing Gost style still appears
        /// in the list.
        /// </summary>
        private List<ReferenceBorderStyle> GetAllovedBorderStyleItems(CalloutSourceType sourceType)
        {
            if (sourceType == CalloutSourceType.ComponentParameter)
            {
                return new List<ReferenceBorderStyle>
                {
                    ReferenceBorderStyle.None,
                    ReferenceBorderStyle.Box,
                    ReferenceBorderStyle.Oblong,
                    ReferenceBorderStyle.Underline,
                };
            }
            else
            {
                var retult = new List<ReferenceBorderStyle>
                {
                    ReferenceBorderStyle.None,
                    ReferenceBorderStyle.Box,
                    ReferenceBorderStyle.Circle,
                    ReferenceBorderStyle.Oblong,
                    ReferenceBorderStyle.Square,
                    ReferenceBorderStyle.Triangle,
                    ReferenceBorderStyle.Underline,
                    ReferenceBorderStyle.Hexagon,
                    ReferenceBorderStyle.Flag,
                };
                if (Constants.SupportGost || (SourceBorderStyle.IsGost()))
                {
                    retult.Add(ReferenceBorderStyle.CircleGost);
                    retult.Add(ReferenceBorderStyle.TriangleGost);
                }
                return retult;
            }
        }

        /// <summary>
        /// The sender and the added and removed items are ignored. A selection change can move
        /// GetSelectedSourceIndex to another target, so all values that depend on the selected
        /// source are re-announced.
        /// </summary>
        private void ElementItemsSelectorOnItemsChanged(ISelector<IElementItem> sender, IEnumerable<IElementItem> added, IEnumerable<IElementItem> removed)
        {
            OnPropertyChanged(nameof(SourceCustomText));
            OnPropertyChanged(nameof(SourceComponentParameter));
            OnPropertyChanged(nameof(SourceNoteElement));
            OnPropertyChanged(nameof(SourceType));
            OnPropertyChanged(nameof(IsVisibleSourceCustomText));
            OnPropertyChanged(nameof(IsVisibleSourceNoteItemNumber));
            OnPropertyChanged(nameof(IsVisibleSourceComponentParameter));
            OnPropertyChanged(nameof(PrefixIsVisible));
            OnPropertyChanged(nameof(BorderHasAutoSize));
            OnPropertyChanged(nameof(BorderHasWidth));
            OnPropertyChanged(nameof(BorderHasHeight));
        }

        #endregion

        /// <summary>
        /// For border styles where IsEquilateral() is true, width and height are both set to the
        /// same value on all edited Items in one transaction; setting the width to 5 gives width 5
        /// and height 5. Other styles change only the named property.
        /// </summary>
        private void ExecuteBorderSizeChangeCommand(string propertyName, object propertyValue)
        {
            if (SourceBorderStyle.IsEquilateral())
            {
                CommandsService.BeginMultiCommandTransaction();
                ExecuteItemsPropertyChangeCommand(Items, nameof(CalloutDocumentItem.BorderWidth), x => propertyValue);
                ExecuteItemsPropertyChangeCommand(Items, nameof(CalloutDocumentItem.BorderHeight), x => propertyValue);
                CommandsService.CommitMultiCommandTransaction();
            }
            else
            {
                ExecutePropertyChangeCommand(propertyName, x => propertyValue);
            }
        }

        /// <summary>
        /// The properties from here on read the model directly and need a non-null Model. Each
        /// setter skips the command when the value is unchanged and raises the model property name,
        /// which is the same as this property's name.
        /// </summary>
        public CalloutElbowStyle ElbowStyle
        {
            get { return Model.ElbowStyle; }
            set
            {
                if (Model.ElbowStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(CalloutDocumentItem.ElbowStyle), value);
                    OnPropertyChanged(nameof(CalloutDocumentItem.ElbowStyle));
                }
            }
        }

        public double ElbowLength
        {
            get { return Model.ElbowLength; }
            set
            {
                if (Model.ElbowLength != value)
                {
                    ExecutePropertyChangeCommand(nameof(CalloutDocumentItem.ElbowLength), value);
                    OnPropertyChanged(nameof(CalloutDocumentItem.ElbowLength));
                }
            }
        }

        public CalloutElbowPosition ElbowPosition
        {
            get { return Model.ElbowPosition; }
            set
            {
                if (Model.ElbowPosition != value)
                {
                    ExecutePropertyChangeCommand(nameof(CalloutDocumentItem.ElbowPosition), value);
                    OnPropertyChanged(nameof(CalloutDocumentItem.ElbowPosition));
                }
            }
        }

        public System.Windows.Vector Leader
        {
            get { return Model.Leader; }
            set
            {
                if (Model.Leader != value)
                {
                    ExecutePropertyChangeCommand(nameof(CalloutDocumentItem.Leader), value);
                    OnPropertyChanged(nameof(CalloutDocumentItem.Leader));
                }
            }
        }

        public LineStyle LineStyle
        {
            get { return Model.LineStyle; }
            set
            {
                if (Model.LineStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(CalloutDocumentItem.LineStyle), value);
                    OnPropertyChanged(nameof(CalloutDocumentItem.LineStyle));
                }
            }
        }

        public LineStyle BorderLineStyle
        {
            get { return Model.BorderLineStyle; }
            set
            {
                if (Model.BorderLineStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(CalloutDocumentItem.BorderLineStyle), value);
                    OnPropertyChanged(nameof(CalloutDocumentItem.BorderLineStyle));
                }
            }
        }

        public Color BackgroundColor
        {
            get { return Model.BackgroundColor; }
            set
            {
                if (Model.BackgroundColor != value)
                {
                    ExecutePropertyChangeCommand(nameof(CalloutDocumentItem.BackgroundColor), value);
                    OnPropertyChanged(nameof(CalloutDocumentItem.BackgroundColor));
                }
            }
        }

        public bool UseDocumentFont
        {
            get { return Model.UseDocumentFont; }
            set
            {
                if (Model.UseDocumentFont != value)
                {
                    ExecutePropertyChangeCommand(nameof(CalloutDocumentItem.UseDocumentFont), value);
                    OnPropertyChanged(nameof(CalloutDocumentItem.UseDocumentFont));
                }
            }
        }

        public FontStyle FontStyle
        {
            get { return Model.FontStyle; }
            set
            {
                if (Model.FontStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(CalloutDocumentItem.FontStyle), value);
                    OnPropertyChanged(nameof(CalloutDocumentItem.FontStyle));
                }
            }
        }

        public Color TextColor
        {
            get { return Model.TextColor; }
            set
            {
                if (Model.TextColor != value)
                {
                    ExecutePropertyChangeCommand(nameof(CalloutDocumentItem.TextColor), value);
                    OnPropertyChanged(nameof(CalloutDocumentItem.TextColor));
                }
            }
        }

        public ArrowStyle ArrowStyle
        {
            get { return Model.ArrowStyle; }
            set
            {
                if (Model.ArrowStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(CalloutDocumentItem.ArrowStyle), value);
                    OnPropertyChanged(nameof(CalloutDocumentItem.ArrowStyle));
                }
            }
        }

        /// <summary>
        /// These base drawing-item properties use DrawingDocumentItem names for both the command
        /// and the notification; the same names are declared here.
        /// </summary>
        public DrawingDocumentItemType ItemType
        {
            get { return Model.ItemType; }
            set
            {
                if (Model.ItemType != value)
                {
                    ExecutePropertyChangeCommand(nameof(DrawingDocumentItem.ItemType), value);
                    OnPropertyChanged(nameof(DrawingDocumentItem.ItemType));
                }
            }
        }

        public DrawingDocumentPage Page
        {
            get { return Model.Page; }
            set
            {
                if (Model.Page != value)
                {
                    ExecutePropertyChangeCommand(nameof(DrawingDocumentItem.Page), value);
                    OnPropertyChanged(nameof(DrawingDocumentItem.Page));
                }
            }
        }
        
        public bool Selectable
        {
            get { return Model.Selectable; }
            set
            {
                if (Model.Selectable != value)
                {
                    ExecutePropertyChangeCommand(nameof(DrawingDocumentItem.Selectable), value);
                    OnPropertyChanged(nameof(DrawingDocumentItem.Selectable));
                }
            }
        }

        public bool OriginatedFromTemplate
        {
            get { return Model.OriginatedFromTemplate; }
            set
            {
                if (Model.OriginatedFromTemplate != value)
                {
                    ExecutePropertyChangeCommand(nameof(DrawingDocumentItem.OriginatedFromTemplate), value);
                    OnPropertyChanged(nameof(DrawingDocumentItem.OriginatedFromTemplate));
                }
            }
        }

        public System.Windows.Forms.AnchorStyles Anchor
        {
            get { return Model.Anchor; }
            set
            {
                if (Model.Anchor != value)
                {
                    ExecutePropertyChangeCommand(nameof(DrawingDocumentItem.Anchor), value);
                    OnPropertyChanged(nameof(DrawingDocumentItem.Anchor));
                }
            }
        }

        public int Id
        {
            get { return Model.Id; }
            set
            {
                if (Model.Id != value)
                {
                    ExecutePropertyChangeCommand(nameof(DrawingDocumentItem.Id), value);
                    OnPropertyChanged(nameof(DrawingDocumentItem.Id));
                }
            }
        }

        public DrawingDocument Document
        {
            get { return Model.Document; }
            set
            {
                if (Model.Document != value)
                {
                    ExecutePropertyChangeCommand(nameof(DrawingDocumentItem.Document), value);
                    OnPropertyChanged(nameof(DrawingDocumentItem.Document));
                }
            }
        }

        public CalloutSymbol Symbol
        {
            get { return Model.Symbol; }
            set
            {
                if (Model.Symbol != value)
                {
                    ExecutePropertyChangeCommand(nameof(CalloutDocumentItem.Symbol), value);
                    OnPropertyChanged(nameof(CalloutDocumentItem.Symbol));
                    // HasSymbol is derived from Symbol, so it is re-announced together with it.
                    OnPropertyChanged(nameof(HasSymbol));
                }
            }
        }

        public bool SymbolContour
        {
            get { return Model.SymbolContour; }
            set
            {
                if (Model.SymbolContour != value)
                {
                    ExecutePropertyChangeCommand(nameof(CalloutDocumentItem.SymbolContour), value);
                    OnPropertyChanged(nameof(CalloutDocumentItem.SymbolContour));
                }
            }
        }

        public string Prefix
        {
            get { return Model.Prefix; }
            set
            {
                if (Model.Prefix != value)
                {
                    ExecutePropertyChangeCommand(nameof(CalloutDocumentItem.Prefix), value);
                    OnPropertyChanged(nameof(CalloutDocumentItem.Prefix));
                }
            }
        }

        public bool BorderAutoSize
        {
            get { return Model.BorderAutoSize; }
            set
            {
                if (Model.BorderAutoSize != value)
                {
                    ExecutePropertyChangeCommand(nameof(CalloutDocumentItem.BorderAutoSize), value);
                    OnPropertyChanged(nameof(CalloutDocumentItem.BorderAutoSize));
                    // The width and height flags depend on BorderAutoSize, so all three are
                    // refreshed.
                    OnPropertyChanged(nameof(BorderHasAutoSize));
                    OnPropertyChanged(nameof(BorderHasWidth));
                    OnPropertyChanged(nameof(BorderHasHeight));
                }
            }
        }

        public double BorderWidth
        {
            get { return Model.BorderWidth; }
            set
            {
                if (Model.BorderWidth != value)
                {
                    ExecuteBorderSizeChangeCommand(nameof(CalloutDocumentItem.BorderWidth), value);
                    // BorderHeight is also announced because, for an equilateral style,
                    // ExecuteBorderSizeChangeCommand changed it too.
                    OnPropertyChanged(nameof(CalloutDocumentItem.BorderWidth));
                    OnPropertyChanged(nameof(BorderHeight));
                }
            }
        }

        public double BorderHeight
        {
            get { return Model.BorderHeight; }
            set
            {
                if (Model.BorderHeight != value)
                {
                    ExecuteBorderSizeChangeCommand(nameof(CalloutDocumentItem.BorderHeight), value);
                    // Both dimensions are announced because an equilateral style sets width and
                    // height together.
                    OnPropertyChanged(nameof(CalloutDocumentItem.BorderWidth));
                    OnPropertyChanged(nameof(CalloutDocumentItem.BorderHeight));
                }
            }
        }
    }
}
