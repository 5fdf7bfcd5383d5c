using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Melnotro.Designer.PcbDrawing.Implementation.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// The drawing document's model: its sheets (Pages) with their items, the document options,
    /// parameters, and the reference to the board the views show. Pages and items added to it get
    /// their Document set, and their item events are passed on as the document's.
    /// </summary>
    public class DrawingDocument : INotifyPropertyChanged
    {
        private int lastObjectId;
        private DrawingDocumentPage currentPage;
        private DrawingDocumentOptions documentOptions;
        private bool isModified;
        private string documentId;
        private Interfaces.Data.Document.Page.Items.Board.BillOfMaterials.BillOfMaterialsViewController bomViewController;

        public DrawingDocument()
        {
            Pages = new ObservableCollection<DrawingDocumentPage>();
            Pages.CollectionChanged += Pages_CollectionChanged;
            Parameters = new List<DrawingDocumentParameter>();
            BoardReference = PcbBoardNameReference.Empty;
            BoardDataRepository = new PcbBoardDataRepository();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised when a value inside DocumentOptions changes, or DocumentOptions is replaced
        /// (property name "DocumentOptions").
        /// </summary>
        public event PropertyChangedEventHandler DocumentOptionsChanged;

        public event EventHandler<DrawingDocumentItemEventArgs> ItemAdded;
        public event EventHandler<DrawingDocumentItemEventArgs> ItemRemoved;

        /// <summary>
        /// A property of an item on one of the pages changed; the sender is the item.
        /// </summary>
        public event PropertyChangedEventHandler ItemPropertyChanged;

        /// <summary>
        /// Raised for an item leaving a page, just before <see cref="ItemRemoved"/>, while the item
        /// still knows its page.
        /// </summary>
        public event EventHandler<DrawingDocumentItemEventArgs> ItemRemoving;

        /// <summary>
        /// Raised after sheets are added, removed or moved.
        /// </summary>
        public event NotifyCollectionChangedEventHandler DocumentPageCollectionChanged;

        public ObservableCollection<DrawingDocumentPage> Pages { get; }

        public DrawingDocumentPage CurrentPage
        {
            get => currentPage;
            set
            {
                if (currentPage == value)
                {
                    return;
                }

                currentPage = value;
                OnPropertyChanged();
            }
        }

        public DrawingDocumentOptions DocumentOptions
        {
            get => documentOptions;
            set
            {
                if (documentOptions == value)
                {
                    return;
                }

                if (documentOptions != null)
                {
                    documentOptions.PropertyChanged -= DocumentOptions_PropertyChanged;
                }

                documentOptions = value;

                if (documentOptions != null)
                {
                    documentOptions.PropertyChanged += DocumentOptions_PropertyChanged;
                }

                DocumentOptionsChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DocumentOptions)));
                OnPropertyChanged();
            }
        }

        public List<DrawingDocumentParameter> Parameters { get; }

        public string FileName { get; set; }

        /// <summary>
        /// The format version of the file the document was read from (0 for a document no file gave).
        /// </summary>
        public int FormatVersion { get; set; }

        /// <summary>
        /// What the file's format holds that this version does not read; empty when the file is not
        /// newer.
        /// </summary>
        public IEnumerable<DocumentFormatFeature> GetForwardFeatures() => DocumentFormatFeature.GetForward(FormatVersion);

        /// <summary>
        /// What the file's older format stores in a form this version replaced; empty when the file is
        /// not older.
        /// </summary>
        public IEnumerable<DocumentFormatFeature> GetBackwardFeatures() => DocumentFormatFeature.GetBackward(FormatVersion);

        public string SourceDocumentName { get; set; }

        public string RevisionGUID { get; set; }

        public DrawingDocumentKind DocumentKind { get; set; }

        public MeasurementSystem MeasurementSystem { get; set; }

        public DocumentViewMode ViewMode { get; set; }

        public bool IsModified
        {
            get => isModified;
            set
            {
                if (isModified == value)
                {
                    return;
                }

                isModified = value;
                OnPropertyChanged();
            }
        }

        public IPcbBoardReference BoardReference { get; set; }

        public IPcbBoardDataRepository BoardDataRepository { get; set; }

        /// <summary>
        /// The data of the referenced board; the repository makes an empty set for a board it has
        /// no data for yet.
        /// </summary>
        public IDocumentBoardData BoardData => BoardDataRepository.GetBoardData(BoardReference);

        public BoardAssemblyInformation BoardAssemblyInformation { get; set; }

        /// <summary>
        /// The items of every sheet, sheet by sheet.
        /// </summary>
        public IEnumerable<DrawingDocumentItem> Items => Pages.SelectMany(p => p.Items);

        public IEnumerable<T> ItemsOfType<T>(DrawingDocumentItemType itemType) where T : DrawingDocumentItem
            => Items.Where(i => i.ItemType == itemType).OfType<T>();

        /// <summary>
        /// Ties the BOM tables to the assembly views whose components they list.
        /// </summary>
        public Interfaces.Data.Document.Page.Items.Board.BillOfMaterials.BillOfMaterialsViewController BomViewController
            => bomViewController ??= new Interfaces.Data.Document.Page.Items.Board.BillOfMaterials.BillOfMaterialsViewController(this);

        // The board data's parts under the names the editing code reads them by.
        public BoardProjectionInformation BoardProjectionInformation
        {
            get => BoardData.Projection;
            set => BoardData.Projection = value;
        }

        public Interfaces.Data.Document.Board.BillOfMaterials.BillOfMaterialsLogic BillOfMaterialsLogic
        {
            get => BoardData.BillOfMaterialsLogic;
            set => BoardData.BillOfMaterialsLogic = value;
        }

        public Interfaces.Data.Document.Board.BillOfMaterials.BillOfMaterialsInformation BillOfMaterialsInformation => BoardData.BillOfMaterials;

        public Interfaces.Data.Document.Board.DrillTable.DrillTableInformation DrillTableInformation => BoardData.DrillTable;

        public Interfaces.Data.Document.Board.DrillTable.DrillTableLogic DrillTableLogic => BoardData.DrillTableLogic;

        /// <summary>
        /// The vault item the document is stored as (set by the host).
        /// </summary>
        public string VaultGUID { get; set; }

        public string ItemGUID { get; set; }

        /// <summary>
        /// Sets the modified flag as the host reports it.
        /// </summary>
        public void InternalSetModified(bool value)
        {
            IsModified = value;
        }

        public BoardFabricationInformation BoardFabricationInformation { get; set; }

        public BoardLayersGeometryInformation BoardLayersGeometryInformation { get; set; }

        /// <summary>
        /// Makes the first sheet the current one (none for a document without sheets).
        /// </summary>
        public void ResetCurrentPage()
        {
            CurrentPage = Pages.FirstOrDefault();
        }

        /// <summary>
        /// The document's unique id; when it has none and <paramref name="createIfMissing"/> is set,
        /// a new one is made (and the document counts as changed).
        /// </summary>
        public string GetDocumentId(bool createIfMissing = true)
        {
            if (string.IsNullOrEmpty(documentId) && createIfMissing)
            {
                SetDocumentId(Guid.NewGuid().ToString("B").ToUpperInvariant(), true);
            }

            return documentId;
        }

        public void SetDocumentId(string id, bool setModified)
        {
            documentId = id;
            if (setModified)
            {
                IsModified = true;
            }
        }

        /// <summary>
        /// The next free object id of this document.
        /// </summary>
        public int GetNextObjectId()
        {
            return ++lastObjectId;
        }

        /// <summary>
        /// Keeps ids handed out later above an id that came with an object (e.g. from a file).
        /// </summary>
        internal void RegisterObjectId(int id)
        {
            if (id > lastObjectId)
            {
                lastObjectId = id;
            }
        }

        internal void OnItemAdded(DrawingDocumentItem item)
        {
            RegisterObjectId(item.Id);
            // An item reported again (a loaded sheet is filled, then added) is watched once.
            item.PropertyChanged -= Item_PropertyChanged;
            item.PropertyChanged += Item_PropertyChanged;
            ItemAdded?.Invoke(this, new DrawingDocumentItemEventArgs(item));
        }

        internal void OnItemRemoved(DrawingDocumentItem item)
        {
            ItemRemoving?.Invoke(this, new DrawingDocumentItemEventArgs(item));
            item.PropertyChanged -= Item_PropertyChanged;
            ItemRemoved?.Invoke(this, new DrawingDocumentItemEventArgs(item));
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ItemPropertyChanged?.Invoke(sender, e);
        }

        private void DocumentOptions_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            DocumentOptionsChanged?.Invoke(this, e);
        }

        private void Pages_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (DrawingDocumentPage page in e.OldItems)
                {
                    foreach (var item in page.Items)
                    {
                        OnItemRemoved(item);
                    }

                    page.Document = null;
                }

                if (currentPage != null && !Pages.Contains(currentPage))
                {
                    ResetCurrentPage();
                }
            }

            if (e.NewItems != null)
            {
                foreach (DrawingDocumentPage page in e.NewItems)
                {
                    page.Document = this;
                    foreach (var item in page.Items)
                    {
                        OnItemAdded(item);
                    }
                }
            }

            DocumentPageCollectionChanged?.Invoke(this, e);
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
