/*
 * Drives the properties panel of a region whose outline is a list of DrawingPolySegment nodes.
 * Plain item properties go through ExecutePropertyChangeCommand, like the other item view models.
 * The nodes are mirrored into an ObservableCollection of SegmentPropertiesViewModel, which is
 * rebuilt whenever a Segments notification passes through the overridden OnPropertyChanged;
 * OnItemsChanged raises that notification. The add and delete commands run InsertSegmentCommand
 * and RemoveSegmentCommand through CommandsService, then reselect a node by index through
 * UpdateCurrentItem. Each segment view model edits its own node's point or arc angle through
 * editors from imported factories and commits them against the region.
 */
using ViewModelBase = Melnotro.Controls.Wpf.Dialogs.ViewModelBase;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using ICommand = System.Windows.Input.ICommand;
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Region;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.PropertiesEditors;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.VertexEditors;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class RegionPropertiesViewModel : PropertiesViewModelBase<RegionDocumentItem>
    {
        /// <summary>
        /// Holds one wrapper per model segment, in model order. It is cleared and refilled as a
        /// whole on each Segments notification rather than patched.
        /// </summary>
        private readonly ObservableCollection<SegmentPropertiesViewModel> segments = new ObservableCollection<SegmentPropertiesViewModel>();
        private ICommand addItemCommand;
        private ICommand deleteItemCommand;

        /// <summary>
        /// Holds the node the add and delete commands act on. Its setter raises no notification;
        /// UpdateCurrentItem raises one after setting it.
        /// </summary>
        private SegmentPropertiesViewModel selectedDrawingPolySegment;

        public DrawingDocumentItemType ItemType
        {
            get => Model.ItemType;
            set
            {
                if (Model.ItemType != value)
                {
                    ExecutePropertyChangeCommand(nameof(ItemType), value);
                    OnPropertyChanged(nameof(ItemType));
                }
            }
        }

        /// <summary>
        /// Editing the node count goes through the same command path as the other properties; the
        /// add and delete commands use their own segment commands instead.
        /// </summary>
        public int NodesCount
        {
            get => Model.NodesCount;
            set
            {
                if (Model.NodesCount != value)
                {
                    ExecutePropertyChangeCommand(nameof(NodesCount), value);
                    OnPropertyChanged(nameof(NodesCount));
                }
            }
        }

        public DrawingPolySegment LastSegment
        {
            get => Model.LastSegment;
            set
            {
                if (Model.LastSegment != value)
                {
                    ExecutePropertyChangeCommand(nameof(LastSegment), value);
                    OnPropertyChanged(nameof(LastSegment));
                }
            }
        }

        public LineStyle LineStyle
        {
            get => Model.LineStyle;
            set
            {
                if (Model.LineStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(LineStyle), value);
                    OnPropertyChanged(nameof(LineStyle));
                }
            }
        }

        public FillStyle FillStyle
        {
            get => Model.FillStyle;
            set
            {
                if (Model.FillStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(FillStyle), value);
                    OnPropertyChanged(nameof(FillStyle));
                }
            }
        }

        public DrawingDocumentPage Page
        {
            get => Model.Page;
            set
            {
                if (Model.Page != value)
                {
                    ExecutePropertyChangeCommand(nameof(Page), value);
                    OnPropertyChanged(nameof(Page));
                }
            }
        }

        public bool Selectable
        {
            get => Model.Selectable;
            set
            {
                if (Model.Selectable != value)
                {
                    ExecutePropertyChangeCommand(nameof(Selectable), value);
                    OnPropertyChanged(nameof(Selectable));
                }
            }
        }

        public bool OriginatedFromTemplate
        {
            get => Model.OriginatedFromTemplate;
            set
            {
                if (Model.OriginatedFromTemplate != value)
                {
                    ExecutePropertyChangeCommand(nameof(OriginatedFromTemplate), value);
                    OnPropertyChanged(nameof(OriginatedFromTemplate));
                }
            }
        }

        public AnchorStyles Anchor
        {
            get => Model.Anchor;
            set
            {
                if (Model.Anchor != value)
                {
                    ExecutePropertyChangeCommand(nameof(Anchor), value);
                    OnPropertyChanged(nameof(Anchor));
                }
            }
        }

        public int Id
        {
            get => Model.Id;
            set
            {
                if (Model.Id != value)
                {
                    ExecutePropertyChangeCommand(nameof(Id), value);
                    OnPropertyChanged(nameof(Id));
                }
            }
        }

        public DrawingDocument Document
        {
            get => Model.Document;
            set
            {
                if (Model.Document != value)
                {
                    ExecutePropertyChangeCommand(nameof(Document), value);
                    OnPropertyChanged(nameof(Document));
                }
            }
        }
        /// <summary>
        /// Set by attribute-based composition, not by the constructor.
        /// </summary>
        [Import]
        public IGraphicResourcesService GraphicResourcesService { get; private set; }

        public RegionPropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider, IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui, PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }

        /// <summary>
        /// Outline vertices are shown only in the ObjectProperties editing mode.
        /// </summary>
        public bool ShowOutlineVertices => UiMode == PropertiesEditingUiMode.ObjectProperties;
        public IEnumerable<SegmentPropertiesViewModel> Segments => segments;

        public SegmentPropertiesViewModel SelectedDrawingPolySegment
        {
            get
            {
                return selectedDrawingPolySegment;
            }
            set
            {
                // Null is ignored, so once a node is selected the selection can be moved but not
                // cleared through this setter.
                if (value == null || selectedDrawingPolySegment == value)
                {
                    return;
                }
                selectedDrawingPolySegment = value;
            }
        }

        private SegmentPropertiesViewModel currentDrawingPolySegment;

        /// <summary>
        /// Kept in step with SelectedDrawingPolySegment by UpdateCurrentItem. Unlike that property,
        /// this setter raises its own notification, and null is ignored here too.
        /// </summary>
        public SegmentPropertiesViewModel CurrentDrawingPolySegment
        {
            get
            {
                return currentDrawingPolySegment;
            }
            set
            {
                if (value == null || currentDrawingPolySegment == value)
                {
                    return;
                }
                currentDrawingPolySegment = value;
                OnPropertyChanged(nameof(CurrentDrawingPolySegment));
            }
        }

        /// <summary>
        /// Both commands are created on first access and reused afterwards.
        /// </summary>
        public ICommand AddItemCommand => addItemCommand ?? (addItemCommand = new RelayCommand<object>(AddNewItem));
        public ICommand DeleteItemCommand => deleteItemCommand ?? (deleteItemCommand = new RelayCommand<object>(DeleteItems, OnDeleteCommandCanExecute));

        private bool OnDeleteCommandCanExecute(object arg)
        {
            if (Model == null)
            {
                return false;
            }
            // Comparing a null Index with < yields false, so deleting needs a selected node whose
            // index is below the node count, and more than 3 nodes. For example, 4 nodes with
            // index 2 selected allows a delete, while 3 nodes never do.
            if (SelectedDrawingPolySegment?.Index < Model.NodesCount && Model.NodesCount > 3)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resolves which node the add and delete commands act on: an explicit index if one is
        /// given, otherwise the selected node, otherwise the last node.
        /// </summary>
        private DrawingPolySegment GetSegmentByIndexOrDefault(int? index = null)
        {
            // The conditional binds looser than ??, so with no argument this takes the selected
            // Index, or -1 when nothing is selected.
            var currentIndex = index.HasValue ? index : SelectedDrawingPolySegment?.Index ?? -1;
            // -1 is mapped to the last node. For example, with 5 nodes and no selection, index 4
            // is used.
            currentIndex = currentIndex == -1 ? Model.NodesCount - 1 : currentIndex;


            return Model.GetSegmentByIndex(currentIndex.Value);
        }

        private void DeleteItems(object arg)
        {
            var drawingPolySegment = GetSegmentByIndexOrDefault();
            if (drawingPolySegment == null)
            {
                return;
            }
            // The position is read before removal so the selection can stay near the same place
            // afterwards.
            var lastIndex = Model.GetIndexBySegment(drawingPolySegment);

            CommandsService.Execute(new RemoveSegmentCommand(Model, drawingPolySegment));
            // If the old position is still inside the shrunken list, the node that moved into it
            // is selected; otherwise the one before it is. For example, deleting index 4 when the
            // count drops from 5 to 4 selects index 3, while deleting index 1 selects the new
            // index 1.
            UpdateCurrentItem(lastIndex < Model.NodesCount ? lastIndex : lastIndex - 1);
        }

        private void AddNewItem(object arg)
        {
            var drawingPolySegment = GetSegmentByIndexOrDefault();
            // The new node starts at a copy of the reference node's point, or at (0, 0) when there
            // is no reference node.
            var newSegment = new DrawingPolySegment
            {
                Point = new Point(drawingPolySegment?.Point.X ?? 0, drawingPolySegment?.Point.Y ?? 0)
            };

            // The new node is inserted relative to the reference node found above.
            CommandsService.Execute(new InsertSegmentCommand(Model, newSegment, drawingPolySegment));

            // The new node is looked up by reference after insertion to find its index, and then
            // selected.
            UpdateCurrentItem(Model.GetIndexBySegment(newSegment));
        }

        /// <summary>
        /// Every change notification on this view model passes through here. A Segments
        /// notification rebuilds the mirror collection first, so handlers of the base notification
        /// see the new wrappers.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName)
        {
            if (Model != null && propertyName == nameof(RegionDocumentItem.Segments))
            {
                segments.Clear();
                segments.AddRange(Model.Segments.Select(s =>
                {
                    // Order matters: imports are satisfied before Init, so the wrapper's commands
                    // service and editor factories are set before it can be used.
                    var segmentPropertiesViewModel = new SegmentPropertiesViewModel(this, s, UnitConversionsProvider);
                    ComponentCompositionService.SatisfyImportsOnce(segmentPropertiesViewModel);
                    segmentPropertiesViewModel.Init();
                    return segmentPropertiesViewModel;
                }));
            }
            base.OnPropertyChanged(propertyName);
            // Only SelectedSegment or Segments notifications resync the current node, and only
            // while the model has a selected segment. The notification raised inside
            // UpdateCurrentItem carries neither name, so it returns here and does not recurse.
            if (Model?.SelectedSegment == null || propertyName != nameof(RegionDocumentItem.SelectedSegment) && propertyName != nameof(RegionDocumentItem.Segments))
            {
                return;
            }
            var lastIndex = Model.GetIndexBySegment(Model.SelectedSegment);
            UpdateCurrentItem(lastIndex);
        }

        private void UpdateCurrentItem(int index)
        {
            // If no wrapper has that index, FirstOrDefault yields null, which both setters ignore,
            // so the previous selection stays and is still re-announced.
            SelectedDrawingPolySegment = Segments.FirstOrDefault(x => x.Index == index);
            CurrentDrawingPolySegment = SelectedDrawingPolySegment;
            OnPropertyChanged(nameof(SelectedDrawingPolySegment));
        }

        /// <summary>
        /// After the base handles a change of edited items, this raises Segments, which rebuilds
        /// the mirror collection through the override above.
        /// </summary>
        protected override void OnItemsChanged()
        {
            base.OnItemsChanged();
            if (Model != null)
            {
                OnPropertyChanged(nameof(Segments));
            }
        }
    }

    /// <summary>
    /// Wraps one DrawingPolySegment of a region for editing. Its imports must be satisfied and Init
    /// called before PointX, PointY or ArcAngle setters run, because those use the imported
    /// services and the wrapper.
    /// </summary>
    public class SegmentPropertiesViewModel : ViewModelBase
    {
        private readonly RegionPropertiesViewModel regionPropertiesViewModel;
        private DrawingPolySegment targetSegment;

        /// <summary>
        /// The three imports below are filled by SatisfyImportsOnce in RegionPropertiesViewModel.
        /// </summary>
        [Import]
        private ICommandsService commandsService;
        [Import]
        private IVertexEditorsFactory vertexEditorsFactory;
        [Import]
        private IPropertyEditorsFactory propertyEditorsFactory;
        /// <summary>
        /// Created on the first arc edit and reused for later edits.
        /// </summary>
        private IArcAngleEditor arcAngleEditor;

        public SegmentWrapper TargetSegmentWrapper => targetSegmentWrapper;
        private SegmentWrapper targetSegmentWrapper;

        private RegionDocumentItem Region => regionPropertiesViewModel.Model;
        public RegionPropertiesViewModel RegionViewModel => regionPropertiesViewModel;

        public IMeasurementUnitConversionsProvider UnitConversionsProvider { get; private set; }

        /// <summary>
        /// The position is looked up in the region on each read rather than stored, so it follows
        /// inserts and removals. It returns -1 when the region view model has no model.
        /// </summary>
        public int Index
        {
            get
            {
                if (regionPropertiesViewModel.Model == null)
                {
                    return -1;
                }
                return regionPropertiesViewModel.Model.GetIndexBySegment(targetSegment);
            }
        }

        public double PointX
        {
            get
            {
                return targetSegment.Point.X;
            }
            set
            {
                // Exact comparison; only the X coordinate changes, and the new point keeps the
                // current Y.
                if (targetSegment.Point.X != value)
                {
                    ChangeSegmentPoint(new Point(value, PointY));
                }
            }
        }

        public double PointY
        {
            get
            {
                return targetSegment.Point.Y;
            }
            set
            {
                if (targetSegment.Point.Y != value)
                {
                    ChangeSegmentPoint(new Point(PointX, value));
                }
            }
        }

        public double ArcAngle
        {
            get
            {
                // A non-arc segment reports an angle of 0.
                if (!targetSegmentWrapper.IsArc)
                {
                    return 0;
                }
                return targetSegmentWrapper.ArcFullAngle;
            }
            set
            {
                // ChangeArc is called when the wrapper is missing, when the segment is not an arc,
                // or when the angle differs, so an assignment to a non-arc segment always goes to
                // the arc editor.
                if (targetSegmentWrapper == null || !targetSegmentWrapper.IsArc || targetSegmentWrapper.ArcFullAngle != value)
                {
                    ChangeArc(value);
                }
            }
        }

        /// <summary>
        /// Only stores its arguments; the wrapper is built later in Init.
        /// </summary>
        public SegmentPropertiesViewModel(RegionPropertiesViewModel regionPropertiesViewModel, DrawingPolySegment currentDrawingPolySegment, IMeasurementUnitConversionsProvider unitConversionsProvider)
        {
            this.regionPropertiesViewModel = regionPropertiesViewModel;
            targetSegment = currentDrawingPolySegment;
            UnitConversionsProvider = unitConversionsProvider;
        }

        public void Init()
        {
            // The wrapper is built from the segment held at that moment, and ArcAngle reads
            // through it.
            targetSegmentWrapper = new SegmentWrapper(targetSegment);
            OnPropertyChanged(nameof(Init));
        }
        /// <summary>
        /// Created on the first point edit with the neighbours found at that time, then reused for
        /// later point edits.
        /// </summary>
        IVertexEditor segmentPointEditor;
        private void ChangeSegmentPoint(Point point)
        {
            // The neighbours on both sides are looked up, so the vertex editor can adjust the
            // segments that meet at this point.
            var index = Region.GetIndexBySegment(targetSegment);

            var previousSegment = Region.GetPreviousSegmentForIndex(index);
            var nextSegment = Region.GetNextSegmentForIndex(index);

            if (segmentPointEditor == null)
            {
                segmentPointEditor = vertexEditorsFactory.NewSimpleVertexEditor(RegionViewModel.Model, previousSegment, targetSegment, nextSegment);
            }

            // The editor first applies the point to its segments, then commits through the
            // commands service against the region.
            segmentPointEditor.EditSegments(point);

            segmentPointEditor.Commit(commandsService, Region);
            OnPropertyChanged(nameof(ChangeSegmentPoint));
        }

        private void ChangeArc(double arcAngle)
        {
            // Only the following segment is passed to the arc editor, together with this one.
            var index = Region.GetIndexBySegment(targetSegment);

            var nextSegment = Region.GetNextSegmentForIndex(index);
            if (arcAngleEditor == null)
            {
                arcAngleEditor = propertyEditorsFactory.NewArcAngleEditor(targetSegment, nextSegment);
            }
            // The angle is applied first, then committed, and finally ArcAngle is raised.
            arcAngleEditor.EditAngle(arcAngle);
            arcAngleEditor.Commit(commandsService, Region);
            OnPropertyChanged(nameof(ArcAngle));
        }

        /// <summary>
        /// Disposal reaches the owning region view model as well, then drops the segment and the
        /// converter reference.
        /// </summary>
        public override void Dispose()
        {
            (regionPropertiesViewModel as IDisposable)?.Dispose();

            targetSegment = null;
            UnitConversionsProvider = null;
        }
    }
}
