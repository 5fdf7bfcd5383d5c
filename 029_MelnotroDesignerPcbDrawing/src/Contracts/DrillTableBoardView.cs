/*
 * Represents a board drill table as a drawing document item: the layout of its columns, its
 * styling, its unit settings and the filters that choose which board holes it lists. The nested
 * State class is a snapshot of all these settings. State.Default is built once from fixed defaults
 * and client options, and it seeds every field below and the constructors' column set. GetState
 * and SetState move the settings through State, and Clone uses that pair to copy a view into
 * another document. IsPassFilter combines the pad/via, plated and layer-pair settings to accept or
 * reject each hole.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpf.Core.Native;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;
using Color = System.Windows.Media.Color;
using static DXP.IClientHelper;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.Dimensions;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable
{
  public class DrillTableBoardView : BoardDataDocumentItem, IUnitsProperties, ILocation
  {
    /// <summary>
    /// Each value is a separate bit and All is both bits together, so IsPassFilter tests a hole by
    /// AND-ing its single flag with the stored visibility; a result of zero hides the hole.
    /// </summary>
    [Flags]
    [System.ComponentModel.DefaultValue(PlatedNonPlated.Plated)]
    public enum PlatedNonPlated
    {
      [System.ComponentModel.Description("Plated")]
      Plated = 1 << 0,
      [System.ComponentModel.Description("Non-Plated")]
      NonPlated = 1 << 1,
      [System.ComponentModel.Description("All")]
      All = Plated | NonPlated
    }

    /// <summary>
    /// Keyed by column kind. Each info's Position gives its display order and Visible decides
    /// whether VisibleColumns returns it.
    /// </summary>
    private Dictionary<DrillTableColumn, DrillTableColumnInfo> columns = new Dictionary<DrillTableColumn, DrillTableColumnInfo>();
    /// <summary>
    /// The font and line styles are cloned from the defaults so this view does not hold the very
    /// instances owned by State.Default.
    /// </summary>
    private FontStyle labelFontStyle = State.Default.LabelFontStyle.Clone();
    private LineStyle lineStyle = State.Default.LineStyle.Clone();
    private bool showDualUnits = State.Default.ShowDualUnits;
    private MeasurementSystem dualUnits = State.Default.DualUnits;
    private bool useDocumentDualUnits = State.Default.UseDocumentDualUnits;
    private int dualValuePrecision = State.Default.DualValuePrecision;
    private bool useDocumentFont = State.Default.UseDocumentFont;
    private DrillTableHelper.PadsVias padsVias = State.Default.PadsViasVisibility;
    private PlatedNonPlated platedNonPlatedVisibility = State.Default.PlatedNonPlatedVisibility;
    private Color evenLineColor = State.Default.EvenLineColor;
    private Color nonEvenLineColor = State.Default.NonEvenLineColor;
    private DrillLayerPair layerPair = State.Default.LayerPair;
    private Color textColor = State.Default.TextColor;
    private bool isShowFooter = State.Default.IsShowFooter;
    /// <summary>
    /// Vertical alignment is set here to Bottom, matching the State default. Horizontal alignment
    /// starts at the enum's default value, not at State.Default.
    /// </summary>
    private VerticalAlignment verticalAlignment = VerticalAlignment.Bottom;
    private HorizontalAlignment horizontalAlignment;

    /// <summary>
    /// Yields every DrillTableColumn value in declaration order, including the columns that
    /// State.Default leaves out when a client option is off.
    /// </summary>
    public static IEnumerable<DrillTableColumn> DefaultColumnQueue => Enum.GetValues(typeof (DrillTableColumn)).OfType<DrillTableColumn>();

    /// <summary>
    /// Five columns are visible by default: symbol, count, hole size, plated and tolerance. Every
    /// other column starts hidden.
    /// </summary>
    public static bool GetDefaultColumnVisibility(DrillTableColumn column)
    {
      switch (column)
      {
        case DrillTableColumn.DrillSymbol:
        case DrillTableColumn.CountHoles:
        case DrillTableColumn.HoleSize:
        case DrillTableColumn.Plated:
        case DrillTableColumn.HoleTolerance:
          return true;
        default:
          return false;
      }
    }

    /// <summary>
    /// Gives the header text for each known column. Any value not listed falls back to the enum
    /// member's name.
    /// </summary>
    public static string GetDefaultColumnName(DrillTableColumn column)
    {
      switch (column)
      {
        case DrillTableColumn.DrillSymbol:
          return "Symbol";
        case DrillTableColumn.CountHoles:
          return "Count";
        case DrillTableColumn.HoleSize:
          return "Hole Size";
        case DrillTableColumn.Plated:
          return "Plated";
        case DrillTableColumn.HoleType:
          return "Hole Type";
        case DrillTableColumn.DrillLayerPair:
          return "Drill Layer Pair";
        case DrillTableColumn.ViaPad:
          return "Via / Pad";
        case DrillTableColumn.PadShape:
          return "Pad Shape";
        case DrillTableColumn.Template:
          return "Template";
        case DrillTableColumn.Description:
          return "Description";
        case DrillTableColumn.HoleTolerance:
          return "Hole Tolerance";
        case DrillTableColumn.HoleLength:
          return "Hole Length";
        case DrillTableColumn.ViaStructureType:
          return "Via Type";
        case DrillTableColumn.ViaStructureDescription:
          return "Via Feature";
        case DrillTableColumn.Depth:
          return "Counterhole Depth";
        case DrillTableColumn.Angle:
          return "Counterhole Angle";
        default:
          return column.ToString();
      }
    }

    /// <summary>
    /// Every column gets a default width of 0.
    /// </summary>
    public static double GetDefaultColumnWidth(DrillTableColumn column)
    {
      return 0;
    }

    /// <summary>
    /// HoleSize is the only column with a non-null default sort order, false. All other columns
    /// return null.
    /// </summary>
    public static bool? GetDefaultColumnOrder(DrillTableColumn column)
    {
      switch (column)
      {
        case DrillTableColumn.HoleSize:
          return false;
        default:
          return null;
      }
    }

    public static HorizontalAlignment GetDefaultColumnHAlign(DrillTableColumn column)
      => HorizontalAlignment.Left;

    public static VerticalAlignment GetDefaultColumnVAlign(DrillTableColumn column)
      => VerticalAlignment.Center;

    /// <summary>
    /// The Columns setter copies State.Default.Columns into a new dictionary, but the
    /// DrillTableColumnInfo values in it are the same objects held by State.Default.
    /// </summary>
    public DrillTableBoardView(DrawingDocument document, IPcbBoardReference boardReference = null)
      : base(document, boardReference) => Columns = State.Default.Columns;

    public DrillTableBoardView(int id)
      : base(id) => Columns = State.Default.Columns;

    /// <summary>
    /// Returns a snapshot that clones the styles, the layer pair and each column info, so later
    /// edits to this view leave it unchanged.
    /// </summary>
    public DrillTableBoardView.State GetState() => new State(this);

    /// <summary>
    /// Each assignment goes through the public property setter, so a change notification is raised
    /// for each value that differs. Styles and the layer pair are cloned so this view and the state
    /// object don't share them. Columns is handed to the setter, which copies its entries into a
    /// new dictionary.
    /// </summary>
    public void SetState(DrillTableBoardView.State state)
    {
      SetInternalData(state.BaseInternalData);
      Location = state.Location;
      Size = state.Size;
      LabelFontStyle = state.LabelFontStyle.Clone();
      LineStyle = state.LineStyle.Clone();
      EvenLineColor = state.EvenLineColor;
      NonEvenLineColor = state.NonEvenLineColor;
      UseDocumentFont = state.UseDocumentFont;
      PadsViasVisibility = state.PadsViasVisibility;
      PlatedNonPlatedVisibility = state.PlatedNonPlatedVisibility;
      LayerPair = state.LayerPair?.Clone();
      TextColor = state.TextColor;
      IsShowFooter = state.IsShowFooter;
      ShowUnitNames = state.ShowUnitNames;
      Units = state.Units;
      UseDocumentUnits = state.UseDocumentUnits;
      ValuePrecision = state.ValuePrecision;
      ShowDualUnits = state.ShowDualUnits;
      DualUnits = state.DualUnits;
      UseDocumentDualUnits = state.UseDocumentDualUnits;
      DualValuePrecision = state.DualValuePrecision;
      Columns = state.Columns;
      VerticalAlignment = state.VerticalAlignment;
      HorizontalAlignment = state.HorizontalAlignment;
    }

    public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.DrillTable;

    /// <summary>
    /// Brings the column set in line with State.Default.Columns without raising change
    /// notifications. Removed columns close the gap in positions, and missing columns are appended
    /// at the end. For example, with positions 0 to 4, removing the column at 2 moves those at 3
    /// and 4 down to 2 and 3, and a newly added column then gets position 4.
    /// </summary>
    public void UpdateColumns()
    {
      // Iterates over a copied key array because columns.Remove runs inside the loop.
      foreach (DrillTableColumn key in columns.Keys.ToArray())
      {
        if (!State.Default.Columns.ContainsKey(key))
        {
          var removedPos = columns[key].Position;
          foreach (var column in columns)
            if (column.Value.Position > removedPos)
              column.Value.Position--;
          columns.Remove(key);
        }
      }
      // The count is taken after the removals, so appended columns continue the now contiguous
      // positions.
      var count = columns.Count;
      foreach (var column in State.Default.Columns.Keys)
      {
        if (!columns.ContainsKey(column))
        {
          // New columns get a clone of the default info, so their Position can be set without
          // changing State.Default.
          var columnInfo = State.Default.Columns[column].Clone();
          columnInfo.Position = count++;
          columns.Add(column, columnInfo);
        }
      }
    }

    /// <summary>
    /// Sorts all columns by Position and then keeps only those with Visible set, yielding new
    /// key/value pairs over the same info objects.
    /// </summary>
    public IEnumerable<KeyValuePair<DrillTableColumn, DrillTableColumnInfo>> VisibleColumns =>
      Columns
        .OrderBy(c => c.Value.Position)
        .Where(c => c.Value.Visible)
        .Select(p => new KeyValuePair<DrillTableColumn, DrillTableColumnInfo>(p.Key, p.Value));

    public IDictionary<DrillTableColumn, DrillTableColumnInfo> Columns
    {
      get => columns;
      set
      {
        // An assignment that matches the current entries pair by pair, in enumeration order, is
        // ignored and raises no notification.
        if (Columns.SequenceEqual(value))
          return;
        // The entries go into a fresh dictionary, so later changes to the caller's dictionary
        // itself don't reach this view. Both Columns and VisibleColumns are notified because the
        // visible list is derived from Columns.
        columns = new Dictionary<DrillTableColumn, DrillTableColumnInfo>();
        if (value != null)
          foreach (var column in value) columns.Add(column.Key, column.Value);
        OnPropertyChanged(nameof (Columns));
        OnPropertyChanged(nameof (VisibleColumns));
      }
    }

    public LineStyle LineStyle
    {
      get
      {
        // ActualizeLineStyle runs on the stored style every time it is read, before it is
        // returned.
        this.ActualizeLineStyle(lineStyle);
        return lineStyle;
      }
      set
      {
        // When nothing is stored, only a null value counts as unchanged. Otherwise the comparison
        // reads the LineStyle getter, so the stored style is actualized before Equals runs.
        if (lineStyle != null ? LineStyle.Equals(value) : value == null)
          return;
        lineStyle = value;
        OnPropertyChanged(nameof (LineStyle));
      }
    }

    public Color EvenLineColor
    {
      get => evenLineColor;
      set
      {
        if (evenLineColor == value)
          return;
        evenLineColor = value;
        OnPropertyChanged(nameof (EvenLineColor));
      }
    }

    public Color NonEvenLineColor
    {
      get => nonEvenLineColor;
      set
      {
        if (nonEvenLineColor == value)
          return;
        nonEvenLineColor = value;
        OnPropertyChanged(nameof (NonEvenLineColor));
      }
    }

    public Color TextColor
    {
      get => textColor;
      set
      {
        if (textColor == value)
          return;
        textColor = value;
        OnPropertyChanged(nameof (TextColor));
      }
    }

    public bool UseDocumentFont
    {
      get => useDocumentFont;
      set
      {
        if (value == useDocumentFont)
          return;
        useDocumentFont = value;
        OnPropertyChanged(nameof (UseDocumentFont));
      }
    }

    public FontStyle LabelFontStyle
    {
      get => labelFontStyle;
      set
      {
        // A null stored style matches only a null value. Otherwise the static Equals compares the
        // stored style with the new one.
        if (labelFontStyle != null ? Equals(labelFontStyle, value) : value == null)
          return;
        labelFontStyle = value;
        OnPropertyChanged(nameof (LabelFontStyle));
      }
    }

    public bool IsShowFooter
    {
      get => isShowFooter;
      set
      {
        if (isShowFooter == value)
          return;
        isShowFooter = value;
        OnPropertyChanged(nameof (IsShowFooter));
      }
    }

    /// <summary>
    /// A null layer pair means no layer restriction for ordinary holes, but it excludes every
    /// counterhole in IsPassFilter.
    /// </summary>
    public DrillLayerPair LayerPair
    {
      get => layerPair;
      set
      {
        if (layerPair == value)
          return;
        layerPair = value;
        OnPropertyChanged(nameof (LayerPair));
      }
    }

    public DrillTableHelper.PadsVias PadsViasVisibility
    {
      get => padsVias;
      set
      {
        if (value == padsVias)
          return;
        padsVias = value;
        OnPropertyChanged(nameof (PadsViasVisibility));
      }
    }

    public PlatedNonPlated PlatedNonPlatedVisibility
    {
      get => platedNonPlatedVisibility;
      set
      {
        if (value == platedNonPlatedVisibility)
          return;
        platedNonPlatedVisibility = value;
        OnPropertyChanged(nameof (PlatedNonPlatedVisibility));
      }
    }

    public bool IsPassFilter(LayerStackBoardHole hole)
    {
      // Counterholes skip the pad/via and plated filters. They pass only when a layer pair is set
      // and accepts them, and they are rejected when no pair is set.
      if (hole.CounterHoleDirection != CounterHoleDirection.None)
        return layerPair?.AcceptsHole(hole) ?? false;

      // Maps the hole to one pad/via flag and one plated flag and AND-s each with its visibility
      // setting. For example, a non-plated via with PadsViasVisibility All and
      // PlatedNonPlatedVisibility Plated gives NonPlated & Plated = 0, so the hole is rejected.
      if ((((hole.HoleType == DrawingBoardHoleType.Via ? DrillTableHelper.PadsVias.Vias : DrillTableHelper.PadsVias.Pads) & PadsViasVisibility) == 0) ||
        (((hole.Plated ? PlatedNonPlated.Plated : PlatedNonPlated.NonPlated) & PlatedNonPlatedVisibility) == 0))
        return false;
      // Unlike counterholes, ordinary holes pass when no layer pair is set.
      return layerPair?.AcceptsHole(hole) ?? true;
    }

    /// <summary>
    /// The target argument is not used. The copy is created with only the document and then filled
    /// from a snapshot of this view, so it gets cloned styles and column infos.
    /// </summary>
    public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
    {
      var view = new DrillTableBoardView(document);
      view.SetState(GetState());
      return view;
    }

    /// <summary>
    /// Both alignment setters raise a change notification on every assignment, even when the value
    /// is unchanged.
    /// </summary>
    public HorizontalAlignment HorizontalAlignment
    {
      get => horizontalAlignment;
      set
      {
        horizontalAlignment = value;
        OnPropertyChanged(nameof (HorizontalAlignment));
      }
    }

    public VerticalAlignment VerticalAlignment
    {
      get => verticalAlignment;
      set
      {
        verticalAlignment = value;
        OnPropertyChanged(nameof (VerticalAlignment));
      }
    }

    /// <summary>
    /// A snapshot of a view's settings. All properties have private setters, so they are fixed once
    /// a constructor finishes. Default, built by the parameterless constructor, is the shared
    /// source of initial values for new views.
    /// </summary>
    public class State
    {
      public static readonly State Default = new State();
      private const string CounterHoleOption = "PCB.CounterHoles";
      private static bool? counterHoleSupport;
      private const string ViaTypeOption = "PCB.IPC4761Support";
      private static bool? viaTypeSupport;

      /// <summary>
      /// Reads the client option once and caches the result for later calls. If there is no client,
      /// or the option is missing, the cached result is false and stays false.
      /// </summary>
      public static bool GetCounterHoleSupport()
      {
        if (counterHoleSupport == null)
        {
          var InternalOptions = DXP.GlobalVars.Client?.GetInternalOptions();
          bool value = InternalOptions?.OptionExists(CounterHoleOption) == true;
          counterHoleSupport = value && InternalOptions.ReadBoolean(CounterHoleOption);
        }
        return counterHoleSupport.Value;
      }

      /// <summary>
      /// Works the same way as GetCounterHoleSupport, for the via-type option with its own cache.
      /// </summary>
      public static bool GetViaTypeSupport()
      {
        if (viaTypeSupport == null)
        {
          var InternalOptions = DXP.GlobalVars.Client?.GetInternalOptions();
          bool value = InternalOptions?.OptionExists(ViaTypeOption) == true;
          viaTypeSupport = value && InternalOptions.ReadBoolean(ViaTypeOption);
        }
        return viaTypeSupport.Value;
      }

      /// <summary>
      /// Depth and Angle depend on counterhole support, and the two via-structure columns depend on
      /// via-type support. Every other column is always allowed.
      /// </summary>
      public bool IsAllowedColumn(DrillTableColumn column)
      {
        switch (column)
        {
          case DrillTableColumn.Depth:
          case DrillTableColumn.Angle:
            return GetCounterHoleSupport();
          case DrillTableColumn.ViaStructureDescription:
          case DrillTableColumn.ViaStructureType:
            return GetViaTypeSupport();
        }
        return true;
      }

      /// <summary>
      /// Builds the built-in defaults; these include the black lines and text, the grey row
      /// colours, millimetres as units and mils as dual units.
      /// </summary>
      public State()
      {
        string family = "Arial";
        BaseInternalData = InternalData.GetDefaultData();
        BaseInternalData.Title.Title = "Drill Table";
        Location = new System.Windows.Point(0.0, 0.0);
        Size = new System.Windows.Size(0.0, 0.0);
        LabelFontStyle = new FontStyle()
        {
          FamilyName = family,
          Size = 12.0,
          Decorations = FontDecorationFlags.None
        };
        this.LineStyle = new LineStyle()
        {
          Color = System.Windows.Media.Colors.Black,
          ThicknessPresetId = 1,
          DashPatternPresetId = 0
        };
        ShowUnitNames = true;
        Units = MeasurementSystem.Millimeters;
        UseDocumentUnits = true;
        ValuePrecision = -1;
        ShowDualUnits = false;
        DualUnits = MeasurementSystem.Mils;
        UseDocumentDualUnits = true;
        DualValuePrecision = -1;
        EvenLineColor = System.Windows.Media.Color.FromRgb(192, 192, 192);
        NonEvenLineColor = System.Windows.Media.Color.FromRgb(211, 211, 211);
        UseDocumentFont = false;
        PadsViasVisibility = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable.DrillTableHelper.PadsVias.All;
        PlatedNonPlatedVisibility = PlatedNonPlated.All;
        LayerPair = null;
        TextColor = System.Windows.Media.Colors.Black;
        IsShowFooter = true;
        HorizontalAlignment = HorizontalAlignment.Left;
        VerticalAlignment = VerticalAlignment.Bottom;
        // Columns are filtered before Select assigns its index, so positions run 0 to n-1 over
        // allowed columns only. For example, with counterhole support off, Depth and Angle are
        // dropped and the columns after them move up.
        Columns = Enum.GetValues(typeof(DrillTableColumn))
          .OfType<DrillTableColumn>()
          .Where(x => IsAllowedColumn(x))
          .Select((c, index) => new Tuple<DrillTableColumn, DrillTableColumnInfo>(
            c, new DrillTableColumnInfo
          {
            Name = GetDefaultColumnName(c),
            Position = index,
            SortOrder = GetDefaultColumnOrder(c),
            Width = GetDefaultColumnWidth(c),
            HAlign = GetDefaultColumnHAlign(c),
            VAlign = GetDefaultColumnVAlign(c),
            Visible = GetDefaultColumnVisibility(c)
          }))
        .ToDictionary(t => t.Item1, t => t.Item2);
      }

      /// <summary>
      /// Copies a live view. Styles, the layer pair and each column info are cloned, so later edits
      /// to the view don't change this snapshot.
      /// </summary>
      public State(DrillTableBoardView source)
      {
        BaseInternalData = source.GetInternalData();
        ShowUnitNames = source.ShowUnitNames;
        Units = source.Units;
        UseDocumentUnits = source.UseDocumentUnits;
        ValuePrecision = source.ValuePrecision;
        ShowDualUnits = source.ShowDualUnits;
        DualUnits = source.DualUnits;
        UseDocumentDualUnits = source.UseDocumentDualUnits;
        DualValuePrecision = source.DualValuePrecision;
        Location = source.Location;
        Size = source.Size;
        LabelFontStyle = source.LabelFontStyle.Clone();
        LineStyle = source.LineStyle.Clone();
        EvenLineColor = source.EvenLineColor;
        NonEvenLineColor = source.NonEvenLineColor;
        UseDocumentFont = source.UseDocumentFont;
        PadsViasVisibility = source.PadsViasVisibility;
        PlatedNonPlatedVisibility = source.PlatedNonPlatedVisibility;
        LayerPair = source.LayerPair?.Clone();
        TextColor = source.TextColor;
        IsShowFooter = source.IsShowFooter;
        VerticalAlignment = source.VerticalAlignment;
        HorizontalAlignment = source.HorizontalAlignment;
        // The dictionary and its info objects are both new; only the column keys are shared with
        // the source.
        Columns = source.Columns.ToDictionary(c => c.Key, c => c.Value.Clone());
      }

      /// <summary>
      /// Set only in the constructors. For Default it holds the default internal data with the
      /// title set to "Drill Table".
      /// </summary>
      public InternalData BaseInternalData { get; }

      public System.Windows.Point Location { get; private set; }

      public System.Windows.Size Size { get; private set; }

      public FontStyle LabelFontStyle { get; private set; }

      public LineStyle LineStyle { get; private set; }

      public Color EvenLineColor { get; private set; }

      public Color NonEvenLineColor { get; private set; }

      public bool UseDocumentFont { get; private set; }

      public DrillTableHelper.PadsVias PadsViasVisibility { get; private set; }

      public PlatedNonPlated PlatedNonPlatedVisibility { get; private set; }

      public DrillLayerPair LayerPair { get; private set; }

      public Color TextColor { get; private set; }

      public bool IsShowFooter { get; private set; }

      public bool ShowUnitNames { get; private set; }

      public MeasurementSystem Units { get; private set; }

      public bool UseDocumentUnits { get; private set; }

      public int ValuePrecision { get; private set; }

      public bool ShowDualUnits { get; private set; }

      public MeasurementSystem DualUnits { get; private set; }

      public bool UseDocumentDualUnits { get; private set; }

      public int DualValuePrecision { get; private set; }

      /// <summary>
      /// The setter is private, but the dictionary it returns is mutable. SetState hands it to the
      /// view's Columns setter, which copies the entries and keeps the same info objects.
      /// </summary>
      public Dictionary<DrillTableColumn, DrillTableColumnInfo> Columns { get; private set; }

      public HorizontalAlignment HorizontalAlignment { get; private set; }

      public VerticalAlignment VerticalAlignment { get; private set; }
    }
  }
}
