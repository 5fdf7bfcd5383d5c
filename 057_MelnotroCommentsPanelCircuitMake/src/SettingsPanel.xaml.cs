/*
 * Shows a display-settings button with a drop-down of checkable menu items as a WPF control,
 * wrapped so Windows Forms code can embed it. The constructor loads the XAML, then builds a
 * WinForms UserControl that holds an ElementHost whose child is this control, and Control hands
 * out that outer wrapper. Clicking the button raises DisplaySettingsMenuOpening and then opens the
 * menu below it. Each item click flips that item's check state before raising its event, so
 * handlers read the new value through the matching Checked property.
 */
using Melnotro.CommentsPanel.Contracts.UI;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms.Integration;
using winform = System.Windows.Forms;

namespace Melnotro.CommentsPanel.CircuitMaker
{
    /// <summary>
    /// Interaction logic for SettingsPanel.xaml
    /// </summary>
    public partial class SettingsPanel : UserControl, ISettingsPanel
    {
        private ElementHost winFormsHost;
        private winform.UserControl winFormsUserControl;

        public SettingsPanel()
        {
            this.InitializeComponent();
            this.InitializeWinFormsHost();
        }

        private void InitializeWinFormsHost()
        {
            this.winFormsUserControl = new winform.UserControl();
            this.winFormsUserControl.Dock = winform.DockStyle.Fill;

            this.winFormsHost = new ElementHost();
            this.winFormsHost.Dock = winform.DockStyle.Fill;
            // The ElementHost takes this WPF control as its child, and both host and wrapper dock
            // to Fill, so the panel fills whatever WinForms container Control is added to.
            this.winFormsHost.Child = this;

            this.winFormsUserControl.Controls.Add(this.winFormsHost);
        }

        /// <summary>
        /// Returns the wrapper built in the constructor; callers place this, not the WPF control
        /// itself, into WinForms layouts.
        /// </summary>
        public winform.UserControl Control
        {
            get
            {
                return this.winFormsUserControl;
            }
        }

        public event EventHandler DisplaySettingsMenuOpening;

        public event EventHandler ShowClosedItemClick;

        public event EventHandler ShowForWholeProjectItemClick;

        public event EventHandler ShowOnSchematicItemClick;

        public event EventHandler ShowOnPcbItemClick;

        /// <summary>
        /// The Checked properties read and write the menu items directly, so a value set here shows
        /// the next time the menu is displayed.
        /// </summary>
        public bool ShowClosedItemChecked
        {
            get
            {
                return this.ShowClosedMenuItem.IsChecked;
            }
            set
            {
                this.ShowClosedMenuItem.IsChecked = value;
            }
        }

        public bool ShowForWholeProjectItemChecked
        {
            get
            {
                return this.ShowForWholeProjectMenuItem.IsChecked;
            }
            set
            {
                this.ShowForWholeProjectMenuItem.IsChecked = value;
            }
        }

        public bool ShowOnSchematicItemChecked
        {
            get
            {
                return this.ShowOnSchematicMenuItem.IsChecked;
            }
            set
            {
                this.ShowOnSchematicMenuItem.IsChecked = value;
            }
        }

        public bool ShowOnPcbItemChecked
        {
            get
            {
                return this.ShowOnPcbMenuItem.IsChecked;
            }
            set
            {
                this.ShowOnPcbMenuItem.IsChecked = value;
            }
        }

        private void DisplaySettingsButton_Click(object sender, RoutedEventArgs e)
        {
            // Handlers run before the menu opens, so Checked values they set appear in the menu
            // that follows.
            if (this.DisplaySettingsMenuOpening != null)
            {
                this.DisplaySettingsMenuOpening(this, EventArgs.Empty);
            }

            // Placement is set on each click so the button's context menu drops below the button
            // rather than at the mouse pointer.
            var menu = this.DisplaySettingsButton.ContextMenu;
            menu.PlacementTarget = this.DisplaySettingsButton;
            menu.Placement = PlacementMode.Bottom;
            menu.IsOpen = true;
        }

        private void ShowClosedMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The toggle comes before the event: an unchecked item becomes checked, then
            // ShowClosedItemChecked reads true inside any handler. The other three item handlers
            // follow the same order.
            this.ShowClosedMenuItem.IsChecked = !this.ShowClosedMenuItem.IsChecked;

            if (this.ShowClosedItemClick != null)
            {
                this.ShowClosedItemClick(this, EventArgs.Empty);
            }
        }

        private void ShowForWholeProjectMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.ShowForWholeProjectMenuItem.IsChecked = !this.ShowForWholeProjectMenuItem.IsChecked;

            if (this.ShowForWholeProjectItemClick != null)
            {
                this.ShowForWholeProjectItemClick(this, EventArgs.Empty);
            }
        }

        private void ShowOnSchematicMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.ShowOnSchematicMenuItem.IsChecked = !this.ShowOnSchematicMenuItem.IsChecked;

            if (this.ShowOnSchematicItemClick != null)
            {
                this.ShowOnSchematicItemClick(this, EventArgs.Empty);
            }
        }

        private void ShowOnPcbMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.ShowOnPcbMenuItem.IsChecked = !this.ShowOnPcbMenuItem.IsChecked;

            if (this.ShowOnPcbItemClick != null)
            {
                this.ShowOnPcbItemClick(this, EventArgs.Empty);
            }
        }
    }
}
