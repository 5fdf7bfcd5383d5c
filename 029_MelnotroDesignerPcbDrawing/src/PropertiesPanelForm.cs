using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melnotro.Designer.PcbDrawing
{
    using Contracts;
    using Interfaces.Editing.Properties;

    /// <summary>
    /// Properties panel host form.
    /// </summary>
    public class PropertiesPanelForm : DXP.ServerPanelForm
    {
        #region Fields

        private IPropertiesPanel propertiesPanel;

        private IContainer components;

        #endregion

        #region Constructor

        public PropertiesPanelForm()
        {
            InitializeComponent();

            // Must come after InitializeComponent, which sets Padding to (10, 6, 10, 11); setting
            // it earlier would be overwritten.
            if (DrawingServerModule.IsProductExtream(DXP.GlobalVars.Client))
            {
                Padding = new Padding(0);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the drawing items displayed by the panel.
        /// </summary>
        public IEnumerable<DrawingDocumentItem> Items
        {
            get { return this.propertiesPanel.Items; }
        }

        /// <summary>
        /// Gets the current drawing document.
        /// </summary>
        public DrawingDocument Document
        {
            get { return this.propertiesPanel.Document; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Updates the panel with new items and document.
        /// </summary>
        public void UpdateSource(DrawingDocument document, IEnumerable<DrawingDocumentItem> items, bool forceUpdateProperties)
        {
            this.propertiesPanel.UpdateSource(document, items, forceUpdateProperties);
        }

        /// <summary>
        /// Initializes the panel.
        /// </summary>
        public void InitializePanel(IPropertiesPanel panel)
        {
            // Must be called before any other member; until then propertiesPanel is null and each
            // forwarding member throws NullReferenceException.
            propertiesPanel = panel;
            // Once added, the host panel is a child control and is disposed together with the
            // form.
            Controls.Add(panel.HostPanel);
            // Fill takes the client area left inside Padding, so the panel is inset by the form's
            // padding.
            panel.HostPanel.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Processes a DXP notification that the panel has received
        /// and passes it to the embedded panel.
        /// </summary>
        public virtual void PropagateDxpNotification(DXP.INotification notification)
        {
            this.propertiesPanel.ReceiveDxpNotification(notification);
        }

        /// <summary>
        /// Sets focus to the embedded panel.
        /// </summary>
        public void SetFocus()
        {
            this.propertiesPanel.SetFocus();
        }

        /// <summary>
        /// Releases the resources used by the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is released only on explicit disposal, not from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(222, 222, 222);
            this.ClientSize = new Size(348, 883);
            this.Font = new Font("Segoe UI", 8.25F);
            this.KeyPreview = true;
            this.Margin = new Padding(4);
            this.Name = "PropertiesPanelForm";
            this.Padding = new Padding(10, 6, 10, 11);
            this.Text = "PropertiesPanelForm";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
