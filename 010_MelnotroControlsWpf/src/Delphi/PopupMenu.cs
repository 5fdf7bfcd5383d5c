using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Controls;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Events;

namespace Melnotro.Controls.Wpf.Delphi
{
    /// <summary>
    /// The tree's context menu as the Delphi host drives it: items are added with a click
    /// callback, and the popup callback fires each time the menu opens.
    /// </summary>
    [ComVisible(false)]
    public class PopupMenu : ContextMenu, IPopupMenu
    {
        private ISenderDelegate onPopup;

        public PopupMenu()
        {
            Opened += (s, e) => onPopup?.Invoke(this);
        }

        public bool GetVisible() => IsOpen;

        public void SetVisible(bool value) => IsOpen = value;

        public bool GetEnabled() => IsEnabled;

        public void SetEnabled(bool value) => IsEnabled = value;

        public IMenuItem AddMenuItem(string header, ISenderDelegate handler)
        {
            var item = new PopupMenuItem();
            item.SetCaption(header);
            item.SetClickHandler(handler);
            Items.Add(item);
            return item;
        }

        public void AddSeparator() => Items.Add(new Separator());

        public IMenuItem CreateMenuItem() => new PopupMenuItem();

        /// <summary>
        /// The menu's top level as one item: adding to it adds to the menu.
        /// </summary>
        public IMenuItem GetItems() => new PopupMenuItem(this);

        public void SetPopupHandler(ISenderDelegate handler) => onPopup = handler;
    }

    /// <summary>
    /// One item of a PopupMenu; the root item stands for the menu's own items.
    /// </summary>
    [ComVisible(false)]
    public class PopupMenuItem : MenuItem, IMenuItem
    {
        private readonly ItemsControl itemsHost;
        private ISenderDelegate onClick;
        private IntPtr tag;

        public PopupMenuItem()
        {
            itemsHost = this;
            Click += (s, e) =>
            {
                if (ReferenceEquals(e.OriginalSource, this))
                    onClick?.Invoke(this);
            };
        }

        internal PopupMenuItem(ItemsControl host) : this()
        {
            itemsHost = host;
        }

        public bool GetVisible() => Visibility == Visibility.Visible;

        public void SetVisible(bool value) => Visibility = value ? Visibility.Visible : Visibility.Collapsed;

        public bool GetEnabled() => IsEnabled;

        public void SetEnabled(bool value) => IsEnabled = value;

        public void Clear() => itemsHost.Items.Clear();

        public void Add(IMenuItem item) => itemsHost.Items.Add(item);

        public IMenuItem GetItem(int index) => index >= 0 && index < itemsHost.Items.Count ? itemsHost.Items[index] as IMenuItem : null;

        public string GetCaption() => Header as string;

        public void SetCaption(string value) => Header = value;

        public bool GetChecked() => IsChecked;

        public void SetChecked(bool value) => IsChecked = value;

        public void SetClickHandler(ISenderDelegate handler) => onClick = handler;

        public IntPtr GetTag() => tag;

        public void SetTag(IntPtr value) => tag = value;
    }
}
