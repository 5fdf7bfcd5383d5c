// The MCAD collaboration window (no GUI file came; the host is WinForms): the plainest working form, built in code.
// It shows the collaboration state of the current board (workflow state, EDMD directory, the changes sent or
// received) and offers the exchange steps of the module's UI service; closing it only hides it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Melnotro.Designer.EdmdCollaboration.Interfaces;
using Melnotro.Designer.Mechatronic.Contracts;
using WorkflowState = Melnotro.Designer.EdmdCollaboration.Interfaces.WorkflowState;

namespace Melnotro.Designer.EdmdCollaboration.GUI
{
    /// <summary>
    /// Form driven by UiService. UiService passes in the directory, the state and any received
    /// changes through ShowState. Each button hands one exchange step back to UiService and then
    /// asks it to refresh the window.
    /// </summary>
    internal class CollaborationWindow : Form
    {
        readonly UiService uiService;
        readonly Label stateLabel = new Label { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(4) };
        readonly Label folderLabel = new Label { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(4) };
        readonly FlowLayoutPanel changesPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
        readonly TextBox commentBox = new TextBox { Dock = DockStyle.Bottom, Name = "Comment" };
        readonly FlowLayoutPanel buttonsPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
        readonly Button sendChangesButton = new Button { Text = "Send Changes", AutoSize = true };
        readonly Button loadChangesButton = new Button { Text = "Load Changes...", AutoSize = true };
        readonly Button sendResponseButton = new Button { Text = "Send Response", AutoSize = true };
        readonly Button resetButton = new Button { Text = "Reset", AutoSize = true };

        public CollaborationWindow(UiService uiService)
        {
            this.uiService = uiService;

            Text = "MCAD Collaboration";
            ClientSize = new Size(460, 360);
            ShowInTaskbar = false;

            buttonsPanel.Controls.AddRange(new Control[] { sendChangesButton, loadChangesButton, sendResponseButton, resetButton });
            // WinForms docks the last-added control first. So stateLabel ends up on top with
            // folderLabel under it. At the bottom, buttonsPanel sits lowest, with the "Comment:"
            // label and then commentBox above it. changesPanel is added first so that its Fill
            // takes only the space left over.
            Controls.Add(changesPanel);
            Controls.Add(commentBox);
            Controls.Add(new Label { Text = "Comment:", Dock = DockStyle.Bottom, AutoSize = true, Padding = new Padding(4) });
            Controls.Add(buttonsPanel);
            Controls.Add(folderLabel);
            Controls.Add(stateLabel);

            sendChangesButton.Click += (s, e) => Run(() => this.uiService.SendChanges(commentBox.Text));
            loadChangesButton.Click += (s, e) => Run(this.uiService.LoadChanges);
            // One bool is sent per check box, in panel order. ShowState adds the boxes in the
            // order of receivedChanges, so entry i answers receivedChanges[i].
            sendResponseButton.Click += (s, e) => Run(() => this.uiService.SendResponse(
                changesPanel.Controls.OfType<CheckBox>().Select(x => x.Checked).ToArray(), commentBox.Text));
            resetButton.Click += (s, e) => Run(this.uiService.Reset);
        }

        /// <summary>
        /// A received change set lists its changes with a check box each (checked: accepted);
        /// otherwise the state's pending changes are listed. No state: nothing can be exchanged
        /// until a baseline is imported.
        /// </summary>
        public void ShowState(string edmdDirectory, ICollaborationData state, DataChangeItem[] receivedChanges)
        {
            // Without a state the workflow counts as None, which keeps Send Changes disabled.
            WorkflowState workflowState = state != null ? state.WorkflowState : WorkflowState.None;

            // A null directory is checked first: it means no PCB document, whatever the state.
            if (edmdDirectory == null)
            {
                stateLabel.Text = "No PCB document is open.";
            }
            else if (state == null)
            {
                stateLabel.Text = "No collaboration yet: import an EDMD baseline.";
            }
            else
            {
                stateLabel.Text = "State: " + Describe(workflowState);
            }
            folderLabel.Text = edmdDirectory == null ? "" : "Exchange files: " + edmdDirectory;

            // The panel is cleared on every call so a refresh replaces the list instead of
            // appending to it.
            changesPanel.Controls.Clear();
            if (receivedChanges != null)
            {
                foreach (DataChangeItem change in receivedChanges)
                {
                    // Every received change starts checked, so sending a response without touching
                    // the boxes accepts all of them.
                    changesPanel.Controls.Add(new CheckBox { Text = Describe(change, change.PropositionComment), Checked = true, AutoSize = true });
                }
            }
            else if (state != null && state.DataChanges != null)
            {
                // Pending changes are shown as plain labels, so they add no entries to the
                // response array.
                foreach (DataChangeItem change in state.DataChanges.Items)
                {
                    changesPanel.Controls.Add(new Label { Text = Describe(change, change.PropositionComment), AutoSize = true });
                }
            }

            // Send Changes needs ReadyToSendOrReceiveChanges. Load and Reset need any state. Send
            // Response needs a received change set, even an empty one.
            sendChangesButton.Enabled = workflowState == WorkflowState.ReadyToSendOrReceiveChanges;
            loadChangesButton.Enabled = state != null;
            sendResponseButton.Enabled = receivedChanges != null;
            resetButton.Enabled = state != null;
        }

        static string Describe(WorkflowState workflowState)
        {
            // The enum member's Description attribute is shown when present; otherwise the member
            // name is shown.
            DescriptionAttribute description = (DescriptionAttribute)Attribute.GetCustomAttribute(
                typeof(WorkflowState).GetField(workflowState.ToString()), typeof(DescriptionAttribute));
            return description != null ? description.Description : workflowState.ToString();
        }

        static string Describe(DataChangeItem change, string comment)
        {
            // The text is the designator, the declared name of the change type and the state in
            // parentheses. " - comment" is appended only when the comment is not empty.
            return change.ObjectDesignator + ": " + Melnotro.Designer.Mechatronic.StringUtilities.DeclaredName(change.ChangeType) + " (" + change.State + ")" +
                (string.IsNullOrEmpty(comment) ? "" : " - " + comment);
        }

        void Run(Action step)
        {
            // The step and the refresh go through separate ExceptionBarrier calls, so the window
            // is refreshed after every button step.
            uiService.ExceptionBarrier(step);
            uiService.ExceptionBarrier(uiService.RefreshWindow);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a close by the user is turned into hiding, so the same form and its controls
            // are reused for the next ShowState. Closes for other reasons, such as application
            // exit, proceed normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            // The base call still raises FormClosing for handlers, with Cancel already set for the
            // user case.
            base.OnFormClosing(e);
        }
    }
}
