/*
 * Shows a dialog for creating a new Draftsman document and turns the user's choices into a
 * DocumentCreationSettings object. The constructor fills a project combo box, with only projects
 * whose file exists on disk, and resets the template list to a single default entry. It also
 * starts a vault template fetch whose DownloadedFiles callback appends either vault or
 * local-folder templates. Changing the project refills the PCB source-document list. When the form
 * closes, FormClosing may cancel the close, or else copies the checkboxes, selections, a
 * collision-free document name and the project path into DocumentCreationSettings.
 */
namespace Melnotro.Designer.PcbDrawing
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.ComponentModel.Design;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Controls;
    using DXP;
    using Melnotro.Designer.PcbDrawing.Contracts;

    public partial class CreateNewDocumentUi : ServerDialog
    {
        /// <summary>
        /// Display text for the template entry whose TemplateName is null; that entry also has a
        /// null FileName, so picking it leaves TemplateFileName null.
        /// </summary>
        private const string NoTemplate = "[Default]";
        
        #region Import variables
        
        [Import]
        private IComponentCompositionService componentCompositionService = null;
        
        /// <summary>
        /// These [Import] fields stay null until the constructor's SatisfyImportsOnce call;
        /// GetTemplatesFolder and TemplatesButton_Click read them.
        /// </summary>
        [Import]
        private IPreferencesService preferencesService = null;
        
        [Import]
        private IHostingInteractionService hostingInteractionService = null;
        
        #endregion
        
        #region Private variables

        private IDXPWorkSpace workspace;
        private VaultTemplates vaultTemplates;
        
        #endregion
        
        public CreateNewDocumentUi(IDXPWorkSpace workspace, IComponentCompositionService componentCompositionService) 
            : base()
        {
            // Must run first: FillControls below writes into the controls this creates.
            this.InitializeComponent();
            this.Text = String.Format("New {0} Document", "Draftsman");
            
            this.workspace = workspace;
            // Assigned from the argument before composition because this same service performs the
            // SatisfyImportsOnce call that fills the other imports.
            this.componentCompositionService = componentCompositionService;
            this.componentCompositionService.SatisfyImportsOnce(this);

            this.vaultTemplates = new VaultTemplates();
            // Subscribed before FillControls starts the vault fetch, so the handler is in place
            // whenever the download completes.
            this.vaultTemplates.DownloadedFiles += this.DownloadedFilesHandler;

            this.DocumentCreationSettings = new DocumentCreationSettings();
            this.FillControls();
        }

        private const string EmptyProjectCaption = "[Empty]";

        /// <summary>
        /// Combo box item for a project; the combo shows ToString, which falls back to "[Empty]"
        /// for the placeholder whose Project is null.
        /// </summary>
        private class ProjectContainer
        {
            internal IDXPProject Project { get; set; }

            public override string ToString()
            {
                if (this.Project == null)
                {
                    return EmptyProjectCaption;
                }

                return this.Project.DM_ProjectFileName();
            }
        }

        /// <summary>
        /// Created once per dialog and written only in FormClosing, so the caller reads it after
        /// ShowDialog returns.
        /// </summary>
        public DocumentCreationSettings DocumentCreationSettings { get; private set; }
        /// <summary>
        /// Null when nothing is selected; otherwise the item must be a DocumentContainer.
        /// </summary>
        private IDXPDocument SelectedSourceDocument => this.sourceDocumentComboBoxEdit.SelectedItem == null ? null : ((DocumentContainer)this.sourceDocumentComboBoxEdit.SelectedItem).Document;

        private IDXPProject SelectedProject => this.projectComboBoxEdit.SelectedItem == null ? null : ((ProjectContainer)this.projectComboBoxEdit.SelectedItem).Project;

        private void FillControls()
        {
            this.FillProjectList();
            this.UpdateTemplateList();
        }

        /// <summary>
        /// Lists workspace projects in index order, keeping only those whose project file exists on
        /// disk.
        /// </summary>
        private void FillProjectList()
        {
            List<ProjectContainer> projectList = new List<ProjectContainer>();
            for (int i = 0; i <= this.workspace.DM_ProjectCount() - 1; i++)
            {
                IDXPProject project = this.workspace.DM_Projects(i);
                if (File.Exists(project.DM_ProjectFullPath()))
                {
                    projectList.Add(new ProjectContainer() { Project = project });
                }
            }

            // Always leaves at least one item, so the combo box always has a selection and
            // UpdateDocumentList always gets a container.
            if (projectList.Count == 0)
            {
                projectList.Add(new ProjectContainer() { Project = null });
            }

            this.projectComboBoxEdit.Properties.Items.AddRange(projectList);
            // Prefers the workspace's focused project; setting SelectedItem raises
            // SelectedIndexChanged, which fills the source-document list.
            this.projectComboBoxEdit.SelectedItem = projectList.FirstOrDefault(p => p.Project == this.workspace.DM_FocusedProject());
            if (this.projectComboBoxEdit.SelectedItem == null)
            {
                this.projectComboBoxEdit.SelectedItem = projectList.FirstOrDefault();
            }
        }

        /// <summary>
        /// Rebuilds the source documents for the selected project, keeping only logical documents
        /// whose kind is exactly "PCB".
        /// </summary>
        private void UpdateDocumentList()
        {
            this.sourceDocumentComboBoxEdit.Properties.Items.Clear();
            ProjectContainer selectedProject = this.projectComboBoxEdit.SelectedItem as ProjectContainer;
            if (selectedProject == null)
            {
                return;
            }

            var items = new List<DocumentContainer>();
            if (selectedProject.Project != null)
            {
                for (int i = 0; i <= selectedProject.Project.DM_LogicalDocumentCount() - 1; i++)
                {
                    IDXPDocument project = selectedProject.Project.DM_LogicalDocuments(i);
                    if (project.DM_DocumentKind() == "PCB")
                    {
                        items.Add(new DocumentContainer() { Document = project });
                    }
                }
            }
            else
            {
                // The "[Empty]" project gets a single null-document entry, so the source combo
                // still has something to select.
                items.Add(new DocumentContainer() { Document = null });
            }

            this.sourceDocumentComboBoxEdit.Properties.Items.AddRange(items);
            // Selects the first PCB document, or nothing when the project has none.
            this.sourceDocumentComboBoxEdit.SelectedItem = items.FirstOrDefault();
        }

        private void UpdateVariantList()
        {
        }

        private void ProjectComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateDocumentList();
            this.UpdateVariantList();
        }

        /// <summary>
        /// List box item for a template; FileName is what ends up in TemplateFileName.
        /// </summary>
        private class TemplateContainer
        {
            internal string FileName { get; set; }
            internal string TemplateName { get; set; }

            public override string ToString()
            {
                if (this.TemplateName != null)
                {
                    return TemplateName;
                }

                return NoTemplate;
            }
        }

        private string GetTemplatesFolder()
        {
            return this.preferencesService.DocumentTemplatesLocation;
        }

        /// <summary>
        /// Called from the DownloadedFiles callback; it appends after the default entry that
        /// UpdateTemplateList left in place and does not clear the list.
        /// </summary>
        public void PopulateListBoxTemplates()
        {
            List<TemplateContainer> templateList = new List<TemplateContainer>();

            if (this.vaultTemplates.TemplatesFromVault())
            {
                foreach (IULB_ItemRevision template in this.vaultTemplates.ItemRevisionList)
                {
                    String templateFileName = template.GetParameterByName("FileName");
                    String templateDisplayFileName = template.GetParameterByName("DisplayFileName");
                    // Vault revisions missing either parameter are skipped.
                    if (!(String.IsNullOrEmpty(templateFileName) || String.IsNullOrEmpty(templateDisplayFileName)))
                    {
                        templateList.Add(new TemplateContainer() { TemplateName = templateDisplayFileName, FileName = templateFileName});
                    }
                }
            }
            else
            {
                string templatesPath = this.GetTemplatesFolder();

                if (Directory.Exists(templatesPath))
                {
                    // Fallback: only top-level files ending in ".DwfDot" in the preferences
                    // folder, shown by bare name, e.g. "A4.DwfDot" becomes "A4".
                    IEnumerable<String> templatesFileNames = Directory.EnumerateFiles(
                        templatesPath, String.Format("*{0}", ".DwfDot"), SearchOption.TopDirectoryOnly
                        );

                    foreach (string templateFileName in templatesFileNames)
                    {
                        templateList.Add(new TemplateContainer() { TemplateName = Path.GetFileNameWithoutExtension(templateFileName), FileName = templateFileName });
                    }
                }
            }

            this.templatesListBox.Items.AddRange(templateList.ToArray());
            // Removes the loading suffix that UpdateTemplateList appended.
            this.templatesLabel.Text = this.templatesLabel.Text.Replace(" [Loading from Vault...]", String.Empty);
        }

        public void DownloadedFilesHandler()
        {
            this.PopulateListBoxTemplates();
        }

        /// <summary>
        /// Resets the list to just the default entry, selected, then asks the vault for templates;
        /// the rest arrive later through DownloadedFilesHandler.
        /// </summary>
        private void UpdateTemplateList()
        {
            List<TemplateContainer> templateList = new List<TemplateContainer>();
            templateList.Add(new TemplateContainer());

            this.templatesListBox.Items.Clear();
            this.templatesListBox.Items.AddRange(templateList.ToArray());
            this.templatesListBox.SelectedItem = templateList.FirstOrDefault();

            this.templatesLabel.Text = this.templatesLabel.Text + " [Loading from Vault...]";
            this.vaultTemplates.GetDraftsmanDocumentTemplatesFromVault();

        }

        private void UpdatePreview()
        {
        }

        private void TemplatesListBox_SelectedValueChanged(object sender, EventArgs e)
        {
            this.UpdatePreview();
        }

        /// <summary>
        /// Appends ".PCBDwf" unless already present, using a case-sensitive match: "Main" becomes
        /// "Main.PCBDwf", "Main.pcbdwf" becomes "Main.pcbdwf.PCBDwf", and null or empty input is
        /// returned unchanged.
        /// </summary>
        private string AddDefaultExtension( string fileName )
        {
            string ret = fileName;
            if (!string.IsNullOrEmpty(ret) && !ret.EndsWith(".PCBDwf"))
            {
                ret += ".PCBDwf";
            }

            return ret;
        }

        /// <summary>
        /// Copies the dialog state into DocumentCreationSettings; the casts to EDP types give null
        /// when the selected object does not implement them.
        /// </summary>
        private void UiTgalbeVioCreationSettings()
        {
            this.DocumentCreationSettings.UseMaskLayers = this.maskLayersCheckBox.Checked;
            this.DocumentCreationSettings.UsePastelLayers = this.pasteLayersCheckBox.Checked;
            this.DocumentCreationSettings.UseSignalLayers = this.signalLayersCheckBox.Checked;
            this.DocumentCreationSettings.UseSilkLayers = this.silkLayersCheckBox.Checked;
            this.DocumentCreationSettings.ParentProject = this.SelectedProject as EDP.IDMObject;
            this.DocumentCreationSettings.SourceDocument = this.SelectedSourceDocument as EDP.IDocument;
            this.DocumentCreationSettings.TemplateFileName = this.templatesListBox.SelectedItem is TemplateContainer ? (this.templatesListBox.SelectedItem as TemplateContainer).FileName : null;

            if (this.SelectedSourceDocument != null)
            {
                // Names the new document after the source file, e.g. "Main.PcbDoc" becomes "Main",
                // then "Main.PCBDwf", then "Main_1.PCBDwf" if the project already holds
                // "Main.PCBDwf".
                this.DocumentCreationSettings.DocumentName = IncFileName(AddDefaultExtension( Path.GetFileNameWithoutExtension(this.DocumentCreationSettings.SourceDocument.DM_FileName()) ));
            }

            if (this.SelectedProject != null)
            {
                // The location is the project file's full path, not a folder.
                this.DocumentCreationSettings.DocumentLocation = this.SelectedProject.DM_ProjectFullPath();
            }
        }

        /// <summary>
        /// Compares with ordinal, case-sensitive equality against each logical document's
        /// DM_FileName.
        /// </summary>
        private bool FileNameExistsInProject(string fileName)
        {
            if (SelectedProject == null)
            {
                return false;
            }

            for( int i = 0; i <= SelectedProject.DM_LogicalDocumentCount()-1; i++)
            {
                if (SelectedProject.DM_LogicalDocuments(i).DM_FileName() == fileName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first free name in the sequence fileName, base_1.ext, base_2.ext and so on;
        /// with no project selected it returns the input as is.
        /// </summary>
        private String IncFileName( String fileName )
        {
            if (SelectedProject == null)
            {
                return fileName;
            }

            string ret = fileName;
            for( int i = 1; i < Int32.MaxValue; i++ )
            {
                if (!FileNameExistsInProject(ret))
                {
                    return ret;
                }

                // Built from the original fileName each time, so suffixes replace rather than
                // stack: "Main_2.PCBDwf", not "Main_1_2.PCBDwf".
                ret = String.Format("{0}_{1}{2}", Path.GetFileNameWithoutExtension(fileName), i, Path.GetExtension(fileName));
            }

            return ret;
        }

        private bool allValid = true;
        /// <summary>
        /// The OK button's Click handler runs before the form closes, so allValid is reset here
        /// before FormClosing reads it.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            this.allValid = true;
            this.ValidateChildren();
        }

        private void ValidateFields()
        {
        }

        private void UpdateButtons()
        {
        }

        /// <summary>
        /// Runs on every close, including Cancel, so the settings are filled whichever way the
        /// dialog ends.
        /// </summary>
        private void CreateNewDocumentUi_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Keeps the dialog open after OK when validation has cleared allValid.
            if (this.DialogResult == DialogResult.OK && !this.allValid)
            {
                e.Cancel = true;
                return;
            }

            this.UiTgalbeVioCreationSettings();
        }

        private void TemplatesButton_Click(object sender, EventArgs e)
        {
            // Opens the host's preferences on the template page, then rebuilds the template list
            // and starts a new vault fetch.
            this.hostingInteractionService.LaunchCommand( "SetupPreferences", "Server=PCBDrawing|PageName = PcbDrawingTemplates" );
            this.UpdateTemplateList();
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
