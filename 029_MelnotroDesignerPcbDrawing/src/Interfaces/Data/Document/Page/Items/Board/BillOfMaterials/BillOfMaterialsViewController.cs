using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;

/// <summary>
/// Raised when the components an assembly view shows change; pages and views are null when every
/// table must refresh.
/// </summary>
public delegate void ShowedComponentsChangedEventHandler(BillOfMaterialsViewController controller,
    IEnumerable<DrawingDocumentPage> pages, IEnumerable<BoardAssemblyView> views);

/// <summary>
/// Links a document's BOM tables to its assembly views: a table whose data source is an assembly
/// view lists only the components that view shows, and is told when that set changes.
/// </summary>
public class BillOfMaterialsViewController
{
    private readonly DrawingDocument document;

    public BillOfMaterialsViewController(DrawingDocument document)
    {
        this.document = document;
        document.ItemPropertyChanged += DocumentItemPropertyChanged;
        document.ItemAdded += DocumentItemAddedOrRemoved;
        document.ItemRemoved += DocumentItemAddedOrRemoved;
    }

    public event ShowedComponentsChangedEventHandler ShowedComponentsChanged;

    /// <summary>
    /// Every assembly view of the document with the components it shows.
    /// </summary>
    public IEnumerable<Tuple<BoardAssemblyView, IEnumerable<KeyValuePair<string, ComponentDisplaySettings>>>> ShowedComponents =>
        AssemblyViews.Select(v => Tuple.Create(v, GetShowedComponents(v, true))).ToList();

    /// <summary>
    /// The assembly view that is the data source with its components (only the shown ones when
    /// onlyShowed), or null for the "all components" source or a view that no longer exists.
    /// </summary>
    public Tuple<BoardAssemblyView, IEnumerable<KeyValuePair<string, ComponentDisplaySettings>>> GetBoardAssemblyViewShowedComponents(int dataSource, bool onlyShowed)
    {
        if (dataSource == BillOfMaterialsView.AllDataSource)
            return null;
        var view = AssemblyViews.FirstOrDefault(v => v.Id == dataSource);
        return view == null ? null : Tuple.Create(view, GetShowedComponents(view, onlyShowed));
    }

    private IEnumerable<BoardAssemblyView> AssemblyViews =>
        document.Pages.SelectMany(p => p.Items).OfType<BoardAssemblyView>();

    private static IEnumerable<KeyValuePair<string, ComponentDisplaySettings>> GetShowedComponents(BoardAssemblyView view, bool onlyShowed)
    {
        var settings = view.ComponentDisplaySettings ?? new Dictionary<string, ComponentDisplaySettings>();
        return settings.Where(s => !onlyShowed || s.Value.ShowComponent).ToList();
    }

    private void DocumentItemPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (sender is BoardAssemblyView view && e.PropertyName == nameof(BoardAssemblyView.ComponentDisplaySettings))
        {
            var pages = document.Pages.Where(p => p.Items.Contains(view)).ToList();
            ShowedComponentsChanged?.Invoke(this, pages, new[] { view });
        }
    }

    private void DocumentItemAddedOrRemoved(object sender, DrawingDocumentItemEventArgs e)
    {
        if (e.Item is BoardAssemblyView)
            ShowedComponentsChanged?.Invoke(this, null, null);
    }
}
