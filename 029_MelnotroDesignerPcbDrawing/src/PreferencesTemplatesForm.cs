/*
 * Options page for the document templates folder, driven by the DXP.OptionsForm lifecycle.
 * SetStateControlsImpl loads the folder from the preferences service and snapshots it.
 * GetModifiedImpl compares the editor text with that snapshot, and GetStateControlsImpl writes the
 * text back. Defaults come from the hosting service's extension templates folder.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace Melnotro.Designer.PcbDrawing
{
    [ExcludeFromCodeCoverage]
    public partial class PreferencesTemplatesForm : DXP.OptionsForm
    {
        private IComponentCompositionService componentCompositionService;

        [Import]
        private IPreferencesService preferencesService;

        [Import]
        private IHostingInteractionService hostingInteractionService;

        public PreferencesTemplatesForm(IComponentCompositionService componentCompositionService)
        {
            InitializeComponent();
            this.componentCompositionService = componentCompositionService;
            // Imports are satisfied here, before any lifecycle override reads the preferences or
            // hosting services.
            componentCompositionService.SatisfyImportsOnce(this);
            // Replaces the designer's folder glyph with a bitmap scaled to the form's vertical
            // DPI.
            this.fileNameButtonEdit.Properties.Buttons[0].Image =
        DpiHelper.GetDpiAwareBitmapFromResources("Folder_open", this.CreateGraphics().DpiY);
        }

        protected override DXP.IOptionsFormDataManager CreateDataManager()
        {
            return new PreferencesTemplatesFormDataManager(componentCompositionService);
        }

        protected override void GetStateControlsImpl()
        {
            this.preferencesService.DocumentTemplatesLocation = this.fileNameButtonEdit.Text;
        }

        /// <summary>
        /// Snapshot of the last loaded or saved location; the page counts as modified whenever the
        /// editor text differs from it.
        /// </summary>
        string templatesLocation;

        protected override void ClearModified()
        {
             this.templatesLocation = this.fileNameButtonEdit.Text;
        }

        protected override void SetStateControlsImpl()
        {
            this.fileNameButtonEdit.Text = this.preferencesService.DocumentTemplatesLocation;
            ClearModified();
        }

        protected override void SetDefaultStateImpl()
        {
            // Leaves the snapshot alone, so restoring defaults shows as a modification when the
            // folder differs.
            this.fileNameButtonEdit.Text = this.hostingInteractionService.GetExtensionTemplatesFolder();
        }

        protected override bool GetModifiedImpl()
        {
            return (this.templatesLocation != this.fileNameButtonEdit.Text);
        }

        protected override int GetNotificationCodeImpl()
        {
            return -1;
        }

        private void FileNameButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            FolderBrowserDialog saveFileDialog = new FolderBrowserDialog();
            // The browser starts at the current text; on cancel the editor keeps its value.
            saveFileDialog.SelectedPath = this.fileNameButtonEdit.Text;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.fileNameButtonEdit.Text = saveFileDialog.SelectedPath;
            }
        }
    }
}
