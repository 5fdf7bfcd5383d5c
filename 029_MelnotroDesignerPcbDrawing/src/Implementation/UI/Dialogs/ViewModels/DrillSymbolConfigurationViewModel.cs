/*
 * Backs the drill symbol dialog. It builds four collections from a shared DrillTableDialogSetup:
 * the visible columns, one row per hole group, the groupable columns, and the symbol codes the
 * selected row may pick. Initialize must run before use, and it loads them in that order. Ticking
 * a grouping column rewrites Logic.Grouping, stores the current row symbols into Logic and
 * rebuilds the rows and symbol list. Size edits apply to every selected row, while the displayed
 * values come from SelectedRow alone. Apply copies all row symbols into Logic and wraps Logic in
 * the Result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using ICommand = System.Windows.Input.ICommand;
using Melnotro.Controls.Wpf;
using Melnotro.Controls.Wpf.Helpers;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels;

public class DrillSymbolConfigurationViewModel : BaseDialogViewModel<DrillSymbolConfiguration>
{
    /// <summary>
    /// Holds the holes, columns, converters and the DrillTableLogic that every load step reads from
    /// and every edit writes back into.
    /// </summary>
    private DrillTableDialogSetup dialogSetup;
    /// <summary>
    /// Each backing collection is exposed to the view through its default collection view, created
    /// in the constructor.
    /// </summary>
    private ObservableCollectionEx<DrillTableColumnViewModel> columns;
    private ObservableCollectionEx<DrillTableRowViewModel> rows;
    private ObservableCollectionEx<DrillTableColumnViewModel> groupColumns;
    private ObservableCollectionEx<DrillSymbolViewModel> symbols;

    private LineStyleSettings symbolLineStyleSettings;
    /// <summary>
    /// This row's symbol supplies the values shown by the size getters, and its code stays offered
    /// in the symbol list.
    /// </summary>
    private DrillTableRowViewModel selectedRow;

    public ICollectionView Columns { get; }
    public ICollectionView Rows { get; }
    public ICollectionView GroupColumns { get; }
    public ICollectionView Symbols { get; set; }

    /// <summary>
    /// The size setters write to all of these rows, while the size getters read only SelectedRow.
    /// </summary>
    public ObservableCollectionEx<DrillTableRowViewModel> SelectedRows { get; set; }

    public override Size DefaultWindowSize => new(800, 600);

    /// <summary>
    /// Configuration for columns that correspond to drill symbols and can appear in the 'Show by Columns' dropdown 
    /// </summary>
    private static Dictionary<DrillTableColumn, string> drillTableColumnsTemplates = new()
    {
        { DrillTableColumn.DrillSymbol, "DrillSymbolTemplate" },
    };

    /// <summary>
    /// Created once and given to every symbol entry and every row symbol.
    /// </summary>
    private LineStyle defaultSymbolLineStyle = new LineStyle()
    {
        Color = ResourceHelper.GetResourceByKey<System.Windows.Media.Color>("IconColor"),
        Thickness = 1
    };

    public DrillSymbolConfigurationViewModel(DrillTableDialogSetup setup)
    {
        dialogSetup = setup;
        columns = new ObservableCollectionEx<DrillTableColumnViewModel>();
        Columns = CollectionViewSource.GetDefaultView(columns);

        rows = new ObservableCollectionEx<DrillTableRowViewModel>();
        Rows = CollectionViewSource.GetDefaultView(rows);

        SelectedRows = new ObservableCollectionEx<DrillTableRowViewModel>();

        // The displayed sizes and the Defined flags depend on which rows are selected, so any
        // change to the multi-selection raises them again.
        SelectedRows.CollectionChanged += (s, e) =>
        {
            UpdateDrillSymbolSizeState();
        };
    

        groupColumns = new ObservableCollectionEx<DrillTableColumnViewModel>();
        GroupColumns = CollectionViewSource.GetDefaultView(groupColumns);
        SymbolLineStyleSettings = setup.LineStyleSettings.Clone();

        symbols = new ObservableCollectionEx<DrillSymbolViewModel>();
        Symbols = CollectionViewSource.GetDefaultView(symbols);
        MeasurementUnitConversionsProvider = dialogSetup.MeasurementUnitConversionsProvider;
        Rows.CurrentChanged += Rows_CurrentChanged;
        // CanApplyCommandExecute always returns true, so Apply is never disabled.
        ApplyCommand = new RelayCommand<object>(ApplyCommandExecute, CanApplyCommandExecute);
    }

    /// <summary>
    /// True when every selected row has exactly the same TableSize as SelectedRow, compared with
    /// Equals. For example, sizes 1.0 and 1.0 give true, and 1.0 and 1.2 give false. An empty
    /// selection gives true, and a null SelectedRow with any rows selected gives false.
    /// </summary>
    public bool DrillSymbolTableSizeDefined
    {
        get
        {
            return !SelectedRows.Any(r =>
            {
                var symbol = SelectedRow;
                if (symbol == null) return true;

                return !symbol.DrillSymbol.TableSize.Equals(r.DrillSymbol.TableSize);
            });
        }
    }

    /// <summary>
    /// While locked, the view size shown is the table size, so the check reuses the table-size
    /// comparison.
    /// </summary>
    public bool DrillSymbolViewSizeDefined
    {
        get
        {
            if (SymbolSizeLocked)
            {
                return DrillSymbolTableSizeDefined;
            }

            return !SelectedRows.Any(r =>
            {
                var symbol = SelectedRow;
                if (symbol == null) return true;

                return !symbol.DrillSymbol.ViewSize.Equals(r.DrillSymbol.ViewSize);
            });
        }
    }

    /// <summary>
    /// A null value writes nothing to the rows, but the notifications still fire because a locked
    /// view size mirrors this value.
    /// </summary>
    public double? DrillSymbolTableSize
    {
        get
        {
            return SelectedRow?.DrillSymbol.TableSize;
        }
        set
        {
            if (value.HasValue)
            {
                foreach (var selectedRow in SelectedRows)
                {
                    selectedRow.DrillSymbol.TableSize = value.Value;
                }
            }

            OnPropertyChanged(nameof(DrillSymbolViewSize));
            OnPropertyChanged(nameof(DrillSymbolTableSizeDefined));
            OnPropertyChanged(nameof(DrillSymbolViewSizeDefined));
        }
    }

    /// <summary>
    /// When the size is locked (SymbolSizeUnlocked is false), the getter returns TableSize and the
    /// setter discards the input, so the view size follows the table size.
    /// </summary>
    public double? DrillSymbolViewSize
    {
        get
        {
            if (dialogSetup.Logic.SymbolSizeUnlocked)
            {
                return SelectedRow?.DrillSymbol.ViewSize;
            }
            
            return SelectedRow?.DrillSymbol.TableSize;
        }
        set
        {
            if (value.HasValue && dialogSetup.Logic.SymbolSizeUnlocked)
            {
                foreach (var selectedRow in SelectedRows)
                {
                    selectedRow.DrillSymbol.ViewSize = value.Value;
                }
            }

            OnPropertyChanged(nameof(DrillSymbolViewSizeDefined));
        }
    }

    /// <summary>
    /// The check is by reference. On a change, the symbol list is rebuilt so the new row's own code
    /// is offered, and then all size properties are raised.
    /// </summary>
    public DrillTableRowViewModel SelectedRow
    {
        get
        {
            return selectedRow;
        }

        set
        {
            if (selectedRow != value)
            {
                selectedRow = value;

                OnPropertyChanged(nameof(SelectedRow));
                LoadSymbolsCollection();

                UpdateDrillSymbolSizeState();
            }
        }
    }

    private void UpdateDrillSymbolSizeState()
    {
        OnPropertyChanged(nameof(DrillSymbolTableSize));
        OnPropertyChanged(nameof(DrillSymbolViewSize));
        OnPropertyChanged(nameof(DrillSymbolTableSizeDefined));
        OnPropertyChanged(nameof(DrillSymbolViewSizeDefined));
    }

    private void Rows_CurrentChanged(object sender, EventArgs e)
    {
    }

    public IMeasurementUnitConversionsProvider MeasurementUnitConversionsProvider { get; }

    public LineStyleSettings SymbolLineStyleSettings
    {
        get
        {
            return symbolLineStyleSettings;
        }
        set
        {
            symbolLineStyleSettings = value;
            OnPropertyChanged(nameof(SymbolLineStyleSettings));
        }
    }

    public LineStyle SymbolLineStyle
    {
        get
        {
            return dialogSetup.Logic.SymbolLineStyle;
        }
        set
        {
            dialogSetup.Logic.SymbolLineStyle = value;
            OnPropertyChanged(nameof(SymbolLineStyle));
        }
    }


    /// <summary>
    /// Offers codes 0 to max(52, rows + 26) - 1 and skips codes used by other rows. With 10 rows it
    /// offers codes 0 to 51, and with 40 rows codes 0 to 65. At most one code is skipped per row,
    /// so at least 26 codes remain.
    /// </summary>
    private void LoadSymbolsCollection()
    {
        if (symbols == null) return;

        var currentRow = SelectedRow;
        using (symbols.DeclareSuppressChangeEventsBlock())
        {
            symbols.Clear();

            foreach (var code in Enumerable.Range(0, Math.Max(52, rows.Count + 26)))
            {
                // The current row's own code is kept even though a row uses it, so its present
                // choice stays selectable.
                if (rows.Any(r => r.DrillSymbol.Code == code) && code != currentRow?.DrillSymbol.Code) continue;

                symbols.Add(new DrillSymbolViewModel()
                {
                    Code = code,
                    LineStyle = defaultSymbolLineStyle
                });
            }
        }

        // A match is found because DrillSymbolViewModel.Equals compares only Code, so the row's
        // symbol instance equals the newly created entry with the same code.
        Symbols.MoveCurrentTo(currentRow?.DrillSymbol);
    }

    /// <summary>
    /// Creates one column view model per visible column, in setup order. Only DrillSymbol gets a
    /// non-empty template key.
    /// </summary>
    private void LoadDrillTableColumns()
    {
        using (columns.DeclareSuppressChangeEventsBlock())
        {
            columns.Clear();

            var visibleColumns = dialogSetup.VisibleColumns;
            foreach (var column in visibleColumns)
            {
                columns.Add(new DrillTableColumnViewModel(column)
                {
                    ColumnTemplate = GetColumnTemplate(column)
                });
            }
        }
    }

    /// <summary>
    /// With saveChanges, the symbols of the existing rows are stored into Logic by row index before
    /// the rows are cleared. Each new group at position idx then reads GetAssignedSymbol(idx).
    /// Initialize passes false because no rows exist yet.
    /// </summary>
    private void LoadDrillTableRowData(bool saveChanges)
    {
        using (rows.DeclareSuppressChangeEventsBlock())
        {
            if (saveChanges)
            {
                ApplyAssignedSymbols();
            }

            rows.Clear();

            var groupedHoles = dialogSetup.Logic.GetGroupedHoles(dialogSetup.Holes, true);
            var idx = 0;
            foreach (var group in groupedHoles)
            {
                var assignedSymbol = dialogSetup.Logic.GetAssignedSymbol(idx);
                rows.Add(new DrillTableRowViewModel(
                    group.Key,
                    group,
                    dialogSetup.UnitConverter, 
                    assignedSymbol.SymbolCode,
                    assignedSymbol.TableSymbolSize,
                    assignedSymbol.ViewSymbolSize,
                    defaultSymbolLineStyle));
                idx++;
            }            
        }
    }

    /// <summary>
    /// The idx++ in Select runs once per row, in order, as ToList enumerates. For example, rows
    /// with codes 5 and 2 produce (0, 5, …) and (1, 2, …), and together they replace
    /// Logic.AssignedSymbols.
    /// </summary>
    private void ApplyAssignedSymbols()
    {
        var idx = 0;
        var assignedSymbols = rows
            .Select(r => new DrillSymbolData(idx++, r.DrillSymbol.Code, r.DrillSymbol.TableSize, r.DrillSymbol.ViewSize))
            .ToList();

        dialogSetup.Logic.AssignedSymbols = assignedSymbols;
    }

    /// <summary>
    /// Columns without an entry get an empty string, which DrillTableCellTemplateSelector maps to
    /// TextColumnTemplate.
    /// </summary>
    private string GetColumnTemplate(DrillTableColumn column)
    {
        if (drillTableColumnsTemplates.ContainsKey(column))
        {
            return drillTableColumnsTemplates[column];
        }

        return string.Empty;
    }

    /// <summary>
    /// Handlers are detached from the old items before Clear. DrillSymbol and CountHoles are never
    /// offered for grouping. IsSelected is set in the initializer before the handler is attached,
    /// so loading does not trigger a regroup.
    /// </summary>
    private void LoadDrillTableGroupColumns()
    {
        using (groupColumns.DeclareSuppressChangeEventsBlock())
        {
            UnsubscribeDrillTableGroupColumns();
            groupColumns.Clear();

            var groupable = dialogSetup.GroupColumns.Except(new[] { DrillTableColumn.DrillSymbol, DrillTableColumn.CountHoles });
            foreach (var column in groupable)
            {
                var columnViewModel = new DrillTableColumnViewModel(column)
                {
                    IsSelected = dialogSetup.Logic.Grouping.Contains(column),
                    ColumnTemplate = GetColumnTemplate(column)
                };
                columnViewModel.PropertyChanged += GroupColumn_PropertyChanged;
                groupColumns.Add(columnViewModel);
            }
        }
    }

    private void UnsubscribeDrillTableGroupColumns()
    {
        foreach (var column in groupColumns)
        {
            column.PropertyChanged -= GroupColumn_PropertyChanged;
        }
    }

    /// <summary>
    /// Runs on any property change of any group column. It rebuilds the grouping set from all
    /// selected columns, saves the current symbol assignments while rebuilding the rows, and then
    /// refreshes the symbol list.
    /// </summary>
    private void GroupColumn_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        dialogSetup.Logic.Grouping = new HashSet<DrillTableColumn>(groupColumns.Where(c => c.IsSelected).Select(c => c.Column));
        LoadDrillTableRowData(true);
        LoadSymbolsCollection();
    }

    /// <summary>
    /// Only the group column handlers need detaching, because the view models' own handlers were
    /// attached through lambdas and method groups of this instance.
    /// </summary>
    public override void Dispose()
    {
        UnsubscribeDrillTableGroupColumns();
    }

    /// <summary>
    /// Rows must exist before the symbol list filters out their codes. Setting SelectedRow last
    /// reloads the symbols with that row's code kept and refreshes the size fields. With no holes,
    /// SelectedRow stays null.
    /// </summary>
    public override void Initialize()
    {
        LoadDrillTableColumns();
        LoadDrillTableRowData(false);
        LoadSymbolsCollection();
        LoadDrillTableGroupColumns();

        Rows.MoveCurrentToFirst();

        if (rows.Any())
        {
            SelectedRow = rows.First();
        }
    }

    private bool CanApplyCommandExecute(object obj)
    {
        return true;
    }

    /// <summary>
    /// Row symbols are written into Logic first, so the DrillSymbolConfiguration built from Logic
    /// carries them. ApplyAction runs only if it is set.
    /// </summary>
    private void ApplyCommandExecute(object obj)
    {
        ApplyAssignedSymbols();
        Result = new DrillSymbolConfiguration(dialogSetup.Logic);
        ApplyAction?.Invoke();
    }

    public ICommand ApplyCommand { get; }

    /// <summary>
    /// Symbol codes can be changed only while syncing with the PCB is off.
    /// </summary>
    public bool CanChangeDrillSymbol => !SyncSymbolsWithPcb;

    /// <summary>
    /// An equal value is ignored. A change also raises CanChangeDrillSymbol and the warning flag,
    /// since both derive from it.
    /// </summary>
    public bool SyncSymbolsWithPcb
    {
        get => dialogSetup.Logic.SyncSymbolsWithPcb;
        set
        {
            if (dialogSetup.Logic.SyncSymbolsWithPcb == value) return;

            dialogSetup.Logic.SyncSymbolsWithPcb = value;
            OnPropertyChanged(nameof(SyncSymbolsWithPcb));
            OnPropertyChanged(nameof(CanChangeDrillSymbol));
            OnPropertyChanged(nameof(SyncSymbolsWithPcbWarningVisibility));
        }
    }

    /// <summary>
    /// The inverse of Logic.SymbolSizeUnlocked. A change raises DrillSymbolViewSize because its
    /// getter switches source.
    /// </summary>
    public bool SymbolSizeLocked
    {
        get => !dialogSetup.Logic.SymbolSizeUnlocked;
        set
        {
            if(SymbolSizeLocked == value) return;

            dialogSetup.Logic.SymbolSizeUnlocked = !value;
            OnPropertyChanged(nameof(SymbolSizeLocked));
            OnPropertyChanged(nameof(SymbolSizeUnlocked));
            OnPropertyChanged(nameof(DrillSymbolViewSize));
        }
    }


    public bool SymbolSizeUnlocked => dialogSetup.Logic.SymbolSizeUnlocked;

    /// <summary>
    /// True when this dialog's logic turns sync on while the board's stored DrillTableLogic has it
    /// off.
    /// </summary>
    public bool SyncSymbolsWithPcbWarningVisibility =>
        dialogSetup.Logic.SyncSymbolsWithPcb && !dialogSetup.BoardData.DrillTableLogic.SyncSymbolsWithPcb;
}
