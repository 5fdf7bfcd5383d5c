/*
 * Exposes a board section view's settings to a property editor, reading each value from Model and
 * writing changes back through the base class's ExecutePropertyChangeCommand. Most setters skip a
 * value equal to the model's current one, run the change command, then raise OnPropertyChanged.
 * SliceSection and PositioningMode also delete the items that depend on the section once the
 * change runs. FlipViewDirection uses its own sequence: it brackets the model in
 * BeginUpdate/EndUpdate and groups a dependent-item deletion with a parameter command in one
 * multi-command transaction. Two enum value lists are built on first read and cached for binding.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Interaction.Editing.Properties.Records;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Binds the base class to BoardSectionView, so Model is typed as that view.
    /// </summary>
    public class BoardSectionPropertiesViewModel : BoardPropertiesViewModelBase<BoardSectionView>, IBoardPropertiesViewModelBase
    {
        /// <summary>
        /// Cached enum value sequences, null until their properties are first read.
        /// </summary>
        private IEnumerable<object> boardSectionPositioningMode;
        private IEnumerable<object> boardSectionCuttingLineDisplayMode;
        /// <summary>
        /// Filled by composition through the Import attribute; nothing in this class assigns it, so
        /// it stays null until imports are satisfied.
        /// </summary>
        [Import]
        private IGraphicResourcesService graphicResourcesService;
        /// <summary>
        /// Passes nothing to a base constructor, so Ui, UiMode and the conversion and composition
        /// services keep whatever defaults the base gives them.
        /// </summary>
        public BoardSectionPropertiesViewModel()
        {
        }

        public IGraphicResourcesService GraphicResourcesService 
        { 
            get 
            { 
                return graphicResourcesService;
            } 
        }

        /// <summary>
        /// uiMode defaults to ObjectProperties, which selects the per-item command branch in the
        /// PositioningMode setter.
        /// </summary>
        public BoardSectionPropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider, IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui, PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties) : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }
        public IEnumerable<object> BoardSectionPositioningMode
        {
            get
            {
                // The ?? with assignment builds the sequence on the first read and returns that
                // same stored object afterwards. Each enum value is boxed to object for list
                // binding.
                return boardSectionPositioningMode ?? (boardSectionPositioningMode = typeof(BoardSectionPositioningMode).GetEnumValues().Cast<object>());
            }
        }
        public IEnumerable<object> BoardSectionCuttingLineDisplayMode
        {
            get
            {
                return boardSectionCuttingLineDisplayMode ?? (boardSectionCuttingLineDisplayMode = typeof(BoardSectionCuttingLineDisplayMode).GetEnumValues().Cast<object>());
            }
        }
        /// <summary>
        /// Has no equality check, so setting the current value still runs the command and the
        /// deletion. The x =&gt; value lambda ignores its input and always yields the new value.
        /// The follow-up deletes every item dependent on Model, and only when a Ui is attached.
        /// </summary>
        public bool SliceSection { get => Model.SliceSection; set => ExecutePropertyChangeCommand(nameof(SliceSection), x => value, view =>
        {
            if (Ui != null)
            {
                Ui.Actions.DeleteAllItemsDependentFrom(Model);
            }
        });
        }

        /// <summary>
        /// With no Ui attached the setter returns at once and the new value is dropped. Like
        /// SliceSection, it has no equality check.
        /// </summary>
        public bool FlipViewDirection { get => Model.FlipViewDirection; set 
            {
                if (Ui == null)
                {
                    return;
                }

                // Pairs with EndUpdate(false) in the finally block, so the model leaves update
                // mode even if a command throws.
                Model.BeginUpdate();
                // Groups the deletion and the parameter command so they are committed together as
                // one transaction.
                CommandsService.BeginMultiCommandTransaction();
                try
                {
                    Ui.Actions.DeleteAllItemsDependentFrom(Model);
                    // Passes the model's current offsets and positioning mode unchanged, with only
                    // the flip flag replaced by value. The item renderer comes from the renderer
                    // of the page that holds Model.
                    CommandsService.Execute(new SetBoardSectionParametersCommand(Ui, Model, Ui.GetPageRenderer(Model.Page).GetItemRenderer(Model),
                            Model.CuttingLineOffset, Model.DisplayStartPointOffset, Model.DisplayEndPointOffset, value, Model.PositioningMode));
                }
                finally
                {
                    // Runs in finally, so the transaction is committed even when Execute throws.
                    CommandsService.CommitMultiCommandTransaction(false);
                    Model.EndUpdate(false);
                    // Sets the flag on Model directly, not through a command, and ends with it
                    // false whatever its earlier value.
                    Model.IsTemporaryInvalid = true;
                    Model.IsTemporaryInvalid = false;
                }
            }
        }

        public BoardSectionPositioningMode PositioningMode
        {
            get => Model.PositioningMode;
            set
            {
                // UiMode picks the path: per-item commands for object editing, or the generic
                // property change for defaults.
                switch (UiMode)
                {
                    case PropertiesEditingUiMode.ObjectProperties:
                        {
                            // Builds one command per item, each carrying that item's own Document,
                            // then deletes the items dependent on that same item when a Ui is
                            // present. There is no equality check on this path.
                            ExecuteCommandForAllItems(view => new SetBoardSectionViewPositioningModeCommand()
                            {
                                Document = view.Document,
                                NewValue = value,
                                UI = Ui,
                                SectionView = view
                            }, view =>
                            {
                                if (Ui != null)
                                {
                                    Ui.Actions.DeleteAllItemsDependentFrom(view);
                                }
                            });
                        }
                        break;

                    case PropertiesEditingUiMode.PrimitiveDefaults:
                        {
                            // This defaults path deletes no dependent items.
                            ExecutePropertyChangeCommand(nameof(PositioningMode), value);
                        }
                        break;
                    // Any UiMode other than the two handled values throws a plain Exception, so
                    // the value is not applied.
                    default: throw new Exception();
                }
            }
        }

        public Double CuttingLineOffset
        {
            get { return Model.CuttingLineOffset; }
            set
            {
                // Exact double comparison: 2.5 to 2.5 is skipped, while 2.5 to 2.5000001 runs the
                // command. NaN never equals itself, so assigning NaN always runs it.
                if (Model.CuttingLineOffset != value)
                {
                    // The string passed here names the property being changed, so it must match
                    // the name the base class uses to apply the value.
                    ExecutePropertyChangeCommand("CuttingLineOffset", value);
                    OnPropertyChanged("CuttingLineOffset");
                }
            }
        }

        public Double DisplayStartPointOffset
        {
            get { return Model.DisplayStartPointOffset; }
            set
            {
                // Same skip-if-equal rule as CuttingLineOffset, here applied to the start point
                // offset.
                if (Model.DisplayStartPointOffset != value)
                {
                    ExecutePropertyChangeCommand("DisplayStartPointOffset", value);
                    OnPropertyChanged("DisplayStartPointOffset");
                }
            }
        }

        public Double DisplayEndPointOffset
        {
            get { return Model.DisplayEndPointOffset; }
            set
            {
                // Same skip-if-equal rule, applied to the end point offset.
                if (Model.DisplayEndPointOffset != value)
                {
                    ExecutePropertyChangeCommand("DisplayEndPointOffset", value);
                    OnPropertyChanged("DisplayEndPointOffset");
                }
            }
        }
        public String Label
        {
            get { return Model.Label; }
            set
            {
                // String comparison is by value, so an equal new string does nothing. Null and
                // empty count as different.
                if (Model.Label != value)
                {
                    ExecutePropertyChangeCommand("Label", value);
                    OnPropertyChanged("Label");
                }
            }
        }
        public Int32? SourceAssemblyViewId
        {
            // Reads the model's SourceViewId, although the change command is given the name
            // SourceAssemblyViewId.
            get { return Model.SourceViewId; }
            set
            {
                // Nullable comparison: null to null is skipped, while null to 5 or 5 to null runs
                // the command.
                if (Model.SourceViewId != value)
                {
                    ExecutePropertyChangeCommand("SourceAssemblyViewId", value);
                    OnPropertyChanged("SourceAssemblyViewId");
                }
            }
        }
        public LineStyle CuttingLineStyle
        {
            get { return Model.CuttingLineStyle; }
            set
            {
                if (Model.CuttingLineStyle != value)
                {
                    ExecutePropertyChangeCommand("CuttingLineStyle", value);
                    OnPropertyChanged("CuttingLineStyle");
                }
            }
        }
        public LineStyle CuttingLineConnectorLineStyle
        {
            get { return Model.CuttingLineConnectorLineStyle; }
            set
            {
                if (Model.CuttingLineConnectorLineStyle != value)
                {
                    ExecutePropertyChangeCommand("CuttingLineConnectorLineStyle", value);
                    OnPropertyChanged("CuttingLineConnectorLineStyle");
                }
            }
        }
        public Boolean ShowCuttingLineConnector
        {
            get { return Model.ShowCuttingLineConnector; }
            set
            {
                if (Model.ShowCuttingLineConnector != value)
                {
                    ExecutePropertyChangeCommand("ShowCuttingLineConnector", value);
                    OnPropertyChanged("ShowCuttingLineConnector");
                }
            }
        }
        public BoardSectionCuttingLineDisplayMode CuttingLineDisplayMode
        {
            get { return Model.CuttingLineDisplayMode; }
            set
            {
                // Compares enum values, so only picking a different member runs the command.
                if (Model.CuttingLineDisplayMode != value)
                {
                    ExecutePropertyChangeCommand("CuttingLineDisplayMode", value);
                    OnPropertyChanged("CuttingLineDisplayMode");
                }
            }
        }
        public FillStyle CutContourFillStyle
        {
            get { return Model.CutContourFillStyle; }
            set
            {
                if (Model.CutContourFillStyle != value)
                {
                    ExecutePropertyChangeCommand("CutContourFillStyle", value);
                    OnPropertyChanged("CutContourFillStyle");
                }
            }
        }
        public BoardSectionInformation SectionInformation
        {
            get { return Model.SectionInformation; }
            set
            {
                if (Model.SectionInformation != value)
                {
                    ExecutePropertyChangeCommand("SectionInformation", value);
                    OnPropertyChanged("SectionInformation");
                }
            }
        }
        public Boolean IsTemporaryInvalid
        {
            get { return Model.IsTemporaryInvalid; }
            set
            {
                // Unlike the direct toggle in FlipViewDirection, a change made here goes through a
                // command.
                if (Model.IsTemporaryInvalid != value)
                {
                    ExecutePropertyChangeCommand("IsTemporaryInvalid", value);
                    OnPropertyChanged("IsTemporaryInvalid");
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
                    ExecutePropertyChangeCommand("ArrowStyle", value);
                    OnPropertyChanged("ArrowStyle");
                }
            }
        }
        public DrawingDocumentItemType ItemType
        {
            get { return Model.ItemType; }
            set
            {
                if (Model.ItemType != value)
                {
                    ExecutePropertyChangeCommand("ItemType", value);
                    OnPropertyChanged("ItemType");
                }
            }
        }
        public System.Windows.Point Location
        {
            get { return Model.Location; }
            set
            {
                // Point compares both X and Y, so (10, 5) to (10, 6) counts as a change.
                if (Model.Location != value)
                {
                    ExecutePropertyChangeCommand("Location", value);
                    OnPropertyChanged("Location");
                }
            }
        }
        public OrthogonalRotation Rotation
        {
            get { return Model.Rotation; }
            set
            {
                if (Model.Rotation != value)
                {
                    ExecutePropertyChangeCommand("Rotation", value);
                    OnPropertyChanged("Rotation");
                }
            }
        }
        public Scale Scale
        {
            get { return Model.Scale; }
            set
            {
                // Compares with whatever equality operator Scale provides.
                if (Model.Scale != value)
                {
                    ExecutePropertyChangeCommand("Scale", value);
                    OnPropertyChanged("Scale");
                }
            }
        }
        public DrawingDocumentPage Page
        {
            get { return Model.Page; }
            set
            {
                // Replacing the page goes through the same change command as the simpler values.
                if (Model.Page != value)
                {
                    ExecutePropertyChangeCommand("Page", value);
                    OnPropertyChanged("Page");
                }
            }
        }
        public Boolean Selectable
        {
            get { return Model.Selectable; }
            set
            {
                if (Model.Selectable != value)
                {
                    ExecutePropertyChangeCommand("Selectable", value);
                    OnPropertyChanged("Selectable");
                }
            }
        }
        public Boolean OriginatedFromTemplate
        {
            get { return Model.OriginatedFromTemplate; }
            set
            {
                if (Model.OriginatedFromTemplate != value)
                {
                    ExecutePropertyChangeCommand("OriginatedFromTemplate", value);
                    OnPropertyChanged("OriginatedFromTemplate");
                }
            }
        }
        public System.Windows.Forms.AnchorStyles Anchor
        {
            get { return Model.Anchor; }
            set
            {
                // AnchorStyles is a flags enum, so Top|Left to Top is a change even though they
                // share a flag.
                if (Model.Anchor != value)
                {
                    ExecutePropertyChangeCommand("Anchor", value);
                    OnPropertyChanged("Anchor");
                }
            }
        }
        public Int32 Id
        {
            get { return Model.Id; }
            set
            {
                // Changing the identifier goes through the generic change command like the other
                // values.
                if (Model.Id != value)
                {
                    ExecutePropertyChangeCommand("Id", value);
                    OnPropertyChanged("Id");
                }
            }
        }
        public DrawingDocument Document
        {
            get { return Model.Document; }
            set
            {
                // Compares with the model's current Document before running the change.
                if (Model.Document != value)
                {
                    ExecutePropertyChangeCommand("Document", value);
                    OnPropertyChanged("Document");
                }
            }
        }
    }
}
