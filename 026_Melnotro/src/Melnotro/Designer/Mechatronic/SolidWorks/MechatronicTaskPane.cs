/*
 * A COM-visible WinForms control that, once Initialize runs, fills itself with a collaboration UI
 * that an imported factory builds for SolidWorks and the mechanical repository domain.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Melnotro.Designer.Mechatronic.Contracts;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.Mechatronic.SolidWorks
{
    [ProgId(PaneProgId)]
    [ComVisible(true)]
    public class MechatronicTaskPane : UserControl
    {
        public const string PaneProgId = "Melnotro.Mechatronic.Coll.Pane2017";

        private MechatronicAddin _addin = null;

        /// <summary>
        /// Only MEF composition sets this field, so the control must be composed before Initialize,
        /// which uses it without a null check.
        /// </summary>
        [Import]
        private IUiFactory _uiFactory;

        private IContainer components;

        public MechatronicTaskPane()
        {
            InitializeComponent();
        }

        public void Initialize(MechatronicAddin addin)
        {
            _addin = addin;

            // The result is cast to Control so it can be docked and added; any other type throws
            // InvalidCastException.
            var ui = (Control)_uiFactory.CreateCollaborationUi(new CollaborationUiConfiguration { HostApplication = HostingApplicationType.Solidworks, RepositoryDomain = RepositoryDomain.Mechanical } );

            // Fill docking keeps the child sized to the pane.
            ui.Dock = DockStyle.Fill;

            Controls.Add(ui);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "MechatronicTaskPane";
            Size = new Size(527, 671);
            ResumeLayout(false);
        }
    }
}
