/*
 * Edits the properties of a board region view and lists a fill style for each layer stack. The
 * list is built lazily from the board's layer stack, and each row reads and writes its style
 * through GetRegionStyle and SetRegionStyle. The list is dropped and re-announced when the
 * selected items change or the board data reports a layer-stack change. The board-data handler is
 * attached after items change, and removed before they change and on Dispose. The remaining
 * properties share one pattern: compare with the Model, issue a property change command, then
 * raise PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.DrawingPage;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class BoardRegionPropertiesViewModel : BoardPropertiesViewModelBase<BoardRegionView>, IBoardPropertiesViewModelBase
    {
        IEnumerable<BoardRegionFillStyleViewModel> regionFillStyles;

        /// <summary>
        /// Marked for MEF import and exposed read-only through GraphicResourcesService.
        /// </summary>
        [Import]
        private IGraphicResourcesService graphicResourcesService;

        public IGraphicResourcesService GraphicResourcesService => graphicResourcesService;

        public BoardRegionPropertiesViewModel()
        {
        }

        public BoardRegionPropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider,
                                              IComponentCompositionService componentCompositionService,
                                              IDrawingDocumentUI ui, PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }

        /// <summary>
        /// Cached until OnItemsChanged or a layer-stack change sets the field back to null. A null
        /// result from BuildRegionItems is not cached, so the build is retried on every read.
        /// </summary>
        public IEnumerable<BoardRegionFillStyleViewModel> RegionFillStyles => regionFillStyles ??= BuildRegionItems();

        public override string ItemTypeName => DrawingDocumentItemType.BoardRegionView.ToString();

        /// <summary>
        /// Returns null when the board has no layer stack or the stack has no Stacks dictionary.
        /// Select is deferred, so each enumeration of the returned sequence creates new row
        /// objects. Each row's Id is the stack's Id, which is the key used in
        /// Model.RegionFillStyles.
        /// </summary>
        private IEnumerable<BoardRegionFillStyleViewModel> BuildRegionItems()
        {
            var stackInformation = Model.BoardData.LayerStack;
            if (stackInformation == null)
            {
                return null;
            }

            var stacks = stackInformation.Stacks;
            if (stacks == null)
            {
                return null;
            }
           
            return stacks.Values.Select(s => new BoardRegionFillStyleViewModel
            {
                Owner = this,
                Name = s.Name,
                Id = s.Id
            });
        }
        /// <summary>
        /// A stack id with no stored style yields the default FillStyle, because TryGetValue sets
        /// the out value to default on a miss.
        /// </summary>
        internal FillStyle GetRegionStyle(string id)
        {
            Model.RegionFillStyles.TryGetValue(id, out var style);
            return style;

        }
        /// <summary>
        /// Ignores the call when the Model or its style dictionary is null, when the id is not
        /// already present, or when the value equals the stored one. New ids are therefore never
        /// added.
        /// </summary>
        public void SetRegionStyle(string id, FillStyle value)
        {
            var data = Model?.RegionFillStyles;
            if (data == null || !data.ContainsKey(id))
            {
                return;
            }

            if (data[id].Equals(value))
            {
                return;
            }

            // The dictionary is copied rather than changed in place, and the whole copy goes
            // through the change command. Example: with {A: s1, B: s2}, setting B to s3 submits
            // {A: s1, B: s3} and leaves the original untouched.
            var newData = new Dictionary<string, FillStyle>(data)
            {
                [id] = value
            };
            ExecutePropertyChangeCommand("RegionFillStyles", newData);
            OnPropertyChanged("RegionFillStyles");
        }


        /// <summary>
        /// Clears the cached rows once the base class has handled the new items. It then subscribes
        /// to the current document's board data, so later layer-stack changes clear them too.
        /// </summary>
        protected override void OnItemsChanged()
        {
            base.OnItemsChanged();
            regionFillStyles = null;
            OnPropertyChanged(nameof(RegionFillStyles));
            if (CurrentItemDocument != null)
            {
                CurrentItemDocument.BoardData.DataChanged += BoardData_DataChanged;
            }
        }

        /// <summary>
        /// Unsubscribes before the base class handles the coming change, pairing with the
        /// subscription made in OnItemsChanged.
        /// </summary>
        protected override void OnItemsChanging()
        {
            UnSubscribeBoardData();
            base.OnItemsChanging();
        }

        private void UnSubscribeBoardData()
        {
            if (CurrentItemDocument == null)
            {
                return;
            }
            CurrentItemDocument.BoardData.DataChanged -= BoardData_DataChanged;
        }

        /// <summary>
        /// Only layer-stack changes invalidate the rows; other board data changes leave them
        /// cached.
        /// </summary>
        private void BoardData_DataChanged(object sender, BoardDataChangedEventArgs e)
        {
            if (e.HasChanged(BoardDataInformationType.LayersStack))
            {
                regionFillStyles = null;
                OnPropertyChanged(nameof(RegionFillStyles));
            }

        }

        /// <summary>
        /// Removes the board-data handler before base disposal.
        /// </summary>
        public override void Dispose()
        {
            UnSubscribeBoardData();
            base.Dispose();
        }


        #region Properties
        public LineStyle BorderLineStyle
        {
            get => Model.BorderLineStyle;
            set
            {
                if (Model.BorderLineStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(BorderLineStyle), value);
                    OnPropertyChanged(nameof(BorderLineStyle));
                }
            }
        }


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
        /// Location is a WPF Point compared by value, so setting the same coordinates does nothing.
        /// </summary>
        public Point Location
        {
            get => Model.Location;
            set
            {
                if (Model.Location != value)
                {
                    ExecutePropertyChangeCommand(nameof(Location), value);
                    OnPropertyChanged(nameof(Location));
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
                    ExecutePropertyChangeCommand(nameof(Rotation), value);
                    OnPropertyChanged(nameof(Rotation));
                }
            }
        }

        public Scale Scale
        {
            get => Model.Scale;
            set
            {
                if (Model.Scale != value)
                {
                    ExecutePropertyChangeCommand(nameof(Scale), value);
                    OnPropertyChanged(nameof(Scale));
                }
            }
        }


        public double EffectiveScaleValue
        {
            get => Model.EffectiveScaleValue;
            set
            {
                if (Model.EffectiveScaleValue != value)
                {
                    ExecutePropertyChangeCommand(nameof(EffectiveScaleValue), value);
                    OnPropertyChanged(nameof(EffectiveScaleValue));
                }
            }
        }


        /// <summary>
        /// Page and Document compare by reference, so assigning an equal but distinct instance
        /// still issues a change.
        /// </summary>
        public DrawingDocumentPage Page
        {
            get => Model.Page;
            set
            {
                if (!ReferenceEquals(Model.Page, value))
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



        /// <summary>
        /// AnchorStyles is the Windows Forms flags enum, so a combination of sides is compared as
        /// one value.
        /// </summary>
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
                if (!ReferenceEquals(Model.Document, value))
                {
                    ExecutePropertyChangeCommand(nameof(Document), value);
                    OnPropertyChanged(nameof(Document));
                }
            }
        }
        #endregion
    }
}
