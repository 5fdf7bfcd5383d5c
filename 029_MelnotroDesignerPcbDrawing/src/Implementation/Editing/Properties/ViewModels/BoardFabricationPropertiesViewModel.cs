/*
 * Edits the properties of board fabrication views selected in a drawing document. Each simple
 * property reads from Model and writes through ExecutePropertyChangeCommand, then raises its own
 * change notification. When the selection changes, OnItemsChanged builds a
 * DrawingDocumentItemController over the document's fabrication views. Its update events recompute
 * whether the all-layers entry may be offered, and that flag in turn refreshes BoardLayers. The
 * shown-layers list is exposed as collection 0 through BuildItemPresenters and written back
 * through UpdateItemModel. Both that path and a LayerV7Id change can call
 * RetrieveActualInformation, which loads data for the layers involved.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Assembly;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Fabrication;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Media;

using ElementItems.LinkedTextElementItem;

public class BoardFabricationPropertiesViewModel : BoardPropertiesViewModelBase<BoardFabricationView>, ICollectionSource, IBoardPropertiesViewModelBase
{
  /// <summary>
  /// Shared presenter for the pseudo layer BoardFabricationView.AllBoardLayers. CheckAllLayersState
  /// compares the other views' LayerV7Id with its id, and CurrentBoardLayer falls back to it.
  /// </summary>
  public static readonly BoardLayerItemPresenter AllLayersPresenter =
    new BoardLayerItemPresenter(BoardFabricationView.AllBoardLayers, true, null);

  /// <summary>
  /// Filled by MEF composition. SelectedTabIndex keeps its value here under a fixed key rather than
  /// in a field of this instance.
  /// </summary>
  [Import]
  private IRuntimeProperties runtimeProperties;

  public BoardLayersListViewModel AvailableLayers { get; }

  private IEnumerable<object> boardFabricationViewSideItems;
  private IEnumerable<object> boardFabricationViewDrawingModeItems;
  private IEnumerable<object> boardFabricationViewPolygonFillModeItems;
  private DrawingDocumentItemController itemController;
  /// <summary>
  /// Cached result of CheckAllLayersState, held behind IsAllLayersPresents.
  /// </summary>
  private bool isAllLayersPresents;

  private const string SelectedTabIndexPropertyName = "BoardFabricationPropertiesViewModel.SelectedTabIndex";

  /// <summary>
  /// Built once per instance on first use. It lists every BondWiresDisplayMode except ShowNone, so
  /// that mode is never offered in the picker.
  /// </summary>
  private readonly Lazy<IEnumerable<object>> bondWiresDisplayModeItems =
    new(() =>
    {
      var allModes = Enum.GetValues(typeof(BondWiresDisplayMode))
        .Cast<BondWiresDisplayMode>()
        .ToList();
      allModes.Remove(BondWiresDisplayMode.ShowNone);
      return allModes.Cast<object>();
    });

  public BoardFabricationPropertiesViewModel()
  {
    // Id 0 is the only collection id that UpdateItemModel acts on.
    AvailableLayers = new BoardLayersListViewModel(this, StateGroups, 0);
  }

  public BoardFabricationPropertiesViewModel(
    IMeasurementUnitConversionsProvider unitsConversionsProvider,
    IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui,
    PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties) : base(unitsConversionsProvider,
    componentCompositionService, ui, uiMode)
  {
    AvailableLayers = new BoardLayersListViewModel(this, StateGroups, 0);
    // When editing primitive defaults, the first tab is selected.
    if (uiMode == PropertiesEditingUiMode.PrimitiveDefaults)
    {
      SelectedTabIndex = 0;
    }
  }

  /// <summary>
  /// Each enum value list is built on first access and then cached in its field.
  /// </summary>
  public IEnumerable<object> BoardFabricationViewSideItems =>
    boardFabricationViewSideItems ??= typeof(BoardFabricationViewSide).GetEnumValues().Cast<object>();

  public IEnumerable<object> BoardFabricationViewDrawingModeItems =>
    boardFabricationViewDrawingModeItems ??= typeof(BoardFabricationViewDrawingMode).GetEnumValues().Cast<object>();

  public IEnumerable<object> BoardFabricationViewPolygonFillModeItems =>
    boardFabricationViewPolygonFillModeItems ??=
      typeof(BoardFabricationViewPolygonFillMode).GetEnumValues().Cast<object>();

  /// <summary>
  /// Re-enumerated on every access, because GetBoardLayers yields new presenters each time.
  /// </summary>
  public IEnumerable<BoardLayerItemPresenter> BoardLayers => GetBoardLayers();

  public BoardLayerItemPresenter CurrentBoardLayer
  {
    get
    {
      // Materialized once so that both searches below run over the same presenters instead of
      // calling GetBoardLayers again.
      var presenters = BoardLayers.ToArray();
      // Fallback order: the layer matching the model's LayerV7Id, else the first electrical layer,
      // else AllLayersPresenter. For example, if LayerV7Id names a layer no longer in
      // LayersGeometry and the all-layers entry is not offered, the first electrical layer is
      // shown, while LayerV7Id itself stays unchanged.
      var result = presenters.FirstOrDefault(x => x.Layer.V7LayerId == LayerV7Id);
      if (result == null)
      {
        result = presenters.FirstOrDefault(presenter => presenter.Layer.IsElectrical);
        if (result == null)
        {
          result = AllLayersPresenter;
        }
      }

      return result;
    }
    set
    {
      // A null value is ignored and choosing the same layer does nothing. Otherwise the assignment
      // goes through the LayerV7Id setter, which records a command and retrieves data for the new
      // layer.
      if (value != null && LayerV7Id != value.Layer.V7LayerId)
      {
        LayerV7Id = value.Layer.V7LayerId;
        OnPropertyChanged(nameof(CurrentBoardLayer));
      }
    }
  }

  public DrawingDocumentItemController ItemController
  {
    get { return itemController; }
    private set
    {
      // The previous controller is unsubscribed and disposed before it is replaced. Setting null,
      // as OnItemsChanging does, only releases it.
      if (ReferenceEquals(itemController, value))
      {
        return;
      }

      if (itemController != null)
      {
        itemController.UpdateStateNeeded -= ItemControllerUpdateStateNeeded;
        itemController.Dispose();
      }

      itemController = value;
      if (itemController != null)
      {
        itemController.UpdateStateNeeded += ItemControllerUpdateStateNeeded;
        // Called once right away so that IsAllLayersPresents matches the new document without
        // waiting for the first event.
        ItemControllerUpdateStateNeeded(itemController);
      }
    }
  }

  public override string ItemTypeName => DrawingDocumentItemType.BoardFabricationView.ToString();

  public IEnumerable<object> BondWiresDisplayModeItems => bondWiresDisplayModeItems.Value;

  public int SelectedTabIndex
  {
    get { return runtimeProperties.Get<int>(SelectedTabIndexPropertyName); }
    set { runtimeProperties.Set(SelectedTabIndexPropertyName, value); }
  }

  /// <summary>
  /// True only when the global option is on and the board has at least one bond layer. A null
  /// anywhere in the chain gives false.
  /// </summary>
  public bool ShowWireBondColorConfiguration =>
    GlobalOptions.WireBondImprovements() && Model?.BoardData?.WireBonding?.BondLayers?.Any() == true;

  protected override void OnItemsChanging()
  {
    base.OnItemsChanging();
    // The controller is dropped before the selection changes, so events from the old document stop
    // reaching this instance.
    ItemController = null;
  }

  protected override void OnItemsChanged()
  {
    // Title.Models becomes null when Items is null.
    Title.Models = this.Items?
      .Select((view => view.Title))
      .ToArray();

    if (this.Items == null || !this.Items.Any())
    {
      return;
    }

    // Only the first view supplies the document, even when several views are selected.
    // The base class has already taken the first view's document (CurrentItemDocument) and
    // forwards the view's and the document's property changes (OnPropertyValuesChanged,
    // OnDocumentPropertyChanged).
    if (CurrentItemDocument != null)
    {
      // The controller tracks only BoardFabricationView items and reacts only to LayerV7Id
      // changes, the one property that CheckAllLayersState reads.
      ItemController = new DrawingDocumentItemController(CurrentItemDocument,
        (item => item is BoardFabricationView),
        ((item, propertyName) => nameof(LayerV7Id) == propertyName));

    }

    // Raising a change for Items makes bound values re-read from the new selection.
    OnPropertyValuesChanged(new PropertyChangedEventArgs(nameof(Items)));
    OnPropertyChanged(nameof(DisplayName));

    AvailableLayers.OnSourceChanged();
  }

  protected override void OnPropertyValuesChanged(PropertyChangedEventArgs e)
  {
    // A change to the shown layers can make new layers visible whose data must be fetched, and the
    // layer list must be rebuilt.
    if (e.PropertyName == nameof(BoardFabricationView.ShowedLayers))
    {
      RetrieveLayersInformation();

      AvailableLayers.OnSourceChanged();
    }
    else if (e.PropertyName == nameof(LayerV7Id))
    {
      AvailableLayers.OnSourceChanged();
    }

    base.OnPropertyValuesChanged(e);
  }

  private void ItemControllerUpdateStateNeeded(DrawingDocumentItemController controller)
  {
    IsAllLayersPresents = CheckAllLayersState();
  }

  private bool CheckAllLayersState()
  {
    var result = false;

    if (ItemController != null && this.Items != null)
    {
      // The all-layers entry is offered only when exactly one view is selected and no other
      // fabrication view in the document already uses the all-layers id. For example, if the
      // document holds two views and the other one uses AllBoardLayers, the result is false. If
      // the selected view is the only one, All over an empty sequence gives true.
      result = this.Items.Count() == 1 &&
               ItemController.FilteredItems
                 .OfType<BoardFabricationView>()
                 .Where(item => !ReferenceEquals(item, this.Model))
                 .All(item => item.LayerV7Id != AllLayersPresenter.Layer.V7LayerId);
    }

    return result;
  }

  private bool IsAllLayersPresents
  {
    get { return isAllLayersPresents; }
    set
    {
      if (isAllLayersPresents == value)
      {
        return;
      }

      isAllLayersPresents = value;

      // BoardLayers is notified because whether it includes the all-layers entry depends on this
      // flag.
      OnPropertyChanged(nameof(BoardLayers));
    }
  }

  private IEnumerable<BoardLayerItemPresenter> GetBoardLayers()
  {
    // Yields nothing without a model, a document or layer geometry. Otherwise it yields the
    // optional all-layers entry first, then one presenter per geometry layer in geometry order.
    if (this.Model?.Document != null)
    {
      if (this.Model.BoardData.LayersGeometry != null)
      {
        if (IsAllLayersPresents)
        {
          yield return AllLayersPresenter;
        }

        foreach (var item in this.Model.BoardData.LayersGeometry.LayersGeometry)
        {
          yield return new BoardLayerItemPresenter(item.Layer, true, null);
        }
      }
    }
  }

  #region 画面表示レイヤー の編集

  /// <summary>
  /// Presenters follow ShowedLayers order, and entries whose id is not found in the geometry are
  /// dropped. The entry for the view's current LayerV7Id gets false as the second argument, unlike
  /// the others. collectionId is not consulted.
  /// </summary>
  public ICollection<CollectionItemPresenterBase> BuildItemPresenters(int collectionId)
  {
    var result = new List<CollectionItemPresenterBase>();

    if (this.Model?.Document != null && this.Model.ShowedLayers != null)

    {
      var layersGeometry = this.Model.BoardData.LayersGeometry;
      if (layersGeometry != null)
      {
        var layers = layersGeometry.LayersGeometry;
        foreach (var display in this.Model.ShowedLayers)
        {
          var layer = layers
            .FirstOrDefault(l => l.Layer.V7LayerId == display.V7LayerId);
          if (layer != null)
          {
            result.Add(new BoardLayerItemPresenter(layer.Layer, display.V7LayerId != LayerV7Id, display));
          }
        }
      }
    }

    return result;
  }

  public void UpdateItemModel(int collectionId, CollectionItemPresenterBase item, string propertyName,
    ICollection<CollectionItemPresenterBase> presenters)
  {
    // Only collection 0, the id given to BoardLayersListViewModel, is handled.
    if (collectionId != 0)
    {
      return;
    }

    // The finally block makes EndItemsUpdate run even if the command throws.
    BeginItemsUpdate();
    try
    {
      // The whole presenter list, in its current order, replaces ShowedLayers. ToList hands the
      // command a materialized list instead of a deferred query over the presenters.
      var layersToStore = presenters
        .Cast<BoardLayerItemPresenter>()
        .Select(p => p.ToLayerDisplay());

      ExecutePropertyChangeCommand(nameof(BoardFabricationView.ShowedLayers), layersToStore.ToList());
      RetrieveLayersInformation();
    }
    finally
    {
      EndItemsUpdate(false);
    }
  }

  #endregion

  private void RetrieveLayersInformation()
  {
    // Skipped when editing primitive defaults or when there is no model.
    if (UiMode == PropertiesEditingUiMode.PrimitiveDefaults || Model == null)
    {
      return;
    }

    // A deferred query, evaluated again for every geometry layer tested below.
    var visibleLayers = Model
      .ShowedLayers
      .Where(l => l.Visible)
      .Select(l => l.V7LayerId);

    // Fetches actual information only when at least one visible layer has null Primitives.
    if (Model.BoardData.LayersGeometry.LayersGeometry
      .Where(l => visibleLayers.Contains(l.Layer.V7LayerId))
      .Any(l => l.Primitives == null))
    {
      RetrieveActualInformation();
    }
  }

  #region 描画設定 -> ベースプロパティ

  /// <summary>
  /// Each property below reads from Model. Only when the new value differs does it record the
  /// change through ExecutePropertyChangeCommand and raise its own notification, so equal values
  /// create no command.
  /// </summary>
  public int LayerV6Id
  {
    get => Model.LayerV6Id;
    set
    {
      if (Model.LayerV6Id != value)
      {
        ExecutePropertyChangeCommand(nameof(LayerV6Id), value);
        OnPropertyChanged(nameof(LayerV6Id));
      }
    }
  }

  public uint LayerV7Id
  {
    get => Model.LayerV7Id;
    set
    {
      if (Model.LayerV7Id != value)
      {
        // The command and RetrieveActualInformation share one items update, so data for the new
        // layer is fetched within the same change.
        BeginItemsUpdate();
        try
        {
          ExecutePropertyChangeCommand(nameof(LayerV7Id), value);
          RetrieveActualInformation();
        }
        finally
        {
          EndItemsUpdate(true);
        }

        OnPropertyChanged(nameof(LayerV7Id));
      }
    }
  }

  public BoardFabricationViewSide ViewSide
  {
    get => Model.ViewSide;
    set
    {
      if (Model.ViewSide != value)
      {
        ExecutePropertyChangeCommand(nameof(ViewSide), value);
        OnPropertyChanged(nameof(ViewSide));
      }
    }
  }

  public BoardFabricationViewDrawingMode DrawingMode
  {
    get => Model.DrawingMode;
    set
    {
      if (Model.DrawingMode != value)
      {
        ExecutePropertyChangeCommand(nameof(DrawingMode), value);
        OnPropertyChanged(nameof(DrawingMode));
      }
    }
  }

  public Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Assembly.BondWiresDisplayMode BondWiresDisplayMode
  {
    // With no model the getter returns WithOverrideColor. The setter has no such null guard.
    get => Model?.BondWiresDisplayMode ?? BondWiresDisplayMode.WithOverrideColor;
    set
    {
      if (Model.BondWiresDisplayMode != value)
      {
        ExecutePropertyChangeCommand(nameof(BondWiresDisplayMode), value);
        OnPropertyChanged(nameof(BondWiresDisplayMode));
      }
    }
  }

  public BoardFabricationViewPolygonFillMode PolygonFillMode
  {
    get => Model.PolygonFillMode;
    set
    {
      if (Model.PolygonFillMode != value)
      {
        ExecutePropertyChangeCommand(nameof(PolygonFillMode), value);
        OnPropertyChanged(nameof(PolygonFillMode));
      }
    }
  }

  public LineStyle BoardShapeLineStyle
  {
    get => Model.BoardShapeLineStyle;
    set
    {
      if (Model.BoardShapeLineStyle != value)
      {
        ExecutePropertyChangeCommand(nameof(BoardShapeLineStyle), value);
        OnPropertyChanged(nameof(BoardShapeLineStyle));
      }
    }
  }

  public LineStyle SimplifiedDrawingLineStyle
  {
    get => Model.SimplifiedDrawingLineStyle;
    set
    {
      if (Model.SimplifiedDrawingLineStyle != value)
      {
        ExecutePropertyChangeCommand(nameof(SimplifiedDrawingLineStyle), value);
        OnPropertyChanged(nameof(SimplifiedDrawingLineStyle));
      }
    }
  }

  public Color FullDrawingColor
  {
    get => Model.FullDrawingColor;
    set
    {
      if (Model.FullDrawingColor != value)
      {
        ExecutePropertyChangeCommand(nameof(FullDrawingColor), value);
        OnPropertyChanged(nameof(FullDrawingColor));
      }
    }
  }

  public bool ShowOutOfBoardCopper
  {
    get => Model.ShowOutOfBoardCopper;
    set
    {
      if (Model.ShowOutOfBoardCopper != value)
      {
        ExecutePropertyChangeCommand(nameof(ShowOutOfBoardCopper), value);
        OnPropertyChanged(nameof(ShowOutOfBoardCopper));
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

  public System.Windows.Point Location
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

  public DrawingDocumentPage Page
  {
    get => Model.Page;
    set
    {
      // Page and Document are compared by reference, not by value equality.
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

  public System.Windows.Forms.AnchorStyles Anchor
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

  public bool UseDefaultLayerColor
  {
    // With no model, these two getters return false and Colors.Black.
    get => Model?.UseDefaultLayerColor ?? false;
    set
    {
      if (Model.UseDefaultLayerColor != value)
      {
        ExecutePropertyChangeCommand(nameof(UseDefaultLayerColor), value);
        OnPropertyChanged(nameof(UseDefaultLayerColor));
      }
    }
  }

  public Color DefaultLayerColor
  {
    get => Model?.DefaultLayerColor ?? Colors.Black;
    set
    {
      if (Model.DefaultLayerColor != value)
      {
        ExecutePropertyChangeCommand(nameof(DefaultLayerColor), value);
        OnPropertyChanged(nameof(DefaultLayerColor));
      }
    }
  }

  #endregion
}
