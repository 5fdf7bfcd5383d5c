/*
 * Shows and edits the paging settings of a model item: group id, height limit, current page and
 * empty lines. Each committed control writes one property straight to the model. Any change event,
 * whatever its name, rereads every field and then sets which controls are enabled.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.Standard
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;

    public partial class StandardPageControl : StandardBaseControl
    {
        public StandardPageControl()
        {
            this.InitializeComponent();
        }

        public IItemPageViewModel ItemPageObject
        {
            get
            {
                return this.NotifyObject as IItemPageViewModel;
            }

            set
            {
                this.NotifyObject = value;
            }
        }

        private void GroupIdTextBoxPropertyValueChangeCommitted(object sender, EventArgs e)
        {
            this.ItemPageObject.PageGroupId = this.groupIdTextBox.PropertyValue;
        }

        private void LimitRowsCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            this.ItemPageObject.LimitPageHeight = this.limitRowsCheckBox.Checked;
        }

        private void MaxPageHeightTextBoxPropertyValueChangeCommitted(object sender, EventArgs e)
        {
            this.ItemPageObject.MaxPageHeight = this.maxPageHeightTextBox.PropertyValue;
        }

        /// <summary>
        /// With no selection the value is null and the current page is left unchanged. Otherwise it
        /// is unboxed to int, the type of the items built in OnPropertyChanged.
        /// </summary>
        private void PagesComboBoxOnPropertyValueChangeCommitted(object sender, EventArgs eventArgs)
        {
            if (this.pagesComboBox.PropertyValue != null)
            {
                this.ItemPageObject.CurrentPage = (int)this.pagesComboBox.PropertyValue;
            }
        }

        private void ShowEmptyLinesCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            this.ItemPageObject.ShowEmptyLines = this.showEmptyLinesCheckBox.Checked;
        }

        /// <summary>
        /// The property name is ignored, so every event rereads all fields.
        /// </summary>
        public override void OnPropertyChanged(INotifyPropertyChanged sender, string propertyName)
        {
            this.groupIdTextBox.PropertyValue = this.ItemPageObject.PageGroupId;

            // Setting Checked from code raises CheckedChanged when the value differs, and that
            // handler writes the same value back to the model.
            this.limitRowsCheckBox.Checked = this.ItemPageObject.LimitPageHeight;
            this.maxPageHeightTextBox.PropertyValue = this.ItemPageObject.MaxPageHeight;

            // A current page of 2 with 5 pages shows "2 from 5".
            this.pageCountLabel.Text = string.Format("{0} from {1}", this.ItemPageObject.CurrentPage, this.ItemPageObject.PageCount);

            // The page numbers are 1-based: a count of 3 gives items 1, 2 and 3. A count of 0
            // gives an empty list, and a negative count makes Enumerable.Range throw.
            this.pagesComboBox.Items = Enumerable.Range(1, this.ItemPageObject.PageCount).Cast<object>();
            this.pagesComboBox.PropertyValue = this.ItemPageObject.CurrentPage;

            this.showEmptyLinesCheckBox.Checked = this.ItemPageObject.ShowEmptyLines;
            this.warningLabel.Text = this.ItemPageObject.WarningText;

            this.UpdateControls();
        }

        /// <summary>
        /// The enabled state follows the model's LimitPageHeight, not the checkbox. Ticking the box
        /// only enables these controls once a refresh runs.
        /// </summary>
        private void UpdateControls()
        {
            var enabled = this.ItemPageObject.LimitPageHeight;

            this.maxPageHeightTextBox.Enabled = enabled;
            this.pageCountLabel.Enabled = enabled;
            this.pagesComboBox.Enabled = enabled;
            this.showEmptyLinesCheckBox.Enabled = enabled;
        }
    }
}
