/*
 * Hosts the shared collaboration UI inside a WinForms user control for the NX host. Initialize
 * fills a CollaborationUiConfiguration, asks the imported factory for the collaboration control,
 * and docks that control to fill this pane. The configuration also carries
 * PostInitializeUiControls as a callback, which finds child controls by name and adjusts their
 * text and visibility. The factory comes from composition, so Initialize must run only after the
 * part is composed.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.NXAddIn
{
    public class MechatronicTaskPane : System.Windows.Forms.UserControl
    {
        #region Fields

        /// <summary>
        /// Set by composition through the Import attribute. It stays null until then, and
        /// Initialize would then fail with a NullReferenceException.
        /// </summary>
        [Import]
        private IUiFactory uiFactory = null;
        private System.ComponentModel.IContainer components = null;

        #endregion // Fields

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="MechatronicTaskPane"/> class
        /// </summary>
        public MechatronicTaskPane()
        {
            InitializeComponent();
        }

        #endregion // Construction

        #region Methods

        public void Initialize()
        {
            //Load basic UI Now
            CollaborationUiConfiguration configuration = new CollaborationUiConfiguration();
            configuration.UiPostInitialize = PostInitializeUiControls;
            configuration.HostApplication = HostingApplicationType.NX;
            configuration.RepositoryDomain = RepositoryDomain.Mcad;
            configuration.BoardDataCaseSensitive = true;

            // The cast to IUiFactoryEx throws InvalidCastException if the imported factory lacks
            // that interface. The result is cast to Control so that it can be docked and added
            // here.
            var control = (System.Windows.Forms.Control)((IUiFactoryEx)uiFactory).CreateCollaborationUiEx(configuration, null, false);
            control.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(control);
        }

        public void AddControl(System.Windows.Forms.UserControl control)
        {
            Controls.Add(control);
        }

        private void PostInitializeUiControls(object controlCollection)
        {
            // The argument arrives as object, so anything that is not a ControlCollection, null
            // included, makes this method do nothing.
            var collection  = controlCollection as System.Windows.Forms.Control.ControlCollection;
            if (collection == null)
            {
                // nothing to do
                return;
            }
            // Find with true searches all nested controls by Name. Only the first match is
            // changed, and a name that is not found is skipped without error.
            var controls = collection.Find("labelBeta", true);
            if (controls.Length > 0)
            {
                controls[0].Visible = false;
                controls[0].Text = string.Empty;
            }

            // Same lookup pattern: only the first match is relabelled.
            controls = collection.Find("CreateFromRepositoryButton",true);
            if (controls.Length > 0)
            {
                controls[0].Text = "Open Managed Project";
            }

            controls = collection.Find("NonCollaborateProjectMessageLabel", true);
            if (controls.Length > 0)
            {
                controls[0].Text = "The current project is not linked to a collaborate project in current Vault.";
            }
        }

        #endregion // Methods

        #region Component Designer generated code

        /// <summary>
        /// Designer components are disposed only on an explicit Dispose, not from the finalizer.
        /// The base class then releases the control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required designer method.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MechatronicTaskPane
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "MechatronicTaskPane";
            this.Size = new System.Drawing.Size(933, 546);
            this.ResumeLayout(false);
        }
        #endregion // Component Designer generated code
    }
}
