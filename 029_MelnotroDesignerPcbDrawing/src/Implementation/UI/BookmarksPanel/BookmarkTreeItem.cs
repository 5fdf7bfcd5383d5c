/*
 * Represents one node of a bookmark tree, standing for a document page, a drawing item on it, or
 * neither, with child nodes, an icon chosen by item type, and a selection flag. The constructor
 * subscribes to change events on the item and on its title element, and forwards caption-relevant
 * changes to the owning tree model view. Dispose removes those subscriptions and tears down the
 * child nodes recursively. Setting IsSelected notifies the parent, while SetSelected only raises
 * PropertyChanged for the bound UI.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.BookmarksPanel
{
    public class BookmarkTreeItem : System.ComponentModel.INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Child nodes are owned by this node: Dispose disposes each one and then empties the
        /// collection.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<BookmarkTreeItem> Items { get; } = new System.Collections.ObjectModel.ObservableCollection<BookmarkTreeItem>();

        LinkedTextElementItem? itemTitle;

        bool isSelected = false;

        private static ImageSource GetImageSourceFromBitmap(System.Drawing.Bitmap bitmap)
        {
            var ms = new System.IO.MemoryStream();
            bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            // Save leaves the stream positioned at its end, so it is rewound to let the converter
            // read the PNG from the first byte.
            ms.Position = 0;
            System.Windows.Media.ImageSourceConverter c = new System.Windows.Media.ImageSourceConverter();
            return (System.Windows.Media.ImageSource)c.ConvertFrom(ms);
        }

        public BookmarkTreeItem(BookmarkTreeModelView model, DrawingDocumentPage? docPage, DrawingDocumentItem? drawingItem)
        {
            Item = drawingItem;
            if (Item is not null)
                Item.PropertyChanged += HandleTitleChanged;
            Page = docPage;
            Parent = model;

            // A title element exists only for items implementing
            // IElementItemCollectionDocumentItem; for any other item it stays null, and only the
            // item's own ViewSide changes reach the parent.
            itemTitle = (Item as IElementItemCollectionDocumentItem)?.Title;
            if (itemTitle !=null)
                itemTitle.PropertyChanged += HandleTitleChanged;

            // The icon is computed once here; nothing else in this class assigns Image.
            Image = GetTypeImageSource();
        }

        private void HandleTitleChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // One handler serves both subscriptions: any property change on the title element, or
            // a ViewSide change on the item, makes the parent refresh this node's caption.
            if(sender == itemTitle || e.PropertyName == "ViewSide")
                this.Parent.HandleItemCaptionChanged(this);
        }

        private ImageSource? GetTypeImageSource()
        {
           // A node with a page but no item is a page node and gets the new-document icon.
           if (Item is null && Page is not null)
                return GetImageSourceFromBitmap(Properties.Resources.CreateNewDocument);


            if (Item is not null)
            {
                // Board projection views use a theme-dependent image looked up by key in the
                // current theme resources; the as cast yields null if that resource is not an
                // ImageSource.
                if (new Dictionary<DrawingDocumentItemType, string> {
                    { DrawingDocumentItemType.BoardProjectionView, "BoardIsometricViewImage"},
                }.TryGetValue(Item.ItemType, out string? resourceKey))
                    return Melnotro.Controls.Wpf.Themes.ThemeManager.CurrentThemeResources[resourceKey] as ImageSource;


                // Every other listed item type maps to an embedded bitmap, so a Note item gets the
                // Note image; unlisted types fall through to the default icon below.
                if (new Dictionary<DrawingDocumentItemType, System.Drawing.Bitmap> {

                    { DrawingDocumentItemType.BillOfMaterials, Properties.Resources.Bom_Table },
                    { DrawingDocumentItemType.BoardAssemblyView, Properties.Resources.Assembly_View },
                    { DrawingDocumentItemType.BoardDetailView,  Properties.Resources.Detailed_View },
                    { DrawingDocumentItemType.BoardDrillView, Properties.Resources.Drill_View },
                    { DrawingDocumentItemType.BoardFabricationView,  Properties.Resources.Fabrication_View },
                    { DrawingDocumentItemType.BoardRealisticView, Properties.Resources.Realistic_View},
                    { DrawingDocumentItemType.BoardRegionView,  Properties.Resources.Region_View },
                    { DrawingDocumentItemType.BoardSectionView,  Properties.Resources.Sectional_View },
                    { DrawingDocumentItemType.ComponentView,  Properties.Resources.Component_View },
                    { DrawingDocumentItemType.DrillTable, Properties.Resources.Drill_Table },
                    { DrawingDocumentItemType.LayerStackLegend, Properties.Resources.Layer_Stack_Legend},
                    { DrawingDocumentItemType.Note, Properties.Resources.Note},
                    { DrawingDocumentItemType.Table, Properties.Resources.Table },
                    { DrawingDocumentItemType.TransmissionLineTable,  Properties.Resources.Transmission_Table }

                }.TryGetValue(Item.ItemType, out System.Drawing.Bitmap? resource))
                    return GetImageSourceFromBitmap(resource);
            }

           
            return GetImageSourceFromBitmap(Properties.Resources.CreateNewDocument);
        }

        /// <summary>
        /// Handlers are removed before the references are cleared, so the item and title no longer
        /// reference this node afterwards.
        /// </summary>
        public void Dispose()
        {
            if (Item is not null)
                Item.PropertyChanged -= HandleTitleChanged;

            Item = null;
            Page = null;
            Parent = null;
            if (itemTitle is not null)
            {
                itemTitle.PropertyChanged -= HandleTitleChanged;
                itemTitle = null;
            }

            foreach (var item in Items)
                item.Dispose();

            Items.Clear();
        }

        public void SetSelected()
        {
            // Raises the change only on a false-to-true transition and, unlike the IsSelected
            // setter, does not call the parent's HandleItemSelected.
            if (isSelected == false)
            {
                isSelected = true;
                this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(IsSelected)));
            }
        }

        /// <summary>
        /// Caption is never assigned inside this class and raises no change notification.
        /// </summary>
        public String? Caption { get; set; }
        public Boolean IsSelected
        {
            get => isSelected;
            // The parent is told about every real change, including deselection, but
            // PropertyChanged is not raised from here.
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;
                    Parent?.HandleItemSelected(this);
                }
            }
        }

        public DrawingDocumentItem? Item { get; private set; }

        public BookmarkTreeModelView? Parent { get; private set; }

        public DrawingDocumentPage? Page { get; private set; }

        public ImageSource? Image { get; private set; }

        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;
    }
}
