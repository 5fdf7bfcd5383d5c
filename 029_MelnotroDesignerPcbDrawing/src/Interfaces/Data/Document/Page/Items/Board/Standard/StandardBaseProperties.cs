/*
 * Keeps a standard table's text, line, alignment and paging settings as properties that raise
 * PropertyChanged with their own name. An item is built from a BillOfMaterialsView.State and can
 * later be reset by one through SetState, which assigns each setting through its setter. The
 * nested State works the other way: it holds a new table's defaults, or a read-only snapshot of
 * any IStandardBaseProperties. In both directions the font and line styles are passed as Clone()
 * results rather than as the source's own instances.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;

/// <summary>
/// The text, line, alignment and paging settings a standard table shows.
/// </summary>
public interface IStandardBaseProperties : ITableStyle
{
    int PageGroupId { get; set; }

    bool LimitPageHeight { get; set; }

    int MaxPageHeight { get; set; }

    /// <summary>
    /// In a new table's State, CurrentPage and PageCount both start at 1, so pages here are counted
    /// from 1.
    /// </summary>
    int CurrentPage { get; set; }

    int PageCount { get; set; }

    bool ShowEmptyLines { get; set; }
}

/// <summary>
/// Holds the standard table settings of a table item and reports each change by the property's
/// name, which the item forwards as its own.
/// </summary>
public class StandardBaseProperties : INotifyPropertyChanged
{
    private HorizontalAlignment horizontalAlignment;
    private VerticalAlignment verticalAlignment;
    private bool useDocumentFont;
    private FontStyle textFontStyle;
    private Color textColor;
    private bool isTableHeaderBottom;
    private LineStyle lineStyle;
    private int pageGroupId;
    private bool limitPageHeight;
    private int maxPageHeight;
    private int currentPage;
    private int pageCount;
    private bool showEmptyLines;

    public StandardBaseProperties(BillOfMaterialsView.State state)
    {
        // SetState runs before any handler can subscribe, so building an item raises no
        // PropertyChanged events.
        SetState(state);
    }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Takes every setting of the state; the styles are cloned so the item does not share them.
    /// </summary>
    public void SetState(BillOfMaterialsView.State state)
    {
        // Each assignment goes through its setter, so a reset raises one event per changed
        // setting, in this order, and handlers can see a partly applied state between events.
        HorizontalAlignment = state.HorizontalAlignment;
        VerticalAlignment = state.VerticalAlignment;
        UseDocumentFont = state.UseDocumentFont;
        // The style properties always receive fresh Clone() results, so whether they report a
        // change when the values match depends on how FontStyle and LineStyle define equality.
        TextFontStyle = state.TextFontStyle?.Clone();
        TextColor = state.TextColor;
        IsTableHeaderBottom = state.IsTableHeaderBottom;
        LineStyle = state.LineStyle?.Clone();
        PageGroupId = state.PageGroupId;
        LimitPageHeight = state.LimitPageHeight;
        MaxPageHeight = state.MaxPageHeight;
        CurrentPage = state.CurrentPage;
        PageCount = state.PageCount;
        ShowEmptyLines = state.ShowEmptyLines;
    }

    public HorizontalAlignment HorizontalAlignment { get => horizontalAlignment; set => Set(ref horizontalAlignment, value); }
    public VerticalAlignment VerticalAlignment { get => verticalAlignment; set => Set(ref verticalAlignment, value); }
    public bool UseDocumentFont { get => useDocumentFont; set => Set(ref useDocumentFont, value); }
    public FontStyle TextFontStyle { get => textFontStyle; set => Set(ref textFontStyle, value); }
    public Color TextColor { get => textColor; set => Set(ref textColor, value); }
    public bool IsTableHeaderBottom { get => isTableHeaderBottom; set => Set(ref isTableHeaderBottom, value); }
    public LineStyle LineStyle { get => lineStyle; set => Set(ref lineStyle, value); }
    public int PageGroupId { get => pageGroupId; set => Set(ref pageGroupId, value); }
    public bool LimitPageHeight { get => limitPageHeight; set => Set(ref limitPageHeight, value); }
    public int MaxPageHeight { get => maxPageHeight; set => Set(ref maxPageHeight, value); }
    public int CurrentPage { get => currentPage; set => Set(ref currentPage, value); }
    public int PageCount { get => pageCount; set => Set(ref pageCount, value); }
    public bool ShowEmptyLines { get => showEmptyLines; set => Set(ref showEmptyLines, value); }

    /// <summary>
    /// Compares with EqualityComparer&lt;T&gt;.Default, so assigning the current value changes
    /// nothing and raises no event. The name comes from CallerMemberName: for example, setting
    /// PageCount from 1 to 3 raises PropertyChanged with "PageCount".
    /// </summary>
    private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
            return;
        // The field is written before the event, so a handler that reads the property sees the new
        // value.
        field = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// A snapshot of the settings: the defaults of a new table, or those of an item.
    /// </summary>
    public class State
    {
        /// <summary>
        /// Defaults for a new table. HorizontalAlignment, IsTableHeaderBottom, PageGroupId,
        /// LimitPageHeight, MaxPageHeight and ShowEmptyLines are not set and keep their type
        /// defaults (0 or false).
        /// </summary>
        public State()
        {
            VerticalAlignment = VerticalAlignment.Bottom;
            UseDocumentFont = true;
            // An own font is set even though UseDocumentFont starts true, so TextFontStyle is not
            // null in a default State.
            TextFontStyle = new FontStyle("Arial", 14);
            TextColor = Colors.Black;
            // The shared default line style is used through Clone() rather than by reference.
            LineStyle = RenderingDefaults.DefaultTableLineStyle.Clone();
            CurrentPage = 1;
            PageCount = 1;
        }

        /// <summary>
        /// Reads every setting of the item once, so the snapshot keeps these values however the
        /// item changes afterwards.
        /// </summary>
        public State(IStandardBaseProperties item)
        {
            HorizontalAlignment = item.HorizontalAlignment;
            VerticalAlignment = item.VerticalAlignment;
            UseDocumentFont = item.UseDocumentFont;
            TextFontStyle = item.TextFontStyle?.Clone();
            TextColor = item.TextColor;
            IsTableHeaderBottom = item.IsTableHeaderBottom;
            LineStyle = item.LineStyle?.Clone();
            PageGroupId = item.PageGroupId;
            LimitPageHeight = item.LimitPageHeight;
            MaxPageHeight = item.MaxPageHeight;
            CurrentPage = item.CurrentPage;
            PageCount = item.PageCount;
            ShowEmptyLines = item.ShowEmptyLines;
        }

        /// <summary>
        /// All properties are get-only, so a State never changes after construction.
        /// </summary>
        public HorizontalAlignment HorizontalAlignment { get; }
        public VerticalAlignment VerticalAlignment { get; }
        public bool UseDocumentFont { get; }
        public FontStyle TextFontStyle { get; }
        public Color TextColor { get; }
        public bool IsTableHeaderBottom { get; }
        public LineStyle LineStyle { get; }
        public int PageGroupId { get; }
        public bool LimitPageHeight { get; }
        public int MaxPageHeight { get; }
        public int CurrentPage { get; }
        public int PageCount { get; }
        public bool ShowEmptyLines { get; }
    }
}
