/*
 * Work runs on the UI thread inside the dialog's Shown handler, so the window has to pump its own
 * messages while it runs. The constructor lays out a fixed dialog. OnShown swaps in a progress
 * callback, runs the work, captures any exception, restores the callback and closes. ShowDialog
 * returns only after that close and then rethrows the captured exception, so the caller sees the
 * failure as if it had called the work directly.
 */
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Modal progress window around a piece of work: ShowDialog runs the work once the window is shown
    /// (on the UI thread, as it talks to the host), shows the progress data's status and counts whenever
    /// the work reports, lets the user ask to cancel (UiProgressData.Cancelled), closes when the work
    /// ends and rethrows what the work threw. Without a UI the work just runs.
    /// </summary>
    internal class ProgressForm : Form
    {
        private readonly UiProgressData progressData;
        private readonly Action work;
        private readonly IComponentCompositionService componentCompositionService;
        private readonly Label statusLabel = new Label { Dock = DockStyle.Top, Height = 36, AutoEllipsis = true };
        private readonly ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Top, Style = ProgressBarStyle.Marquee };
        private readonly Button cancelButton = new Button { Text = "Cancel", Dock = DockStyle.Bottom };
        private ExceptionDispatchInfo failure;

        public ProgressForm(string caption, UiProgressData progressData, Action work, IComponentCompositionService componentCompositionService)
        {
            this.progressData = progressData;
            this.work = work;
            this.componentCompositionService = componentCompositionService;

            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 100);
            Padding = new Padding(8);
            // Docking takes controls in reverse of the order they were added, so the label sits at
            // the top, the bar below it and the button at the bottom.
            Controls.Add(cancelButton);
            Controls.Add(progressBar);
            Controls.Add(statusLabel);
            // Cancel only raises the flag; the work has to poll Cancelled, and the window stays
            // open until the work returns.
            cancelButton.Click += (sender, args) => progressData.Cancelled = true;
            Shown += OnShown;
        }

        public new DialogResult ShowDialog()
        {
            // With no composition service, or no IUiService registered, the dialog is shown.
            var uiService = componentCompositionService?.TryResolve<IUiService>();
            if (uiService != null && uiService.NoUiMode)
            {
                work();
                return DialogResult.OK;
            }

            var result = base.ShowDialog();
            // Throw keeps the work's original stack trace; with no failure the dialog result is
            // returned.
            failure?.Throw();
            return result;
        }

        private void OnShown(object sender, EventArgs e)
        {
            var previousCallback = progressData.ProgressChangedCallback;
            // The previous callback still runs first. DoEvents lets the labels repaint and a
            // Cancel click be handled while the work holds the UI thread.
            progressData.ProgressChangedCallback = () =>
            {
                previousCallback?.Invoke();
                ShowProgress();
                Application.DoEvents();
            };

            try
            {
                work();
            }
            catch (Exception exception)
            {
                failure = ExceptionDispatchInfo.Capture(exception);
            }
            finally
            {
                progressData.ProgressChangedCallback = previousCallback;
                // The result depends only on Cancelled, even when the work threw; Close ends the
                // modal loop in ShowDialog.
                DialogResult = progressData.Cancelled ? DialogResult.Cancel : DialogResult.OK;
                Close();
            }
        }

        private void ShowProgress()
        {
            statusLabel.Text = progressData.StatusMessage;
            if (progressData.TotalCount > 0)
            {
                progressBar.Style = ProgressBarStyle.Continuous;
                progressBar.Maximum = progressData.TotalCount;
                // The value is clamped into 0..TotalCount, so 12 processed of 10 shows a full bar
                // and -1 shows an empty one; a TotalCount of 0 or less falls back to the marquee.
                progressBar.Value = Math.Max(0, Math.Min(progressData.ProcessedCount, progressData.TotalCount));
            }
            else
            {
                progressBar.Style = ProgressBarStyle.Marquee;
            }
        }
    }
}
