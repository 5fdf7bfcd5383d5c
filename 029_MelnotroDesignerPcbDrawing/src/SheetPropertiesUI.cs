/*
 * Edits the current page's sheet properties in a modal dialog: the constructor clones the
 * document's properties, copies them into the controls, and OK copies the edited controls back
 * into the clone only after validation passes. The template list fills asynchronously: the vault
 * download is started on construction and its DownloadedFiles event runs PopulateListBoxTemplates,
 * which reads vault items or falls back to *.DwsDot files in the templates folder. Choosing a
 * template replaces the whole working property set with the template's values and refreshes the
 * controls. The custom width and height boxes always carry the effective sheet size, so validation
 * and saving read the size from them whatever sizing mode is chosen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Drawing;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using DXP;
using SearchOption = System.IO.SearchOption;
using File = System.IO.File;
using Directory = System.IO.Directory;
using MessageBox = System.Windows.Forms.MessageBox;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;

namespace Melnotro.Designer.PcbDrawing
{
    public partial class SheetPropertiesUI : ServerDialog
    {
        /// <summary>
        /// Source of the current page's properties and of the unit conversions used by the length
        /// boxes.
        /// </summary>
        private DrawingDocument document;

        /// <summary>
        /// Working copy that the dialog edits and the caller reads back through SheetProperties; it
        /// is replaced outright whenever a template is loaded.
        /// </summary>
        private SheetProperties sheetProperties;
        private IMeasurementUnitConversionsProvider unitsConversionsProvider;

        private IComponentCompositionService componentCompositionService;

        [Import]
        private ITemplateService templateService;
        [Import]
        private IStandardSheetSizeService standardSheetSizeService;

        /// <summary>
        /// Set by OkButton_Click and read in SheetPropertiesUI_FormClosing to keep the dialog open
        /// when OK was pressed with invalid input.
        /// </summary>
        private bool formAccepted;
        private bool formValidated;
        private VaultTemplates vaultTemplates;

        [Import]
        private IPreferencesService preferencesService;

        /// <summary>
        /// Bound as the list box DataSource, which displays DisplayName and uses FileName as the
        /// value; it is filled only by PopulateListBoxTemplates.
        /// </summary>
        private List<FileDescriptor> fileDescriptors = new List<FileDescriptor>();

        public SheetPropertiesUI(DrawingDocument document, IComponentCompositionService componentCompositionService)
        {
            this.document = document;
            this.componentCompositionService = componentCompositionService;

            // The imports must be in place before InternalInitialize reads
            // standardSheetSizeService and before any template or preferences lookup.
            componentCompositionService.SatisfyImportsOnce(this);

            unitsConversionsProvider = new DocumentMeasurementUnitConversionsProvider(this.document, this.componentCompositionService);

            // Cloning keeps edits away from the document page; the caller decides what to do with
            // the result.
            sheetProperties = this.document.CurrentPage.SheetProperties.Clone() as SheetProperties;
            vaultTemplates = new VaultTemplates();
            // The handler is attached before the download is started in UpdateTemplateList, so the
            // completion event is not missed.
            vaultTemplates.DownloadedFiles += DownloadedFilesHandler;

            // Controls must exist before InternalInitialize and PropertiesToUi touch them.
            InitializeComponent();

            // Conversion providers and item lists must be set before values are written into the
            // boxes by PropertiesToUi.
            InternalInitialize();

            UpdateTemplateList();
            PropertiesToUi(true);
            UpdateSheetSizeControls();
            UpdateZoneControls();
        }

        public SheetProperties SheetProperties 
        {
            get { return sheetProperties; }
        }

        public SheetPropertyApplicationScope SheetPropertyApplicationScope
        {
            // Defaults to CurrentPage, set in InternalInitialize; the cast assumes the combo holds
            // only enum values, which are the only items it is given.
            get { return (SheetPropertyApplicationScope)applyToComboBoxEdit.SelectedItem; }
        }

        private void InternalInitialize()
        {
            topMarginLengthTextBox.UnitConversionsProvider = this.unitsConversionsProvider;
            leftMarginLengthTextBox.UnitConversionsProvider = this.unitsConversionsProvider;
            bottomMarginLengthTextBox.UnitConversionsProvider = this.unitsConversionsProvider;
            rightMarginLengthTextBox.UnitConversionsProvider = this.unitsConversionsProvider;

            customSheetWidthLengthTextBox.UnitConversionsProvider = this.unitsConversionsProvider;
            customSheetHeightLengthTextBox.UnitConversionsProvider = this.unitsConversionsProvider;

            // Every value of the enum is offered as a choice.
            applyToComboBoxEdit.Items = Enum.GetValues(typeof(SheetPropertyApplicationScope)).Cast<object>();
            applyToComboBoxEdit.SelectedItem = SheetPropertyApplicationScope.CurrentPage;

            standardSheetSizeComboBoxEdit.Items = standardSheetSizeService.Sizes.Cast<object>();
        }

        /// <summary>
        /// Copies the working properties into every control; updateTemplateUsage also sets the
        /// three sizing radio buttons from SheetSizingMode, while template reloads pass false so
        /// the user's chosen mode stays put.
        /// </summary>
        private void PropertiesToUi(bool updateTemplateUsage)
        {
            topMarginLengthTextBox.PropertyValue = sheetProperties.Margin.Top;
            leftMarginLengthTextBox.PropertyValue = sheetProperties.Margin.Left;
            bottomMarginLengthTextBox.PropertyValue = sheetProperties.Margin.Bottom;
            rightMarginLengthTextBox.PropertyValue = sheetProperties.Margin.Right;

            customSheetWidthLengthTextBox.PropertyValue = 
                sheetProperties.Size.Width;
            customSheetHeightLengthTextBox.PropertyValue = 
                sheetProperties.Size.Height;

            sheetTemplateFileNameTextEdit.Text = sheetProperties.TemplateFileName;

            verticalZoneCountTextEdit.Text = sheetProperties.VerticalZoneCount.ToString();
            horizontalZoneCountTextEdit.Text = sheetProperties.HorizontalZoneCount.ToString();
            
            showZonesCheckBox.Checked = sheetProperties.ShowZones;
            
            // Matched by name; if no size has that name the combo is cleared to null.
            standardSheetSizeComboBoxEdit.SelectedItem =
                standardSheetSizeService.Sizes.FirstOrDefault(s => s.Name == sheetProperties.StandardSizeName);

            if (updateTemplateUsage)
            {
                customTemplateRadioButton.Checked = sheetProperties.SheetSizingMode == SheetSizingMode.FromTemplate;
                standardSheetSizeRadioButton.Checked = sheetProperties.SheetSizingMode == SheetSizingMode.StandardSize;
                customSizeSheetRadioButton.Checked = sheetProperties.SheetSizingMode == SheetSizingMode.CustomSize;
            }
        }

        /// <summary>
        /// Writes the controls back into the working properties; only called after ValidateFields
        /// succeeds.
        /// </summary>
        private void UiToProperties()
        {
            sheetProperties.Margin =
                new Margin(topMarginLengthTextBox.PropertyValue,
                           leftMarginLengthTextBox.PropertyValue,
                           bottomMarginLengthTextBox.PropertyValue,
                           rightMarginLengthTextBox.PropertyValue);

            // If no radio button is checked, the existing SheetSizingMode is left unchanged.
            if (customTemplateRadioButton.Checked)
            {
                sheetProperties.SheetSizingMode = SheetSizingMode.FromTemplate;
            }
            else if (standardSheetSizeRadioButton.Checked)
            {
                sheetProperties.SheetSizingMode = SheetSizingMode.StandardSize;
            }
            else if (customSizeSheetRadioButton.Checked)
            {
                sheetProperties.SheetSizingMode = SheetSizingMode.CustomSize;
            }

            // An empty standard size selection leaves the previous StandardSizeName in place.
            if (standardSheetSizeComboBoxEdit.SelectedItem != null)
            {
                sheetProperties.StandardSizeName = (standardSheetSizeComboBoxEdit.SelectedItem as SheetSizeDescriptor).Name;
            }

            // The size comes from the custom boxes in every mode, because template loading and
            // standard-size selection both write into those boxes.
            sheetProperties.Size = 
                new System.Windows.Size(customSheetWidthLengthTextBox.PropertyValue, 
                                        customSheetHeightLengthTextBox.PropertyValue);

            sheetProperties.TemplateFileName = sheetTemplateFileNameTextEdit.Text;

            // ValidateFields has already confirmed both texts parse as int, so these parses follow
            // a successful TryParse.
            sheetProperties.VerticalZoneCount = int.Parse(verticalZoneCountTextEdit.Text);
            sheetProperties.HorizontalZoneCount = int.Parse(horizontalZoneCountTextEdit.Text);

            sheetProperties.ShowZones = showZonesCheckBox.Checked;
        }

        /// <summary>
        /// Shared by all three sizing radio buttons, so switching modes runs it twice: once for the
        /// button that clears and once for the one that becomes checked.
        /// </summary>
        private void SheetSizeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Prefers the list entry for the current template file and falls back to the first
            // entry; with an empty list nothing is selected.
            FileDescriptor initialFileDescriptor = this.fileDescriptors.FirstOrDefault(fd => fd.FileName == sheetProperties.TemplateFileName);
            if (initialFileDescriptor == null)
            {
                initialFileDescriptor = fileDescriptors.FirstOrDefault();
            }

            if (initialFileDescriptor != null)
            {
                // Assigning the selection may raise SheetTemplatesListBox_SelectedValueChanged,
                // which loads the template when template mode is checked.
                sheetTemplatesListBox.SelectedItem = initialFileDescriptor;
            }

            if (customTemplateRadioButton.Checked)
            {
                // Reloads the template so switching back to template mode restores its margins,
                // size and zones.
                TemplateToUi(false);
            }
            
            UpdateSheetSizeControls();
        }

        /// <summary>
        /// Enables only the controls that belong to the checked sizing mode.
        /// </summary>
        private void UpdateSheetSizeControls()
        {
            sheetTemplatesListBox.Enabled = customTemplateRadioButton.Checked;
            sheetTemplateFileNameTextEdit.Enabled = customTemplateRadioButton.Checked;
            browseFormatFileButton.Enabled = customTemplateRadioButton.Checked;

            standardSheetSizeComboBoxEdit.Enabled = standardSheetSizeRadioButton.Checked;

            customWidthLabel.Enabled = customSizeSheetRadioButton.Checked;
            customSheetWidthLengthTextBox.Enabled = customSizeSheetRadioButton.Checked;
            customHeightLabel.Enabled = customSizeSheetRadioButton.Checked;
            customSheetHeightLengthTextBox.Enabled = customSizeSheetRadioButton.Checked;

            reloadTemplateButton.Enabled = customTemplateRadioButton.Checked;

            // Entering standard mode with no size chosen picks the first entry, so a standard size
            // is set whenever that mode is active and the list is not empty.
            if (standardSheetSizeRadioButton.Checked)
            {
                if (standardSheetSizeComboBoxEdit.SelectedItem == null)
                {
                    standardSheetSizeComboBoxEdit.SelectedItem = standardSheetSizeComboBoxEdit.Items.FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// okButton has DialogResult OK, so the form begins closing after this runs;
        /// SheetPropertiesUI_FormClosing uses these flags to cancel the close when validation
        /// fails.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            formAccepted = true;
            formValidated = ValidateFields();

            if (formValidated)
            {
                UiToProperties();
            }
        }

        private string GetTemplatesFolder()
        {
            return preferencesService.DocumentTemplatesLocation;
        }

        /// <summary>
        /// Runs when the vault download completes; it hides the manual file controls in vault mode
        /// and grows the list into the freed space.
        /// </summary>
        public void PopulateListBoxTemplates()
        {
            if (vaultTemplates.TemplatesFromVault())
            {
                sheetTemplateFileNameTextEdit.Visible = false;
                browseFormatFileButton.Visible = false;
                sheetTemplatesListBox.Height += sheetTemplateFileNameTextEdit.Height;

                foreach (IULB_ItemRevision revision in this.vaultTemplates.ItemRevisionList)
                {
                    string fileName = revision.GetParameterByName("FileName");
                    string displayFileName = revision.GetParameterByName("DisplayFileName");
                    // Vault revisions missing either parameter are skipped rather than listed with
                    // blank text.
                    if (!string.IsNullOrEmpty(fileName) && !string.IsNullOrEmpty(displayFileName))
                    {
                        fileDescriptors.Add(new FileDescriptor
                        {
                            DisplayName = displayFileName,
                            FileName = fileName
                        });
                    }
                }
            }
            else
            {
                string templatesFolder = GetTemplatesFolder();
                if (Directory.Exists(templatesFolder))
                {
                    // Only top-level files ending in .DwsDot are listed, with the file name minus
                    // extension as display text.
                    foreach (string filePath in Directory.EnumerateFiles(templatesFolder, string.Format("*{0}", ".DwsDot"), SearchOption.TopDirectoryOnly))
                    {
                        fileDescriptors.Add(new FileDescriptor
                        {
                            DisplayName = System.IO.Path.GetFileNameWithoutExtension(filePath),
                            FileName = filePath
                        });
                    }
                }
            }

            // Undoes the loading suffix and disabled state set by UpdateTemplateList.
            this.customTemplateRadioButton.Text = this.customTemplateRadioButton.Text.Replace(" [Loading from Vault...]", string.Empty);
            this.customTemplateRadioButton.Enabled = true;

            // The handler is detached while binding so the automatic selection of the first row
            // does not load a template; SelectedIndex -1 then clears that selection.
            sheetTemplatesListBox.SelectedValueChanged -= new System.EventHandler(SheetTemplatesListBox_SelectedValueChanged);
            sheetTemplatesListBox.DataSource = fileDescriptors;
            sheetTemplatesListBox.SelectedIndex = -1;

            // Reselects the template already in use, if it appears in the list; the handler is
            // reattached only after this, so no load happens here.
            FileDescriptor initialFileDescriptor = this.fileDescriptors.FirstOrDefault(fd => fd.FileName == sheetProperties.TemplateFileName);

            if (initialFileDescriptor != null)
            {
                sheetTemplatesListBox.SelectedItem = initialFileDescriptor;
            }
            sheetTemplatesListBox.SelectedValueChanged += new System.EventHandler(SheetTemplatesListBox_SelectedValueChanged);

            // Template mode reloads the template once the list is ready, with the radio buttons
            // left as they are.
            if (sheetProperties.SheetSizingMode == Contracts.SheetSizingMode.FromTemplate)
            {
                TemplateToUi(false);
            }
        }

        public void DownloadedFilesHandler()
        {
            PopulateListBoxTemplates();
        }

        /// <summary>
        /// Marks the template option as busy and starts the vault download; the event attached in
        /// the constructor completes it.
        /// </summary>
        private void UpdateTemplateList()
        {
            this.customTemplateRadioButton.Text = this.customTemplateRadioButton.Text + " [Loading from Vault...]";
            this.customTemplateRadioButton.Enabled = false;
            vaultTemplates.GetDraftsmanSheetTemplatesFromVault();      
        }

        private void BrowseFormatFileButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.FileName = sheetProperties.TemplateFileName;
            openFileDialog.InitialDirectory = GetTemplatesFolder();
            // Produces the filter "Melnotro Draftsman Sheet Templates (*.DwsDot)|*.DwsDot".
            openFileDialog.Filter = string.Format("{0} (*{1})|*{2}", "Melnotro Draftsman Sheet Templates", ".DwsDot", ".DwsDot");

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                sheetTemplateFileNameTextEdit.Text = openFileDialog.FileName;
                TemplateToUi(false);
            }
        }

        /// <summary>
        /// A null selection occurs when the list is cleared, for example by SelectedIndex -1 during
        /// binding, and is ignored.
        /// </summary>
        private void SheetTemplatesListBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (sheetTemplatesListBox.SelectedItem == null)
            {
                return;
            }

            string templateFileName = (sheetTemplatesListBox.SelectedItem as FileDescriptor).FileName;
            sheetTemplateFileNameTextEdit.Text = templateFileName;
            if (customTemplateRadioButton.Checked)
            {
                TemplateToUi(false);

                // After loading, a standard size whose dimensions equal the template's size
                // exactly is picked if none is chosen; with no match the combo stays null.
                if (standardSheetSizeComboBoxEdit.SelectedItem == null)
                {
                    standardSheetSizeComboBoxEdit.SelectedItem = standardSheetSizeService.Sizes.FirstOrDefault(s => s.Size == sheetProperties.Size);
                }
            }
        }

        /// <summary>
        /// A missing or empty file name leaves everything unchanged; otherwise the working
        /// properties are replaced by the template's, discarding any unsaved edits in the controls.
        /// </summary>
        private void TemplateToUi(bool updateTemplateUsage)
        {
            string fileName = sheetTemplateFileNameTextEdit.Text;

            if (!File.Exists(fileName))
            {
                return;
            }

            sheetProperties = templateService.GetSheetPropertiesFromTemplate(fileName);

            PropertiesToUi(updateTemplateUsage);
        }

        private void ReloadTemplateButton_Click(object sender, EventArgs e)
        {
            if (customTemplateRadioButton.Checked)
            {
                TemplateToUi(false);
            }
        }

        /// <summary>
        /// Only in standard mode does picking a size overwrite the custom width and height boxes,
        /// which then hold the size that UiToProperties saves.
        /// </summary>
        private void StandardSheetSizeComboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
        {
            if (standardSheetSizeRadioButton.Checked)
            {
                SheetSizeDescriptor descriptor = (standardSheetSizeComboBoxEdit.SelectedItem as SheetSizeDescriptor);

                customSheetWidthLengthTextBox.PropertyValue = (double)descriptor.Size.Width;
                customSheetHeightLengthTextBox.PropertyValue = (double)descriptor.Size.Height;
            }
        }

        private void ShowZonesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateZoneControls();
        }

        /// <summary>
        /// Zone counts are editable only while zones are shown; their values are still saved when
        /// disabled.
        /// </summary>
        private void UpdateZoneControls()
        {
            horizontalZoneCountTextEdit.Enabled = showZonesCheckBox.Checked;
            verticalZoneCountTextEdit.Enabled = showZonesCheckBox.Checked;
        }

        /// <summary>
        /// Shows an error and stops at the first failing check, so only one message appears per OK
        /// press.
        /// </summary>
        private bool ValidateFields()
        {
            if (topMarginLengthTextBox.PropertyValue < 0 ||
                leftMarginLengthTextBox.PropertyValue < 0 ||
                bottomMarginLengthTextBox.PropertyValue < 0 ||
                rightMarginLengthTextBox.PropertyValue < 0)
            {
                MessageBox.Show(
                    "Margins must have positive values",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return false;
            }

            // Example: top 10 and bottom 15 against a height of 20 gives 25 > 20 and is rejected;
            // a sum exactly equal to the height passes.
            if (topMarginLengthTextBox.PropertyValue + bottomMarginLengthTextBox.PropertyValue > customSheetHeightLengthTextBox.PropertyValue
                )
            {
                MessageBox.Show(
                    "Vertical margins cannot exceed sheet height",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return false;
            }

            if (leftMarginLengthTextBox.PropertyValue + rightMarginLengthTextBox.PropertyValue > customSheetWidthLengthTextBox.PropertyValue)
            {
                MessageBox.Show(
                    "Horizontal margins cannot exceed sheet width",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return false;
            }

            // Blank or non-integer text fails here, even when the boxes are disabled because zones
            // are hidden.
            if (!int.TryParse(verticalZoneCountTextEdit.Text, out _) ||
                !int.TryParse(horizontalZoneCountTextEdit.Text, out _))
            {
                MessageBox.Show(
                    "Zone counts must be whole numbers",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Example: OK with invalid fields gives formAccepted true and formValidated false, so the
        /// close is cancelled and formAccepted resets to false, letting a later Cancel or window
        /// close go through; a valid OK or a plain Cancel closes normally.
        /// </summary>
        private void SheetPropertiesUI_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = formAccepted && !formValidated;
            formAccepted = !e.Cancel;
        }
    }
}
