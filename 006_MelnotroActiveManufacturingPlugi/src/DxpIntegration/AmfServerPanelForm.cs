/*
 * Provides a panel form that hosts WPF content inside a WinForms window, docking a single
 * ElementHost across the client area and forwarding Content to its child.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using DXP;

namespace Melnotro.ActiveManufacturing.Plugin.DxpIntegration
{
    internal class AmfServerPanelForm : ServerPanelForm
    {
        private IContainer components;
        private ElementHost elementHost;

        public AmfServerPanelForm()
        {
            InitializeComponent();
            BackColor = DxpThemeManager.ColorPanelBody; // inherit background from DXP
        }

        public ElementHost UIElementHost => elementHost;

        /// <summary>
        /// Replacing this swaps the hosted WPF tree; null leaves the panel blank.
        /// </summary>
        public UIElement Content
        {
            get => elementHost.Child;
            set => elementHost.Child = value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyPreview routes key events to the form before the hosted control receives them.
        /// </summary>
        private void InitializeComponent()
        {
            elementHost = new ElementHost();
            SuspendLayout();
            elementHost.Dock = DockStyle.Fill;
            elementHost.Location = new System.Drawing.Point(0, 0);
            elementHost.Name = "elementHost";
            elementHost.Size = new System.Drawing.Size(300, 300);
            elementHost.TabIndex = 0;
            elementHost.Child = null;
            ClientSize = new System.Drawing.Size(300, 300);
            Controls.Add(elementHost);
            KeyPreview = true;
            Name = "PanelForm";
            Text = "PanelForm";
            ResumeLayout(false);
        }
    }
}
