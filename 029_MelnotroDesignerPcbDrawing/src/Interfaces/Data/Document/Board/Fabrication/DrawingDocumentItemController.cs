/*
 * Watches a drawing document's pages and their items, raising events when pages or items come and
 * go and when a watched property of a subscribed item changes. Setting Document hooks the page
 * collection, every page's item collection and PropertyChanged on each item that passes
 * itemFilterFunc; Dispose clears Document and undoes these hooks. The collection handlers unhook
 * removed entries before hooking new ones, then raise the removal event, the addition event and
 * UpdateStateNeeded, in that order. itemPropertyFilterFunc decides which property changes on a
 * subscribed item lead to UpdateStateNeeded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using DevExpress.Mvvm.Native;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Fabrication
{
    public class DrawingDocumentItemController : IDisposable
    {
        /// <summary>
        /// Chooses which page items get a PropertyChanged hook and appear in FilteredItems.
        /// </summary>
        private readonly Func<DrawingDocumentItem, bool> itemFilterFunc;
        /// <summary>
        /// Given an item and a changed property name, returns whether the change should raise
        /// UpdateStateNeeded.
        /// </summary>
        private readonly Func<DrawingDocumentItem, string, bool> itemPropertyFilterFunc;

        private DrawingDocument document;
        /// <summary>
        /// Pages whose Items collection is hooked; on a Reset of the page collection this list, not
        /// the event, says what to release.
        /// </summary>
        private readonly List<DrawingDocumentPage> subscrubedPages = new List<DrawingDocumentPage>();
        /// <summary>
        /// Items whose PropertyChanged is hooked; List.Add keeps duplicates, so an item hooked
        /// twice is listed twice.
        /// </summary>
        private readonly List<DrawingDocumentItem> subscrubedViews = new List<DrawingDocumentItem>();

        /// <summary>
        /// All three arguments are required, and the document is hooked at once through the
        /// Document setter.
        /// </summary>
        public DrawingDocumentItemController(DrawingDocument document, Func<DrawingDocumentItem, bool> itemFilterFunc, Func<DrawingDocumentItem, string, bool> itemPropertyFilterFunc)
        {
            if (document == null)
                throw new ArgumentNullException(nameof(document));
            if (itemFilterFunc == null)
                throw new ArgumentNullException(nameof(itemFilterFunc));
            if (itemPropertyFilterFunc == null)
                throw new ArgumentNullException(nameof(itemPropertyFilterFunc));

            this.itemFilterFunc = itemFilterFunc;
            this.itemPropertyFilterFunc = itemPropertyFilterFunc;
            Document = document;
        }

        public event Action<DrawingDocumentItemController, IEnumerable<DrawingDocumentPage>> PageAdded;
        public event Action<DrawingDocumentItemController, IEnumerable<DrawingDocumentPage>> PageRemoved;
        public event Action<DrawingDocumentItemController, DrawingDocumentPage, IEnumerable<DrawingDocumentItem>> ViewAdded;
        public event Action<DrawingDocumentItemController, DrawingDocumentPage, IEnumerable<DrawingDocumentItem>> ViewRemoved;
        public event Action<DrawingDocumentItemController> UpdateStateNeeded;

        /// <summary>
        /// A second call finds Document already null and returns early in the setter.
        /// </summary>
        public void Dispose()
        {
            Document = null;
        }
        public DrawingDocument Document
        {
            get { return document; }
            private set
            {
                // Assigning the same instance again returns here, so hooks are never doubled.
                if (ReferenceEquals(document, value))
                    return;

                // The old document is unhooked while still in the field, because UnsubscribeEvents
                // reads it from there.
                if (document != null)
                    UnsubscribeEvents();

                document = value;

                if (document != null)
                    SubscribeEvents();
            }
        }
        private void SubscribeEvents()
        {
            foreach (var page in document.Pages)
                SubscribePage(page);

            document.Pages.CollectionChanged += PagesCollectionChanged;
        }
        private void UnsubscribeEvents()
        {
            // The collection handler is detached first, so page changes during teardown are no
            // longer handled.
            document.Pages.CollectionChanged -= PagesCollectionChanged;

            foreach (var page in document.Pages)
                UnsubscribePage(page);
        }
        private void SubscribePage(DrawingDocumentPage page)
        {
            foreach (var view in page.Items.Where(i => this.itemFilterFunc(i)))
                SubscribeView(view);

            page.Items.CollectionChanged += ItemsCollectionChanged;
            subscrubedPages.Add(page);
        }
        private void UnsubscribePage(DrawingDocumentPage page)
        {
            // Removing a handler that was never added, or a list entry that is absent, has no
            // effect, so items that failed the filter pass through UnsubscribeView without change.
            subscrubedPages.Remove(page);
            page.Items.CollectionChanged -= ItemsCollectionChanged;

            // Every item on the page is released, whatever its type.
            foreach (var view in page.Items.OfType<DrawingDocumentItem>())
                UnsubscribeView(view);
        }
        private void SubscribeView(DrawingDocumentItem view)
        {
            subscrubedViews.Add(view);
            view.PropertyChanged += ViewPropertyChanged;
        }
        private void UnsubscribeView(DrawingDocumentItem view)
        {
            view.PropertyChanged -= ViewPropertyChanged;
            subscrubedViews.Remove(view);
        }
        /// <summary>
        /// Move matches no case and is ignored.
        /// </summary>
        private void PagesCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    // Add, Replace and Remove share one path; for a Replace of page A by page B, A
                    // is unhooked, B hooked, PageRemoved gets [A], PageAdded gets [B], then one
                    // UpdateStateNeeded.
                    var remogedPages = e.OldItems?.OfType<DrawingDocumentPage>().ToArray() ?? new DrawingDocumentPage[0];
                    var addedPages = e.NewItems?.OfType<DrawingDocumentPage>().ToArray() ?? new DrawingDocumentPage[0];

                    remogedPages.ForEach(UnsubscribePage);
                    addedPages.ForEach(SubscribePage);

                    if (remogedPages.Any())
                        PageRemoved?.Invoke(this, remogedPages);
                    if (addedPages.Any())
                        PageAdded?.Invoke(this, addedPages);

                    NotifyUpdateState();
                    break;

                case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                    // A Reset carries no old items, so the set comes from subscrubedPages, copied
                    // because UnsubscribePage edits that list; pages the collection now holds are
                    // not hooked here.
                    var remogedPages1 = subscrubedPages.ToArray();

                    if (remogedPages1.Any())
                    {
                        remogedPages1.ForEach(UnsubscribePage);
                        PageRemoved?.Invoke(this, remogedPages1);
                        NotifyUpdateState();
                    }
                    break;
            }
        }
        private void ItemsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Without a document no page can be matched, so the change is ignored.
            if (Document == null)
                return;

            // The page is matched by reference: its Items collection must be the sender, and a
            // collection held by no current page is ignored.
            var page = Document.Pages.FirstOrDefault(p => p.Items == sender);

            if (page == null)
                return;

            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    var removedViews = e.OldItems?.OfType<DrawingDocumentItem>().ToArray() ?? new DrawingDocumentItem[0];
                    // Only added items that pass itemFilterFunc are subscribed, as during the
                    // initial subscription.
                    var addedViews = e.NewItems?.OfType<DrawingDocumentItem>().ToArray() ?? new DrawingDocumentItem[0];

                    // Removed items are unhooked without a filter check, which does nothing for
                    // items never hooked.
                    removedViews.ForEach(UnsubscribeView);
                    addedViews.Where(itemFilterFunc).ForEach(SubscribeView);

                    if (removedViews.Any())
                        ViewRemoved?.Invoke(this, page, removedViews);
                    // ViewAdded lists every added item, including those itemFilterFunc rejected.
                    if (addedViews.Any())
                        ViewAdded?.Invoke(this, page, addedViews);

                    NotifyUpdateState();
                    break;

                case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                    // On Reset, subscribed items not held by any other page are released, and the
                    // page's current items that pass the filter are subscribed.
                    var removedViews1 = subscrubedViews.Where(v => !subscrubedPages.Any(p => !ReferenceEquals(p, page) && p.Items.Contains(v))).ToArray();
                    var addedViews1 = page.Items.Where(i => this.itemFilterFunc(i)).ToArray();

                    // Both sets were copied with ToArray because UnsubscribeView and SubscribeView
                    // edit subscrubedViews.
                    removedViews1.ForEach(UnsubscribeView);
                    addedViews1.ForEach(SubscribeView);

                    if (removedViews1.Any())
                        ViewRemoved?.Invoke(this, page, removedViews1);
                    if (addedViews1.Any())
                        ViewAdded?.Invoke(this, page, addedViews1);
                    // Unlike Add and Remove, a Reset that changes nothing raises no
                    // UpdateStateNeeded.
                    if (removedViews1.Any() || addedViews1.Any())
                        NotifyUpdateState();
                    break;
            }
        }
        private void ViewPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var view = sender as DrawingDocumentItem;

            // Senders that are not a DrawingDocumentItem are ignored.
            if (view == null)
                return;

            if (itemPropertyFilterFunc.Invoke(view, e.PropertyName))
                NotifyUpdateState();
        }
        private void NotifyUpdateState()
        {
            UpdateStateNeeded?.Invoke(this);
        }

        /// <summary>
        /// Evaluated lazily: each enumeration walks the current pages and applies itemFilterFunc
        /// again, so it can differ from the hooked set, for instance after a page-collection Reset.
        /// </summary>
        public IEnumerable<DrawingDocumentItem> FilteredItems
        {
            get 
            {
                if (Document == null)
                    return Enumerable.Empty<DrawingDocumentItem>();

                return Document.Pages.SelectMany(page => page.Items.Where(i => itemFilterFunc(i)));
            }
        }
    }
}
