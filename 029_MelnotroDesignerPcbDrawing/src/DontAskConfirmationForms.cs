using System.Windows.Forms;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// A yes/no question with a "do not ask again during this session" box, in its plainest form:
    /// OK continues, Cancel stops, and DontAskDuringSession tells the caller to remember the answer.
    /// </summary>
    public class DontAskConfirmationForm : Form
    {
        private readonly CheckBox dontAskCheckBox;

        protected DontAskConfirmationForm(string caption, string message)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);

            var layout = new TableLayoutPanel
            {
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 1,
                Dock = DockStyle.Fill,
            };

            var label = new Label { Text = message, AutoSize = true, MaximumSize = new System.Drawing.Size(420, 0), Margin = new Padding(0, 0, 0, 12) };
            dontAskCheckBox = new CheckBox { Text = "Do not ask again during this session", AutoSize = true, Margin = new Padding(0, 0, 0, 12) };

            var buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            var cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);

            layout.Controls.Add(label);
            layout.Controls.Add(dontAskCheckBox);
            layout.Controls.Add(buttons);
            Controls.Add(layout);

            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        /// <summary>
        /// Whether the user asked not to be asked again in this session (read whatever the answer).
        /// </summary>
        public bool DontAskDuringSession => dontAskCheckBox.Checked;
    }

    /// <summary>
    /// Asks before a document is saved as a sheet template although it has several pages or items a
    /// sheet template cannot hold.
    /// </summary>
    public class SaveDocumentAsSheetTemplateUI : DontAskConfirmationForm
    {
        public SaveDocumentAsSheetTemplateUI()
            : base("Save as Sheet Template",
                "The document has more than one page or items that a sheet template cannot hold. Only the first page's allowed items are kept in the template. Continue?")
        {
        }
    }

    /// <summary>
    /// Asks before a document is saved as a document template although its first page holds items a
    /// document template cannot hold.
    /// </summary>
    public class SaveDocumentAsDocumentTemplateUI : DontAskConfirmationForm
    {
        public SaveDocumentAsDocumentTemplateUI()
            : base("Save as Document Template",
                "The first page holds items that a document template cannot hold. They are not kept in the template. Continue?")
        {
        }
    }

    /// <summary>
    /// Asks before the source document is changed while the pages hold items that depend on it and
    /// are removed by the change.
    /// </summary>
    public class ChangeSourceDocumentConfirmationUI : DontAskConfirmationForm
    {
        public ChangeSourceDocumentConfirmationUI()
            : base("Change Source Document",
                "Some items on the pages depend on the current source document and are removed when it changes. Continue?")
        {
        }
    }
}
