/*
 * Drives the layer-stack editor host end to end on a dedicated STA thread that
 * StackText.OnUiThread starts and joins. Input is |key=value| stack text built by StackText, and
 * the host's Run or RunWithConfiguration opens the editor and blocks until it closes. WinForms
 * timers on the same message loop find the visible MainWindow and act on it through private fields
 * read by reflection. Results are checked through the status code, the output text parsed back
 * into pairs, and the calls HostCallback records. Message-box answers are queued before the action
 * that raises the box.
 */
using System.IO;
using System.Windows.Forms;
using Melnotro.Designer.LayerStackManager.Hosting;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;
using Melnotro.Designer.LayerStackManager.Interfaces.Hosting;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;
using Xunit;
using static Melnotro.Designer.LayerStackManager.Tests.Ui;

namespace Melnotro.Designer.LayerStackManager.Tests
{
    public class HostingTests
    {
        [Fact]
        public void Run_InputWithoutARequiredKey_ReturnsMinusOneAndTheMessage()
        {
            int status = 0;
            string result = null;
            // Removing "|LAYERMASTERSTACK_V8STYLE=3" drops a required key, and the expected
            // message names that key.
            var input = StackText.TwoLayerBoard().Replace("|LAYERMASTERSTACK_V8STYLE=3", "");
            StackText.OnUiThread(() =>
            {
                // The error is shown to the user first.
                AnswerNextMessageBox(DialogResult.OK);
                // Run blocks while the error box is open, so the answer must already be queued:
                // its timer looks for a MessageBoxForm every 100 ms.
                status = new LayerStackManagerHost().Run(input, 0, null, new HostCallback(), out result);
            });

            // On a load failure, Run returns -1 and the result holds the exception type name
            // followed by its message.
            Assert.Equal(-1, status);
            Assert.Equal("System.Exception Data loading: the required parameter 'LAYERMASTERSTACK_V8STYLE' is missing.", result);
        }

        [Fact]
        public void Run_ClosingWithChanges_AsksAndSavesOnYes()
        {
            string result;
            int status = StackText.RunEditor(StackText.TwoLayerBoard(), main =>
            {
                // editorUI is a private field of the main window, read by reflection.
                var editor = Field<object>(main, "editorUI");
                var ui = (IEditorUI)editor;
                // In the two-layer board, index 3 is "Dielectric 1" (Top Overlay 0, Top Solder 1,
                // Top Layer 2), which is why the output key is LAYER_V8_3NAME.
                var core = ui.MasterStack.Layers[3];
                ui.SelectedLayer = core;
                EditCell(Field<object>(editor, "stackEditorUI"), core, "LayerNameColumn", "Core A");
                // Closing with unsaved changes asks whether to save; answering Yes saves and makes
                // Run return 1 with the edited text.
                AnswerNextMessageBox(DialogResult.Yes);
                main.Close();
            }, out result);

            Assert.Equal(1, status);
            Assert.Equal("Core A", StackText.Parse(result)["LAYER_V8_3NAME"]);
        }

        [Fact]
        public void Run_Cancel_ReturnsZeroAndNoText()
        {
            string result;
            // Cancel closes without saving: status 0 and a null result.
            int status = StackText.RunEditor(StackText.TwoLayerBoard(),
                main => Field<Button>(Field<object>(main, "editorUI"), "CancelBtn").PerformClick(), out result);

            Assert.Equal(0, status);
            Assert.Null(result);
        }

        [Fact]
        public void Run_DrillPairs_HandsTheStackAndSubstackToTheHostCallback()
        {
            var callback = new HostCallback();
            string result;
            StackText.RunEditor(StackText.TwoLayerBoard(), main =>
            {
                var editor = Field<object>(main, "editorUI");
                // The drill-pairs button passes the current stack text and the substack id to
                // RunDrillPairConfiguration.
                Field<Button>(Field<object>(editor, "stackEditorUI"), "DrillPairsButton").PerformClick();
                Field<Button>(editor, "CancelBtn").PerformClick();
            }, out result, callback);

            Assert.Equal(new[] { "DrillPairs " + StackText.SubstackId }, callback.Calls);
            // Index 6 is Bottom Overlay, the last of the seven layers, so the callback received
            // the whole stack, not only the selected substack's layers.
            Assert.Equal("Bottom Overlay", StackText.Parse(callback.LastStackData)["LAYER_V8_6NAME"]);
        }

        [Fact]
        public void Run_NonAsciiNames_ReachTheHostAndItsCallbackUnchanged()
        {
            var callback = new HostCallback();
            string result;
            // Only the dielectric's name is changed to non-ASCII text; both Run's output and the
            // callback's stack text must keep it unchanged.
            int status = StackText.RunEditor(StackText.TwoLayerBoard().Replace("NAME=Dielectric 1", "NAME=Kern µ-Ø"), main =>
            {
                var editor = Field<object>(main, "editorUI");
                Field<Button>(Field<object>(editor, "stackEditorUI"), "DrillPairsButton").PerformClick();
                Field<Button>(editor, "OkButton").PerformClick();
            }, out result, callback);

            Assert.Equal(1, status);
            Assert.Equal("Kern µ-Ø", StackText.Parse(result)["LAYER_V8_3NAME"]);
            Assert.Equal("Kern µ-Ø", StackText.Parse(callback.LastStackData)["LAYER_V8_3NAME"]);
        }

        [Fact]
        public void MainWindow_ResizedBeforeItsSettingsAreLoaded_LaysOutItsDockedControl()
        {
            // The sizes are written inside the UI-thread lambda and compared only after OnUiThread
            // has joined that thread.
            System.Drawing.Size panelSize = System.Drawing.Size.Empty, clientSize = System.Drawing.Size.Empty;
            StackText.OnUiThread(() =>
            {
                // The window is built but never shown, so the resize below happens before its
                // settings are loaded.
                using (var main = new UI.MainWindow())
                {
                    var panel = new Panel { Dock = DockStyle.Fill };
                    main.Controls.Add(panel);
                    // Growing the window by 120 by 90 changes its client area, so the docked panel
                    // must be laid out again.
                    main.Size = new System.Drawing.Size(main.Width + 120, main.Height + 90);
                    panelSize = panel.Size;
                    clientSize = main.ClientSize;
                }
            });

            // A Fill-docked panel matches the client size only if layout ran after the resize.
            Assert.Equal(clientSize, panelSize);
        }

        [Fact]
        public void RunWithConfiguration_FileExchange_WritesTheStackToTheOutputFile()
        {
            // This folder name is fixed and shared across runs, so the old output file is deleted
            // first and a leftover cannot satisfy the assertion.
            var folder = Path.Combine(Path.GetTempPath(), "lsm-019-files");
            Directory.CreateDirectory(folder);
            var configuration = new HostingConfiguration
            {
                DataExchangeMode = HostDataExchangeMode.FileSystem,
                InputDataFile = Path.Combine(folder, "in.txt"),
                OutputDataFile = Path.Combine(folder, "out.txt"),
            };
            File.WriteAllText(configuration.InputDataFile, StackText.TwoLayerBoard());
            File.Delete(configuration.OutputDataFile);

            StackText.OnUiThread(() =>
            {
                // RunWithConfiguration blocks this thread, so a timer on the same message loop
                // checks every 200 ms for the visible MainWindow.
                using (var timer = new Timer { Interval = 200 })
                {
                    timer.Tick += (o, e) =>
                    {
                        foreach (Form form in Application.OpenForms)
                        {
                            if (form.GetType().Name != "MainWindow" || !form.Visible)
                                continue;
                            // The timer is stopped before acting, so the next tick cannot click OK
                            // a second time.
                            timer.Stop();
                            ((IEditorUI)Field<object>(form, "editorUI")).MasterStack.DisplayMeasurementSystem = MeasurementSystem.Imperial;
                            // OK saves the stack and closes the editor, which ends the exit reason
                            // as SaveAndClose.
                            Field<Button>(Field<object>(form, "editorUI"), "OkButton").PerformClick();
                            break;
                        }
                    };
                    timer.Start();
                    new LayerStackManagerHost().RunWithConfiguration(configuration);
                }
            });

            Assert.Equal(ExitReason.SaveAndClose, configuration.ExitReason);
            // The input has DISPLAYUNIT=0 (metric); switching to Imperial must write "1" to the
            // output file.
            Assert.Equal("1", StackText.Parse(File.ReadAllText(configuration.OutputDataFile))["DISPLAYUNIT"]);
        }
    }
}
