/*
 * Holds one page of a drawing document: its items and its sheet properties. Adding an item to
 * Items sets the item's Page and Document and reports it to the document, and removing an item
 * undoes this. Sheet property changes are passed on as a PropertyChanged for SheetProperties, and
 * pending changes are passed on as BeforePropertyChanged.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Contracts;

public class DrawingDocumentPage : DrawingDocumentObjectBase, INotifyPropertyChanged
{
    public DrawingDocumentPage(DrawingDocument document) : base(document)
    {
        Initialize();
    }

    public DrawingDocumentPage(int id) : base(id)
    {
        Initialize();
    }

    /// <summary>
    /// Both constructors call this. Assigning SheetProperties through its setter subscribes to the
    /// new instance's events.
    /// </summary>
    private void Initialize()
    {
        Items = new ObservableCollection<DrawingDocumentItem>();
        Items.CollectionChanged += Items_CollectionChanged;
        
        SheetProperties = new SheetProperties();
    }

    private void SheetProperties_BeforePropertyChange(object sender, SheetPropertiesChangeEventArgs e)
    {
        OnBeforePropertyChanged(e);
    }

    public event PropertyChangedEventHandler PropertyChanged;
    public event EventHandler<SheetPropertiesChangeEventArgs> BeforePropertyChanged;

    private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Only Add and Remove are handled. Replace, Move and Reset leave the items' Page and
        // Document as they were.
        if (e.Action == NotifyCollectionChangedAction.Add)
        {
            // Set Page and Document for each added DrawingDocumentItem 
            foreach (DrawingDocumentItem item in e.NewItems)
            {
                item.Page = this;
                item.Document = Document;
                // The document is notified only after Page and Document are set, so its handler
                // sees the item already attached.
                Document.OnItemAdded(item);
            }
        }
        else if (e.Action == NotifyCollectionChangedAction.Remove)
        {
            // Clear Page and Document for each removed DrawingDocumentItem
            foreach (DrawingDocumentItem item in e.OldItems)
            {
                // Removal runs in reverse order: the document is notified while the item still
                // points here, and then both links are cleared.
                Document.OnItemRemoved(item);
                item.Page = null;
                item.Document = null;
            }
        }
    }

    // Raises BeforePropertyChanged
    protected void OnBeforePropertyChanged(SheetPropertiesChangeEventArgs e)
    {
        BeforePropertyChanged?.Invoke(this, e);
    }

    protected override void OnDocumentChanged()
    {
        // Items is null until Initialize runs, so a call before then does nothing.
        if (Items == null)
            return;

        foreach (var item in Items)
        {
            // Keeps every item's Document in step with the page's own Document.
            item.Document = Document;
        }
    }

    public ObservableCollection<DrawingDocumentItem> Items { get; private set; }

    public string GetCaption()
    {
        // HumanlyIndex is one-based, so the first page gives "Sheet1".
        return "Sheet" + HumanlyIndex;
    }

    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this,
            new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// If the page is not in Document.Pages, IndexOf returns -1 and this yields 0.
    /// </summary>
    public int HumanlyIndex => Document.Pages.IndexOf(this) + 1;

    protected void PageSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Any inner change is reported as a change of the SheetProperties property itself,
        // whichever setting changed.
        OnPropertyChanged(nameof(SheetProperties));
    }

    SheetProperties sheetProperties;

    public SheetProperties SheetProperties
    {
        get => sheetProperties;
        set
        {
            // Unsubscribes from the old instance so it stops raising events on this page. The new
            // value is then subscribed without a null check.
            if (sheetProperties != null)
            {
                sheetProperties.PropertyChanged -= PageSettings_PropertyChanged;
                sheetProperties.BeforePropertyChange -= SheetProperties_BeforePropertyChange;
            }

            sheetProperties = value;
            sheetProperties.PropertyChanged += PageSettings_PropertyChanged;
            sheetProperties.BeforePropertyChange += SheetProperties_BeforePropertyChange;
        }
    }
}
