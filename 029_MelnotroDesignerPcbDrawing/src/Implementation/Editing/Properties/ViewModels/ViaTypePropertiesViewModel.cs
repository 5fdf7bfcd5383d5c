/*
 * Edits a via-type view: its scale, via structure type, drawing side, line style, three fill
 * colours and source layer stack. Each setter compares with the model, issues a property-change
 * command and raises notification. The via-type list is built once from the TViaStructureType
 * values other than None. The side list is refilled whenever the via type changes, because the
 * permitted sides depend on that type. The layer-stack list is built from the board's layer stack
 * on first read and kept after that.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Documents;
using PCB;
using System;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class ViaTypePropertiesViewModel : BoardPropertiesViewModelBase<ViaTypeView>
    {
        public ViaTypePropertiesViewModel() { }

        public ViaTypePropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider,
            IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui, PropertiesEditingUiMode uiMode) :
            base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }

        /// <summary>
        /// The getter tolerates a missing model, but the setter reads Model.Scale and so needs a
        /// model.
        /// </summary>
        public Scale Scale
        {
            get { return Model?.Scale; }
            set
            {
                if (Model.Scale != value)
                {
                    ExecutePropertyChangeCommand(x => x.Scale, value);
                    OnPropertyChanged(x => x.Scale);
                }
            }
        }

        private ObservableCollection<ViaTypeListViewModel> viaTypeItems;
        public ObservableCollection<ViaTypeListViewModel> ViaTypeItems
        {
            get
            {
                // Built on first read and then reused; the enum values do not change at run time.
                if (viaTypeItems == null)
                {
                    IEnumerable<ViaTypeListViewModel> viaTypes = Enum
                        .GetValues(typeof (TViaStructureType)).Cast<TViaStructureType>()
                        .Where(x => x != TViaStructureType.eViaStructureType_None)
                        .Select(x => new ViaTypeListViewModel(x));
                    viaTypeItems = new ObservableCollection<ViaTypeListViewModel>(viaTypes);
                }
                return viaTypeItems;
            }
        }

        public ViaTypeListViewModel ViaType
        {
            // Returns null when there is no model, because a null type matches no item.
            get { return ViaTypeItems.FirstOrDefault(x => x.ViaType == Model?.ViaType); }
            set
            {
                if (Model.ViaType != value.ViaType)
                {
                    ExecutePropertyChangeCommand(x => x.ViaType, value.ViaType);
                    // After the type changes, the side list is rebuilt and Side is renotified.
                    // Model.Side is not changed here, so Side reads null when the stored side is
                    // not offered; for example, Top stored for a type that offers only Both.
                    UpdateSideItems(true);
                    OnPropertyChanged(x => x.ViaType);
                }
            }
        }

        /// <summary>
        /// The one-sided types (1A, 2A, 3A, 4A, 6A) may be drawn from the top or the bottom; every other type
        /// offers only Both. With no model the type is None, which gives Both.
        /// </summary>
        private void UpdateSideItems(bool notify)
        {
            if (sideItems == null)
                sideItems = new ObservableCollection<ViaSideListViewModel>();
            // The collection is cleared and refilled rather than replaced, so bindings keep the
            // same instance.
            sideItems.Clear();
            TViaStructureType viaType = Model?.ViaType ?? TViaStructureType.eViaStructureType_None;

            switch (viaType)
            {
                case TViaStructureType.eViaStructureType_1A_Tenting:
                case TViaStructureType.eViaStructureType_2A_TentingAndCovering:
                case TViaStructureType.eViaStructureType_3A_Plugging:
                case TViaStructureType.eViaStructureType_4A_PluggingAndCovering:
                case TViaStructureType.eViaStructureType_6A_FillingAndCovering:
                    sideItems.Add(new ViaSideListViewModel(ViaTypeViewSide.Top));
                    sideItems.Add(new ViaSideListViewModel(ViaTypeViewSide.Bottom));
                    break;
                default:
                    sideItems.Add(new ViaSideListViewModel(ViaTypeViewSide.Both));
                    break;
            }

            if (notify)
            {
                OnPropertyChanged(x => x.SideItems);
                OnPropertyChanged(x => x.Side);
            }
        }

        private ObservableCollection<ViaSideListViewModel> sideItems;

        public ObservableCollection<ViaSideListViewModel> SideItems
        {
            get
            {
                if (sideItems == null)
                {
                    // UpdateSideItems creates and fills it, without notifying inside this getter.
                    UpdateSideItems(false);
                }
                return sideItems;
            }
        }

        public ViaSideListViewModel Side
        {
            get { return SideItems.FirstOrDefault(x => x.Side == Model?.Side); }
            set
            {
                // A null value, such as a cleared selection while the side list is refilled, is
                // ignored.
                if (value != null && Model.Side != value.Side)
                {
                    ExecutePropertyChangeCommand(x => x.Side, value.Side);
                    OnPropertyChanged(x => x.Side);
                }
            }
        }

        public LineStyle LineStyle
        {
            get { return Model?.LineStyle; }
            set
            {
                // LineStyle is compared with Equals, so a value that is equal but a different
                // instance creates no command.
                if (value != null && Model.LineStyle.Equals(value) == false)
                {
                    ExecutePropertyChangeCommand(x => x.LineStyle, value);
                    OnPropertyChanged(x => x.LineStyle);
                }
            }
        }

        public Color HoleFillColor
        {
            // With no model, each fill colour reads as DarkGray.
            get { return Model?.HoleFillStyle.Color ?? Colors.DarkGray; }
            set
            {
                if (Model.HoleFillStyle.Color != value)
                {
                    // The setter replaces the whole fill style with a new one that sets only
                    // Color; any other FillStyle members take their default values.
                    var fillStyle = new FillStyle { Color = value };
                    ExecutePropertyChangeCommand(x => x.HoleFillStyle, fillStyle);
                    OnPropertyChanged(x => x.HoleFillColor);
                }
            }
        }

        public Color PlugColor
        {
            get { return Model?.PlugFillStyle.Color ?? Colors.DarkGray; }
            set
            {
                if (Model.PlugFillStyle.Color != value)
                {
                    var fillStyle = new FillStyle { Color = value };
                    ExecutePropertyChangeCommand(x => x.PlugFillStyle, fillStyle);
                    OnPropertyChanged(x => x.PlugColor);
                }
            }
        }

        public Color CoverColor
        {
            get { return Model?.CoverFillStyle.Color ?? Colors.DarkGray; }
            set
            {
                if (Model.CoverFillStyle.Color != value)
                {
                    var fillStyle = new FillStyle { Color = value };
                    ExecutePropertyChangeCommand(x => x.CoverFillStyle, fillStyle);
                    OnPropertyChanged(x => x.CoverColor);
                }
            }
        }

        private List<BoardRegionIdViewModel> layerStacks;
        public IEnumerable<BoardRegionIdViewModel> LayerStacks
        {
            // When FillLayerStacks returns null, nothing is cached, so each later read tries
            // again.
            get => layerStacks ?? (layerStacks = FillLayerStacks());
        }

        private List<BoardRegionIdViewModel> FillLayerStacks()
        {
            // This needs Model and BoardData to be non-null. Each stack entry's Value supplies the
            // id and name.
            var layerStackInfo = Model.BoardData.LayerStack;
            if (layerStackInfo == null)
                return null;

            return layerStackInfo.Stacks
                .Select(s => new BoardRegionIdViewModel { Id = s.Value.Id, Name = s.Value.Name }).ToList();
        }

        public BoardRegionIdViewModel SourceStack
        {
            // Falls back to the first stack when none matches SourceStackId. With stacks 5 and 7
            // and SourceStackId 9, stack 5 is shown; with no stacks, the result is null.
            get => LayerStacks?.FirstOrDefault(s => s.Id == Model.SourceStackId)
                   ?? LayerStacks?.FirstOrDefault();
            set
            {
                if (value == null)
                    return;

                // There is no equality check, so selecting the current stack again still issues a
                // command.
                ExecutePropertyChangeCommand(x => x.SourceStackId, value.Id);
                OnPropertyChanged(x => x.SourceStack);
            }
        }

        /// <summary>
        /// Resolves a lambda such as x =&gt; x.Side to its property name for change notification.
        /// </summary>
        private void OnPropertyChanged<TValue>(System.Linq.Expressions.Expression<Func<ViaTypePropertiesViewModel, TValue>> property)
        {
            OnPropertyChanged(PropertyUtility.GetPropertyName(property));
        }
    }
}
