/*
 * Exposes the properties of a board drill view item to a properties editor. Each value is read
 * from the underlying model and written back through a property-change command, so edits go
 * through the commands service. A lazily built list of layer-pair presenters backs a selection
 * list. The list starts with an empty presenter, followed by the pairs taken from the drill
 * table's holes. It is rebuilt whenever the edited items change, except in primitive-defaults
 * mode. A command opens the drill symbol configuration dialog and applies the chosen logic as one
 * command, only when the dialog returns true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Application.Interfaces;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillView;
using Melnotro.Designer.PcbDrawing.Interfaces.UI.Dialogs;
using Melnotro.Designer.PcbDrawing.Properties;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;

public class BoardDrillViewPropertiesViewModel : BoardPropertiesViewModelBase<DrillViewView>, IBoardPropertiesViewModelBase
{
    /// <summary>
    /// Imported fields are filled by MEF composition, not by either constructor, so members that
    /// use them need the instance to have been composed first.
    /// </summary>
    [Import]
    private DimensionValueTextRenderingHelper dimensionValueTextRenderingHelper;

	private RelayCommand<object> showDrillSymbolCommand;
    
	/// <summary>
	/// Cache for LayerPairPresenterItems. Null means the list is built on the next read.
	/// </summary>
	private IEnumerable<BoardDrillTablePropertiesViewModel.LayerPairPresenter> layerPairPresenterItems;

    [Import]
    private IDialogService dialogService;

	[Import]
	private IMeasurementUnitsService unitsService;


    public BoardDrillViewPropertiesViewModel() {}

	public BoardDrillViewPropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider,
		IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui, PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
		: base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
	{}

	/// <summary>
	/// Every ViewSide enum value, boxed to object for a selection list. The enumeration is
	/// re-created on each read.
	/// </summary>
	public IEnumerable<Object> ViewSideItems => typeof(ViewSide).GetEnumValues().Cast<Object>();

	public IEnumerable<BoardDrillTablePropertiesViewModel.LayerPairPresenter> LayerPairPresenterItems
	{
		// The first read builds the list. Later reads return the cached list until
		// RefreshLayerPairs assigns a new one through the setter, which raises the change
		// notification.
		get => layerPairPresenterItems ??= GetLayerPairPresenterItems();
		set
		{
			layerPairPresenterItems = value;
			OnPropertyChanged(nameof(LayerPairPresenterItems));
		}
	}


	public BoardDrillTablePropertiesViewModel.LayerPairPresenter CurrentLayerPair
	{
		// Maps the model's LayerPair to its presenter. When no presenter matches,
		// FindLayerPairPresenter falls back to the first entry.
		get => FindLayerPairPresenter(LayerPair);
		set
		{
			// A null presenter clears the pair. Broken-snap cleanup runs after the pair has been
			// written, and it runs even when the pair did not change and no command was issued.
			LayerPair = value?.Pair;
			Ui?.Actions.RemoveAllItemsWithBrokenSnaps();
			OnPropertyChanged(nameof(CurrentLayerPair));
		}
	}

	public BoardDrillTablePropertiesViewModel.LayerPairPresenter FindLayerPairPresenter(DrillLayerPair layerPair)
	{
		// When the list was built by GetLayerPairPresenterItems, the fallback is the default empty
		// presenter at index 0. Null comes back only if the list is empty.
		return LayerPairPresenterItems.FirstOrDefault(i => layerPair == i.Pair)
		       ?? LayerPairPresenterItems.FirstOrDefault();
	}

	public System.Windows.Input.ICommand ShowDrillSymbolCommand
	{
		get
		{
			// Created once and cached. The command parameter is ignored.
			return showDrillSymbolCommand ??= new RelayCommand<object>(o =>
			{
				ShowDrillSymbolConfiguration();
			});
		}
	}

	/// <summary>
	/// Supplied to the dialog as its UnitConverter. Angles are formatted with the primary nominal
	/// precision and the document's decimal separator. Linear values use the document's measurement
	/// system, with dual units shown and unit names hidden.
	/// </summary>
	public string GetItemDimensionValue(double value, bool isAngle)
	{
		if (isAngle)
		{
			return unitsService.ToAngleString(value, Document.DocumentOptions.PrimaryNominalPrecision, true,
				Document.DocumentOptions.DecimalSeparator, null, DocumentPrecisionType.PrimaryNominal);
		}

		return dimensionValueTextRenderingHelper.GetDimensionValue(value, Document.MeasurementSystem,
			Document.DocumentOptions.DualUnits, showUnitNames: false, showDualUnits: true,
			Document.DocumentOptions.DecimalSeparator, Document.DocumentOptions.PrimaryNominalPrecision,
			Document.DocumentOptions.DualNominalPrecision);
	}

	public void ShowDrillSymbolConfiguration()
	{
		// No dialog opens when the board data, the drill table or its holes are missing.
		if (Model.BoardData?.DrillTable?.Holes == null)
			return;

		// Holes are snapshotted with ToArray. Logic and line style settings are passed as Clone()
		// results, not as the live objects. Both column lists start from the default column queue
		// as separate arrays.
		var dialogSetup = new DrillTableDialogSetup
		{
			BoardData = Model.BoardData,
			Holes = Model.BoardData.DrillTable.Holes.ToArray(),
			UnitConverter = GetItemDimensionValue,
			Logic = Model.BoardData.DrillTableLogic.Clone(),
			GroupColumns = DrillTableBoardView.DefaultColumnQueue.ToArray(),
			VisibleColumns = DrillTableBoardView.DefaultColumnQueue.ToArray(),
			LineStyleSettings = Model.Document.DocumentOptions.LineStyleSettings.Clone(),
			MeasurementUnitConversionsProvider = UnitConversionsProvider,
			DrawingDocumentUI = Ui,
		};

		DrillSymbolConfiguration result;
		// The comparison with true treats both false and a null result as a cancel, which leaves
		// the model untouched.
		if (dialogService.ShowDialog<DrillSymbolConfigurationViewModel, DrillSymbolConfiguration>(
			    "Drill Symbol Configurations", out result, dialogSetup) == true)
		{
			// The dialog's logic is cloned again before it is handed to the command.
			CommandsService.Execute(new SetDrillSymbolConfigurationsCommand(
				Model.Document, Model.BoardData, result.Logic.Clone()));
		}
	}

	protected override void OnItemsChanged()
	{
		// Layer pairs are rebuilt before the base handler runs, so anything the base raises
		// already sees the new list.
		if (UiMode != PropertiesEditingUiMode.PrimitiveDefaults)
		{
			RefreshLayerPairs();
		}

		base.OnItemsChanged();
	}

	private void RefreshLayerPairs()
	{
		// ToArray fixes the enumeration to one instance. Each call assigns a new array, so
		// bindings see a changed collection.
		LayerPairPresenterItems = GetLayerPairPresenterItems().ToArray();
	}

	private IEnumerable<BoardDrillTablePropertiesViewModel.LayerPairPresenter> GetLayerPairPresenterItems()
	{
		var items = new List<BoardDrillTablePropertiesViewModel.LayerPairPresenter>();

		// Always first, which makes it the fallback used by FindLayerPairPresenter.
		items.Add(new BoardDrillTablePropertiesViewModel.LayerPairPresenter());

		// To make an appearance of dynamic updating we need to create new collection on each RefreshLayerPairs calling.
		if (Model?.BoardData?.DrillTable != null)
		{
			var holes = Model.BoardData.DrillTable.Holes;
			items.AddRange(BoardDrillTablePropertiesViewModel.GetComboboxLayerPairs(holes));
		}

		return items;
	}

	public DrawingDocumentItemType ItemType
    {
        // Every setter below follows one pattern. Equal values are ignored. Otherwise a
        // property-change command named after the property is executed, and then the change is
        // raised. The getter always reads the model.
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

    public Color TextColor
    {
        get => Model.TextColor;
        set
        {
            if (Model.TextColor != value)
            {
                ExecutePropertyChangeCommand(nameof(TextColor), value);
                OnPropertyChanged(nameof(TextColor));
            }
        }
    }

    /// <summary>
    /// Setting this through CurrentLayerPair also triggers the broken-snap cleanup; setting it here
    /// directly does not.
    /// </summary>
    public DrillLayerPair LayerPair
    {
        get => Model.LayerPair;
        set
        {
            if (Model.LayerPair != value)
            {
                ExecutePropertyChangeCommand(nameof(LayerPair), value);
                OnPropertyChanged(nameof(LayerPair));
            }
        }
    }

    public ViewSide ViewSide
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

    public LineStyle BoardLineStyle
    {
        get => Model.BoardLineStyle;
        set
        {
            if (Model.BoardLineStyle != value)
            {
                ExecutePropertyChangeCommand(nameof(BoardLineStyle), value);
                OnPropertyChanged(nameof(BoardLineStyle));
            }
        }
    }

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

    /// <summary>
    /// Doubles are compared exactly, so any difference, however small, issues a command.
    /// </summary>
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
            // Compared by identity: a different object holding equal values still issues a
            // command.
            if (!ReferenceEquals(Model.Page, value))
            {
                ExecutePropertyChangeCommand(nameof (Page), value);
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

    /// <summary>
    /// GetItemDimensionValue reads formatting options from this document. Identity comparison
    /// applies here as it does for Page.
    /// </summary>
    public DrawingDocument Document
    {
        get => Model.Document;
        set
        {
            if (!ReferenceEquals(Model.Document, value))
            {
                ExecutePropertyChangeCommand(nameof (Document), value);
                OnPropertyChanged(nameof(Document));
            }
        }
    }
}
